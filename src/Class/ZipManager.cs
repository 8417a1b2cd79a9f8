/*
 * Packs a directory into a zip file and extracts one back using DotNetZip. Entry names are encoded
 * in Shift_JIS in both directions, so names written by ZipSave read back unchanged in UnZip. Both
 * methods report any failure as false instead of throwing.
 */
using System;
using System.Text;
using Ionic.Zip;
using Ionic.Zlib;
using System.IO;


namespace Qmigration.Class
{
    class ZipManager
    {
        public static bool ZipSave(string dirPath, string zipPath)
        {
            try
            {
                // 新しくZipFileクラスのインスタンスを初期化する
                using (ZipFile zip = new ZipFile(System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    // Best compression trades speed for a smaller archive.
                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                    zip.AddDirectory(dirPath);
                    zip.Save(zipPath);
                }

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public static bool UnZip(string zipPath, string unzipDirPath)
        {
            try
            {
                // The target folder is created if it is absent, and files already in it are
                // overwritten without prompting.
                Directory.CreateDirectory(unzipDirPath);
                ReadOptions ro = new ReadOptions();
                ro.Encoding = System.Text.Encoding.GetEncoding("shift_jis");
                using (ZipFile zip2 = ZipFile.Read(zipPath, ro))
                {
                    zip2.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                    zip2.ExtractAll(unzipDirPath);
                }

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
