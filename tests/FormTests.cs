/*
 * Drives the main form through xUnit by showing real instances, finding controls by name, raising
 * clicks with PerformClick or by reflection, and answering message boxes from a timer. Saved lists
 * are written with a hidden form's WriteXml, and settings are serialized to the settings file
 * directly, before a test shows a new form whose Load reads them. Shown forms are tracked for
 * disposal, and the data files and the startup link are deleted both before and after each test.
 */
namespace SomeUrlOpen.Tests
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using Xunit;

	// Each test owns the program's data folder and startup link (../shared/HOST.md): it starts
	// with neither urls.xml nor SomeUrlOpenSetting.dat nor the link, and removes them at its end.
	public class FormTests : IDisposable
	{
		/// <summary>
		/// Folder ends with a backslash, so file names are appended to it directly.
		/// </summary>
		static readonly string Folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\複数のお気に入りホームページを一遍に表示\";
		static readonly string Link = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + @"\複数のお気に入りホームページを一遍に表示.lnk";
		const string AllKinds = "リストの全てのURLを表示する";
		readonly List<Form> forms = new List<Form>();

		public FormTests() { this.Clean(); }

		public void Dispose()
		{
			this.forms.ForEach(f => f.Dispose());
			// Forms are disposed before Clean, so the deletions come after the test's windows are
			// gone.
			this.Clean();
		}

		void Clean()
		{
			File.Delete(Folder + "urls.xml");
			File.Delete(Folder + "SomeUrlOpenSetting.dat");
			File.Delete(Link);
		}

		// Rows in the table's column order: enabled, kind, URL, title. Written by the form's own WriteXml.
		static void SaveList(params object[][] rows)
		{
			// The form is never shown, so its Load does not run; only its table and WriteXml are
			// used before it is disposed.
			using (var form = new frmMain())
			{
				rows.ToList().ForEach(r => Table(form).Rows.Add(r));
				form.WriteXml();
			}
		}

		frmMain Show()
		{
			var form = new frmMain();
			this.forms.Add(form);
			form.Show();
			// DoEvents processes the messages queued by showing, so the asserts see the form after
			// them.
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// The search includes nested controls, and indexing [0] throws when no control has the
		/// name.
		/// </summary>
		static T Get<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

		static DataGridView Grid(Form form) => Get<DataGridView>(form, "dgvUrls");

		/// <summary>
		/// This assumes the grid is bound to a DataSet and uses its first table; any other source
		/// fails the cast.
		/// </summary>
		static DataTable Table(Form form) => ((DataSet)Grid(form).DataSource).Tables[0];

		/// <summary>
		/// Reading the table rather than the grid skips the new-row placeholder and keeps the
		/// table's order even while the grid is sorted.
		/// </summary>
		static string[] Urls(Form form) => Table(form).Rows.Cast<DataRow>().Select(r => r["colUrl"].ToString()).ToArray();

		static void Click(Form form, string button) => Get<Button>(form, button).PerformClick();

		// A click on a button cell: it becomes the current cell and the grid raises CellContentClick.
		static void ClickCell(Form form, string column, int row)
		{
			var grid = Grid(form);
			grid.CurrentCell = grid[column, row];
			// OnCellContentClick is protected, so it is invoked by reflection to raise the event
			// without a mouse.
			typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
		}

		// Answers the next message box with the button of that text, from the box's own message loop.
		static void Answer(string text)
		{
			// A Windows Forms timer ticks on the UI thread, even inside the message box's modal
			// loop, so Answer must be called before the click that opens the box.
			var timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
				if (box != null)
				{
					// The timer is disposed first so that it cannot also answer a later box.
					timer.Dispose();
					// First throws if no button has that text.
					box.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
				}
			};
			timer.Start();
		}

		[Fact]
		public void FirstStart_OpensWindowWithIconEmptyListAndDefaults()
		{
			var form = this.Show();

			Assert.True(form.Visible);
			Assert.Equal("複数のお気に入りホームページを一遍に表示 Ver1.14", form.Text);
			// A fresh Form's icon is the default one, so a different icon shows the form sets its
			// own.
			Assert.NotSame(new Form().Icon, form.Icon);
			Assert.Empty(Urls(form));
			// The one row is the grid's new-row placeholder.
			Assert.Equal(1, Grid(form).Rows.Count);
			Assert.Equal(0, Get<ComboBox>(form, "cboSelectChk").SelectedIndex);
			Assert.Equal(new object[] { AllKinds }, Get<ComboBox>(form, "cboUrlKind").Items.Cast<object>());
			Assert.Equal(0, Get<ComboBox>(form, "cboUrlKind").SelectedIndex);
			Assert.True(Get<CheckBox>(form, "chkSturtupShortcut").Checked);
			Assert.False(form.TopMost);
		}

		[Fact]
		public void Load_FillsGridKindsAndSettingsFromSavedFiles()
		{
			SaveList(new object[] { true, "news", "http://a.example/", "A" },
				new object[] { false, null, "http://b.example/", "B" },
				new object[] { true, "news", "http://c.example/", "C" });
			// The setting is a struct, so every field must be assigned before it is serialized.
			frmMain.SomeUrlOpenSetting setting;
			setting.chkDispTop = true;
			setting.chkSturtupShortcut = false;
			setting.cboSelectChk = "チェックがないページのみ表示する";
			setting.cboUrlKind = "news";
			setting.chkOpenUrlGroup = true;
			using (var stream = File.Create(Folder + "SomeUrlOpenSetting.dat"))
			{
				new XmlSerializer(typeof(frmMain.SomeUrlOpenSetting)).Serialize(stream, setting);
			}

			var form = this.Show();

			var grid = Grid(form);
			// This is the three saved rows plus the placeholder.
			Assert.Equal(4, grid.Rows.Count);
			Assert.Equal(new[] { "A", "B", "C" }, grid.Rows.Cast<DataGridViewRow>().Take(3).Select(r => r.Cells["colUrlTitle"].Value));
			// Each kind appears once, in order of first appearance, and the null kind of B shows
			// up as DBNull.Value.
			Assert.Equal(new object[] { "news", DBNull.Value }, ((DataGridViewComboBoxColumn)grid.Columns["colUrlKind"]).Items.Cast<object>());
			// The filter list is the column's kinds with the all-kinds entry placed first.
			Assert.Equal(new object[] { AllKinds, "news", DBNull.Value }, Get<ComboBox>(form, "cboUrlKind").Items.Cast<object>());
			Assert.True(form.TopMost);
			Assert.False(Get<CheckBox>(form, "chkSturtupShortcut").Checked);
			// The stored text, not an index, selects entry 2.
			Assert.Equal(2, Get<ComboBox>(form, "cboSelectChk").SelectedIndex);
			Assert.Equal("news", Get<ComboBox>(form, "cboUrlKind").Text);
			Assert.True(Get<CheckBox>(form, "chkOpenUrlGroup").Checked);
		}

		[Fact]
		public void TypedKind_JoinsColumnItemsAndIsTheCellValue()
		{
			SaveList(new object[] { true, "news", "http://a.example/", "A" });
			var form = this.Show();
			var grid = Grid(form);

			grid.CurrentCell = grid["colUrlKind", 0];
			grid.BeginEdit(true);
			grid.EditingControl.Text = "blog";
			// EndEdit succeeds even though "blog" is not yet one of the column's items.
			Assert.True(grid.EndEdit());

			Assert.Equal(new object[] { "news", "blog" }, ((DataGridViewComboBoxColumn)grid.Columns["colUrlKind"]).Items.Cast<object>());
			Assert.Equal("blog", grid["colUrlKind", 0].Value);
		}

		[Fact]
		public void RowButtons_InsertAboveAndDeleteTheClickedRowOnYesOnly()
		{
			SaveList(new object[] { false, "news", "http://a.example/", "A" },
				new object[] { false, "tech", "http://b.example/", "B" },
				new object[] { false, "news", "http://c.example/", "C" },
				new object[] { false, null, "http://d.example/", "D" },
				new object[] { false, "blog", "http://e.example/", "E" });
			var form = this.Show();
			var grid = Grid(form);

			ClickCell(form, "colInsertRow", 1);
			Assert.Equal(new[] { "http://a.example/", "", "http://b.example/", "http://c.example/", "http://d.example/", "http://e.example/" }, Urls(form));
			// The inserted row starts with its URL empty and its enabled flag true.
			Assert.Equal(true, grid["colUrlEnable", 1].Value);

			// Sorted by kind the grid shows the two rows without a kind, E, A, C, then B last.
			grid.Sort(grid.Columns["colUrlKind"], ListSortDirection.Ascending);
			Assert.Equal("http://b.example/", grid["colUrl", 5].Value);
			// In the table the blank row goes above E, shown third; then B is the last row above the placeholder.
			ClickCell(form, "colInsertRow", 2);
			Assert.Equal(new[] { "http://a.example/", "", "http://b.example/", "http://c.example/", "http://d.example/", "", "http://e.example/" }, Urls(form));
			Answer("No");
			// Sorted, the three kindless rows come first, so grid row 6 is B: No keeps all 7 rows,
			// and Yes deletes B.
			ClickCell(form, "colDel", 6);
			Assert.Equal(7, Urls(form).Length);
			Answer("Yes");
			ClickCell(form, "colDel", 6);
			Assert.Equal(new[] { "http://a.example/", "", "http://c.example/", "http://d.example/", "", "http://e.example/" }, Urls(form));
		}

		// Every URL has a kind of its own, so with one browser per kind each one starts the stand-in
		// (stubs/iexplore.exe first on PATH), which logs it: the shell path, broken under Mono, is not taken.
		[Fact]
		public void DispURL_StartsBrowserForEachFilteredUrlInKindOrder()
		{
			// The stubs folder lies four levels above the test output and is put first on PATH.
			var stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
			Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
			var log = Path.GetTempFileName();
			Environment.SetEnvironmentVariable("BROWSER_LOG", log);
			SaveList(new object[] { true, "c", "http://1.example/", "1" },
				new object[] { false, "b", "http://2.example/", "2" },
				new object[] { true, "a", "http://3.example/", "3" },
				new object[] { true, "d", "", "4" });
			var form = this.Show();
			Get<CheckBox>(form, "chkOpenUrlGroup").Checked = true;
			Func<string[]> opened = () =>
			{
				Click(form, "btnDispURL");
				var lines = File.ReadAllLines(log).Select(l => l.Replace("iexplore.exe ", "")).ToArray();
				// The log is emptied after each click, so each call returns only that click's
				// URLs.
				File.WriteAllText(log, "");
				return lines;
			};

			// The filter at index 0 keeps the unchecked row 2, and the order follows the kinds a,
			// b, c.
			Assert.Equal(new[] { "http://3.example/", "http://2.example/", "http://1.example/" }, opened());
			Get<ComboBox>(form, "cboSelectChk").SelectedIndex = 1;
			// Index 1 keeps only checked rows, and index 2 only unchecked ones.
			Assert.Equal(new[] { "http://3.example/", "http://1.example/" }, opened());
			Get<ComboBox>(form, "cboSelectChk").SelectedIndex = 2;
			Assert.Equal(new[] { "http://2.example/" }, opened());
			Get<ComboBox>(form, "cboSelectChk").SelectedIndex = 0;
			// Typing a kind limits the output to rows of that kind.
			Get<ComboBox>(form, "cboUrlKind").Text = "c";
			Assert.Equal(new[] { "http://1.example/" }, opened());
			File.Delete(log);
		}

		[Fact]
		public void ListAllDelete_EmptiesTheListOnYesOnly()
		{
			SaveList(new object[] { true, "news", "http://a.example/", "A" }, new object[] { true, "tech", "http://b.example/", "B" });
			var form = this.Show();

			Answer("No");
			Click(form, "btnUrlListAllDel");
			Assert.Equal(2, Urls(form).Length);
			Answer("Yes");
			Click(form, "btnUrlListAllDel");
			Assert.Empty(Urls(form));
			Assert.Equal(1, Grid(form).Rows.Count);
		}

		[Fact]
		public void AllCopy_PutsTabbedRowsOnClipboardAndNothingForEmptyList()
		{
			Clipboard.SetText("before");
			Click(this.Show(), "btnAllCopy");
			// An empty list leaves the clipboard as it was.
			Assert.Equal("before", Clipboard.GetText());

			SaveList(new object[] { true, "news", "http://a.example/", "A" }, new object[] { false, "te\r\nch", "http://b.example/", "B\r\n2" });
			Click(this.Show(), "btnAllCopy");
			// Each row gives title, kind and URL separated by tabs and ends with CR LF; the
			// enabled flag is left out, and line breaks inside values are removed, so "te\r\nch"
			// becomes "tech".
			Assert.Equal("A\tnews\thttp://a.example/\r\nB2\ttech\thttp://b.example/\r\n", Clipboard.GetText());
		}

		[Fact]
		public void DispTop_KeepsWindowOnTopWhileChecked()
		{
			var form = this.Show();
			Get<CheckBox>(form, "chkDispTop").Checked = true;
			Assert.True(form.TopMost);
			Get<CheckBox>(form, "chkDispTop").Checked = false;
			Assert.False(form.TopMost);
		}

		[Fact]
		public void SettingHide_CollapsesToTopPanelThenRestoresSize()
		{
			var form = this.Show();
			var size = form.Size;
			var panel = Get<Panel>(form, "pnlDispHp");

			Click(form, "btnSettingHide");
			// Collapsed, the form is the panel plus 20 wide and 40 high, and the second click
			// restores the exact earlier size.
			Assert.Equal(new Size(panel.Width + 20, panel.Height + 40), form.Size);
			Click(form, "btnSettingHide");
			Assert.Equal(size, form.Size);
		}

		[Fact]
		public void Close_WritesLinkListAndSettingsThatNextLoadReads()
		{
			SaveList(new object[] { true, "news", "http://a.example/", "A" }, new object[] { false, "tech", "http://b.example/", "B" });
			var form = this.Show();
			Get<CheckBox>(form, "chkDispTop").Checked = true;
			Get<ComboBox>(form, "cboSelectChk").SelectedIndex = 1;
			Get<ComboBox>(form, "cboUrlKind").Text = "tech";
			Get<CheckBox>(form, "chkOpenUrlGroup").Checked = true;
			// The table is edited directly, so the saved list must reflect the data rather than
			// the grid.
			Table(form).Rows[0]["colUrlTitle"] = "A2";
			form.Close();

			// [MS-SHLLINK]: the header, then (no ID list) the LinkInfo, whose LocalBasePath names the program.
			var link = File.ReadAllBytes(Link);
			Assert.Equal(0x4C, BitConverter.ToInt32(link, 0));
			Assert.Equal(new Guid("00021401-0000-0000-C000-000000000046"), new Guid(link.Skip(4).Take(16).ToArray()));
			// Without an ID list the LinkInfo starts at byte 76, and its fifth int, at +16, is
			// LocalBasePathOffset. For example, 76 + 0x2D = 121.
			int path = 76 + BitConverter.ToInt32(link, 76 + 16);
			// The path is read up to its terminating zero byte in the default encoding.
			Assert.Equal(Application.ExecutablePath, Encoding.Default.GetString(link, path, Array.IndexOf(link, (byte)0, path) - path));

			form = this.Show();
			Assert.Equal(new[] { "A2", "B" }, Table(form).Rows.Cast<DataRow>().Select(r => r["colUrlTitle"]));
			// The grid shows the two reloaded rows plus the placeholder.
			Assert.Equal(3, Grid(form).Rows.Count);
			Assert.True(form.TopMost);
			Assert.Equal(1, Get<ComboBox>(form, "cboSelectChk").SelectedIndex);
			Assert.Equal("tech", Get<ComboBox>(form, "cboUrlKind").Text);
			Assert.True(Get<CheckBox>(form, "chkOpenUrlGroup").Checked);
			// Closing with the box unchecked deletes the startup link.
			Get<CheckBox>(form, "chkSturtupShortcut").Checked = false;
			form.Close();
			Assert.False(File.Exists(Link));
		}

		[Fact]
		public void DoFirstSleep_ReturnsFalseAfterFirstWait()
		{
			// The form is constructed but never shown.
			Assert.False(new frmMain().DoFirstSleep(true));
		}
	}
}
