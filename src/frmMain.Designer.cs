namespace SomeUrlOpen
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Windows.Forms;
	using CommonUtil;

	public partial class frmMain : Form
	{
		private IContainer components;
		private ComboBox cboUrlKind;
		private Button btnDispURL;
		private DataGridView dgvUrls;
		private DataSet dtsUrlInfo;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataTable dataTable1;
		private Label label1;
		private SplitContainer splMain;
		private Label label3;
		private Panel panel4;
		private Panel panel3;
		private Panel panel1;
		private Panel panel5;
		private WebBrowser webBrowser1;
		private Panel panel2;
		private Label label2;
		private Button btnUrlListAllDel;
		private ComboBox cboSelectChk;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private CheckBox chkDispTop;
		private DataColumn dataColumn4;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var manager = new ComponentResourceManager(typeof(frmMain));
			this.cboUrlKind = new ComboBox();
			this.btnDispURL = new Button();
			this.dgvUrls = new DataGridView();
			this.dtsUrlInfo = new DataSet();
			this.dataTable1 = new DataTable();
			this.dataColumn1 = new DataColumn();
			this.dataColumn2 = new DataColumn();
			this.dataColumn3 = new DataColumn();
			this.dataColumn4 = new DataColumn();
			this.label1 = new Label();
			this.splMain = new SplitContainer();
			this.cboSelectChk = new ComboBox();
			this.label3 = new Label();
			this.pnlDispHp = new Panel();
			this.chkOpenUrlGroup = new CheckBox();
			this.btnSettingHide = new Button();
			this.panel1 = new Panel();
			this.panel3 = new Panel();
			this.panel4 = new Panel();
			this.btnAllCopy = new Button();
			this.chkSturtupShortcut = new CheckBox();
			this.chkDispTop = new CheckBox();
			this.btnUrlListAllDel = new Button();
			this.panel5 = new Panel();
			this.webBrowser1 = new WebBrowser();
			this.panel2 = new Panel();
			this.label2 = new Label();
			this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			this.colUrlEnable = new DataGridViewCheckBoxColumn();
			this.colUrlTitle = new DataGridViewTextBoxColumn();
			this.colUrlKind = new DataGridViewComboBoxColumn();
			this.colUrl = new DataGridViewTextBoxColumn();
			this.colBtnUrlOpen = new DataGridViewButtonColumn();
			this.colInsertRow = new DataGridViewButtonColumn();
			this.colDel = new DataGridViewButtonColumn();
			((ISupportInitialize)(this.dgvUrls)).BeginInit();
			((ISupportInitialize)(this.dtsUrlInfo)).BeginInit();
			((ISupportInitialize)(this.dataTable1)).BeginInit();
			this.splMain.Panel1.SuspendLayout();
			this.splMain.Panel2.SuspendLayout();
			this.splMain.SuspendLayout();
			this.pnlDispHp.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboUrlKind
			// 
			this.cboUrlKind.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboUrlKind.FormattingEnabled = true;
			this.cboUrlKind.Items.AddRange(new object[] {
            "リストの全てのURLを表示する"});
			this.cboUrlKind.Location = new System.Drawing.Point(88, 52);
			this.cboUrlKind.Name = "cboUrlKind";
			this.cboUrlKind.Size = new System.Drawing.Size(196, 20);
			this.cboUrlKind.TabIndex = 0;
            // 
            // btnDispURL
            // 
            this.btnDispURL.Location = new System.Drawing.Point(290, 50);
			this.btnDispURL.Name = "btnDispURL";
			this.btnDispURL.Size = new System.Drawing.Size(147, 23);
			this.btnDispURL.TabIndex = 1;
			this.btnDispURL.Text = "ホームページを一遍に表示";
			this.btnDispURL.UseVisualStyleBackColor = true;
			this.btnDispURL.Click += new EventHandler(this.btnDispURL_Click);
            // 
            // dgvUrls
            // 
            this.dgvUrls.AutoGenerateColumns = false;
			this.dgvUrls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvUrls.Columns.AddRange(new DataGridViewColumn[] {
            this.colUrlEnable,
            this.colUrlTitle,
            this.colUrlKind,
            this.colUrl,
            this.colBtnUrlOpen,
            this.colInsertRow,
            this.colDel});
			this.dgvUrls.DataMember = "TblUrlInfo";
			this.dgvUrls.DataSource = this.dtsUrlInfo;
			this.dgvUrls.Dock = DockStyle.Fill;
			this.dgvUrls.Location = new Point(10, 22);
			this.dgvUrls.Name = "dgvUrls";
			this.dgvUrls.RowHeadersVisible = false;
			this.dgvUrls.RowTemplate.Height = 21;
			this.dgvUrls.Size = new Size(821, 268);
			this.dgvUrls.TabIndex = 2;
			this.dgvUrls.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvUrls_CellValidating);
			this.dgvUrls.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvUrls_EditingControlShowing);
			this.dgvUrls.CellContentClick += new DataGridViewCellEventHandler(this.dgvUrls_CellContentClick);
			// 
			// dtsUrlInfo
			// 
			this.dtsUrlInfo.DataSetName = "NewDataSet";
			this.dtsUrlInfo.Tables.AddRange(new DataTable[] { this.dataTable1 });
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
			this.dataTable1.TableName = "TblUrlInfo";
			// 
			// dataColumn1
			// 
			this.dataColumn1.Caption = "有効";
			this.dataColumn1.ColumnName = "colUrlEnable";
			this.dataColumn1.DataType = typeof(bool);
			this.dataColumn1.DefaultValue = true;
			// 
			// dataColumn2
			// 
			this.dataColumn2.Caption = "種別";
			this.dataColumn2.ColumnName = "colUrlKind";
			// 
			// dataColumn3
			// 
			this.dataColumn3.Caption = "URL";
			this.dataColumn3.ColumnName = "colUrl";
			// 
			// dataColumn4
			// 
			this.dataColumn4.Caption = "タイトル";
			this.dataColumn4.ColumnName = "colUrlTitle";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(10, 29);
			this.label1.Name = "label1";
			this.label1.Size = new Size(78, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "表示する種別：";
			// 
			// splMain
			// 
			this.splMain.Dock = DockStyle.Fill;
			this.splMain.FixedPanel = FixedPanel.Panel1;
			this.splMain.Location = new Point(0, 0);
			this.splMain.Name = "splMain";
			this.splMain.Orientation = Orientation.Horizontal;
			// 
			// splMain.Panel1
			// 
			this.splMain.Panel1.Controls.Add(this.cboSelectChk);
			this.splMain.Panel1.Controls.Add(this.cboUrlKind);
			this.splMain.Panel1.Controls.Add(this.label3);
			this.splMain.Panel1.Controls.Add(this.btnDispURL);
			this.splMain.Panel1.Controls.Add(this.label1);
			this.splMain.Panel1.Controls.Add(this.pnlDispHp);
			// 
			// splMain.Panel2
			// 
			this.splMain.Panel2.Controls.Add(this.dgvUrls);
			this.splMain.Panel2.Controls.Add(this.panel1);
			this.splMain.Panel2.Controls.Add(this.panel3);
			this.splMain.Panel2.Controls.Add(this.panel4);
			this.splMain.Panel2.Controls.Add(this.panel2);
			this.splMain.Size = new Size(841, 578);
			this.splMain.SplitterDistance = 103;
			this.splMain.TabIndex = 4;
			// 
			// cboSelectChk
			// 
			this.cboSelectChk.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboSelectChk.FormattingEnabled = true;
			this.cboSelectChk.Items.AddRange(new object[] {
            "チェックに関係なく全ページ表示する",
            "チェックがあるページのみ表示する",
            "チェックがないページのみ表示する"});
			this.cboSelectChk.Location = new Point(88, 26);
			this.cboSelectChk.Name = "cboSelectChk";
			this.cboSelectChk.Size = new Size(196, 20);
			this.cboSelectChk.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(12, 11);
			this.label3.Name = "label3";
			this.label3.Size = new Size(401, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "②表示するホームページの種別選択後、｛ホームページ表示｝ボタンを押してください。";
			// 
			// pnlDispHp
			// 
			this.pnlDispHp.Controls.Add(this.chkOpenUrlGroup);
			this.pnlDispHp.Controls.Add(this.btnSettingHide);
			this.pnlDispHp.Location = new Point(3, 3);
			this.pnlDispHp.Name = "pnlDispHp";
			this.pnlDispHp.Size = new Size(441, 97);
			this.pnlDispHp.TabIndex = 6;
			// 
			// chkOpenUrlGroup
			// 
			this.chkOpenUrlGroup.AutoSize = true;
			this.chkOpenUrlGroup.Location = new Point(85, 75);
			this.chkOpenUrlGroup.Name = "chkOpenUrlGroup";
			this.chkOpenUrlGroup.Size = new Size(175, 16);
			this.chkOpenUrlGroup.TabIndex = 8;
			this.chkOpenUrlGroup.Text = "種別毎にブラウザーを起動する。";
			this.chkOpenUrlGroup.UseVisualStyleBackColor = true;
			// 
			// btnSettingHide
			// 
			this.btnSettingHide.Location = new Point(413, 3);
			this.btnSettingHide.Name = "btnSettingHide";
			this.btnSettingHide.Size = new Size(21, 23);
			this.btnSettingHide.TabIndex = 7;
			this.btnSettingHide.Text = "－";
			this.btnSettingHide.UseVisualStyleBackColor = true;
			this.btnSettingHide.Click += new EventHandler(this.btnSettingHide_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = DockStyle.Left;
			this.panel1.Location = new Point(0, 22);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(10, 268);
			this.panel1.TabIndex = 4;
			// 
			// panel3
			// 
			this.panel3.Dock = DockStyle.Right;
			this.panel3.Location = new Point(831, 22);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(10, 268);
			this.panel3.TabIndex = 6;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.btnAllCopy);
			this.panel4.Controls.Add(this.chkSturtupShortcut);
			this.panel4.Controls.Add(this.chkDispTop);
			this.panel4.Controls.Add(this.btnUrlListAllDel);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = DockStyle.Bottom;
			this.panel4.Location = new Point(0, 290);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(841, 181);
			this.panel4.TabIndex = 7;
			// 
			// btnAllCopy
			// 
			this.btnAllCopy.Location = new Point(538, 6);
			this.btnAllCopy.Name = "btnAllCopy";
			this.btnAllCopy.Size = new Size(200, 23);
			this.btnAllCopy.TabIndex = 22;
			this.btnAllCopy.Text = "リストの文字をクリップボードへコピー";
			this.btnAllCopy.UseVisualStyleBackColor = true;
			this.btnAllCopy.Click += new EventHandler(this.btnAllCopy_Click);
			// 
			// chkSturtupShortcut
			// 
			this.chkSturtupShortcut.AutoSize = true;
			this.chkSturtupShortcut.Checked = true;
			this.chkSturtupShortcut.CheckState = CheckState.Checked;
			this.chkSturtupShortcut.Location = new Point(190, 10);
			this.chkSturtupShortcut.Name = "chkSturtupShortcut";
			this.chkSturtupShortcut.Size = new Size(200, 16);
			this.chkSturtupShortcut.TabIndex = 21;
			this.chkSturtupShortcut.Text = "パソコンの起動時にソフトを起動する。";
			this.chkSturtupShortcut.UseVisualStyleBackColor = true;
			// 
			// chkDispTop
			// 
			this.chkDispTop.AutoSize = true;
			this.chkDispTop.Location = new Point(9, 10);
			this.chkDispTop.Name = "chkDispTop";
			this.chkDispTop.Size = new Size(175, 16);
			this.chkDispTop.TabIndex = 21;
			this.chkDispTop.TabStop = false;
			this.chkDispTop.Text = "常に画面を最前面で表示する。";
			this.chkDispTop.UseVisualStyleBackColor = true;
			this.chkDispTop.CheckedChanged += new EventHandler(this.chkDispTop_CheckedChanged);
			// 
			// btnUrlListAllDel
			// 
			this.btnUrlListAllDel.Location = new Point(744, 6);
			this.btnUrlListAllDel.Name = "btnUrlListAllDel";
			this.btnUrlListAllDel.Size = new Size(89, 23);
			this.btnUrlListAllDel.TabIndex = 20;
			this.btnUrlListAllDel.Text = "リスト全削除";
			this.btnUrlListAllDel.UseVisualStyleBackColor = true;
			this.btnUrlListAllDel.Click += new EventHandler(this.btnUrlListAllDel_Click);
			// 
			// panel5
			// 
			this.panel5.BorderStyle = BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.webBrowser1);
			this.panel5.Location = new Point(9, 33);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(822, 138);
			this.panel5.TabIndex = 19;
			// 
			// webBrowser1
			// 
			this.webBrowser1.Dock = DockStyle.Fill;
			this.webBrowser1.Location = new Point(0, 0);
			this.webBrowser1.MinimumSize = new Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new Size(820, 136);
			this.webBrowser1.TabIndex = 15;
			this.webBrowser1.Url = new Uri("http://software-list.example/SomeUrlOpen/ListSomeUrlOpen.php", UriKind.Absolute);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label2);
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Location = new Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(841, 22);
			this.panel2.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(165, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "①URLの情報を入力してください。";
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "colUrl";
			this.dataGridViewTextBoxColumn1.HeaderText = "URL";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.Width = 300;
			// 
			// colUrlEnable
			// 
			this.colUrlEnable.DataPropertyName = "colUrlEnable";
			this.colUrlEnable.HeaderText = "有効";
			this.colUrlEnable.Name = "colUrlEnable";
			this.colUrlEnable.Width = 40;
			// 
			// colUrlTitle
			// 
			this.colUrlTitle.DataPropertyName = "colUrlTitle";
			this.colUrlTitle.HeaderText = "タイトル";
			this.colUrlTitle.Name = "colUrlTitle";
			this.colUrlTitle.Width = 250;
			// 
			// colUrlKind
			// 
			this.colUrlKind.DataPropertyName = "colUrlKind";
			this.colUrlKind.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
			this.colUrlKind.HeaderText = "種別";
			this.colUrlKind.Name = "colUrlKind";
			this.colUrlKind.Resizable = DataGridViewTriState.True;
			this.colUrlKind.SortMode = DataGridViewColumnSortMode.Automatic;
			this.colUrlKind.Width = 150;
			// 
			// colUrl
			// 
			this.colUrl.DataPropertyName = "colUrl";
			this.colUrl.HeaderText = "URL";
			this.colUrl.Name = "colUrl";
			this.colUrl.Width = 200;
			// 
			// colBtnUrlOpen
			// 
			this.colBtnUrlOpen.DataPropertyName = "colUrlEnable";
			this.colBtnUrlOpen.HeaderText = "";
			this.colBtnUrlOpen.Name = "colBtnUrlOpen";
			this.colBtnUrlOpen.Text = "表示";
			this.colBtnUrlOpen.UseColumnTextForButtonValue = true;
			this.colBtnUrlOpen.Width = 50;
			// 
			// colInsertRow
			// 
			this.colInsertRow.DataPropertyName = "colUrlEnable";
			this.colInsertRow.HeaderText = "";
			this.colInsertRow.Name = "colInsertRow";
			this.colInsertRow.Text = "行挿入";
			this.colInsertRow.UseColumnTextForButtonValue = true;
			this.colInsertRow.Width = 50;
			// 
			// colDel
			// 
			this.colDel.DataPropertyName = "colUrlEnable";
			this.colDel.HeaderText = "";
			this.colDel.Name = "colDel";
			this.colDel.Text = "削除";
			this.colDel.UseColumnTextForButtonValue = true;
			this.colDel.Width = 50;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(841, 578);
			this.Controls.Add(this.splMain);
			this.Icon = ((Icon)(manager.GetObject("$this.Icon")));
			this.Name = "frmMain";
			this.Text = "複数のお気に入りホームページを一遍に表示 Ver1.14";
			this.Load += new EventHandler(this.frmMain_Load);
			this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
			((ISupportInitialize)(this.dgvUrls)).EndInit();
			((ISupportInitialize)(this.dtsUrlInfo)).EndInit();
			((ISupportInitialize)(this.dataTable1)).EndInit();
			this.splMain.Panel1.ResumeLayout(false);
			this.splMain.Panel1.PerformLayout();
			this.splMain.Panel2.ResumeLayout(false);
			this.splMain.ResumeLayout(false);
			this.pnlDispHp.ResumeLayout(false);
			this.pnlDispHp.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}

		private Panel pnlDispHp;

		internal Button btnSettingHide;
		private CheckBox chkSturtupShortcut;
		private CheckBox chkOpenUrlGroup;
		private Button btnAllCopy;
		private DataGridViewCheckBoxColumn colUrlEnable;
		private DataGridViewTextBoxColumn colUrlTitle;
		private DataGridViewComboBoxColumn colUrlKind;
		private DataGridViewTextBoxColumn colUrl;
		private DataGridViewButtonColumn colBtnUrlOpen;
		private DataGridViewButtonColumn colInsertRow;
		private DataGridViewButtonColumn colDel;
	}
}
