/*
 * Holds the five display options that frmMain writes with XmlSerializer when closing and reads
 * back on load. Combo choices are kept as their text, not their index.
 */
namespace SomeUrlOpen
{
	using System;
	using System.Windows.Forms;

	public partial class frmMain : Form
	{
		/// <summary>
		/// 設定情報を保存しておくための情報
		/// シリアライズが可能でなければならない
		/// </summary>
		[Serializable]
		public struct SomeUrlOpenSetting
		{
			//常に画面を最前面に表示する
			public bool chkDispTop;
			//Windowsを起動したら一緒に起動する
			public bool chkSturtupShortcut;
			//表示条件用
			public string cboSelectChk;
			public string cboUrlKind;
			//urlを開く際に使用するブラウザ１ウィンドウに使うURLをまとめて表示する
			public bool chkOpenUrlGroup;
		}
	}
}
