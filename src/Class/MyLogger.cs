/*
 * Appends one timestamped INFO line per call to a file named after the current day under Logs,
 * creating that folder when it is absent; the path follows the process's current working
 * directory, not the executable's folder.
 */
using System;
using System.IO;

namespace Qmigration.Class
{
    class MyLogger
    {
        /// <summary>
        /// カレントディレクトリのLogsフォルダにある当日のログファイルへ1行追記します
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static void Info(string msg)
        {
            string logDir = Path.Combine(Directory.GetCurrentDirectory(), "Logs");
            Directory.CreateDirectory(logDir);

            string logFile = Path.Combine(logDir, DateTime.Now.ToString("yyyyMMdd") + ".log");
            string line = string.Format("{0} [INFO] {1}{2}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), msg, Environment.NewLine);
            File.AppendAllText(logFile, line);
        }
    }
}
