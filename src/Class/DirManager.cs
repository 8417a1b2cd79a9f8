/*
 * Finds directories, deletes files by extension and removes directory trees. getQkanDirs asks
 * getAllDirs for the entries directly under C:\ and keeps those whose full path contains qkan. The
 * deletion methods first clear read-only attributes, because the file system refuses to delete
 * read-only entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Qmigration.Class
{
    class DirManager
    {
        /// <summary>
        /// qkanというディレクトリを探索します
        /// </summary>
        public static List<string> getQkanDirs()
        {
            List<string> qkanDirs = new List<string>();
            // getAllDirs lists only the immediate subdirectories, not the whole tree. The match is
            // case-sensitive, so C:\qkan is found but C:\Qkan is not.
            List<string> dirList = getAllDirs(@"C:\");
            foreach (string dir in dirList)
            {
                if (dir.Contains("qkan"))
                    qkanDirs.Add(dir);
            }
            return qkanDirs;
        }

        private static List<string> getAllDirs(string dirPath)
        {
            List<string> dirList = new List<string>();
            // Only UnauthorizedAccessException is swallowed, and it leaves the list empty; other
            // errors reach the caller.
            try
            {
                string[] dirs = Directory.GetDirectories(dirPath);
                foreach (string dir in dirs)
                    dirList.Add(dir);
            }
            catch (UnauthorizedAccessException)
            {

            }

            return dirList;
        }

        /// <summary>
        /// 指定した拡張子ファイルを削除します
        /// </summary>
        /// <param name="dirPath">探索するディレクトリ</param>
        /// <param name="ext">拡張子</param>
        public static void DeleteExtensionFile(string dirPath, string ext)
        {
            DirectoryInfo di = new DirectoryInfo(dirPath);

            //指定した拡張子のファイルを取得
            string findPattern = string.Format("*.{0}", ext);

            // Only the top level of dirPath is searched; ext "csv" gives the pattern *.csv.
            foreach (FileInfo f in di.GetFiles(findPattern))
            {
                FileInfo fi = new FileInfo(f.FullName);

                if (fi.Exists)
                {
                    // Setting Attributes to Normal also clears every other attribute, such as
                    // Hidden, before the delete.
                    if ((fi.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                    {
                        //読み取り属性を削除する
                        fi.Attributes = System.IO.FileAttributes.Normal;
                    }
                    fi.Delete();
                }
            }
        }

        /// <summary>
        /// 指定したディレクトリを削除します
        /// </summary>
        public static void DeleteDirectory(string dir)
        {
            DirectoryInfo di = new DirectoryInfo(dir);
            // Attributes are cleared across the whole tree first, so the recursive delete does not
            // stop at a read-only entry.
            removeReadonlyAttribute(di);

            //ディレクトリを根こそぎ削除
            di.Delete(true);
        }

        /// <summary>
        /// ディレクトリ以下のファイル、ディレクトリの属性を削除
        /// </summary>
        private static void removeReadonlyAttribute(DirectoryInfo dirInfo)
        {
            //ディレクトリの属性を削除
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                dirInfo.Attributes = FileAttributes.Normal;
            //ディレクトリ以下のファイル、ディレクトリの属性を削除
            foreach (FileInfo fileInfo in dirInfo.GetFiles())
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    fileInfo.Attributes = FileAttributes.Normal;

            // Recursion visits every subdirectory depth-first, so files at any depth are handled.
            foreach (DirectoryInfo childDirInfo in dirInfo.GetDirectories())
                removeReadonlyAttribute(childDirInfo);
        }
    }
}
