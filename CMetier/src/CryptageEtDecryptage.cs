/*
 * Encrypts text to Base64 and back with TripleDES in ECB mode with PKCS7 padding, using one static
 * key decoded from Base64. Decrypt never throws: any failure is logged to the console and turned
 * into the sentinel "erreur", which callers compare against.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace CMetier
{
    internal class CryptageEtDecryptage
    {
        /// <summary>
        /// Both methods decode this Base64 text on every call to build the TripleDES key.
        /// </summary>
        private static readonly string key = "KEY_PLACEHOLDER";

        public static string Encrypt(string input)
        {
            byte[] inputArray = Encoding.UTF8.GetBytes(input);
            TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider()
            {
                Key = Convert.FromBase64String(key),
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
            ICryptoTransform cTransform = tripleDES.CreateEncryptor();
            // PKCS7 pads the UTF-8 bytes up to the next multiple of the 8-byte block, so 5 input
            // bytes give 8 output bytes and 8 give 16.
            byte[] resultArray = cTransform.TransformFinalBlock(inputArray, 0, inputArray.Length);
            tripleDES.Clear();
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        public static string Decrypt(string input)
        {
            try
            {
                byte[] inputArray = Convert.FromBase64String(input);
                TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider()
                {
                    Key = Convert.FromBase64String(key),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };
                ICryptoTransform cTransform = tripleDES.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(inputArray, 0, inputArray.Length);
                tripleDES.Clear();
                return Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception exception)
            {
                // A bad Base64 string, a ciphertext from another key or broken padding all land
                // here.
                Console.WriteLine("Exception normale si code incorrect, signalée à l'utilisateur :\n" + exception);
                // Callers test for this exact string, so a plaintext equal to it is also treated
                // as a failure.
                return "erreur";
            }
        }
    }
}
