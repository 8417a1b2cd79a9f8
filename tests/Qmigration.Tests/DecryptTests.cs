/*
 * Round-trip and failure tests for the form's decrypt button. Each test gets a fresh work folder
 * holding two Shift-JIS CSV files and a fresh RSA key pair. MakePackage builds packages from them
 * the way the sender does, and Decrypt passes a package path to the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Qmigration.Class;
using Xunit;

namespace Qmigration.Tests
{
    [Collection("App")]
    public class DecryptTests
    {
        private readonly TestApp app;
        private readonly string work;

        public DecryptTests(TestApp app)
        {
            this.app = app;
            // xUnit creates a new instance for each test, so the GUID gives each test its own work
            // folder and packages from different tests cannot collide.
            work = Path.Combine(app.Dir, "decrypt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(work, "csv"));
            File.WriteAllText(Path.Combine(work, "csv", "701-20261213000000-PATIENT.csv"), "\"PATIENT_ID\",\"PATIENT_NAME\"\r\n\"1\",\"山田 太郎\"\r\n", TestApp.ShiftJis);
            File.WriteAllText(Path.Combine(work, "csv", "701-20261213000000-REPORT.csv"), "\"tbl_name\",\"record_count\"\r\n", TestApp.ShiftJis);
            // the key pair: the public key where RSAEncryption.Encrypt reads it, the private one where 復号化テスト does
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048))
            {
                // Because a new pair is written per instance, the keys match at the start of each
                // test. The failure test replaces the private key only after its packages are
                // built.
                File.WriteAllText(Path.Combine(app.Dir, "Setting", "rsaPublicKey.txt"), rsa.ToXmlString(false));
                File.WriteAllText(Path.Combine(app.Dir, "rsaPrivateKey.txt"), rsa.ToXmlString(true));
            }
        }

        /// <summary>
        /// Makes a package as the sending side does: the CSV files zipped and encrypted with AES into qkandata.aes,
        /// the AES key encrypted with the RSA public key into commom.pass, both (or the parts named) zipped into one file.
        /// </summary>
        private string MakePackage(string name, params string[] parts)
        {
            string package = Path.Combine(work, name);
            Directory.CreateDirectory(package);
            // The inner ZIP is written in work, outside the package folder, so it never ends up in
            // the outer ZIP.
            ZipManager.ZipSave(Path.Combine(work, "csv"), Path.Combine(work, Const.ZIP_QKANDATA));
            Assert.True(AESEncryption.Encrypt(Path.Combine(work, Const.ZIP_QKANDATA), Path.Combine(package, Const.AES_QKANDATA), "k3y-0f-sixteen!!"));
            Assert.True(RSAEncryption.Encrypt("k3y-0f-sixteen!!", Path.Combine(package, Const.TXT_COMMOMKEY)));
            // Every file not named in parts is deleted before zipping; for example, parts = {
            // AES_QKANDATA } leaves a package without its key file.
            foreach (string file in Directory.GetFiles(package).Where(f => !parts.Contains(Path.GetFileName(f)))) File.Delete(file);
            ZipManager.ZipSave(package, package + ".zip");
            return package + ".zip";
        }

        private static void Decrypt(frmQMaigration form, string zip)
        {
            TestApp.Get<TextBox>(form, "textBox1").Text = zip;
            TestApp.Get<Button>(form, "button1").PerformClick();
        }

        [Fact]
        public void Decrypt_GivesBackTheCsvFilesOfAPackage()
        {
            string zip = MakePackage("package", Const.AES_QKANDATA, Const.TXT_COMMOMKEY);
            using (frmQMaigration form = app.Start())
            {
                Assert.Single(TestApp.Answering(DialogResult.OK, () => Decrypt(form, zip)));
            }
            // The CSV files come out in a csv folder inside the folder named after the package,
            // here work/package/csv.
            string outCsv = Path.Combine(work, "package", "csv");
            foreach (string file in Directory.GetFiles(Path.Combine(work, "csv")))
            {
                // Compared byte for byte, so the Shift-JIS content must come back unchanged.
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(outCsv, Path.GetFileName(file))));
            }
            Assert.Equal(2, Directory.GetFiles(outCsv).Length);
        }

        [Fact]
        public void Decrypt_StopsOnAMissingFileKeyOrDataAndFailsWithAnotherPrivateKey()
        {
            string noKey = MakePackage("nokey", Const.AES_QKANDATA);
            string noData = MakePackage("nodata", Const.TXT_COMMOMKEY);
            string good = MakePackage("otherkey", Const.AES_QKANDATA, Const.TXT_COMMOMKEY);
            // a package whose data decrypts to a file that is not a ZIP
            string notZip = Path.Combine(work, "notzip");
            Directory.CreateDirectory(notZip);
            File.WriteAllText(Path.Combine(work, "notzip.txt"), "PATIENT_ID,PATIENT_NAME");
            AESEncryption.Encrypt(Path.Combine(work, "notzip.txt"), Path.Combine(notZip, Const.AES_QKANDATA), "k3y-0f-sixteen!!");
            RSAEncryption.Encrypt("k3y-0f-sixteen!!", Path.Combine(notZip, Const.TXT_COMMOMKEY));
            ZipManager.ZipSave(notZip, notZip + ".zip");
            using (frmQMaigration form = app.Start())
            {
                Assert.StartsWith("エラー", Assert.Single(TestApp.Answering(DialogResult.OK, () => Decrypt(form, Path.Combine(work, "none.zip")))));
                Assert.StartsWith("エラー", Assert.Single(TestApp.Answering(DialogResult.OK, () => Decrypt(form, noKey))));
                // Without the data file there is still exactly one dialog, and no inner ZIP is
                // written into that package's folder.
                Assert.Single(TestApp.Answering(DialogResult.OK, () => Decrypt(form, noData)));
                Assert.StartsWith("エラー", Assert.Single(TestApp.Answering(DialogResult.OK, () => Decrypt(form, notZip + ".zip"))));

                using (RSACryptoServiceProvider other = new RSACryptoServiceProvider(2048))
                {
                    // The packages were encrypted with the original public key, so a different
                    // private key cannot decrypt their key file.
                    File.WriteAllText(Path.Combine(app.Dir, "rsaPrivateKey.txt"), other.ToXmlString(true));
                }
                // This failure does not become a dialog: the CryptographicException escapes the
                // click, and no csv folder is created.
                Assert.ThrowsAny<CryptographicException>(() => Decrypt(form, good));
            }
            Assert.False(File.Exists(Path.Combine(work, "nodata", Const.ZIP_QKANDATA)));
            Assert.False(Directory.Exists(Path.Combine(work, "otherkey", "csv")));
        }
    }
}
