/*
 * Tests the main form's start-up and first steps. They cover loading the table list, saved output
 * folder and charset list, logging the version, and filling the connection from the install
 * folder. They also cover picking another folder or FDB file, the help menu dialogs, and closing
 * with and without confirmation.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Qmigration.Tests
{
    [Collection("App")]
    public class StartTests
    {
        private readonly TestApp app;

        public StartTests(TestApp app)
        {
            this.app = app;
        }

        [Fact]
        public void Start_ReadsTheSettingsLogsTheVersionAndFillsTheConnectionFromTheInstallFolder()
        {
            string outDir = Path.Combine(app.Dir, "out");
            using (frmQMaigration form = app.Start(outDir))
            {
                DataGridView grid = TestApp.Get<DataGridView>(form, "dgvExtraList");
                // Grid rows follow the order of the table list file.
                Assert.Equal(new[] { "PATIENT", "PROVIDER" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["tbl_name"].Value));
                Assert.Equal("PROVIDER_ID,PROVIDER_NAME", grid.Rows[1].Cells["clm_name"].Value);
                Assert.Equal(outDir, TestApp.Get<TextBox>(form, "txtOutDir").Text);
                Assert.Contains("SJIS_0208", TestApp.Get<ComboBox>(form, "cmbCharset01").Items.Cast<string>());

                // The version banner is the first item in the log list and also reaches the log
                // file. All .log files are joined because MyLogger starts a new file each day.
                Assert.Contains("給管鳥データ抽出ツール  バージョン", (string)TestApp.Get<ListBox>(form, "listLog").Items[0]);
                string log = string.Concat(Directory.GetFiles(Path.Combine(app.Dir, "Logs"), "*.log").Select(File.ReadAllText));
                Assert.Contains("[Form1_Load START]", log);
                Assert.Contains("給管鳥データ抽出ツール  バージョン", log);

                // the one install folder under C:\ fills the connection fields and lights step 2
                Assert.Equal("localhost", TestApp.Get<TextBox>(form, "txtDataSource01").Text);
                Assert.Equal(app.Database, TestApp.Get<TextBox>(form, "txtDataBase01").Text);
                Assert.Equal(app.Password, TestApp.Get<TextBox>(form, "txtPassWord01").Text);
                Assert.Equal("SJIS_0208", TestApp.Get<ComboBox>(form, "cmbCharset01").Text);
                // Once the install folder has filled the fields, step 1 is disabled and step 2
                // enabled.
                Assert.False(TestApp.Get<GroupBox>(form, "grpStep1").Enabled);
                Assert.True(TestApp.Get<GroupBox>(form, "grpStep2").Enabled);
            }
        }

        [Fact]
        public void Step1_PropertyXmlFillsAndLocksTheFields_AMissingValueStaysEmptyWithAnError()
        {
            string noPassword = Path.Combine(app.Dir, "qkan_nopassword");
            string good = Path.Combine(app.Dir, "qkan_good");
            app.WriteProperty(noPassword, null);
            app.WriteProperty(good, app.Password);
            using (frmQMaigration form = app.Start())
            {
                ComboBox dirs = TestApp.Get<ComboBox>(form, "cmbQkanDir");
                TextBox password = TestApp.Get<TextBox>(form, "txtPassWord01");
                TextBox database = TestApp.Get<TextBox>(form, "txtDataBase01");
                // The folders are added directly to the combo box; setting SelectedItem below
                // triggers the same selection handling as a user's choice.
                dirs.Items.Add(noPassword);
                dirs.Items.Add(good);

                // The missing password gives one error dialog, yet the other values are still
                // applied, as the database field shows.
                var dialogs = TestApp.Answering(DialogResult.OK, () => dirs.SelectedItem = noPassword);
                Assert.StartsWith("エラー", Assert.Single(dialogs));
                Assert.Equal("", password.Text);
                Assert.Equal(app.Database, database.Text);

                dialogs = TestApp.Answering(DialogResult.OK, () => dirs.SelectedItem = good);
                Assert.Empty(dialogs);
                Assert.Equal(app.Password, password.Text);
                // With every value present, the fields are locked and step 2 opens.
                Assert.False(database.Enabled);
                Assert.True(TestApp.Get<GroupBox>(form, "grpStep2").Enabled);
            }
        }

        [Fact]
        public void FdbButton_PutsTheChosenFileInTheFdbField()
        {
            string fdb = Path.Combine(app.Dir, "QKAN.FDB");
            // An empty file is enough, since only its path is expected in the field.
            File.WriteAllText(fdb, "");
            using (frmQMaigration form = app.Start())
            {
                TestApp.Answering(dialog =>
                {
                    // The open-file dialog is answered by typing the path into its editable combo
                    // box and pressing its accept button.
                    foreach (ComboBox box in dialog.Controls.OfType<ComboBox>().Where(c => c.DropDownStyle == ComboBoxStyle.DropDown)) box.Text = fdb;
                    ((Button)dialog.AcceptButton).PerformClick();
                }, () => TestApp.Get<Button>(form, "btnFDB").PerformClick());

                Assert.Equal(fdb, TestApp.Get<TextBox>(form, "txtDataBase01").Text);
            }
        }

        [Fact]
        public void HelpMenu_ShowsTheDataDestinationAndTheVersion()
        {
            using (frmQMaigration form = app.Start())
            {
                var dialogs = TestApp.Answering(DialogResult.OK, () => TestApp.Get<ToolStripMenuItem>(form, "データ送付先ToolStripMenuItem").PerformClick());
                // The destination dialog holds the text of SettingAddress.txt, which FrmMessage
                // reads when it is constructed.
                Assert.Contains(File.ReadAllText(Path.Combine(app.Dir, "Setting", "SettingAddress.txt")), Assert.Single(dialogs));

                dialogs = TestApp.Answering(DialogResult.OK, () => TestApp.Get<ToolStripMenuItem>(form, "バージョン情報ToolStripMenuItem").PerformClick());
                // The collected text joins the title and the version label with a bar; 1.0.0 comes
                // from Application.ProductVersion.
                Assert.Contains("給管鳥データ抽出ツール|バージョン 1.0.0", Assert.Single(dialogs));
            }
        }

        [Fact]
        public void Close_AsksFirst_TheFileMenuClosesAtOnce()
        {
            // Not in a using block, because closing disposes the form and the asserts check
            // exactly that.
            frmQMaigration form = app.Start();
            // Answering No to the close confirmation keeps the form; Yes closes and disposes it.
            TestApp.Answering(DialogResult.No, () => TestApp.Get<Button>(form, "btnClose").PerformClick());
            Assert.False(form.IsDisposed);
            TestApp.Answering(DialogResult.Yes, () => TestApp.Get<Button>(form, "btnClose").PerformClick());
            Assert.True(form.IsDisposed);

            form = app.Start();
            // The file menu's exit is clicked without Answering, and the form is disposed at once
            // without asking.
            TestApp.Get<ToolStripMenuItem>(form, "終了ToolStripMenuItem").PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
