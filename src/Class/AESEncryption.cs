/*
 * Encrypts and decrypts files with 128-bit AES in CBC mode and PKCS7 padding, using a key taken
 * straight from a password's bytes. Encrypt writes a fresh random 16-byte IV unencrypted at the
 * start of the output and the ciphertext after it. Decrypt reads those 16 bytes back as its IV and
 * decrypts the rest. Encrypt reports failure as false, whereas Decrypt lets exceptions reach its
 * caller.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Qmigration.Class
{
    class AESEncryption
    {
        /// <summary>
        /// ファイルを暗号化する
        /// </summary>
        /// <param name="filepath">暗号化するファイルのフルパス</param>
        /// <param name="outfilepath">暗号化されたファイルの出力先</param>
        /// <param name="password">パスワードの文字列</param>
        public static bool Encrypt(string filepath, string outfilepath, string password)
        {
            FileStream outfs = null;
            FileStream infs = null;
            try
            {
                //AES暗号化サービスプロバイダオブジェクトを作成
                AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
                // These settings and the key loop must stay identical to those in Decrypt, or
                // files written here cannot be read back.
                aes.BlockSize = 128;
                aes.KeySize = 128;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                // 初期化ベクトルを作成
                aes.GenerateIV();
                // 初期化ベクトルを取得
                byte[] iv = aes.IV;

                // 暗号化キーを作成
                // Passwordをバイト配列にする
                byte[] pass = System.Text.Encoding.UTF8.GetBytes(password);
                // 配列の領域を確保する
                byte[] key = new byte[16];

                // The key is the first 16 UTF-8 bytes of the password, padded on the right with
                // zeros: "abc" gives 61 62 63 followed by 13 zero bytes. Any bytes past the
                // sixteenth are dropped, so two passwords that share their first 16 bytes produce
                // the same key.
                for (int i = 0; i < 16; i++)
                {
                    // Passwordのバイト配列の長さより大きい時
                    //  →0を入れる
                    if (i < pass.Length)
                    {
                        key[i] = pass[i];
                    }
                    else
                    {
                        key[i] = 0;
                    }
                }

                // 暗号化キーを設定
                aes.Key = key;

                //対称暗号化オブジェクトの作成
                ICryptoTransform encryptor = aes.CreateEncryptor();

                // FileMode.Create replaces an existing output file. The IV goes to this raw stream
                // before the CryptoStream wraps it, so it stays unencrypted for Decrypt to read
                // first.
                outfs = new FileStream(outfilepath, FileMode.Create, FileAccess.Write);
                // あらかじめIVを書き出しておく
                outfs.Write(iv, 0, 16);

                CryptoStream cs = new CryptoStream(outfs, encryptor, CryptoStreamMode.Write);

                //元ファイルを開く
                infs = new FileStream(filepath, FileMode.Open, FileAccess.Read);
                byte[] tmpContent = new byte[1024];
                int rsize;
                // PKCS7 makes the ciphertext (n / 16 + 1) * 16 bytes long for an n-byte input, so
                // 1000 bytes become 1008 and 1024 bytes become 1040, with the 16-byte IV in front.
                while ((rsize = infs.Read(tmpContent, 0, tmpContent.Length)) > 0)
                {
                    cs.Write(tmpContent, 0, rsize);
                }

                infs.Close();
                cs.Close();
                encryptor.Dispose();

                outfs.Close();
                return true;
            }
            catch (System.Exception)
            {
                // Any failure closes whichever streams were already opened and is reported as
                // false rather than thrown.
                if (infs != null) infs.Close();
                if (outfs != null) outfs.Close();
                return false;
            }
        }

        /// <summary>
        /// ファイルを復号化する
        /// </summary>
        /// <param name="filepath">復号化するファイルのフルパス</param>
        /// <param name="outfilepath">復号化されたファイルの出力先</param>
        /// <param name="password">パスワードの文字列</param>
        public static void Decrypt(string filepath, string outfilepath, string password)
        {
            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            // Passwordをバイト配列にする
            byte[] pass = System.Text.Encoding.UTF8.GetBytes(password);
            // 配列の領域を確保する
            byte[] key = new byte[16];
            // 配列の領域を確保する
            byte[] iv = new byte[16];

            for (int i = 0; i < 16; i++)
            {
                // Passwordのバイト配列の長さより大きい時
                //  →0を入れる
                if (i < pass.Length)
                {
                    key[i] = pass[i];
                }
                else
                {
                    key[i] = 0;
                }
            }

            // 暗号化キーを設定
            aes.Key = key;

            // ファイルストリームを開く
            FileStream infs = new FileStream(filepath, FileMode.Open, FileAccess.Read);

            // ファイルから初期化ベクトルを読み込む
            infs.Read(iv, 0, 16);

            // 初期化ベクトルを設定
            aes.IV = iv;

            //対称暗号化オブジェクトの作成
            ICryptoTransform decryptor = aes.CreateDecryptor();

            //復号化したファイルを出力するストリームの宣言
            FileStream outfs = new FileStream(outfilepath, FileMode.Create, FileAccess.Write);
            CryptoStream cs = new CryptoStream(outfs, decryptor, CryptoStreamMode.Write);

            byte[] tmpContent = new byte[1024];
            int rsize;
            // This read continues after the 16 IV bytes already taken, so only ciphertext reaches
            // the decryptor.
            while ((rsize = infs.Read(tmpContent, 0, tmpContent.Length)) > 0)
            {
                //元ファイルを復号化してファイルに出力
                cs.Write(tmpContent, 0, rsize);
            }

            infs.Close();
            try
            {
                // Closing flushes the last block and strips the padding. Invalid padding, the
                // usual result of a wrong password, throws here, and the finally still releases
                // the decryptor and the output file.
                cs.Close();
            }
            finally
            {
                decryptor.Dispose();
                outfs.Close();
            }
            return;
        }
    }
}
