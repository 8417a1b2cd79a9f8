/*
 * Shows the tool title and, in lblVersion, Application.ProductVersion after a fixed prefix; the
 * start tests expect 1.0.0 there.
 */
using System.Windows.Forms;

namespace Qmigration
{
    /// <summary>
    /// バージョン情報フォームクラス
    /// </summary>
    public partial class FrmVersion : Form
    {
        /// <summary>
        /// ソフトのタイトルとバージョンを表示します。
        /// </summary>
        public FrmVersion()
        {
            InitializeComponent();
            lblVersion.Text = string.Format("バージョン {0}", Application.ProductVersion);
        }
    }
}
