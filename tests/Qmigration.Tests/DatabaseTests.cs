/*
 * UI tests that drive the main form the way a user would, against a test Firebird database. Each
 * test starts the form from the shared TestApp fixture, finds controls and members by name, clicks
 * them, and checks the dialog texts that Answering collects while answering each dialog with the
 * given result. Tests that connect close the connection in finally, so a failed assertion does not
 * leave it open for the next test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Qmigration.Class;
using Qmigration.Entity;
using Xunit;

namespace Qmigration.Tests
{
    /// <summary>
    /// Classes in the App collection share one TestApp instance and xUnit does not run them in
    /// parallel. This matters because they share its folder, its setting files and its log.
    /// </summary>
    [Collection("App")]
    public class DatabaseTests
    {
        private readonly TestApp app;

        public DatabaseTests(TestApp app)
        {
            this.app = app;
        }

        [Fact]
        public void Connect_OpensWithTheFieldsAndDisconnects()
        {
            using (frmQMaigration form = app.Start())
            {
                Button button = TestApp.Get<Button>(form, "btnCon01");
                Label status = TestApp.Get<Label>(form, "lblCon01");

                // On success no dialog appears at all, so an empty collection rules out a hidden
                // error message.
                Assert.Empty(TestApp.Answering(DialogResult.OK, () => button.PerformClick()));
                // Get also reaches members that are not controls, such as the form's FBCon
                // connection, so the live state can be checked.
                ConnectionFB connection = TestApp.Get<ConnectionFB>(form, "FBCon");
                Assert.True(connection.IsActive());
                Assert.Equal("接続成功", status.Text);
                Assert.Equal("切断する", button.Text);
                Assert.True(TestApp.Get<PictureBox>(form, "picBox_ON").Visible);
                Assert.True(TestApp.Get<GroupBox>(form, "grpStep3").Enabled);
                // Step 4 stays disabled after connecting; it opens only once an output folder is
                // chosen, as the output-folder test checks.
                Assert.False(TestApp.Get<GroupBox>(form, "grpStep4").Enabled);
                // Runs a parameterized query on the same connection. The name with embedded double
                // quotes is the row whose quotes the CSV test later expects doubled.
                Assert.Equal("佐藤 \"花子\"", connection.ExecuteQuery("SELECT PATIENT_NAME FROM PATIENT WHERE PATIENT_ID = @id",
                    new Dictionary<string, string> { { "@id", "2" } }).Rows.Cast<DataRow>().Single()[0]);

                // The button now carries the disconnect label, so a second click closes the
                // connection and restores the disconnected indicators.
                button.PerformClick();
                Assert.False(connection.IsActive());
                Assert.Equal("切断中", status.Text);
                Assert.Equal("給管鳥へ接続", button.Text);
                Assert.True(TestApp.Get<PictureBox>(form, "picBox_OFF").Visible);
            }
        }

        [Fact]
        public void Connect_RefusesAnEmptyFieldAndFailsOnAWrongPassword()
        {
            using (frmQMaigration form = app.Start())
            {
                Button button = TestApp.Get<Button>(form, "btnCon01");
                Label status = TestApp.Get<Label>(form, "lblCon01");
                TextBox password = TestApp.Get<TextBox>(form, "txtPassWord01");

                // An empty field is refused before any connect attempt, so the status keeps its
                // disconnected text. The wrong password below does reach the server, and the
                // status switches to the failure text.
                password.Text = "";
                Assert.StartsWith("エラー", Assert.Single(TestApp.Answering(DialogResult.OK, () => button.PerformClick())));
                Assert.Equal("切断中", status.Text);

                password.Text = app.Password + "x";
                Assert.StartsWith("エラー", Assert.Single(TestApp.Answering(DialogResult.OK, () => button.PerformClick())));
                Assert.Equal("接続失敗", status.Text);
                Assert.Equal("給管鳥へ接続", button.Text);
                Assert.False(TestApp.Get<GroupBox>(form, "grpStep3").Enabled);
            }
        }

        [Fact]
        public void Reset_AsksThenClearsTheScreenAndTheConnectionAndGoesBackToStep1()
        {
            using (frmQMaigration form = app.Start())
            {
                try
                {
                    TestApp.Get<ComboBox>(form, "cmbQkanDir").SelectedIndex = 1; // the folder found at the start, picked in step 1
                    TestApp.Connect(form);
                    ConnectionFB connection = TestApp.Get<ConnectionFB>(form, "FBCon");
                    DataGridView grid = TestApp.Get<DataGridView>(form, "dgvExtraList");
                    // Puts a value in the first row's record count so the reset has something to
                    // clear.
                    grid.Rows[0].Cells["recordnum"].Value = "2";

                    Assert.StartsWith("確認", Assert.Single(TestApp.Answering(DialogResult.Yes, () => TestApp.Get<Button>(form, "btnAllClear").PerformClick())));
                    Assert.Empty(TestApp.Get<ListBox>(form, "listLog").Items);
                    Assert.False(connection.IsActive());
                    Assert.Equal("切断中", TestApp.Get<Label>(form, "lblCon01").Text);
                    Assert.Equal("給管鳥へ接続", TestApp.Get<Button>(form, "btnCon01").Text);
                    // The reset also empties the fields filled from the install folder and the
                    // password. It leaves the count cell as an empty string, not null.
                    Assert.Equal("", TestApp.Get<TextBox>(form, "txtDataBase01").Text);
                    Assert.Equal("", TestApp.Get<TextBox>(form, "txtPassWord01").Text);
                    Assert.Equal("", grid.Rows[0].Cells["recordnum"].Value);
                    Assert.True(TestApp.Get<GroupBox>(form, "grpStep1").Enabled);
                    Assert.False(TestApp.Get<GroupBox>(form, "grpStep3").Enabled);
                    Assert.False(TestApp.Get<GroupBox>(form, "grpStep4").Enabled);
                }
                finally
                {
                    // Runs whether or not the reset succeeded, so a failure partway through cannot
                    // leave the connection open.
                    TestApp.Disconnect(form);
                }
            }
        }

        [Fact]
        public void OutputFolder_IsChosenSavedAndItsButtonChecksIt()
        {
            string outDir = Path.Combine(app.Dir, "chosen");
            Directory.CreateDirectory(outDir);
            using (frmQMaigration form = app.Start())
            {
                try
                {
                    TestApp.Connect(form);
                    Button open = TestApp.Get<Button>(form, "btnOutDirOpen");
                    TextBox txtOutDir = TestApp.Get<TextBox>(form, "txtOutDir");
                    // Before any folder is chosen in this form, the open button only shows one
                    // error dialog.
                    Assert.StartsWith("エラー", Assert.Single(TestApp.Answering(DialogResult.OK, () => open.PerformClick())));

                    // Mono's folder dialog: its FolderBrowserDialog (field owner) is given the folder that the user picks, then OK
                    TestApp.Answering(dialog =>
                    {
                        ((FolderBrowserDialog)dialog.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog)).SelectedPath = outDir;
                        dialog.DialogResult = DialogResult.OK;
                    }, () => TestApp.Get<Button>(form, "btnOutDir").PerformClick());
                    // The chosen folder lands in txtOutDir and enables step 4. It is also saved:
                    // reading the system setting back through XmlSetting returns the same path.
                    Assert.Equal(outDir, txtOutDir.Text);
                    Assert.True(TestApp.Get<GroupBox>(form, "grpStep4").Enabled);
                    PropetySetting saved = new PropetySetting();
                    XmlSetting.getSystemSetting(ref saved);
                    Assert.Equal(outDir, saved.OutPutDir);

                    // A folder that does not exist is rejected by the open button with one error
                    // dialog.
                    txtOutDir.Text = Path.Combine(app.Dir, "missing");
                    Assert.StartsWith("エラー", Assert.Single(TestApp.Answering(DialogResult.OK, () => open.PerformClick())));
                }
                finally
                {
                    TestApp.Disconnect(form);
                }
            }
        }

        [Fact]
        public void Extract_WritesEachListedTableAsShiftJisCsvIntoOneZipInTheOutputFolder()
        {
            // Each run gets its own folder, so Single below sees only the ZIP this test made.
            string outDir = Path.Combine(app.Dir, "extract-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outDir);
            using (frmQMaigration form = app.Start(outDir))
            {
                try
                {
                    TestApp.Connect(form);
                    // Yes answers the extraction's confirmation; the second collected dialog is
                    // the completion message that names the ZIP.
                    var dialogs = TestApp.Answering(DialogResult.Yes, () => TestApp.Get<Button>(form, "btnCSVChecked01").PerformClick());

                    string zip = Directory.GetFiles(outDir).Single();
                    Assert.Matches(@"qkan_migration_\d{14}\.zip$", zip);
                    Assert.Equal(2, dialogs.Count);
                    Assert.StartsWith("確認", dialogs[0]);
                    Assert.Contains(zip, dialogs[1]);
                    // The ZIP path also lands in textBox1, the box the decrypt tests fill before
                    // pressing button1.
                    Assert.Equal(zip, TestApp.Get<TextBox>(form, "textBox1").Text);
                    // The temporary folder named after the ZIP is removed once zipping ends.
                    Assert.False(Directory.Exists(Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(zip))));

                    DataGridView grid = TestApp.Get<DataGridView>(form, "dgvExtraList");
                    // Each table's record count is written back to the grid as a string: two
                    // PATIENT rows and one PROVIDER row.
                    Assert.Equal(new[] { "2", "1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["recordnum"].Value));

                    string unzipped = Path.Combine(outDir, "unzipped");
                    ZipManager.UnZip(zip, unzipped);
                    var csv = Directory.GetFiles(unzipped).ToDictionary(f => Path.GetFileName(f), f => File.ReadAllText(f, TestApp.ShiftJis));
                    // One CSV file for each listed table, plus one REPORT file.
                    Assert.Equal(3, csv.Count);
                    Assert.All(csv.Keys, name => Assert.Matches(@"^701-\d{14}-(PATIENT|PROVIDER|REPORT)\.csv$", name));
                    // Every field is quoted, a header of column names comes first, and lines end
                    // in CRLF. A comma inside a value stays inside its quotes, an embedded "X"
                    // becomes ""X"", and a database null is written as the text NULL.
                    Assert.Equal("\"PATIENT_ID\",\"PATIENT_NAME\",\"ADDRESS\"\r\n" +
                                 "\"1\",\"山田 太郎\",\"東京都千代田区1-1, 2F\"\r\n" +
                                 "\"2\",\"佐藤 \"\"花子\"\"\",\"NULL\"\r\n", csv.Single(c => c.Key.EndsWith("-PATIENT.csv")).Value);
                    // PROVIDER holds only the two columns named in its clm_name entry.
                    Assert.Equal("\"PROVIDER_ID\",\"PROVIDER_NAME\"\r\n\"P001\",\"さくら介護\"\r\n", csv.Single(c => c.Key.EndsWith("-PROVIDER.csv")).Value);
                    string report = csv.Single(c => c.Key.EndsWith("-REPORT.csv")).Value;
                    // REPORT has one row per table with its record count, followed by four timing
                    // columns; only the start of each row is checked because the times change on
                    // every run.
                    Assert.StartsWith("\"tbl_name\",\"record_count\",\"query_start\",\"query_end\",\"csvout_start\",\"csvout_end\"\r\n\"PATIENT\",\"2\",", report);
                    Assert.Contains("\r\n\"PROVIDER\",\"1\",", report);
                }
                finally
                {
                    TestApp.Disconnect(form);
                }
            }
        }

        [Fact]
        public void Extract_NeedsAnExistingOutputFolder()
        {
            using (frmQMaigration form = app.Start(app.Dir))
            {
                try
                {
                    TestApp.Connect(form);
                    TextBox txtOutDir = TestApp.Get<TextBox>(form, "txtOutDir");
                    Button extract = TestApp.Get<Button>(form, "btnCSVChecked01");

                    txtOutDir.Text = "";
                    // Even when answering Yes, Single shows that the folder check fails before any
                    // confirmation is asked.
                    Assert.StartsWith("エラー", Assert.Single(TestApp.Answering(DialogResult.Yes, () => extract.PerformClick())));
                    txtOutDir.Text = Path.Combine(app.Dir, "missing");
                    Assert.StartsWith("エラー", Assert.Single(TestApp.Answering(DialogResult.Yes, () => extract.PerformClick())));
                }
                finally
                {
                    TestApp.Disconnect(form);
                }
            }
        }
    }
}
