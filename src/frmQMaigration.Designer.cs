namespace Qmigration
{
    partial class frmQMaigration
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQMaigration));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblCon01 = new System.Windows.Forms.Label();
            this.lblDataSource = new System.Windows.Forms.Label();
            this.lblCharset = new System.Windows.Forms.Label();
            this.lblPassWord = new System.Windows.Forms.Label();
            this.lblDataBase = new System.Windows.Forms.Label();
            this.lblUserID = new System.Windows.Forms.Label();
            this.txtDataSource01 = new System.Windows.Forms.TextBox();
            this.txtDataBase01 = new System.Windows.Forms.TextBox();
            this.btnFDB = new System.Windows.Forms.Button();
            this.txtUserID01 = new System.Windows.Forms.TextBox();
            this.txtPassWord01 = new System.Windows.Forms.TextBox();
            this.cmbCharset01 = new System.Windows.Forms.ComboBox();
            this.btnCon01 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbQkanDir = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnQkanDir = new System.Windows.Forms.Button();
            this.btnCSVChecked01 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.listLog = new System.Windows.Forms.ListBox();
            this.txtOutDir = new System.Windows.Forms.TextBox();
            this.btnOutDir = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.dgvExtraList = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tbl_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clm_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recordnum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.grpStep1 = new System.Windows.Forms.GroupBox();
            this.grpStep2 = new System.Windows.Forms.GroupBox();
            this.picBox_OFF = new System.Windows.Forms.PictureBox();
            this.picBox_ON = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.grpStep3 = new System.Windows.Forms.GroupBox();
            this.btnOutDirOpen = new System.Windows.Forms.Button();
            this.grpStep4 = new System.Windows.Forms.GroupBox();
            this.pnlParam = new System.Windows.Forms.Panel();
            this.btnAllClear = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.データ送付先ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSteps = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtraList)).BeginInit();
            this.grpStep1.SuspendLayout();
            this.grpStep2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ON)).BeginInit();
            this.grpStep3.SuspendLayout();
            this.grpStep4.SuspendLayout();
            this.pnlParam.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.pnlSteps.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCon01
            // 
            this.lblCon01.AutoSize = true;
            this.lblCon01.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCon01.ForeColor = System.Drawing.Color.Navy;
            this.lblCon01.Location = new System.Drawing.Point(209, 57);
            this.lblCon01.Name = "lblCon01";
            this.lblCon01.Size = new System.Drawing.Size(76, 16);
            this.lblCon01.TabIndex = 15;
            this.lblCon01.Text = "接続有無";
            // 
            // lblDataSource
            // 
            this.lblDataSource.AutoSize = true;
            this.lblDataSource.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDataSource.ForeColor = System.Drawing.Color.Navy;
            this.lblDataSource.Location = new System.Drawing.Point(33, 21);
            this.lblDataSource.Name = "lblDataSource";
            this.lblDataSource.Size = new System.Drawing.Size(68, 18);
            this.lblDataSource.TabIndex = 22;
            this.lblDataSource.Text = "サーバー：";
            // 
            // lblCharset
            // 
            this.lblCharset.AutoSize = true;
            this.lblCharset.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCharset.ForeColor = System.Drawing.Color.Navy;
            this.lblCharset.Location = new System.Drawing.Point(23, 146);
            this.lblCharset.Name = "lblCharset";
            this.lblCharset.Size = new System.Drawing.Size(80, 18);
            this.lblCharset.TabIndex = 24;
            this.lblCharset.Text = "文字コード：";
            // 
            // lblPassWord
            // 
            this.lblPassWord.AutoSize = true;
            this.lblPassWord.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassWord.ForeColor = System.Drawing.Color.Navy;
            this.lblPassWord.Location = new System.Drawing.Point(23, 113);
            this.lblPassWord.Name = "lblPassWord";
            this.lblPassWord.Size = new System.Drawing.Size(80, 18);
            this.lblPassWord.TabIndex = 25;
            this.lblPassWord.Text = "パスワード：";
            // 
            // lblDataBase
            // 
            this.lblDataBase.AutoSize = true;
            this.lblDataBase.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDataBase.ForeColor = System.Drawing.Color.Navy;
            this.lblDataBase.Location = new System.Drawing.Point(11, 52);
            this.lblDataBase.Name = "lblDataBase";
            this.lblDataBase.Size = new System.Drawing.Size(92, 18);
            this.lblDataBase.TabIndex = 26;
            this.lblDataBase.Text = "FDBファイル：";
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserID.ForeColor = System.Drawing.Color.Navy;
            this.lblUserID.Location = new System.Drawing.Point(33, 82);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(70, 18);
            this.lblUserID.TabIndex = 27;
            this.lblUserID.Text = "ユーザID：";
            // 
            // txtDataSource01
            // 
            this.txtDataSource01.BackColor = System.Drawing.SystemColors.Window;
            this.txtDataSource01.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDataSource01.Location = new System.Drawing.Point(109, 18);
            this.txtDataSource01.MaxLength = 20;
            this.txtDataSource01.Name = "txtDataSource01";
            this.txtDataSource01.Size = new System.Drawing.Size(122, 25);
            this.txtDataSource01.TabIndex = 1;
            this.txtDataSource01.Text = "Localhost";
            // 
            // txtDataBase01
            // 
            this.txtDataBase01.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDataBase01.Location = new System.Drawing.Point(109, 49);
            this.txtDataBase01.MaxLength = 200;
            this.txtDataBase01.Name = "txtDataBase01";
            this.txtDataBase01.Size = new System.Drawing.Size(200, 25);
            this.txtDataBase01.TabIndex = 2;
            this.txtDataBase01.Text = "C:\\qkan70\\data\\QKAN.FDB";
            // 
            // btnFDB
            // 
            this.btnFDB.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFDB.Location = new System.Drawing.Point(312, 48);
            this.btnFDB.Name = "btnFDB";
            this.btnFDB.Size = new System.Drawing.Size(35, 27);
            this.btnFDB.TabIndex = 6;
            this.btnFDB.Text = "...";
            this.btnFDB.UseVisualStyleBackColor = true;
            this.btnFDB.Click += new System.EventHandler(this.btnFDB_Click);
            // 
            // txtUserID01
            // 
            this.txtUserID01.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtUserID01.Location = new System.Drawing.Point(109, 79);
            this.txtUserID01.MaxLength = 20;
            this.txtUserID01.Name = "txtUserID01";
            this.txtUserID01.Size = new System.Drawing.Size(122, 25);
            this.txtUserID01.TabIndex = 3;
            this.txtUserID01.Text = "SYSDBA";
            // 
            // txtPassWord01
            // 
            this.txtPassWord01.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPassWord01.Location = new System.Drawing.Point(109, 110);
            this.txtPassWord01.MaxLength = 20;
            this.txtPassWord01.Name = "txtPassWord01";
            this.txtPassWord01.Size = new System.Drawing.Size(122, 25);
            this.txtPassWord01.TabIndex = 4;
            this.txtPassWord01.Text = "masterkey";
            // 
            // cmbCharset01
            // 
            this.cmbCharset01.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbCharset01.FormattingEnabled = true;
            this.cmbCharset01.Location = new System.Drawing.Point(109, 141);
            this.cmbCharset01.Name = "cmbCharset01";
            this.cmbCharset01.Size = new System.Drawing.Size(122, 26);
            this.cmbCharset01.TabIndex = 5;
            // 
            // btnCon01
            // 
            this.btnCon01.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCon01.Location = new System.Drawing.Point(26, 50);
            this.btnCon01.Name = "btnCon01";
            this.btnCon01.Size = new System.Drawing.Size(135, 30);
            this.btnCon01.TabIndex = 21;
            this.btnCon01.Text = "給管鳥への接続";
            this.btnCon01.UseVisualStyleBackColor = true;
            this.btnCon01.Click += new System.EventHandler(this.btnCon_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDataBase);
            this.groupBox1.Controls.Add(this.lblUserID);
            this.groupBox1.Controls.Add(this.txtDataBase01);
            this.groupBox1.Controls.Add(this.btnFDB);
            this.groupBox1.Controls.Add(this.lblPassWord);
            this.groupBox1.Controls.Add(this.lblCharset);
            this.groupBox1.Controls.Add(this.lblDataSource);
            this.groupBox1.Controls.Add(this.cmbCharset01);
            this.groupBox1.Controls.Add(this.txtUserID01);
            this.groupBox1.Controls.Add(this.txtPassWord01);
            this.groupBox1.Controls.Add(this.txtDataSource01);
            this.groupBox1.Location = new System.Drawing.Point(9, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(353, 178);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "給管鳥接続パラメータ";
            // 
            // cmbQkanDir
            // 
            this.cmbQkanDir.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbQkanDir.FormattingEnabled = true;
            this.cmbQkanDir.Location = new System.Drawing.Point(206, 50);
            this.cmbQkanDir.Name = "cmbQkanDir";
            this.cmbQkanDir.Size = new System.Drawing.Size(399, 28);
            this.cmbQkanDir.TabIndex = 28;
            this.cmbQkanDir.SelectedIndexChanged += new System.EventHandler(this.cmbQkanDir_SelectedIndexChanged);
            this.cmbQkanDir.DropDownClosed += new System.EventHandler(this.cmbQkanDir_DropDownClosed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(24, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 18);
            this.label1.TabIndex = 30;
            this.label1.Text = "給管鳥インストールフォルダ：";
            // 
            // btnQkanDir
            // 
            this.btnQkanDir.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnQkanDir.Location = new System.Drawing.Point(612, 49);
            this.btnQkanDir.Name = "btnQkanDir";
            this.btnQkanDir.Size = new System.Drawing.Size(71, 30);
            this.btnQkanDir.TabIndex = 20;
            this.btnQkanDir.Text = "参照...";
            this.btnQkanDir.UseVisualStyleBackColor = true;
            this.btnQkanDir.Click += new System.EventHandler(this.btnQkanDir_Click);
            // 
            // btnCSVChecked01
            // 
            this.btnCSVChecked01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCSVChecked01.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCSVChecked01.Image = ((System.Drawing.Image)(resources.GetObject("btnCSVChecked01.Image")));
            this.btnCSVChecked01.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCSVChecked01.Location = new System.Drawing.Point(19, 52);
            this.btnCSVChecked01.Name = "btnCSVChecked01";
            this.btnCSVChecked01.Size = new System.Drawing.Size(125, 30);
            this.btnCSVChecked01.TabIndex = 24;
            this.btnCSVChecked01.Text = "データ抽出実行";
            this.btnCSVChecked01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCSVChecked01.UseVisualStyleBackColor = true;
            this.btnCSVChecked01.Click += new System.EventHandler(this.btnCSVChecked_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 633);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1113, 22);
            this.statusStrip1.TabIndex = 41;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // listLog
            // 
            this.listLog.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listLog.FormattingEnabled = true;
            this.listLog.ItemHeight = 17;
            this.listLog.Location = new System.Drawing.Point(6, 456);
            this.listLog.Name = "listLog";
            this.listLog.Size = new System.Drawing.Size(702, 140);
            this.listLog.TabIndex = 42;
            // 
            // txtOutDir
            // 
            this.txtOutDir.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOutDir.Location = new System.Drawing.Point(28, 59);
            this.txtOutDir.MaxLength = 200;
            this.txtOutDir.Name = "txtOutDir";
            this.txtOutDir.ReadOnly = true;
            this.txtOutDir.Size = new System.Drawing.Size(544, 25);
            this.txtOutDir.TabIndex = 28;
            // 
            // btnOutDir
            // 
            this.btnOutDir.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOutDir.Location = new System.Drawing.Point(575, 58);
            this.btnOutDir.Name = "btnOutDir";
            this.btnOutDir.Size = new System.Drawing.Size(71, 27);
            this.btnOutDir.TabIndex = 22;
            this.btnOutDir.Text = "参照...";
            this.btnOutDir.UseVisualStyleBackColor = true;
            this.btnOutDir.Click += new System.EventHandler(this.btnOutDir_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(149, 53);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(534, 29);
            this.progressBar1.TabIndex = 46;
            // 
            // dgvExtraList
            // 
            this.dgvExtraList.AllowUserToAddRows = false;
            this.dgvExtraList.AllowUserToDeleteRows = false;
            this.dgvExtraList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvExtraList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvExtraList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExtraList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.tbl_name,
            this.clm_name,
            this.recordnum});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvExtraList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvExtraList.Location = new System.Drawing.Point(9, 193);
            this.dgvExtraList.MultiSelect = false;
            this.dgvExtraList.Name = "dgvExtraList";
            this.dgvExtraList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvExtraList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvExtraList.RowHeadersVisible = false;
            this.dgvExtraList.RowTemplate.Height = 21;
            this.dgvExtraList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvExtraList.Size = new System.Drawing.Size(353, 352);
            this.dgvExtraList.TabIndex = 45;
            this.dgvExtraList.TabStop = false;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "endflg";
            this.dataGridViewCheckBoxColumn1.Frozen = true;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Visible = false;
            this.dataGridViewCheckBoxColumn1.Width = 35;
            // 
            // tbl_name
            // 
            this.tbl_name.DataPropertyName = "tbl_name";
            dataGridViewCellStyle4.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbl_name.DefaultCellStyle = dataGridViewCellStyle4;
            this.tbl_name.HeaderText = "対象テーブル名";
            this.tbl_name.Name = "tbl_name";
            this.tbl_name.ReadOnly = true;
            this.tbl_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbl_name.Width = 270;
            // 
            // clm_name
            // 
            this.clm_name.DataPropertyName = "clm_name";
            dataGridViewCellStyle5.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.clm_name.DefaultCellStyle = dataGridViewCellStyle5;
            this.clm_name.HeaderText = "カラム名";
            this.clm_name.Name = "clm_name";
            this.clm_name.ReadOnly = true;
            this.clm_name.Visible = false;
            // 
            // recordnum
            // 
            this.recordnum.DataPropertyName = "recordnum";
            dataGridViewCellStyle6.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.recordnum.DefaultCellStyle = dataGridViewCellStyle6;
            this.recordnum.HeaderText = "件数";
            this.recordnum.Name = "recordnum";
            this.recordnum.ReadOnly = true;
            this.recordnum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.recordnum.Width = 60;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(6, 434);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 20);
            this.label2.TabIndex = 44;
            this.label2.Text = "ログ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(14, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(284, 18);
            this.label4.TabIndex = 48;
            this.label4.Text = "給管鳥のインストールフォルダを選択して下さい。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(15, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(295, 20);
            this.label3.TabIndex = 49;
            this.label3.Text = "データを保存するフォルダを選択してください。";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(15, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(373, 20);
            this.label5.TabIndex = 50;
            this.label5.Text = "データ抽出実行をクリックしてください。抽出を開始します。";
            // 
            // grpStep1
            // 
            this.grpStep1.BackColor = System.Drawing.SystemColors.Control;
            this.grpStep1.Controls.Add(this.btnQkanDir);
            this.grpStep1.Controls.Add(this.cmbQkanDir);
            this.grpStep1.Controls.Add(this.label4);
            this.grpStep1.Controls.Add(this.label1);
            this.grpStep1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpStep1.Location = new System.Drawing.Point(6, 5);
            this.grpStep1.Name = "grpStep1";
            this.grpStep1.Size = new System.Drawing.Size(701, 94);
            this.grpStep1.TabIndex = 56;
            this.grpStep1.TabStop = false;
            this.grpStep1.Text = "ステップ１";
            // 
            // grpStep2
            // 
            this.grpStep2.Controls.Add(this.picBox_OFF);
            this.grpStep2.Controls.Add(this.picBox_ON);
            this.grpStep2.Controls.Add(this.label6);
            this.grpStep2.Controls.Add(this.btnCon01);
            this.grpStep2.Controls.Add(this.lblCon01);
            this.grpStep2.Font = new System.Drawing.Font("メイリオ", 9.75F);
            this.grpStep2.Location = new System.Drawing.Point(7, 107);
            this.grpStep2.Name = "grpStep2";
            this.grpStep2.Size = new System.Drawing.Size(701, 100);
            this.grpStep2.TabIndex = 57;
            this.grpStep2.TabStop = false;
            this.grpStep2.Text = "ステップ２";
            // 
            // picBox_OFF
            // 
            this.picBox_OFF.Image = ((System.Drawing.Image)(resources.GetObject("picBox_OFF.Image")));
            this.picBox_OFF.Location = new System.Drawing.Point(171, 46);
            this.picBox_OFF.Name = "picBox_OFF";
            this.picBox_OFF.Size = new System.Drawing.Size(33, 36);
            this.picBox_OFF.TabIndex = 51;
            this.picBox_OFF.TabStop = false;
            // 
            // picBox_ON
            // 
            this.picBox_ON.Image = ((System.Drawing.Image)(resources.GetObject("picBox_ON.Image")));
            this.picBox_ON.Location = new System.Drawing.Point(277, 15);
            this.picBox_ON.Name = "picBox_ON";
            this.picBox_ON.Size = new System.Drawing.Size(32, 36);
            this.picBox_ON.TabIndex = 50;
            this.picBox_ON.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(14, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(224, 18);
            this.label6.TabIndex = 49;
            this.label6.Text = "給管鳥への接続確認を行ってください。";
            // 
            // grpStep3
            // 
            this.grpStep3.Controls.Add(this.btnOutDirOpen);
            this.grpStep3.Controls.Add(this.txtOutDir);
            this.grpStep3.Controls.Add(this.btnOutDir);
            this.grpStep3.Controls.Add(this.label3);
            this.grpStep3.Font = new System.Drawing.Font("メイリオ", 9.75F);
            this.grpStep3.Location = new System.Drawing.Point(6, 215);
            this.grpStep3.Name = "grpStep3";
            this.grpStep3.Size = new System.Drawing.Size(702, 101);
            this.grpStep3.TabIndex = 58;
            this.grpStep3.TabStop = false;
            this.grpStep3.Text = "ステップ３";
            // 
            // btnOutDirOpen
            // 
            this.btnOutDirOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOutDirOpen.Image")));
            this.btnOutDirOpen.Location = new System.Drawing.Point(649, 58);
            this.btnOutDirOpen.Name = "btnOutDirOpen";
            this.btnOutDirOpen.Size = new System.Drawing.Size(31, 27);
            this.btnOutDirOpen.TabIndex = 23;
            this.btnOutDirOpen.UseVisualStyleBackColor = true;
            this.btnOutDirOpen.Click += new System.EventHandler(this.btnOutDirOpen_Click);
            // 
            // grpStep4
            // 
            this.grpStep4.Controls.Add(this.progressBar1);
            this.grpStep4.Controls.Add(this.btnCSVChecked01);
            this.grpStep4.Controls.Add(this.label5);
            this.grpStep4.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpStep4.Location = new System.Drawing.Point(6, 322);
            this.grpStep4.Name = "grpStep4";
            this.grpStep4.Size = new System.Drawing.Size(702, 100);
            this.grpStep4.TabIndex = 59;
            this.grpStep4.TabStop = false;
            this.grpStep4.Text = "ステップ４";
            // 
            // pnlParam
            // 
            this.pnlParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlParam.Controls.Add(this.groupBox1);
            this.pnlParam.Controls.Add(this.dgvExtraList);
            this.pnlParam.Location = new System.Drawing.Point(729, 29);
            this.pnlParam.Name = "pnlParam";
            this.pnlParam.Size = new System.Drawing.Size(376, 557);
            this.pnlParam.TabIndex = 60;
            // 
            // btnAllClear
            // 
            this.btnAllClear.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllClear.Location = new System.Drawing.Point(729, 592);
            this.btnAllClear.Name = "btnAllClear";
            this.btnAllClear.Size = new System.Drawing.Size(98, 38);
            this.btnAllClear.TabIndex = 52;
            this.btnAllClear.TabStop = false;
            this.btnAllClear.Text = "画面初期化";
            this.btnAllClear.UseVisualStyleBackColor = true;
            this.btnAllClear.Click += new System.EventHandler(this.btnAllClear_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(6, 571);
            this.textBox1.MaxLength = 200;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(589, 25);
            this.textBox1.TabIndex = 50;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(605, 569);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 27);
            this.button1.TabIndex = 50;
            this.button1.Text = "復号化テスト";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.menuStrip1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1113, 26);
            this.menuStrip1.TabIndex = 61;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報ToolStripMenuItem,
            this.データ送付先ToolStripMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(56, 22);
            this.ヘルプToolStripMenuItem.Text = "ヘルプ";
            // 
            // バージョン情報ToolStripMenuItem
            // 
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            this.バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.バージョン情報ToolStripMenuItem.Text = "バージョン情報";
            this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            // 
            // データ送付先ToolStripMenuItem
            // 
            this.データ送付先ToolStripMenuItem.Name = "データ送付先ToolStripMenuItem";
            this.データ送付先ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.データ送付先ToolStripMenuItem.Text = "データ送付先";
            this.データ送付先ToolStripMenuItem.Click += new System.EventHandler(this.データ送付先ToolStripMenuItem_Click);
            // 
            // pnlSteps
            // 
            this.pnlSteps.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSteps.Controls.Add(this.listLog);
            this.pnlSteps.Controls.Add(this.button1);
            this.pnlSteps.Controls.Add(this.textBox1);
            this.pnlSteps.Controls.Add(this.grpStep1);
            this.pnlSteps.Controls.Add(this.grpStep2);
            this.pnlSteps.Controls.Add(this.label2);
            this.pnlSteps.Controls.Add(this.grpStep4);
            this.pnlSteps.Controls.Add(this.grpStep3);
            this.pnlSteps.Location = new System.Drawing.Point(5, 29);
            this.pnlSteps.Name = "pnlSteps";
            this.pnlSteps.Size = new System.Drawing.Size(718, 601);
            this.pnlSteps.TabIndex = 62;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(1007, 592);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(98, 38);
            this.btnClose.TabIndex = 40;
            this.btnClose.Text = "終了";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmQMaigration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1113, 655);
            this.Controls.Add(this.btnAllClear);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlSteps);
            this.Controls.Add(this.pnlParam);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmQMaigration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "給管鳥データ抽出ツール";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.frmQMaigration_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtraList)).EndInit();
            this.grpStep1.ResumeLayout(false);
            this.grpStep1.PerformLayout();
            this.grpStep2.ResumeLayout(false);
            this.grpStep2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ON)).EndInit();
            this.grpStep3.ResumeLayout(false);
            this.grpStep3.PerformLayout();
            this.grpStep4.ResumeLayout(false);
            this.grpStep4.PerformLayout();
            this.pnlParam.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlSteps.ResumeLayout(false);
            this.pnlSteps.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCon01;
        private System.Windows.Forms.Label lblDataSource;
        private System.Windows.Forms.Label lblCharset;
        private System.Windows.Forms.Label lblPassWord;
        private System.Windows.Forms.Label lblDataBase;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.TextBox txtDataSource01;
        private System.Windows.Forms.TextBox txtDataBase01;
        private System.Windows.Forms.Button btnFDB;
        private System.Windows.Forms.TextBox txtUserID01;
        private System.Windows.Forms.TextBox txtPassWord01;
        private System.Windows.Forms.ComboBox cmbCharset01;
        private System.Windows.Forms.Button btnCon01;
        private System.Windows.Forms.Button btnCSVChecked01;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ListBox listLog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnQkanDir;
        private System.Windows.Forms.ComboBox cmbQkanDir;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvExtraList;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtOutDir;
        private System.Windows.Forms.Button btnOutDir;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpStep1;
        private System.Windows.Forms.GroupBox grpStep2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grpStep3;
        private System.Windows.Forms.GroupBox grpStep4;
        private System.Windows.Forms.Panel pnlParam;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem データ送付先ToolStripMenuItem;
        private System.Windows.Forms.Panel pnlSteps;
        private System.Windows.Forms.Button btnAllClear;
        private System.Windows.Forms.Button btnOutDirOpen;
        private System.Windows.Forms.PictureBox picBox_OFF;
        private System.Windows.Forms.PictureBox picBox_ON;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbl_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn clm_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn recordnum;
    }
}
