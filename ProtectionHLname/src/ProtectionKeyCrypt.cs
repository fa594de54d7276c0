using System.Security.Cryptography;

namespace ProtectionHLname
{
    /// <summary>
    /// Table des codes de protection pour différents produits.
    /// </summary>
    public partial class ProtectionKeyCrypt
    {
        /// <summary>
        /// Nombre de code disponibles.
        /// </summary>
        private const int pnbCode = 256;
        // Codes de protection pour les confirmations d'identité
        private byte[][] pCodeHASP = null;
        // Codes de protections (First Salt) pour le chiffrement des chaines de caractère secrète
        private byte[][] pCodeCryptBase = null;
        // Codes de protections (Second Salt) pour le chiffrement des chaines de caractère secrète
        private byte[][] pCodeCryptVer = null;
        /// <summary>
        /// Nombre de code disponibles.
        /// </summary>
        public int nbCode { get { return pnbCode; } }
        /// <summary>
        /// Code de protection logiciel permettant de confirmer l'identité du client.
        /// </summary>
        public byte[][] CodeHASP { get { return pCodeHASP; } }
        /// <summary>
        /// Codes de protection (First Salt) pour le chiffrement des chaines de caractère secrète.
        /// </summary>
        public byte[][] CodeCryptBase { get { return pCodeCryptBase; } }
        /// <summary>
        /// Codes de protection (Second Salt) pour le chiffrement des chaines de caractère secrète.
        /// </summary>
        public byte[][] CodeHASPVer { get { return pCodeCryptVer; } }
    }
}
