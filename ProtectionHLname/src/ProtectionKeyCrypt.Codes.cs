namespace ProtectionHLname
{
    public partial class ProtectionKeyCrypt
    {
        /// <summary>
        /// The protection codes are withheld from this source: placeholder codes of the tables'
        /// shape stand in their place (as VENDOR_CODE_PLACEHOLDER does for the vendor code), so
        /// Verify asks the key, which refuses them.
        /// </summary>
        public ProtectionKeyCrypt()
        {
            pCodeHASP = CodesPlaceholder();
            pCodeCryptBase = CodesPlaceholder();
            pCodeCryptVer = CodesPlaceholder();
        }

        private static byte[][] CodesPlaceholder()
        {
            byte[][] codes = new byte[pnbCode][];
            for (int i = 0; i < pnbCode; i++)
                codes[i] = new byte[16];
            return codes;
        }
    }
}
