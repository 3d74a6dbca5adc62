/*
 * Writes a Windows shortcut file that points at the running executable, building the binary link
 * format byte by byte with a BinaryWriter instead of a shell COM object. The fixed header comes
 * first, then a LinkInfo block holding a volume entry with an empty label and the local path, then
 * the working folder as a counted UTF-16 string, and finally a zero terminal block.
 */
namespace CommonUtil
{
	using System;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;

	public static class Util
	{
		#region ### ショートカット作成 ###
		/// <summary>
		/// 実行中のプログラムへのショートカット（folder\fileName）を作成する。
		/// COM を使わず、Shell Link Binary File Format [MS-SHLLINK] で書き込む：
		/// ShellLinkHeader、LinkInfo（VolumeIDAndLocalBasePath）、作業フォルダ（StringData）。
		/// </summary>
		public static void MakeShortcut(string folder, string fileName)
		{
			string target = Application.ExecutablePath;
			byte[] localBasePath = Encoding.Default.GetBytes(target + "\0");

			using (var writer = new BinaryWriter(new FileStream(folder + @"\" + fileName, FileMode.Create, FileAccess.Write)))
			{
				//ShellLinkHeader（76 バイト）
				writer.Write(0x4C);
				writer.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
				writer.Write(0x02 | 0x10 | 0x80);	//HasLinkInfo | HasWorkingDir | IsUnicode
				writer.Write(0);					//FileAttributes
				writer.Write(new byte[24]);			//CreationTime, AccessTime, WriteTime
				writer.Write((uint)new FileInfo(target).Length);
				writer.Write(0);					//IconIndex
				writer.Write(1);					//ShowCommand: SW_SHOWNORMAL
				writer.Write(new byte[12]);			//HotKey, Reserved1-3

				//LinkInfo：ヘッダ 0x1C、VolumeID 0x11（空のラベル）、LocalBasePath、空の CommonPathSuffix
				int volumeIdSize = 0x11;
				// This is the total LinkInfo size, and the offsets below assume exactly the write
				// order that follows. For a 9-byte path it is 0x1C + 0x11 + 9 + 1 = 55, where the
				// last byte is the empty suffix written at the end.
				writer.Write(0x1C + volumeIdSize + localBasePath.Length + 1);
				writer.Write(0x1C);
				writer.Write(0x01);					//VolumeIDAndLocalBasePath
				writer.Write(0x1C);
				writer.Write(0x1C + volumeIdSize);
				writer.Write(0);					//CommonNetworkRelativeLinkOffset
				writer.Write(0x1C + volumeIdSize + localBasePath.Length);
				writer.Write(volumeIdSize);
				writer.Write(3);					//DriveType: DRIVE_FIXED
				writer.Write(0);					//DriveSerialNumber
				writer.Write(0x10);					//VolumeLabelOffset
				// This zero is the empty volume label, and with the four ints before it the
				// VolumeID comes to 0x11 bytes.
				writer.Write((byte)0);
				writer.Write(localBasePath);
				writer.Write((byte)0);

				//StringData：作業フォルダ（UTF-16、文字数付き）
				writer.Write((ushort)Application.StartupPath.Length);
				writer.Write(Encoding.Unicode.GetBytes(Application.StartupPath));

				//ExtraData なし：TerminalBlock
				writer.Write(0);
			}
		}
		#endregion
	}
}
