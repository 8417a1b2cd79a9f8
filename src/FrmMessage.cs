/*
 * Shows the data destination text read from a file in the current directory. The second
 * constructor first runs the parameterless one and then puts an instruction line, the ZIP path and
 * a blank line in front of that text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Qmigration.Class;

namespace Qmigration
{
    /// <summary>
    /// データ送付先を表示するフォームクラス
    /// </summary>
    public partial class FrmMessage : Form
    {
        /// <summary>
        /// Setting\SettingAddress.txtのデータ送付先を表示します。
        /// </summary>
        public FrmMessage()
        {
            InitializeComponent();
            // A missing file throws here, inside the constructor, before the form can be shown.
            txtMessage.Text = File.ReadAllText(Path.Combine(Directory.GetCurrentDirectory(), Const.ADDRESSEE_TXT));
        }

        /// <summary>
        /// データ送付先と、送付するZIPファイルのパスを表示します。
        /// </summary>
        /// <param name="zipPath">送付するZIPファイルのパス（空の場合は表示しない）</param>
        public FrmMessage(string zipPath) : this()
        {
            // A null or empty path keeps the plain destination text; any other value X gives the
            // instruction, X, an empty line, then the file text.
            if (!string.IsNullOrEmpty(zipPath))
            {
                txtMessage.Text = "下記のファイルをデータ送付先へ送付してください。" + Environment.NewLine + zipPath
                                  + Environment.NewLine + Environment.NewLine + txtMessage.Text;
            }
        }
    }
}
