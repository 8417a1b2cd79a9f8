/*
 * Protects a short key string with RSA. Encrypt loads a public key in XML form from
 * Setting\rsaPublicKey.txt under the working directory, encrypts the string's UTF-8 bytes with
 * PKCS#1 v1.5 padding and stores the result as Base64 text. Decrypt reverses this with a private
 * key XML file. Both read their inputs through readFileText, which turns any read error into an
 * empty string.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;

namespace Qmigration.Class
{
    class RSAEncryption
    {
        public static bool Encrypt(string commomKey, string commomPath)
        {
            try
            {
                RSACryptoServiceProvider rsaCryptoServiceProvider = new RSACryptoServiceProvider();

                string strPublicKeyXML = readFileText(Path.Combine(Directory.GetCurrentDirectory(), Const.RSA_PUBLIC_KEY));

                if (string.IsNullOrEmpty(strPublicKeyXML))
                {
                    return false;
                }

                rsaCryptoServiceProvider.FromXmlString(strPublicKeyXML);

                byte[] src = System.Text.Encoding.UTF8.GetBytes(commomKey);

                // With PKCS#1 v1.5 padding the input can be at most the key size in bytes minus
                // 11, for example 245 UTF-8 bytes for a 2048-bit key. A longer string throws, and
                // the method returns false.
                byte[] encryptBytes = rsaCryptoServiceProvider.Encrypt(src, false);
                string encryptString = Convert.ToBase64String(encryptBytes);

                using (StreamWriter outfile = new StreamWriter(commomPath, false))
                {
                    outfile.Write(encryptString);
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public static string Decrypt(string commomFilePath, string pvtPath)
        {
            string encryptString = readFileText(commomFilePath);

            System.Console.WriteLine(encryptString);

            string rsaPrivateKeyString = readFileText(pvtPath);
            // A missing or empty ciphertext file or key file yields an empty string instead of an
            // exception. Bad Base64 or a private key that does not match still throws from the
            // lines below.
            if (string.IsNullOrEmpty(encryptString) || string.IsNullOrEmpty(rsaPrivateKeyString))
            {
                return string.Empty;
            }

            RSACryptoServiceProvider rsaCryptoServiceProvider = new RSACryptoServiceProvider();
            rsaCryptoServiceProvider.FromXmlString(rsaPrivateKeyString);

            byte[] encryptBytes = Convert.FromBase64String(encryptString);

            byte[] destBytes = rsaCryptoServiceProvider.Decrypt(encryptBytes, false);
            return System.Text.Encoding.UTF8.GetString(destBytes);
        }

        /// <summary>
        /// テキストファイルを文字列として読み込む
        /// </summary>
        private static string readFileText(string filePath)
        {
            string data = string.Empty;
            if (string.IsNullOrEmpty(filePath))
            {
                return string.Empty;
            }

            try
            {
                using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("utf-8")))
                {
                    data = sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return data;
        }
    }
}
