/*
 * Runs a four-step export workflow in one window. The user picks the source application's install
 * folder, which fills the Firebird connection fields from that folder's property XML. The user
 * then connects, picks an output folder, and exports every table listed in the grid to CSV. The
 * CSVs are zipped in a temporary folder and the zip is moved to the output folder. Load reads the
 * settings and binds the table list, and Shown searches for install folders. Every handler then
 * calls setGrpStepActive, which highlights one step group and disables others. FBCon is the single
 * connection shared by connect, disconnect, the version query and each table export, so extraction
 * needs a successful connect first. A test handler reverses an archive (unzip, RSA-decrypt a key,
 * AES-decrypt, unzip), and two static helpers encrypt and decrypt files with AES, storing the IV
 * before the ciphertext.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using FirebirdSql.Data.FirebirdClient;
using Qmigration.Class;
using Qmigration.Entity;
using Qmigration.Dao;
using System.Diagnostics;
using System.Security.Cryptography;
using Ionic.Zip;
using System.Data;

namespace Qmigration
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public partial class frmQMaigration : Form
    {
        #region フィールド

        /// <summary>
        /// Current connection parameters. getPropertyXML replaces them from the selected folder's
        /// XML, and btnCon_Click rebuilds them from the text boxes. fdbConnect01 connects with
        /// whichever was set last.
        /// </summary>
        private ConnectSettingFB ConnectSetting;
        /// <summary>
        /// Created in Form1_Load and filled by XmlSetting.TableGettingList; its Tablelist becomes
        /// the grid rows that drive extraction.
        /// </summary>
        private ExtractionSetting MyExtractionSetting;
        /// <summary>
        /// Filled by getSettingXML. Its OutPutDir seeds the output folder box in initController, so
        /// it must be loaded before that call.
        /// </summary>
        private PropetySetting ClsPropetySetting;
        /// <summary>
        /// Stays null until the first connect attempt and is replaced on each connect. Disconnect
        /// and screen reset close it only when IsActive reports true.
        /// </summary>
        private ConnectionFB FBCon = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// フォームの初期化を行います。
        /// </summary>
        public frmQMaigration()
        {
            // Creates and lays out every control; all handlers below assume this has run.
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期表示処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The two setting objects are created first because getSettingXML and setExtractTalbe
            // fill them by reference.
            MyLogger.Info("[Form1_Load START]");

            // 抽出テーブルリストバインド
            MyExtractionSetting = new Entity.ExtractionSetting();

            //コントローラー初期化
            ClsPropetySetting = new PropetySetting();
            // Must run before initController, which copies ClsPropetySetting.OutPutDir into the
            // output folder box.
            getSettingXML();
            initController();
            // Binds the table list to the grid; getDataToOutCsvMain later walks these rows in
            // order.
            setExtractTalbe();

            MyLogger.Info("[Form1_Load END]");
        }

        /// <summary>
        /// フォーム表示済みイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmQMaigration_Shown(object sender, EventArgs e)
        {
            // Handled on Shown rather than Load, so the search's message boxes and opened
            // drop-down appear while the form is already on screen.
            MyLogger.Info("[frmQMaigration_Shown START]");

            // 給管鳥データベース情報自動検索
            int srchResult = searchQkanDBInfo(DirManager.getQkanDirs());

            // The folder count picks the first step. With 0 folders step 1 is highlighted so the
            // user can browse. With exactly 1, its settings are already shown, so step 2 is
            // highlighted and steps 1, 3 and 4 are disabled. With 2 or more, for example 2, the
            // last branch highlights step 1 while the drop-down is open.
            if (srchResult == 0)
            {
                setGrpStepActive(Const.GRP1, new[] { Const.GRP2, Const.GRP3, Const.GRP4 });
            }
            else if (srchResult == 1)
            {
                setGrpStepActive(Const.GRP2, new[] { Const.GRP1, Const.GRP3, Const.GRP4 });
            }
            else
            {
                setGrpStepActive(Const.GRP1, new[] { Const.GRP2, Const.GRP3, Const.GRP4 });
            }

            MyLogger.Info("[frmQMaigration_Shown END]");
        }

        /// <summary>
        /// 給管鳥インストールディレクトリ参照ボタン押下時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQkanDir_Click(object sender, EventArgs e)
        {
            // getPropertyXML runs here whether or not the dialog was confirmed, and re-reads
            // whatever folder text the combo holds. If selectQkanDir changed the selected index,
            // SelectedIndexChanged has already read it once.
            MyLogger.Info("[btnQkanDir_Click START]");

            // 給管鳥ディレクトリパス設定
            selectQkanDir();

            // Propertyファイルよりコネクション情報を取得
            getPropertyXML();

            MyLogger.Info("[btnQkanDir_Click END]");
        }

        /// <summary>
        /// FDBファイル選択価押下時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFDB_Click(object sender, EventArgs e)
        {
            // Only fills the database path box; the connection is not rebuilt until the connect
            // button is pressed.
            MyLogger.Info("[btnFDB_Click START]");

            // FDBファイルパス設定
            setFDBFile();

            MyLogger.Info("[btnFDB_Click END]");
        }

        /// <summary>
        /// 給管鳥インストールディレクトリコンボボックス変更時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbQkanDir_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also raised when code assigns a new SelectedIndex, as the screen reset does, so
            // settings are re-read or cleared then as well.
            MyLogger.Info("[cmbQkanDir_SelectedIndexChanged START]");

            // Propertyファイルよりコネクション情報を取得
            getPropertyXML();

            MyLogger.Info("[cmbQkanDir_SelectedIndexChanged END]");
        }

        /// <summary>
        /// Propertyファイルよりコネクション情報を取得
        /// </summary>
        private void getPropertyXML()
        {
            // 給管鳥接続情報初期化
            if (string.IsNullOrEmpty(cmbQkanDir.Text))
            {
                // With no folder chosen, the five connection fields are unlocked and blanked so
                // values can be typed by hand.
                enableDBConnectionSetting(true);
                txtDBSettingsInit();
            }
            else
            {
                // 存在する場合、給管鳥接続情報1画面に表示
                ConnectSetting = XmlSetting.ReadQkanPropertyXML(cmbQkanDir.Text);
                // Fills the fields from the XML read above, then validates them. Both outcomes
                // lock the fields, so values loaded from a folder can only be changed by choosing
                // another folder or clearing the selection.
                dispDBConnectionSetting(ConnectSetting);
                //接続情報を取得したかチェック
                bool checkQkan = checkQkanDBInfo();
                // checkQkanDBInfo fails when any of the five fields is blank after trimming.
                if (!checkQkan)
                {
                    dispLogList("給管鳥のProperty.xmlの値を取得できなかった可能性があります。");
                    MessageBox.Show("給管鳥のProperty.xmlの値を取得できなかった可能性があります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    enableDBConnectionSetting(false);
                }
                else
                {
                    dispLogList(string.Format("{0}が選択されました。", cmbQkanDir.Text));
                    // On success, step 2 is highlighted and only step 4 is disabled, so steps 1
                    // and 3 remain usable.
                    enableDBConnectionSetting(false);
                    //データ書き出し実行のstepを有効化
                    setGrpStepActive(Const.GRP2, new[] { Const.GRP4 });
                }
            }
        }

        /// <summary>
        /// 給管鳥接続テストボタン押下時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCon_Click(object sender, EventArgs e)
        {
            // The parameter check returns from inside the try, so the finally block still restores
            // the cursor, but the END log line is skipped on that path.
            MyLogger.Info("[btnCon_Click START]");
            try
            {
                // 給管鳥接続パラメータチェック
                if (!checkQkanDBInfo())
                {
                    MessageBox.Show("データベースへの接続パラメータが不正です。\n\n給管鳥接続パラメータを入力してください。",
                                    "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    txtDataSource01.Focus();
                    return;
                }

                // マウスポインタを待機に
                Cursor.Current = Cursors.WaitCursor;

                // 給管鳥接続
                dispLogList("給管鳥へ接続を試みています。");
                // Rebuilt from the trimmed field text, so hand-entered values take effect even
                // after settings were loaded from XML.
                ConnectSetting = XmlSetting.getConnectSettingFB(txtDataSource01.Text.Trim(), 
                                                                txtDataBase01.Text.Trim(), 
                                                                txtUserID01.Text.Trim(), 
                                                                txtPassWord01.Text.Trim(), 
                                                                cmbCharset01.Text.Trim());
                // connectionFB reads the button caption to decide between connecting and
                // disconnecting, so this one button does both.
                connectionFB();
            }
            catch (Exception ex)
            {
                // Any exception, including one from the connection factory that escapes
                // fdbConnect01, is shown in the error dialog and the END log line is still
                // written.
                ErrDialog.ErrorDialogOpen(ex, "");
            }
            finally
            {
                // マウスポインタを元に戻す
                Cursor.Current = Cursors.Arrow;
            }

            MyLogger.Info("[btnCon_Click END]");
        }

        /// <summary>
        /// データ抽出実行ボタン押下時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCSVChecked_Click(object sender, EventArgs e)
        {
            MyLogger.Info("[btnCSVChecked_Click START]");
            try
            {
                //CSV出力先の存在チェック
                string outdir = txtOutDir.Text.Trim();
                // The output folder must be non-blank and exist before the confirmation is shown;
                // the text is trimmed first.
                if (string.IsNullOrEmpty(outdir))
                {
                    MessageBox.Show("抽出データの出力先フォルダが指定されていません。参照ボタンをクリックして指定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (!Directory.Exists(outdir))
                {
                    MessageBox.Show("データを保存するフォルダが存在しません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
                // Button2 makes No the default answer, so pressing Enter does not start the
                // export.
                DialogResult result = MessageBox.Show("給管鳥データの抽出を行います。給管鳥を起動していたら閉じてください。この操作は完了までに時間がかかる場合があります。抽出を開始してもよろしいですか？",
                                                      "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    // Disabled to block a second run; the finally block re-enables it on every
                    // path, including the early returns and a rethrown exception.
                    btnCSVChecked01.Enabled = false;

                    //一次ファイル作成
                    string tempDir = Path.GetTempPath();
                    // The folder name is the constant prefix plus a 14-digit local timestamp to
                    // the second. The same name is reused for the final zip in the output folder.
                    string tempDirName = Const.QKAN_PREFIX + DateTime.Now.ToString("yyyyMMddHHmmss");
                    string dirpath = Path.Combine(tempDir, tempDirName);
                    // If the folder already exists, safeCreateDirectory returns null without
                    // creating anything, and that return value is not checked here.
                    safeCreateDirectory(dirpath);
                    dispLogList("一次ファイルを作成しました。" + dirpath);

                    //CSVを書き出します。
                    //CSVを書き出し
                    if (!getDataToOutCsvMain(dirpath))
                    {
                        dispLogList("CSVファイルの書き出しに失敗しました。" + dirpath);
                        MessageBox.Show("CSVファイルの書き出しに失敗しました。処理を中止します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    dispLogList("CSVファイルを書き出しました。" + dirpath);
                    MyLogger.Info("0001：-----------------------------------------------------------");

                    //ZIPファイルに圧縮を行います。
                    string zipFileName = Path.Combine(dirpath, Const.ZIP_QKANCSV);
                    // The zip path lies inside dirpath, the same folder being compressed.
                    var result_zip = ZipManager.ZipSave(dirpath, zipFileName);
                    if (result_zip)
                    {
                        dispLogList("CSV格納フォルダをZIPファイルに変換しました。" + zipFileName);
                    }
                    else
                    {
                        dispLogList("CSV格納フォルダのZIPファイル変換に失敗しました。" + zipFileName);
                        MessageBox.Show("CSV格納フォルダのZIPファイル変換に失敗しました。処理を中止します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    MyLogger.Info("0060：-----------------------------------------------------------");

                    //Logファイル名取得
                    string logfileName = getLogFile(dirpath);
                    MyLogger.Info("0080：-----------------------------------------------------------");

                    //ZIPファイルを出力先へ移動する
                    string destZipName = Path.Combine(outdir, tempDirName + ".zip");
                    // File.Move throws if the destination exists or cannot be written. The
                    // exception passes through the rethrowing catch after the button is
                    // re-enabled.
                    File.Move(zipFileName, destZipName);
                    dispLogList("ZIPフォルダを移動しました。" + destZipName);
                    // Runs only after the zip has been moved out, because the zip was created
                    // inside this folder.
                    DirManager.DeleteDirectory(dirpath);
                    dispLogList("作業フォルダを削除しました。" + dirpath);

                    // Puts the new zip path in the test box so the decryption test button can open
                    // it directly.
                    textBox1.Text = destZipName;
                    FrmMessage dispMessage = new FrmMessage(destZipName);
                    dispMessage.ShowDialog(this);
                }
            }
            catch
            {
                // Rethrows unchanged; the try exists for the finally. On this path the END log
                // line is not written.
                throw;
            }
            finally
            {
                btnCSVChecked01.Enabled = true;
            }
            MyLogger.Info("[btnCSVChecked_Click END]");
        }

        /// <summary>
        /// 抽出データの出力先ディレクトリ参照ボタン押下時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutDir_Click(object sender, EventArgs e)
        {
            MyLogger.Info("[btnOutDir_Click START]");

            // データ出力先パス設定
            selectOutDir();

            MyLogger.Info("[btnOutDir_Click END]");
        }

        /// <summary>
        /// 画面初期化ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllClear_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default, matching the other confirmations.
            DialogResult result = MessageBox.Show("画面を初期化します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                //ログをクリア
                listLog.Items.Clear();
                //プログレスバーをクリア
                progressBar1.Value = 0;

                //DB接続情報
                if (!btnCon01.Text.Equals(Const.CON_START))
                {
                    // A caption other than the connect caption means a connection was attempted.
                    // An active connection is closed and labelled disconnected; otherwise only the
                    // caption is reset and the status label blanked.
                    if (FBCon != null && FBCon.IsActive())
                    {
                        FBCon.Close();
                        btnCon01.Text = Const.CON_START;
                        lblCon01.Text = Const.CON_STATUS_OUT;
                        lblCon01.ForeColor = Color.Navy;
                    }
                    else
                    {
                        btnCon01.Text = Const.CON_START;
                        lblCon01.Text = string.Empty;
                    }
                }

                //接続アイコンOFF
                picBox("OFF");

                //給管鳥ディレクトリ
                if (cmbQkanDir.SelectedIndex > -1) cmbQkanDir.SelectedIndex = 0;
                // Each change of index raises SelectedIndexChanged and runs getPropertyXML. Ending
                // at -1 deselects every folder.
                cmbQkanDir.SelectedIndex = -1;

                //DBパラメータ
                txtDataSource01.Text = string.Empty;
                txtDataBase01.Text = string.Empty;
                txtUserID01.Text = string.Empty;
                txtPassWord01.Text = string.Empty;
                cmbCharset01.Text = string.Empty;

                // Only the record-count cells are cleared; table names stay bound for the next
                // export.
                for (int i = 0; i < dgvExtraList.Rows.Count; i++)
                {
                    dgvExtraList.Rows[i].Cells["recordnum"].Value = string.Empty;
                }

                //給管鳥ディレクトリのドロップダウンを開く
                cmbQkanDir.DroppedDown = true;

                //studを元の状態にします。
                setGrpStepActive(Const.GRP1, new[] { Const.GRP3, Const.GRP4 });
            }
        }

        /// <summary>
        /// データを保存するフォルダを開く押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutDirOpen_Click(object sender, EventArgs e)
        {
            string msg = string.Empty;
            string dirpath = txtOutDir.Text.Trim();
            if (string.IsNullOrEmpty(dirpath))
            {
                msg = "参照ボタンをクリックしてデータを保存するフォルダを選択してください。";
                MessageBox.Show(msg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            else if (!Directory.Exists(dirpath))
            {
                msg = "フォルダが存在しません。";
                MessageBox.Show(msg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            else
            {
                // The folder path is handed to the shell, which opens it in a window.
                Process.Start(dirpath);
            }
        }

        /// <summary>
        /// 終了ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Asks first; the File menu's exit item closes without asking.
            DialogResult result = MessageBox.Show("ソフトを終了します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                Close();
            }
        }

        /// <summary>
        /// 終了メニューを選択したときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes immediately with no confirmation, unlike the close button.
            Close();
        }

        /// <summary>
        /// データ送付先メニューを選択したときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void データ送付先ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty string is passed here, while the export handler passes the new zip path to
            // the same dialog.
            FrmMessage dispMessage = new FrmMessage("");
            dispMessage.ShowDialog(this);
        }

        /// <summary>
        /// ソフト本体の情報メニューを選択したときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmVersion Version = new FrmVersion();
            Version.ShowDialog(this);
        }

        /// <summary>
        /// Reverses an export archive for testing. It unzips to a sibling folder named after the
        /// zip, then RSA-decrypts the key file with a private-key file from the current directory.
        /// The key AES-decrypts the data file into a zip, which is unzipped into a csv subfolder.
        /// For example out\X.zip expands to out\X, and the CSVs land in out\X\csv. Any missing file
        /// or failed step shows a message and stops.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //ファイルの存在チェック
            if (!File.Exists(textBox1.Text))
            {
                MessageBox.Show("'" + textBox1.Text + "'は存在しません。",
                                "エラー", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                return;
            }

            //作業用ディレクトリにzip展開
            string zipFileName = textBox1.Text;
            // Builds the extraction folder next to the zip from the zip's name without its
            // extension.
            string tempDir = Path.GetDirectoryName(zipFileName);
            string tempDirName = Path.GetFileNameWithoutExtension(zipFileName);
            tempDir = Path.Combine(tempDir, tempDirName);
            if (!ZipManager.UnZip(zipFileName, tempDir))
            {
                MessageBox.Show("'" + zipFileName + "'を展開できませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            //パスキーファイル存在確認
            string keyFile = Path.Combine(tempDir, Const.TXT_COMMOMKEY);
            if (!File.Exists(keyFile))
            {
                MessageBox.Show("commom.passが存在しません",
                                "エラー", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                return;
            }

            //パスを復号化
            string rsaFile = Path.Combine(Directory.GetCurrentDirectory(), "rsaPrivateKey.txt");
            // An empty or null key means the RSA step failed, so the AES step is never tried.
            string key = RSAEncryption.Decrypt(keyFile, rsaFile);
            if (string.IsNullOrEmpty(key))
            {
                MessageBox.Show("公開鍵を復号化できませんでした");
                return;
            }

            //ファイルを復号化します
            string encptFile = Path.Combine(tempDir, Const.AES_QKANDATA);
            if (!File.Exists(encptFile))
            {
                MessageBox.Show("qkandata.aesが存在しません");
                return;
            }
            string outDecpt = Path.Combine(tempDir, Const.ZIP_QKANDATA);
            // Uses the AESEncryption class, not the static Decrypt in this form. Its result is not
            // checked, so a failure shows up at the following unzip.
            AESEncryption.Decrypt(encptFile, outDecpt, key);

            //復号化したファイルを解凍します
            string outCsvDir = Path.Combine(tempDir, "csv");
            if (!ZipManager.UnZip(outDecpt, outCsvDir))
            {
                MessageBox.Show("qkandata.zipを解凍できませんでした", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            MessageBox.Show("解凍しました");
        }



        private void button2_Click(object sender, EventArgs e)
        {
            // The data source is detached first because a data-bound grid does not allow
            // Rows.Clear.
            dgvExtraList.DataSource = null;
            dgvExtraList.Rows.Clear();
        }

        private void cmbQkanDir_DropDownClosed(object sender, EventArgs e)
        {
            // Runs getPropertyXML every time the list closes, even with no new selection, so it
            // can run again right after SelectedIndexChanged. Its log markers carry the
            // SelectedIndexChanged name.
            MyLogger.Info("[cmbQkanDir_SelectedIndexChanged START]");

            // Propertyファイルよりコネクション情報を取得
            getPropertyXML();

            //後始末
            btnQkanDir.Focus();
            // Focus moves to the browse button and the selection length is zeroed so the combo
            // text is not left highlighted.
            cmbQkanDir.SelectionLength = 0;

            MyLogger.Info("[cmbQkanDir_SelectedIndexChanged END]");
        }

        #region "非イベント系 private publicメソッド"
        #region "コントローラー"

        /// <summary>
        /// 画面初期化時に表示する内容のメソッド
        /// </summary>
        private void initController()
        {
            // 接続アイコンOFF
            picBox("OFF");

            //給管鳥接続ボタン
            btnCon01.Text = Const.CON_START;
            // Starts disconnected: the icon is off, the button shows the connect caption and the
            // status label shows the disconnected text.
            lblCon01.Text = Const.CON_STATUS_OUT;
            lblCon01.ForeColor = Color.Navy;
            txtDBSettingsInit();

            // Charset
            var charSetList = new[] { "ASCII", "BIG_5", "CYRL", "DOS437", "DOS737", "DOS850", "DOS852", 
                                      "DOS857", "DOS860", "DOS861", "DOS862", "DOS863", "DOS864", "DOS865", 
                                      "DOS866", "DOS869", "EUCJ_0208", "GB_2312", "ISO8859_1", "ISO8859_13", 
                                      "ISO8859_2", "ISO8859_3", "ISO8859_4", "ISO8859_5", "ISO8859_6", "ISO8859_7", 
                                      "ISO8859_8", "ISO8859_9", "KSC_5601", "NEXT", "NONE", "OCTETS", "SJIS_0208", 
                                      "UNICODE_FSS", "WIN1250", "WIN1251", "WIN1252", "WIN1253", "WIN1254", 
                                      "WIN1255", "WIN1256", "WIN1257"
                                    };

            // Firebird character set names; the combo's default drop-down style still accepts
            // typed text.
            cmbCharset01.DataSource = charSetList;

            //ステップ状態初期化
            setGrpStepActive(Const.GRP1, new[] { Const.GRP2, Const.GRP3, Const.GRP4 });

            //CSV書き出し先の初期化
            txtOutDir.Text = ClsPropetySetting.OutPutDir;
            //Versionの開示
            string version = Application.ProductVersion;
            // Appends the product version to the caption. This runs once from Load; a second call
            // would append it again.
            this.Text = string.Format("{0}  バージョン {1} ", this.Text, version);
            // The versioned caption becomes the first log entry. A blank first item is then added
            // to the folder list, which searchQkanDBInfo removes when no folder is found.
            dispLogList(this.Text);

            //初期化項目
            cmbQkanDir.Items.Add(string.Empty);
        }

        /// <summary>
        /// データベース接続アイコンのOFFON
        /// </summary>
        /// <param name="onoff">ON OFFの文字列情報</param>
        private void picBox(string onoff)
        {
            // Any value other than "ON" takes the OFF branch. The visible icon is moved to the
            // shared point so the two images occupy the same spot.
            if (onoff.Equals("ON"))
            {
                picBox_ON.Visible = true;
                picBox_ON.Location = new System.Drawing.Point(171, 46);

                picBox_OFF.Visible = false;
            }
            else
            {
                picBox_OFF.Visible = true;
                picBox_OFF.Location = new System.Drawing.Point(171, 46);

                picBox_ON.Visible = false;
            }
        }

        /// <summary>
        /// txt初期化
        /// </summary>
        private void txtDBSettingsInit()
        {
            // Blanks all five connection inputs. It does not touch ConnectSetting, which is
            // rebuilt when the connect button is pressed.
            txtDataSource01.Text = string.Empty;
            txtDataBase01.Text = string.Empty;
            txtUserID01.Text = string.Empty;
            txtPassWord01.Text = string.Empty;
            cmbCharset01.Text = string.Empty;
        }

        /// <summary>
        /// 給管鳥データベース接続情報を自動検索し、見つかったインストールフォルダの件数を返します
        /// </summary>
        private int searchQkanDBInfo(List<string> qkanDirs)
        {
            string msg = string.Empty;

            // Returns the folder count so frmQMaigration_Shown can choose the starting step.
            if (qkanDirs.Count == 0)
            {
                msg = "給管鳥のインストール先がCドライブ直下以外の可能性があります。" + Environment.NewLine +
                                 "給管鳥のイントールフォルダを参照ボタンより選択してください。";
                MessageBox.Show(msg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                // No folder found: the list is emptied, including the blank item added by
                // initController.
                cmbQkanDir.Items.Clear();
            }
            else if (qkanDirs.Count == 1)
            {
                // A single folder's XML values go straight into the fields. Unlike getPropertyXML,
                // this path neither validates nor locks them, and it does not assign
                // ConnectSetting.
                dispDBConnectionSetting(XmlSetting.ReadQkanPropertyXML(qkanDirs[0]));
                cmbQkanDir.Items.Add(qkanDirs[0]);
                // SelectedText writes the path into the editable text portion rather than setting
                // SelectedIndex.
                cmbQkanDir.SelectedText = qkanDirs[0];
            }
            else
            {
                foreach (string itm in qkanDirs)
                {
                    cmbQkanDir.Items.Add(itm);
                }
                msg = "給管鳥が複数インストールされている可能性があります。" + Environment.NewLine +
                                 "データ抽出対象の給管鳥のイントールフォルダをコンボボックスの中から指定してください。";
                MessageBox.Show(msg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                // With several folders, every path is appended and the list is opened; no XML is
                // read until the user picks one.
                cmbQkanDir.DroppedDown = true;
            }

            return qkanDirs.Count;
        }

        /// <summary>
        /// 給管鳥データベース接続情報チェック
        /// </summary>
        private bool checkQkanDBInfo()
        {
            // All five fields must be non-blank after trimming; no format is checked. For example,
            // a password of two spaces gives false.
            bool rtn = true;
            if (string.IsNullOrEmpty(txtDataSource01.Text.Trim())) rtn = false;
            if (string.IsNullOrEmpty(txtDataBase01.Text.Trim())) rtn = false;
            if (string.IsNullOrEmpty(txtUserID01.Text.Trim())) rtn = false;
            if (string.IsNullOrEmpty(txtPassWord01.Text.Trim())) rtn = false;
            if (string.IsNullOrEmpty(cmbCharset01.Text.Trim())) rtn = false;

            return rtn;
        }

        /// <summary>
        /// 給管鳥データベース接続情報の編集可否制御
        /// </summary>
        /// <param name="enableflg"></param>
        private void enableDBConnectionSetting(bool enableflg)
        {
            // The five connection inputs are always locked or unlocked together.
            txtDataSource01.Enabled = enableflg;
            txtDataBase01.Enabled = enableflg;
            txtUserID01.Enabled = enableflg;
            txtPassWord01.Enabled = enableflg;
            cmbCharset01.Enabled = enableflg;
        }

        /// <summary>
        /// 給管鳥データベース接続情報を表示
        /// </summary>
        /// <param name="connectSetting"></param>
        private void dispDBConnectionSetting(ConnectSettingFB connectSetting)
        {
            // Copies the five values as they are; a null connectSetting throws on the first
            // property access.
            txtDataSource01.Text = connectSetting.Server;
            txtDataBase01.Text = connectSetting.Path;
            txtUserID01.Text = connectSetting.UserName;
            txtPassWord01.Text = connectSetting.Password;
            cmbCharset01.Text = connectSetting.CharSet;
        }

        /// <summary>
        /// 給管鳥ディレクトリパスを選択
        /// </summary>
        private void selectQkanDir()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            fbd.Description = "現在お使いの給管鳥のインストールフォルダを指定してください。";
            fbd.RootFolder = Environment.SpecialFolder.Desktop;
            fbd.SelectedPath = @"C:";
            fbd.ShowNewFolderButton = false;

            // Cancelling changes nothing. Either branch selects the path, and a new index raises
            // SelectedIndexChanged, which reads that folder's XML.
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                //変更後ディレクトリがドロップダウンリストに存在しない場合
                if (!cmbQkanDir.Items.Contains(fbd.SelectedPath))
                {
                    // Contains compares the strings exactly, so the same folder spelled with
                    // different letter case is added as a second entry.
                    cmbQkanDir.Items.Add(fbd.SelectedPath);
                    //追加した要素を選択状態にする
                    cmbQkanDir.SelectedItem = fbd.SelectedPath;
                }
                else
                {
                    cmbQkanDir.SelectedItem = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// 抽出データ出力先ディレクトリパスを選択
        /// </summary>
        private void selectOutDir()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            fbd.Description = "データファイルの出力先フォルダを指定してください。";
            fbd.RootFolder = Environment.SpecialFolder.Desktop;
            fbd.SelectedPath = @"C:";
            fbd.ShowNewFolderButton = false;

            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                txtOutDir.Text = fbd.SelectedPath;
                // Writes the chosen folder back to the settings XML so the next launch can preload
                // it.
                XmlSetting.SaveToXML_OutPutDir(fbd.SelectedPath);

                // When connected (the button shows the disconnect caption), step 4 is highlighted
                // and step 1 disabled. Otherwise step 2 is highlighted and steps 3 and 4 disabled,
                // so choosing a folder before connecting locks step 3.
                if (btnCon01.Text.Equals(Const.CON_CUT)) setGrpStepActive(Const.GRP4, new[] { Const.GRP1 });
                else setGrpStepActive(Const.GRP2, new[] { Const.GRP3, Const.GRP4 });

                dispLogList("「" + fbd.SelectedPath + "」を選択しました");
            }
        }

        /// <summary>
        /// FDBファイルを選択
        /// </summary>
        private void setFDBFile()
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.FileName = "";
            ofd.InitialDirectory = @"C:\";
            ofd.Filter = "FDBファイル(*.fdb)|*.fdb|すべてのファイル(*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.Title = "開くファイルを選択してください";
            ofd.RestoreDirectory = true;
            // The dialog only accepts an existing file. The path goes into the text box alone;
            // nothing connects until the connect button is pressed.
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtDataBase01.Text = ofd.FileName;
            }
        }

        #endregion

        #region "給管鳥DB接続"

        /// <summary>
        /// 給管鳥DB1に接続
        /// </summary>
        private bool fdbConnect01()
        {
            try
            {
                // FBCon is assigned before the IsActive check, so after a failed activation it
                // holds the inactive object. If the factory throws, FBCon keeps its previous
                // value.
                FBCon = DBConnectionFactoryFB.CreateConnection(ConnectSetting);
                //フラグ設定による接続状態
                if (FBCon.IsActive())
                {
                    lblCon01.Text = Const.CON_STATUS_ING;
                    lblCon01.ForeColor = Color.Green;
                    return true;
                }
                else
                {
                    // Returns false so connectionFB shows the failure state. The message box here
                    // and the log entry there both report it.
                    lblCon01.Text = Const.CON_STATUS_FATAL;
                    MessageBox.Show("DBへの接続に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the exception does not reach btnCon_Click.
                lblCon01.Text = Const.CON_STATUS_FATAL;
                MessageBox.Show("DBへの接続に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyLogger.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 給管鳥と接続する
        /// </summary>
        private void connectionFB()
        {
            // The button caption is the connection state. The connect caption means connect now;
            // any other caption means disconnect.
            string msg = string.Empty;
            //接続する         
            if (btnCon01.Text.Equals(Const.CON_START))
            {
                //FBのConnection SettingブリッジクラスとDBConnectionFactoryFBクラスを介して、結果のConnectionBaseクラスを取得して接続する
                if (fdbConnect01())
                {
                    btnCon01.Text = Const.CON_CUT;
                    lblCon01.Text = Const.CON_STATUS_ING;
                    lblCon01.ForeColor = Color.Green;
                    msg = "給管鳥への接続に成功しました。";
                    // After a successful connect, the next step depends on the output folder. If
                    // it is blank, step 3 is highlighted with steps 1 and 4 disabled; if it is
                    // set, step 4 is highlighted with step 1 disabled.
                    if (string.IsNullOrEmpty(txtOutDir.Text))
                    {
                        setGrpStepActive(Const.GRP3, new[] { Const.GRP1, Const.GRP4 });
                    }
                    else
                    {
                        setGrpStepActive(Const.GRP4, new[] { Const.GRP1 });
                    }
                    picBox("ON");
                }
                else
                {
                    // On failure the button keeps its connect caption, so pressing it again
                    // retries.
                    msg = "給管鳥への接続に失敗しました。";
                    setGrpStepActive(Const.GRP2, new[] { Const.GRP3, Const.GRP4 });
                    picBox("OFF");
                }
            }
            //切断する            
            else
            {
                // Closes only a live connection. It then highlights step 1, disables steps 3 and 4
                // and zeroes the progress bar.
                if (FBCon != null && FBCon.IsActive())
                {
                    FBCon.Close();
                    btnCon01.Text = Const.CON_START;
                    lblCon01.Text = Const.CON_STATUS_OUT;
                    lblCon01.ForeColor = Color.Navy;
                    msg = "給管鳥への接続を切断しました。";
                    setGrpStepActive(Const.GRP1, new[] { Const.GRP3, Const.GRP4 });
                    progressBar1.Value = 0;
                    picBox("OFF");
                }
                else
                {
                    // Inactive or missing connection: the caption and icon are reset but the step
                    // groups are left as they were.
                    btnCon01.Text = Const.CON_START;
                    lblCon01.Text = string.Empty;
                    msg = "給管鳥への接続を切断しました。";
                    picBox("OFF");
                }
            }
            dispLogList(msg);
        }
        #endregion

        #region "dgvExtraList操作"

        /// <summary>
        /// dgvExtraListの行をすべて削除
        /// </summary>
        private void dgvExtraListClear()
        {
            // Removes from the last row to the first so each RemoveAt(i - 1) targets an index that
            // has not shifted. With 3 rows it removes rows 2, 1, then 0.
            for (int i = dgvExtraList.Rows.Count; i > 0; i--)
            {
                dgvExtraList.Rows.RemoveAt(i - 1);
            }
        }

        #endregion

        /// <summary>
        /// 指定のグループボックスのステップを有効化、それ以外を無効化
        /// </summary>        
        private void setGrpStepActive(int grpStepNo, int[] arrEnableNo)
        {
            //全ステップの背景色を標準化
            grpStep1.BackColor = SystemColors.Control;
            // Every step is first reset to the normal colour and enabled, so each call fully
            // replaces the previous step state.
            grpStep2.BackColor = SystemColors.Control;
            grpStep3.BackColor = SystemColors.Control;
            grpStep4.BackColor = SystemColors.Control;

            //全ステップ有効化
            grpStep1.Enabled = true;
            grpStep2.Enabled = true;
            grpStep3.Enabled = true;
            grpStep4.Enabled = true;

            //指定のGrpStepだけ色をオレンジにする。
            if (grpStepNo == Const.GRP1)
            {
                // At most one group is highlighted. A number that matches no GRP constant leaves
                // none highlighted.
                grpStep1.BackColor = Color.Bisque;
                grpStep2.BackColor = SystemColors.Control;
                grpStep3.BackColor = SystemColors.Control;
                grpStep4.BackColor = SystemColors.Control;
            }
            if (grpStepNo == Const.GRP2)
            {
                grpStep1.BackColor = SystemColors.Control;
                grpStep2.BackColor = Color.Bisque;
                grpStep3.BackColor = SystemColors.Control;
                grpStep4.BackColor = SystemColors.Control;
            }
            if (grpStepNo == Const.GRP3)
            {
                grpStep1.BackColor = SystemColors.Control;
                grpStep2.BackColor = SystemColors.Control;
                grpStep3.BackColor = Color.Bisque;
                grpStep4.BackColor = SystemColors.Control;
            }
            if (grpStepNo == Const.GRP4)
            {
                grpStep1.BackColor = SystemColors.Control;
                grpStep2.BackColor = SystemColors.Control;
                grpStep3.BackColor = SystemColors.Control;
                grpStep4.BackColor = Color.Bisque;
            }

            //指定のGrpStepを無効化
            if (arrEnableNo.Contains(Const.GRP1)) grpStep1.Enabled = false;
            // Despite its name, arrEnableNo lists the groups to disable. A group can be both
            // highlighted and disabled if it appears in both arguments. For example, (GRP2,
            // {GRP4}) highlights step 2 and leaves steps 1 to 3 enabled.
            if (arrEnableNo.Contains(Const.GRP2)) grpStep2.Enabled = false;
            if (arrEnableNo.Contains(Const.GRP3)) grpStep3.Enabled = false;
            if (arrEnableNo.Contains(Const.GRP4)) grpStep4.Enabled = false;
        }

        #endregion
        #region "ビジネスロジック"

        /// <summary>
        /// 共通設定と抽出設定の取得を行います。
        /// </summary>
        private void getSettingXML()
        {
            // Fills ClsPropetySetting by reference; initController depends on its OutPutDir.
            XmlSetting.getSystemSetting(ref ClsPropetySetting);
        }


        /// <summary>
        /// DataGridにテーブル名を設定します。
        /// </summary>
        private void setExtractTalbe()
        {
            // Reads the table list from XML by reference into MyExtractionSetting.
            XmlSetting.TableGettingList(ref MyExtractionSetting);
            List<Table> templist = MyExtractionSetting.Tablelist;

            DataTable dt = new DataTable();

            dt.Columns.Add("endflg", Type.GetType("System.Boolean"));
            dt.Columns.Add("tbl_name", Type.GetType("System.String"));
            dt.Columns.Add("clm_name", Type.GetType("System.String"));

            foreach (Table tempdata in templist)
            {
                Console.Write(tempdata.TblName + " " + tempdata.ClmName);
                // Entries with a blank table name are skipped. Names are upper-cased, which also
                // requires a non-null column name whenever the table name is set.
                if (!string.IsNullOrEmpty(tempdata.TblName))
                {
                    DataRow dr = dt.NewRow();
                    dr["endflg"] = false;
                    dr["tbl_name"] = tempdata.TblName.ToUpper();
                    dr["clm_name"] = tempdata.ClmName.ToUpper();
                    dt.Rows.Add(dr);
                }
            }

            // The DataTable has no recordnum column, so the designer's recordnum column stays
            // unbound and can hold the counts written during export.
            dgvExtraList.DataSource = dt;
        }

        /// <summary>
        /// ソフト操作のログを表示します。
        /// </summary>
        /// <param name="msg"></param>
        private void dispLogList(string msg)
        {
            // Any exception is swallowed, so logging never interrupts the caller.
            try
            {
                DateTime dt = DateTime.Now;
                string dispTime = dt.ToString("yyyy/MM/dd HH:mm:ss");
                // Entry numbers count up while new entries are inserted at the top. With 5 entries
                // the next is labelled [6]. Clearing the list restarts numbering at 1.
                int no = listLog.Items.Count + 1;
                string buf = string.Format("[{0}] {1}  {2}", no.ToString(), dispTime, msg);
                listLog.Items.Insert(0, buf);
                // The same formatted line also goes to the file log.
                MyLogger.Info(buf);
            }
            catch
            {
            }
        }

        /// <summary>
        /// FDBからCSVに書き出します。
        /// </summary>
        /// <returns>すべてのテーブルを書き出したときtrue</returns>
        private bool getDataToOutCsvMain(string dirPath)
        {
            MyLogger.Info("[getDataToOutCsvMain START]");

            //CSVに出力結果をレポートするデータテーブルを作成
            DataTable dtReport = new DataTable();
            // One report row per grid row; after all tables have been exported, the report is
            // written as its own CSV.
            dtReport.Columns.Add("tbl_name", typeof(string));
            dtReport.Columns.Add("record_count", typeof(int));
            dtReport.Columns.Add("query_start", typeof(string));
            dtReport.Columns.Add("query_end", typeof(string));
            dtReport.Columns.Add("csvout_start", typeof(string));
            dtReport.Columns.Add("csvout_end", typeof(string));


            bool result = false;
            // Needs FBCon set by a successful connect. An empty version table yields an empty
            // string, and the export still continues with it.
            string version = getQKANVERSION();
            dispLogList(string.Format("scheme_versionは「{0}」です", version));

            //プログレスバー設定
            progressBar1.Minimum = 0;
            // Maximum is rows minus 1 and Value is set to i after each table, so the last table
            // fills the bar. With 10 rows Maximum is 9 and ends at 9.
            progressBar1.Maximum = dgvExtraList.Rows.Count - 1;
            progressBar1.Value = 0;

            for (int i = 0; i < dgvExtraList.Rows.Count; i++)
            {
                // Table and column names come from the bound cells, which setExtractTalbe filled
                // upper-cased.
                string tblname = dgvExtraList.Rows[i].Cells["tbl_name"].Value.ToString();
                string clmnames = dgvExtraList.Rows[i].Cells["clm_name"].Value.ToString();

                //データを抽出しCSV書き出しを行います。
                result = getDataToOutCsvSub(tblname, clmnames, dirPath, ref dtReport, version);
                // The first failure stops the loop, so the remaining tables and the report file
                // are skipped.
                if (!result)
                {
                    return false;
                }

                progressBar1.Value = i;
                progressBar1.Update();
            }

            // The report is written only after every table returned true.
            CsvExport.ConvertDataTableToCsv(dtReport, dirPath, Const.CSV_REPORT, true, version);

            MyLogger.Info("[getDataToOutCsvMain END]");
            return true;
        }

        /// <summary>
        /// 指定したパスにディレクトリを新規作成します
        /// </summary>
        /// <param name="path"></param>
        public DirectoryInfo safeCreateDirectory(String path)
        {
            // An existing folder is left alone and null is returned; otherwise the new folder's
            // DirectoryInfo is returned.
            if (Directory.Exists(path))
            {
                return null;
            }
            return Directory.CreateDirectory(path);
        }

        /// <summary>
        /// 指定したパスにあるフォルダを削除
        /// </summary>
        /// <param name="path">削除するディレクトリ名</param>
        private void deleteDirectory(string path)
        {
            try
            {
                // Deletes the folder and everything below it; any exception propagates to the
                // caller.
                System.IO.Directory.Delete(path, true);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Logファイルを取得
        /// </summary>
        /// <param name="dirPath">LogFileのパス</param>
        /// <returns>Logのファイル名</returns>
        public string getLogFile(string dirPath)
        {
            // Searches the Logs folder under the current working directory; GetFiles throws if
            // that folder does not exist.
            string currDir = Path.Combine(Directory.GetCurrentDirectory(), "Logs");
            string[] files = System.IO.Directory.GetFiles(currDir, "*.log", SearchOption.TopDirectoryOnly);

            string latestFileName = string.Empty;
            DateTime latestWriteTime = DateTime.MinValue;
            foreach (string fName in files)
            {
                FileInfo fCurrInfo = new FileInfo(fName);
                // A strict greater-than keeps the first file found when write times tie. Given
                // files written at 10:00 and 10:05, the 10:05 one is returned.
                if (fCurrInfo.LastWriteTime > latestWriteTime)
                {
                    latestWriteTime = fCurrInfo.LastWriteTime;
                    latestFileName = fName;
                }
            }
            // Returns only the file name, or an empty string when no .log file exists.
            return Path.GetFileName(latestFileName);
        }

        #region "FDB固有の処理"

        /// <summary>
        /// 給管鳥からスキーマバージョンを取得する
        /// </summary>
        /// <returns></returns>
        public string getQKANVERSION()
        {
            try
            {
                dispLogList("M_QKAN_VERSIONデータを取得します。");
                // The query has no ORDER BY, so "first row" below is whatever row the server
                // returns first.
                DataTable result = FBCon.ExecuteQuery("SELECT * FROM M_QKAN_VERSION", null);
                dispLogList(string.Format("「M_QKAN_VERSION」データを「{0}」件取得しました。", result.Rows.Count));

                if (result.Rows.Count == 0)
                {
                    dispLogList(string.Format("「M_QKAN_VERSION」のレコードが0件の為、エクスポートできません。"));
                    return string.Empty;
                }
                // Dots are removed from the version, so "1.2.3" becomes "123". That string is
                // passed to every CSV export.
                return result.Rows[0]["SCHEME_VERSION"].ToString().Replace(".","");
            }
            catch
            {
                // Rethrows unchanged, so a missing connection or query error reaches
                // btnCSVChecked_Click.
                throw;
            }
        }

        /// <summary>
        /// 指定したテーブルのデータを取得してCSVを書き出す
        /// </summary>
        /// <param name="tblname">テーブル名</param>
        /// <param name="clmnames">カラム名</param>
        /// <param name="dirPath">csvファイルを書き出すパス</param>
        /// <param name="dtReport">結果レポート</param>
        /// <param name="scheme_version">スキーマバージョン</param>
        public bool getDataToOutCsvSub(string tblname, string clmnames, string dirPath, ref DataTable dtReport, string scheme_version)
        {
            try
            {
                // A report row is added for every call. For a blank table name only tbl_name is
                // filled and the other columns stay empty.
                DataRow dr = dtReport.NewRow();
                DataTable result;

                dr["tbl_name"] = tblname;

                if (!string.IsNullOrEmpty(tblname))
                {
                    dispLogList(string.Format("「{0}」データを取得します。", tblname));
                    dr["query_start"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    string query = string.Format("SELECT * FROM {0}", tblname);
                    if (!string.IsNullOrEmpty(clmnames.Trim()))
                    {
                        // The column list from the settings XML is placed into the SQL text as
                        // written. Table "T_A" with columns "ID,NAME" gives SELECT ID,NAME FROM
                        // T_A.
                        query = string.Format("SELECT {0} FROM {1}", clmnames, tblname);
                    }

                    result = FBCon.ExecuteQuery(query, null);
                    dispLogList(string.Format("「{0}」データを「{1}」件取得しました。", tblname, result.Rows.Count));
                    dr["record_count"] = result.Rows.Count;
                    dr["query_end"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

                    //リストに表示する
                    for (int i = 0; i < dgvExtraList.Rows.Count; i++)
                    {
                        // Writes the count into the first grid row whose name matches, then stops.
                        if (tblname.Equals(dgvExtraList.Rows[i].Cells["tbl_name"].Value.ToString()))
                        {
                            dgvExtraList.Rows[i].Cells["recordnum"].Value = result.Rows.Count.ToString();
                            break;
                        }
                    }

                    dispLogList(string.Format("「{0}」をCSVに書き出します。", tblname));
                    dr["csvout_start"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    // A failed CSV write is logged and leaves csvout_end empty, but the method
                    // still returns true. Only an exception makes it return false.
                    if (CsvExport.ConvertDataTableToCsv(result, dirPath, tblname, true, scheme_version))
                    {
                        dispLogList(string.Format("「{0}」をCSVに書き出しました。", tblname));
                        dr["csvout_end"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        dispLogList(string.Format("「{0}」のCSV書き出しに失敗しました。", tblname));
                        dr["csvout_end"] = string.Empty;
                    }
                }

                dtReport.Rows.Add(dr);

                return true;
            }
            catch (Exception ex)
            {
                // The exception message is shown in a box and the caller stops the export.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 指定したテーブルのカラム情報を取得する
        /// </summary>
        /// <param name="tblname">テーブル名</param>
        private DataTable getCatalogInfo01(string tblname)
        {
            DataTable ret = new DataTable();
            if (!string.IsNullOrEmpty(tblname))
            {
                // Single quotes are doubled so a name like O'X stays inside the string literal.
                // The three empty columns are added to every result row. A blank name returns an
                // empty table without querying.
                string query = string.Format("SELECT RDB$FIELD_NAME AS field_name, '' AS eql, '' AS fowardmatch, '' AS Behindmatch FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME = '{0}' ORDER BY RDB$FIELD_POSITION", tblname.Replace("'", "''"));
                ret = FBCon.ExecuteQuery(query, null);
            }
            return ret;
        }


        #endregion

        #region "暗号化関係の処理"

        /// <summary>
        /// Writes AES-128 CBC with PKCS7 padding. The output is the 16-byte random IV followed by
        /// the ciphertext, the layout Decrypt expects.
        /// </summary>
        public static void Encrypt(string filepath, string outfilepath, string password)
        {
            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            // A new random IV per call means encrypting the same file twice gives different
            // output.
            aes.GenerateIV();
            byte[] iv = aes.IV;

            byte[] bs = Encoding.UTF8.GetBytes(password);
            // The key is the password's UTF-8 bytes cut or zero-filled to 16. "abc" gives 3 bytes
            // then 13 zeros, and a 20-byte password loses its last 4. BlockSize/8 serves as key
            // length only because block and key size are both 128.
            byte[] key = new byte[aes.BlockSize / 8];

            for (int i = 0; i < aes.BlockSize / 8; i++)
            {
                if (i < bs.Length)
                {
                    key[i] = bs[i];
                }
                else
                {
                    key[i] = 0;
                }
            }
            aes.Key = key;

            ICryptoTransform encryptor = aes.CreateEncryptor();

            FileStream outFile = new FileStream(outfilepath, FileMode.Create, FileAccess.Write);
            FileStream inFile = null;
            try
            {
                // The IV is written before the CryptoStream wraps the file, so it is stored
                // unencrypted at the start.
                outFile.Write(iv, 0, aes.BlockSize / 8);
                CryptoStream enc = new CryptoStream(outFile, encryptor, CryptoStreamMode.Write);

                inFile = new FileStream(filepath, FileMode.Open, FileAccess.Read);
                byte[] buffer = new byte[1024];
                int readSize;
                while ((readSize = inFile.Read(buffer, 0, buffer.Length)) > 0)
                {
                    enc.Write(buffer, 0, readSize);
                }

                // Closing the CryptoStream writes the final padded block and closes outFile.
                // Without it the file lacks its last block.
                enc.Close();
            }
            finally
            {
                //終了処理
                if (inFile != null) inFile.Close();
                encryptor.Dispose();
                outFile.Close();
            }
 
        }

        /// <summary>
        /// Mirrors Encrypt: the same password-to-key rule, and the IV read from the file's first 16
        /// bytes. The same password must be used.
        /// </summary>
        public static void Decrypt(string filepath, string outfilepath, string password)
        {
            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

            byte[] bs = Encoding.UTF8.GetBytes(password);
            byte[] key = new byte[aes.BlockSize / 8];
            byte[] iv = new byte[aes.BlockSize / 8];

            for (int i = 0; i < aes.BlockSize / 8; i++)
            {
                if (i < bs.Length)
                {
                    key[i] = bs[i];
                }
                else
                {
                    key[i] = 0;
                }
            }
            aes.Key = key;

            FileStream inFile = new FileStream(filepath, FileMode.Open, FileAccess.Read);
            // Reading the IV first leaves the stream positioned at the ciphertext for the loop
            // below.
            inFile.Read(iv, 0, aes.BlockSize / 8);
            aes.IV = iv;

            ICryptoTransform decryptor = aes.CreateDecryptor();

            FileStream outFile = new FileStream(outfilepath, FileMode.Create, FileAccess.Write);
            CryptoStream dec = new CryptoStream(outFile, decryptor, CryptoStreamMode.Write);
            byte[] buffer = new byte[1024];
            int readSize;
            // Streams the ciphertext in 1 KB chunks into the decrypting stream, which writes
            // plaintext to outFile.
            while ((readSize = inFile.Read(buffer, 0, buffer.Length)) > 0)
            {
                dec.Write(buffer, 0, readSize);
            }

            //終了処理
            inFile.Close();
            try
            {
                // Close processes the final block and checks the padding. A wrong password usually
                // throws a CryptographicException here, and the finally block still releases the
                // decryptor and output file.
                dec.Close();
            }
            finally
            {
                decryptor.Dispose();
                outFile.Close();
            }

        }

        #endregion

        #endregion

        #endregion


    }
}
