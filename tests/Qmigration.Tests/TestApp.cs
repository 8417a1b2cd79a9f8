/*
 * Builds a throwaway copy of the program's working folder and a matching Firebird database for
 * xunit tests, then drives the program's main window inside it. The constructor copies the Setting
 * files into a fresh temp folder, creates the C: link and install folder, and makes that folder
 * the current directory. It then reads the SYSDBA password, creates and fills the database, and
 * writes property.xml pointing at it; Dispose drops the database. Start, Connect and Disconnect
 * work the form through its private controls, fetched by field name with Get, while Answering
 * closes the modal dialogs an action opens. Parallelization is off for the assembly, so tests
 * never change the shared current directory and database at the same time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Qmigration.Tests
{
    /// <summary>
    /// Test classes name the "App" collection to share one TestApp, created once and disposed after
    /// the collection's last test.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<TestApp>
    {
    }

    /// <summary>
    /// The program's folder as a user runs it (Setting, Logs, and C:\ with one install folder whose
    /// property.xml points at a small database on the local Firebird server), made the current directory.
    /// </summary>
    public class TestApp : IDisposable
    {
        /// <summary>
        /// The password is taken from the line in this file that begins with ISC_PASSWORD=.
        /// </summary>
        public const string PasswordFile = "/etc/firebird/3.0/SYSDBA.password";

        public readonly string Dir;
        public readonly string QkanDir;
        public readonly string Database;
        public readonly string Password;

        public TestApp()
        {
            // A new GUID per instance keeps folders from separate runs apart; "N" formats it as 32
            // hex digits without hyphens.
            Dir = Path.Combine(Path.GetTempPath(), "qmigration-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Dir, "Setting"));
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting")))
            {
                File.Copy(file, Path.Combine(Dir, "Setting", Path.GetFileName(file)));
            }
            // "C:\" stands in for the Windows drive; Mono reads C:\/qkan70 as C:/qkan70, so C: links to it.
            Process.Start(new ProcessStartInfo("sh", @"-c ""mkdir -p 'C:\/qkan70' && ln -s 'C:\' C:""") { WorkingDirectory = Dir, UseShellExecute = false }).WaitForExit();
            // The path goes through the C: link, so it reaches the folder created as "C:\/qkan70".
            QkanDir = Path.Combine(Dir, "C:", "qkan70");
            // This must come after the folder setup, because the program finds Setting and C:
            // relative to the current directory.
            Directory.SetCurrentDirectory(Dir);

            // Substring(13) skips the 13 characters of "ISC_PASSWORD=", and Trim drops surrounding
            // quotes, so ISC_PASSWORD="abc" gives abc. First throws if no line matches.
            Password = File.ReadAllLines(PasswordFile).First(l => l.StartsWith("ISC_PASSWORD=")).Substring(13).Trim('"');
            Database = Path.Combine(Path.GetTempPath(), "qmigration-test-" + Guid.NewGuid().ToString("N") + ".fdb");
            // ConnectionString needs both Password and Database, so this call must stay after
            // them.
            CreateDatabase();
            WriteProperty(QkanDir, Password);
        }

        public string ConnectionString
        {
            // The string is rebuilt from the fields on each read, with the same SJIS_0208 charset
            // that property.xml declares.
            get { return new FbConnectionStringBuilder { DataSource = "localhost", Database = Database, UserID = "SYSDBA", Password = Password, Charset = "SJIS_0208" }.ToString(); }
        }

        private void CreateDatabase()
        {
            // overwrite: true replaces any existing file at that path.
            FbConnection.CreateDatabase(ConnectionString, overwrite: true);
            using (FbConnection con = new FbConnection(ConnectionString))
            {
                con.Open();
                Execute(con, "CREATE TABLE M_QKAN_VERSION (SCHEME_VERSION VARCHAR(20))");
                Execute(con, "CREATE TABLE PATIENT (PATIENT_ID INTEGER, PATIENT_NAME VARCHAR(40), ADDRESS VARCHAR(80))");
                Execute(con, "CREATE TABLE PROVIDER (PROVIDER_ID VARCHAR(10), PROVIDER_NAME VARCHAR(40), TEL VARCHAR(20))");
                Execute(con, "INSERT INTO M_QKAN_VERSION VALUES (@p0)", "7.0.1");
                // The rows hold a comma in an address, double quotes in a name, a NULL address and
                // Japanese text stored as SJIS_0208.
                Execute(con, "INSERT INTO PATIENT VALUES (@p0, @p1, @p2)", 1, "山田 太郎", "東京都千代田区1-1, 2F");
                Execute(con, "INSERT INTO PATIENT VALUES (@p0, @p1, @p2)", 2, "佐藤 \"花子\"", DBNull.Value);
                Execute(con, "INSERT INTO PROVIDER VALUES (@p0, @p1, @p2)", "P001", "さくら介護", "03-0000-0000");
            }
        }

        private static void Execute(FbConnection con, string sql, params object[] values)
        {
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                // Each value is bound as @p0, @p1 and so on, in order. With no values, the SQL
                // runs as written.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Writes an install folder's property.xml for the test database.</summary>
        public void WriteProperty(string dir, string password)
        {
            // Creating the folder lets tests write property.xml into install folders other than
            // QkanDir.
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "property.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><property><DBConfig>" +
                "<Server>localhost</Server><Path>" + Database + "</Path><UserName>SYSDBA</UserName>" +
                (password == null ? "" : "<Password>" + password + "</Password>") +
                "<CharSet>SJIS_0208</CharSet></DBConfig></property>");
        }

        /// <summary>
        /// Starts the main window as Program does (Load and Shown run), with the output folder kept in Setting\SettingSystem.xml.
        /// </summary>
        public frmQMaigration Start(string outPutDir = "")
        {
            // The file is rewritten on every call, so each start reads the given folder. The
            // default writes an empty OutPutDir.
            File.WriteAllText(Path.Combine(Dir, "Setting", "SettingSystem.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><PropetySetting><OutPutDir>" + outPutDir + "</OutPutDir></PropetySetting>");
            frmQMaigration form = new frmQMaigration();
            // Show returns without a modal loop, so the test keeps control of the form.
            form.Show();
            return form;
        }

        /// <summary>Step 2's button, with the connection fields that the start filled in from property.xml.</summary>
        public static void Connect(frmQMaigration form)
        {
            Get<Button>(form, "btnCon01").PerformClick();
            Assert.Equal("接続成功", Get<Label>(form, "lblCon01").Text);
        }

        public static void Disconnect(frmQMaigration form)
        {
            Button button = Get<Button>(form, "btnCon01");
            // The click happens only when the button reads 切断する, so on an unconnected form this
            // does nothing.
            if (button.Text == "切断する") button.PerformClick();
        }

        public static T Get<T>(object form, string name)
        {
            // An unknown name makes GetField return null, and GetValue then throws.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Runs the action, answering each modal dialog that it opens; returns each dialog's caption and control texts.
        /// </summary>
        public static List<string> Answering(Action<Form> answer, Action action)
        {
            List<string> dialogs = new List<string>();
            // This is a WinForms timer, so its ticks run on the UI thread every 100 ms while the
            // action's modal loop pumps messages.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList snapshots the open forms, so closing a dialog cannot change the
                    // collection while it is being looped over.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // Each entry is the caption, then each top-level control's text, joined by
                        // |, for example "Title|OK|Cancel".
                        dialogs.Add(dialog.Text + "|" + string.Join("|", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                        answer(dialog);
                    }
                };
                timer.Start();
                action();
            }
            return dialogs;
        }

        public static List<string> Answering(DialogResult result, Action action)
        {
            // Setting DialogResult on a modal form closes it with that result.
            return Answering(dialog => dialog.DialogResult = result, action);
        }

        public static Encoding ShiftJis
        {
            get { return Encoding.GetEncoding("Shift_JIS"); }
        }

        public void Dispose()
        {
            // Pools are cleared first so that no pooled connection keeps the database open while
            // it is dropped.
            FbConnection.ClearAllPools();
            FbConnection.DropDatabase(ConnectionString);
        }
    }
}
