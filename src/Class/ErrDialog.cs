/*
 * Reports a caught exception: the log line gets the prefix plus the full exception text with its
 * stack trace, while the error dialog shows only the prefix plus the exception's Message.
 */
using System;
using System.Windows.Forms;

namespace Qmigration.Class
{
    class ErrDialog
    {
        /// <summary>
        /// 例外のメッセージをエラーダイアログに表示し、ログに書き出します
        /// </summary>
        /// <param name="ex">例外</param>
        /// <param name="msg">メッセージの前に付ける文字列</param>
        public static void ErrorDialogOpen(Exception ex, string msg)
        {
            MyLogger.Info(msg + ex.ToString());
            MessageBox.Show(msg + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
    }
}
