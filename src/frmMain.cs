/*
 * Keeps a list of URLs, each with an enabled flag, title and kind, in a DataSet bound to the grid.
 * On load the list is read from urls.xml and the display options from an XML-serialized
 * SomeUrlOpenSetting file, both in the common application data folder. On closing both are written
 * back and a startup shortcut is placed or deleted. The grid's button columns delete, insert or
 * open single rows, while the display button filters all rows through the two combos, sorts them
 * by kind and launches them one after another with pauses. Load order matters: the data comes
 * first, then the kind lists built from it, then the saved options that select items by text.
 */
namespace SomeUrlOpen
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using CommonUtil;

	public partial class frmMain : Form
	{
		public frmMain()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Set only when the settings view is collapsed, so that expanding it can restore the
		/// earlier form size.
		/// </summary>
		public Size frmMainSize;

		#region ### フォームロード ###

		/// <summary>
		/// Fills the grid from urls.xml, rebuilds the kind lists from the loaded rows, and then
		/// applies the saved options. The options come last because they select combo items that
		/// must already exist.
		/// </summary>
		private void frmMain_Load(object sender, EventArgs e)
		{
			//システム格納フォルダの設定
			string 格納フォルダ = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\複数のお気に入りホームページを一遍に表示\";
			// Directory.CreateDirectory does nothing when the folder already exists, so this step
			// only makes sure the folder is there before any read or write.
			if (!File.Exists(格納フォルダ))
			{
				Directory.CreateDirectory(格納フォルダ);
			}

			//XML 格納 URL 一覧の設定
			string ファイル = "urls.xml";
			string xmlファイル = 格納フォルダ + ファイル;
			// 読み込み中は新規行を出さない（Mono の DataGridView は新規行があると追加行を 1 行失う）
			this.dgvUrls.AllowUserToAddRows = false;
			// A missing or unreadable urls.xml is ignored, which leaves the designer's TblUrlInfo
			// table empty and bound to the grid.
			try
			{
				this.dtsUrlInfo.Clear();

				//XMLを読み込む
				this.dtsUrlInfo.ReadXml(xmlファイル);

				//データグリッドビューのデータソースを設定する
				this.dgvUrls.DataSource = this.dtsUrlInfo;
				this.dgvUrls.DataMember = this.dtsUrlInfo.Tables[0].TableName;
			}
			catch (Exception)
			{
			}
			// Restores the trailing new-row placeholder, and the later loops skip it by stopping
			// at Rows.Count - 1.
			this.dgvUrls.AllowUserToAddRows = true;

			// Index 0 is the "all pages regardless of the check" choice, which is the first branch
			// in DoURLOpen.
			this.cboSelectChk.SelectedIndex = 0;

			// [URL 種別]列のコンボボックスのアイテム追加
			var urlKind列 = (DataGridViewComboBoxColumn)this.dgvUrls.Columns["colUrlKind"];
			// Rows.Count - 1 skips the trailing new-row placeholder. Each kind is added only at
			// its first occurrence, so both the grid column and the filter box get each distinct
			// kind once. A row without a kind holds DBNull, which is added as a blank kind.
			for (int i = 0; i < this.dgvUrls.Rows.Count - 1; i++)
			{
				// Set when an earlier row already has the same kind text. For example, rows with
				// kinds News, Blog and News add only News and Blog.
				bool 追加確認 = false;
				for (int j = 0; j < i; j++)
				{
					if (this.dgvUrls.Rows[i].Cells["colUrlKind"].Value.ToString() == this.dgvUrls.Rows[j].Cells["colUrlKind"].Value.ToString())
					{
						追加確認 = true;
						break;
					}
				}
				if (!追加確認)
				{
					urlKind列.Items.Add(this.dgvUrls.Rows[i].Cells["colUrlKind"].Value);
					this.cboUrlKind.Items.Add(this.dgvUrls.Rows[i].Cells["colUrlKind"].Value);
				}
			}
			// Loaded kinds are appended after the designer's show-all entry, so index 0 still
			// means that no kind filter applies in DoURLOpen.
			this.cboUrlKind.SelectedIndex = 0;

			//Setting設定の読み込み
			try
			{
				string フォルダ = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\複数のお気に入りホームページを一遍に表示\";
				string path = フォルダ + @"SomeUrlOpenSetting.dat";

				// FileMode.Open throws when no settings file exists yet, as on first run, and the
				// empty catch then keeps the defaults set above.
				using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					var serializer = new XmlSerializer(typeof(SomeUrlOpenSetting));
					var somSetting = (SomeUrlOpenSetting)serializer.Deserialize(stream);

					this.chkDispTop.Checked = somSetting.chkDispTop;
					this.chkSturtupShortcut.Checked = somSetting.chkSturtupShortcut;
					// The combos are DropDownList, so the stored text picks the item whose text
					// matches.
					this.cboSelectChk.Text = somSetting.cboSelectChk;
					this.cboUrlKind.Text = somSetting.cboUrlKind;
					this.chkOpenUrlGroup.Checked = somSetting.chkOpenUrlGroup;
				}
			}
			catch
			{
			}
		}
		#endregion

		#region ### フォームクローズ ###
		/// <summary>
		/// Runs in this order: shortcut, then URL list, then options.
		/// </summary>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			//スタートアップにショートカットを配置処理
			if (this.chkSturtupShortcut.Checked)
			{
				//スタートアップにショートカットを配置する
				Util.MakeShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Startup), "複数のお気に入りホームページを一遍に表示.lnk");
			}
			else
			{
				//既にショートカットが配置されている場合は、ショートカットを削除する
				File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + @"\複数のお気に入りホームページを一遍に表示.lnk");
			}

			//XML 格納 URL 一覧の情報をXMLファイルへ書き込む
			this.WriteXml();

			//システム格納フォルダの設定
			this.WriteSomeUrlOpenSetting();
		}
		#endregion

		#region ### 種別入力可能 COMBOボックス ###
		/// <summary>
		/// Switching the editing combo to DropDown lets the user type a kind that is not in the
		/// list yet. CellValidating then adds it.
		/// </summary>
		private void dgvUrls_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			//対象のコントロールがコンボボックスの場合のみ処理を行う
			if (e.Control is DataGridViewComboBoxEditingControl)
			{
				//種別カラムの場合、ドロップダウンリストにせずスタイルをコンボボックスにする
				var dgv = (DataGridView)sender;
				if (dgv.CurrentCell.OwningColumn.Name == "colUrlKind")
				{
					var cmb = (DataGridViewComboBoxEditingControl)e.Control;
					cmb.DropDownStyle = ComboBoxStyle.DropDown;
				}
			}
		}

		/// <summary>
		/// Adds the typed kind to the column's Items before the value is committed. A combo cell
		/// whose value is missing from its items causes the grid's DataError.
		/// </summary>
		private void dgvUrls_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			var dgv = (DataGridView)sender;

			// 種別列の処理
			if (dgv.Columns[e.ColumnIndex].Name == "colUrlKind" && dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
			{
				var urlKind列 = (DataGridViewComboBoxColumn)dgv.Columns[e.ColumnIndex];

				//存在しないItemを入力した場合はItemに追加する
				if (!urlKind列.Items.Contains(e.FormattedValue))
				{
					// The new kind is added only to the grid column. cboUrlKind is filled only
					// during load.
					urlKind列.Items.Add(e.FormattedValue);
				}

				//入力した値をセルに入れる
				dgv[e.ColumnIndex, e.RowIndex].Value = e.FormattedValue;
			}
		}
		#endregion

		private void btnSaveUrl_Click(object sender, EventArgs e)
		{

		}

		#region ### URLを開く ###
		/// <summary>
		/// The launch loop runs on the UI thread and calls DoEvents, so the button stays disabled
		/// to keep it from being pressed again mid-run.
		/// </summary>
		private void btnDispURL_Click(object sender, EventArgs e)
		{
			this.btnDispURL.Enabled = false;

			this.DoURLOpen();

			this.btnDispURL.Enabled = true;
		}
		#endregion

		#region ### URLを開く ###
		/// <summary>
		/// Collects [kind, url] pairs from each data row that passes the check filter (0 all, 1
		/// checked only, 2 unchecked only), has a non-empty URL, and matches cboUrlKind unless its
		/// index is 0. The pairs are then sorted by kind and opened one by one.
		/// </summary>
		private void DoURLOpen()
		{
			var alList = new ArrayList();
			string[] info = null;
			for (int i = 0; i < this.dgvUrls.Rows.Count - 1; i++)
			{
				// A new array is made for each row because alList keeps references; reusing one
				// array would leave every entry holding the last row's values.
				info = new string[2];

				if (this.cboSelectChk.SelectedIndex == 0)
				{
					if (this.dgvUrls.Rows[i].Cells["colUrl"].Value.ToString() != "")
					{
						if (this.cboUrlKind.SelectedIndex == 0)
						{
							info[0] = this.dgvUrls.Rows[i].Cells["colUrlKind"].Value.ToString();
							info[1] = this.dgvUrls.Rows[i].Cells["colUrl"].Value.ToString();
							alList.Add(info);
						}
						else if (this.cboUrlKind.Text == this.dgvUrls.Rows[i].Cells["colUrlKind"].Value.ToString() && this.dgvUrls.Rows[i].Cells["colUrl"].Value.ToString() != "")
						{
							info[0] = this.dgvUrls.Rows[i].Cells["colUrlKind"].Value.ToString();
							info[1] = this.dgvUrls.Rows[i].Cells["colUrl"].Value.ToString();
							alList.Add(info);
						}
					}
				}
				else if (this.cboSelectChk.SelectedIndex == 1)
				{
					if ((bool)this.dgvUrls.Rows[i].Cells["colUrlEnable"].Value && this.dgvUrls.Rows[i].Cells["colUrl"].Value.ToString() != "")
					{
						if (this.cboUrlKind.SelectedIndex == 0)
						{
							info[0] = this.dgvUrls.Rows[i].Cells["colUrlKind"].Value.ToString();
							info[1] = this.dgvUrls.Rows[i].Cells["colUrl"].Value.ToString();
							alList.Add(info);
						}
						else if (this.cboUrlKind.Text == this.dgvUrls.Rows[i].Cells["colUrlKind"].Value.ToString() && this.dgvUrls.Rows[i].Cells["colUrl"].Value.ToString() != "")
						{
							info[0] = this.dgvUrls.Rows[i].Cells["colUrlKind"].Value.ToString();
							info[1] = this.dgvUrls.Rows[i].Cells["colUrl"].Value.ToString();
							alList.Add(info);
						}
					}
				}
				else if (this.cboSelectChk.SelectedIndex == 2)
				{
					if (!(bool)this.dgvUrls.Rows[i].Cells["colUrlEnable"].Value && this.dgvUrls.Rows[i].Cells["colUrl"].Value.ToString() != "")
					{
						if (this.cboUrlKind.SelectedIndex == 0)
						{
							info[0] = this.dgvUrls.Rows[i].Cells["colUrlKind"].Value.ToString();
							info[1] = this.dgvUrls.Rows[i].Cells["colUrl"].Value.ToString();
							alList.Add(info);
						}
						else if (this.cboUrlKind.Text == this.dgvUrls.Rows[i].Cells["colUrlKind"].Value.ToString() && this.dgvUrls.Rows[i].Cells["colUrl"].Value.ToString() != "")
						{
							info[0] = this.dgvUrls.Rows[i].Cells["colUrlKind"].Value.ToString();
							info[1] = this.dgvUrls.Rows[i].Cells["colUrl"].Value.ToString();
							alList.Add(info);
						}
					}
				}
			}

			//検索一致件数有りの場合は画面へ表示する
			if (alList.Count != 0)
			{
				// OrderBy is a stable sort, so rows of the same kind keep their grid order. For
				// example, kinds B, A, B become A, B, B with the two B rows in their original
				// order.
				string[][] strInfo = alList.Cast<string[]>().OrderBy(item => item[0]).ToArray();

				for (int i = 0; i < strInfo.Count(); i++)
				{
					// With grouping on, a new iexplore.exe process is started for the first URL
					// and each time the kind differs from the previous entry. For kinds A, A, B
					// that means a process for the first A, the shell for the second A, and a
					// process for B.
					if (this.chkOpenUrlGroup.Checked)
					{
						if (i == 0)
						{
							var process = Process.Start("iexplore.exe", strInfo[0][1]);
							// Waits for the new process to become idle and then pauses 3 seconds
							// before the next launch. DoEvents keeps the form repainting during
							// the wait.
							process.WaitForInputIdle();
							Application.DoEvents();
							Thread.Sleep(3000);
						}
						else if (strInfo[i - 1][0] != strInfo[i][0])
						{
							var process = Process.Start("iexplore.exe", strInfo[i][1]);
							process.WaitForInputIdle();
							Application.DoEvents();
							Thread.Sleep(3000);
						}
						else
						{
							Process.Start(strInfo[i][1]);
							Application.DoEvents();
							Thread.Sleep(500);
						}
					}
					else
					{
						// Without grouping, only the first URL gets its own iexplore.exe process.
						// Every later URL goes to Process.Start with the URL alone, followed by a
						// 500 ms pause.
						if (i == 0)
						{
							var process = Process.Start("iexplore.exe", strInfo[0][1]);
							process.WaitForInputIdle();
							Application.DoEvents();
							Thread.Sleep(3000);
						}
						else
						{
							Process.Start(strInfo[i][1]);
							Application.DoEvents();
							Thread.Sleep(500);
						}
					}
				}
			}
		}
		#endregion

		#region ### 初回スリープ処理 ###
		/// <summary>
		/// Sleeps 10 seconds when isSleep is true and 2 seconds otherwise, calling DoEvents before
		/// and after the sleep. It returns false in both cases.
		/// </summary>
		public bool DoFirstSleep(bool isSleep)
		{
			//初回ループはスリープ時間長くして処理を待つ
			if (isSleep)
			{
				Application.DoEvents();
				Thread.Sleep(10000);
				Application.DoEvents();
				isSleep = false;
			}
			else
			{
				Application.DoEvents();
				Thread.Sleep(2000);
				Application.DoEvents();
			}

			return isSleep;
		}
		#endregion
		#region ### openURL ###

		/// <summary>
		/// Converts the value to a string and hands it to Process.Start, which opens it with the
		/// shell's handler.
		/// </summary>
		public static void OpenURL(object url)
		{
			Process.Start(url.ToString());
		}

		#endregion

		#region ### データグリッド情報XML書き込み処理 ###
		/// <summary>
		/// Writes the whole DataSet with its schema so that the column types, such as the boolean
		/// enabled flag, come back on the next ReadXml. Any error is swallowed.
		/// </summary>
		public void WriteXml()
		{
			try
			{
				//システム格納フォルダの設定
				string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\複数のお気に入りホームページを一遍に表示\";
				if (!File.Exists(path))
				{
					Directory.CreateDirectory(path);
				}

				string ファイル = "urls.xml";
				path = path + ファイル;

				//XML 格納 URL 一覧の情報をXMLファイルへ書き込む
				if (this.dgvUrls.Rows.Count > 0)
				{
					this.dtsUrlInfo.WriteXml(path, XmlWriteMode.WriteSchema);
				}
			}
			catch
			{
			}
		}
		#endregion

		/// <summary>
		/// Copies the five controls into the struct and serializes it to SomeUrlOpenSetting.dat.
		/// FileMode.Create replaces any earlier file, which frmMain_Load reads back on the next
		/// start.
		/// </summary>
		private void WriteSomeUrlOpenSetting()
		{
			//システム格納フォルダの設定
			SomeUrlOpenSetting somSetting;
			somSetting.chkDispTop = this.chkDispTop.Checked;
			somSetting.chkSturtupShortcut = this.chkSturtupShortcut.Checked;
			somSetting.cboSelectChk = this.cboSelectChk.Text;
			somSetting.cboUrlKind = this.cboUrlKind.Text;
			somSetting.chkOpenUrlGroup = this.chkOpenUrlGroup.Checked;

			string フォルダ = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\複数のお気に入りホームページを一遍に表示\";
			string path = フォルダ + "SomeUrlOpenSetting.dat";

			var stream = new FileStream(path, FileMode.Create, FileAccess.Write);
			var serializer = new XmlSerializer(typeof(SomeUrlOpenSetting));
			serializer.Serialize(stream, somSetting);

			stream.Close();
		}

		private void btnUrlListAllDel_Click(object sender, EventArgs e)
		{
			DialogResult result;
			result = MessageBox.Show("URL一覧の情報を全て削除しても宜しいですか？",
										"確認",
										MessageBoxButtons.YesNo,
										MessageBoxIcon.Question);

			//何か選択されたか調べる
			if (result != DialogResult.Yes)
			{
				//何も選択されなかった場合
				return;
			}

			// Runs only after Yes is chosen. Clearing the bound table empties the grid through
			// data binding.
			this.dtsUrlInfo.Tables[0].Clear();
		}

		/// <summary>
		/// Every button column has UseColumnTextForButtonValue set, so a button cell's value is the
		/// column Text (削除, 行挿入 or 表示), and that text picks the action. Other cells match none of
		/// the three.
		/// </summary>
		private void dgvUrls_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			var dgv = (DataGridView)sender;
			if (dgv.CurrentCell.Value.ToString() == "削除")
			{
				DialogResult result;
				result = MessageBox.Show("削除しても宜しいですか？",
											"確認",
											MessageBoxButtons.YesNo,
											MessageBoxIcon.Question);

				//何か選択されたか調べる
				if (result != DialogResult.Yes)
				{
					//何も選択されなかった場合
					return;
				}
				// The clicked grid row's own DataRow is removed, so this also holds when the grid is sorted.
				this.dtsUrlInfo.Tables[0].Rows.Remove(((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row);
			}
			else if (dgv.CurrentCell.Value.ToString() == "行挿入")
			{
				DataRow workRow = this.dtsUrlInfo.Tables[0].NewRow();
				// A blank row is inserted in the table above the clicked row's own DataRow, also when
				// the grid is sorted (at the new-row placeholder, at the end), and the enabled column
				// default is applied to it.
				var 行 = dgv.Rows[e.RowIndex];
				// For example, in an unsorted grid, clicking the insert button on row 2 inserts at
				// table index 2 and moves the clicked row to index 3.
				this.dtsUrlInfo.Tables[0].Rows.InsertAt(workRow, 行.IsNewRow ? e.RowIndex : this.dtsUrlInfo.Tables[0].Rows.IndexOf(((DataRowView)行.DataBoundItem).Row));
			}
			else if (dgv.CurrentCell.Value.ToString() == "表示")
			{
				// Opens the clicked row's URL text with the shell's default handler.
				Process.Start(this.dgvUrls.Rows[e.RowIndex].Cells["colUrl"].Value.ToString());
			}
		}

		/// <summary>
		/// Mirrors the check box onto TopMost. The event also fires when frmMain_Load restores a
		/// checked value, so the option takes effect at startup.
		/// </summary>
		private void chkDispTop_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkDispTop.Checked)
			{
				this.TopMost = true;
			}
			else if (!this.chkDispTop.Checked)
			{
				this.TopMost = false;
			}
		}

		/// <summary>
		/// Collapsing saves the current size in frmMainSize, hides the list half and shrinks the
		/// form to pnlDispHp plus a margin; 441×97 gives 461×137. Expanding restores the saved
		/// size.
		/// </summary>
		private void btnSettingHide_Click(object sender, EventArgs e)
		{
			if (!this.splMain.Panel2.Visible)
			{
				this.Size = this.frmMainSize;
				this.splMain.Panel2.Visible = true;
				this.btnSettingHide.Text = "－";
			}
			else if (this.splMain.Panel2.Visible)
			{
				this.frmMainSize = this.Size;
				this.Size = new Size(this.pnlDispHp.Size.Width + 20, this.pnlDispHp.Size.Height + 40);
				this.splMain.Panel2.Visible = false;
				this.btnSettingHide.Text = "＋";
			}
        }

        #region ### リストをテキストで表示 ###
        /// <summary>
        /// Copies the grid to the clipboard as tab-separated text, one line per data row, skipping
        /// the new-row placeholder.
        /// </summary>
        private void btnAllCopy_Click(object sender, EventArgs e)
		{
            //リストの最終行番号
			int Last_Index = this.dgvUrls.RowCount -1;

			StringBuilder DispText = new StringBuilder();
			for (int row = 0; row < Last_Index; row++)
			{
				// With 7 columns this loop reads indices 1 to 3, which are title, kind and URL. It
				// skips the enabled check and the three button columns, and puts a tab after each
				// value except index 3.
				for (int column = 1; column < this.dgvUrls.ColumnCount - 3; column++)
				{
					string str = this.dgvUrls[column, row].Value.ToString();
					// Line breaks are removed so each grid row stays on a single text line.
					str = str.Replace("\r\n", "");
					DispText.Append(str);
					if(column != this.dgvUrls.ColumnCount - 4)
					{
						DispText.Append("\t");
					}
				}
				DispText.Append("\r\n");
			}

			// Clipboard.SetText rejects an empty string, so the copy only happens when some text
			// was built.
			if (DispText.Length != 0) { Clipboard.SetText(DispText.ToString()); }
		}
			#endregion
		}
}
