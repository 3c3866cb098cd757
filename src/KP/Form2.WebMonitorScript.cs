/*
 * Reads a watched page's last-modified time and the update note in its text, hashes page text, and
 * guesses the Japanese character encoding of raw bytes. It also draws live memory, disk, network
 * and CPU readings into label1 and runs simple line-based scripts in a Form6 window. The disk,
 * network and CPU displays share one pattern: the first call starts one thread that builds the
 * performance counters, and later calls read and draw on the calling thread. Bitmaps are cached in
 * fields and rebuilt whenever label1 changes size. Script lines are split into words by get_cmd
 * and get_word, and sound commands go through Invoke.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security.Cryptography;
using System.Media;
namespace KP
{
	/// <summary>
	/// Form2 の概要の説明
	/// </summary>
	public partial class Form2 : Form
	{
		#region 最終更新日時
		/// <summary>最終更新日時の取得</summary>
		/// <returns>取得した最終更新日時</returns>
		private string get_web_option_LM()
		{
			// Returns null when special_URL is neither a drive path nor an http address, when it
			// equals web_abse, or when the response has no Last-Modified header. Any exception
			// becomes the literal "Error".
			string lm = null;
			// A drive-letter prefix such as C:\ selects the file branch, and the file time is
			// written as year/month/day with a 24-hour clock.
			if (Regex.IsMatch(special_URL, @"^[a-zA-Z]\:\\"))
			{
				/* ローカル */
				try { lm = File.GetLastWriteTime(special_URL).ToString("yyyy/MM/dd HH:mm:ss"); }
				catch { lm = "Error"; }
			}
			else if (special_URL.StartsWith("http") && special_URL != web_abse)
			{
				/* HTTP */
				try
				{
					// Only the response headers are used, and the response is closed right after
					// they are read. The 10000 ms timeout bounds how long the call can block.
					WebRequest wr = WebRequest.Create(special_URL);
					wr.Timeout = 10000;
					WebResponse res = wr.GetResponse();
					lm = res.Headers["Last-Modified"];
					if(lm == null) lm = res.Headers["Last-modified"];
					res.Close();
					// The header value is flattened to one line and cut to at most 100 characters.
					if (lm != null)
					{
						/* 改行削除 */
						lm = Regex.Replace(lm, @"[\r\n]", "");
						/* 末尾切捨 */
						if (lm.Length > 100) lm = lm.Substring(0, 100);
						if (lm == null) web_abse = special_URL;
					}
				}
				catch { lm = "Error"; }
			}
			return lm;
		}
		#endregion
		#region 文字列加工、ハッシュ
		/// <summary>文字列の加工（文末を切捨て）</summary>
		/// <param name="str">対象文字列</param>
		/// <param name="len">切捨て後の文字数（切捨て部には「...」を追加）</param>
		/// <returns>加工した文字列</returns>
		private string tail_cut(string str, int len)
		{
			// tail_cut("abcdef", 3) gives "abc...", so the result can be three characters longer
			// than len. Null and short strings come back unchanged.
			if (str != null && str.Length > len) return str.Substring(0, len) + "...";
			else return str;
		}
		/// <summary>文字列の加工（指定タグ部分を全て切捨て）</summary>
		/// <param name="src">対象文字列</param>
		/// <param name="tag">指定タグ</param>
		/// <returns>加工した文字列</returns>
		private string tag_cut(string src, string tag)
		{
			// tag is spliced into a regex, so the opening pattern matches <div> or <div class=x>
			// but not <divx>. Regex characters in tag are not escaped.
			return tag_cut(src, "<" + tag + @"[>\s]", "</" + tag + ">");
		}
		/// <summary>文字列の加工（指定タグ部分を全て切捨て）</summary>
		/// <param name="src">対象文字列</param>
		/// <param name="tag1">指定開始タグ</param>
		/// <param name="tag2">指定終了タグ</param>
		/// <returns>加工した文字列</returns>
		private string tag_cut(string src, string tag1, string tag2)
		{
			// Null or empty input returns src unchanged. Both tags are regex patterns matched
			// without regard to case.
			if (src == null || src.Length == 0) return src;
			if (tag1 == null || tag1.Length == 0) return src;
			if (tag2 == null || tag2.Length == 0) return src;
			/* タグ指定文字列の作成 */
			Regex r1 = new Regex(tag2, RegexOptions.IgnoreCase);
			// RightToLeft makes Match(src, i) scan leftward from i, so it finds the opening tag
			// nearest before a closing tag.
			Regex r2 = new Regex(tag1, RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
			/* タグ部検索ループ */
			Match m1, m2;
			// Innermost pairs go first. With tag b, "a<b>x<b>y</b></b>z" first loses "<b>y</b>",
			// becoming "a<b>x</b>z", and then becomes "az".
			for (int start = 0; ; )
			{
				/* v)終了タグを左から検索 */
				m1 = r1.Match(src, start);
				// The loop ends when no closing tag remains at or after start. A closing tag with
				// no opening tag before it stays, and start moves past it.
				if (!m1.Success) break;
				/* w)終了タグから逆戻りし開始タグを検索 */
				m2 = r2.Match(src, m1.Index);
				/* y)開始タグが見つかったとき;切捨 */
				if (m2.Success)
				{
					src = src.Substring(0, m2.Index) + src.Substring(m1.Index + m1.Length);
					// The search restarts from 0 because the cut shifts every later index.
					start = 0;
				}
				/* -)開始タグが見つからないとき;次を検索 */
				else start = m1.Index + m1.Length;
			}
			return src;
		}
		/// <summary>文字列の加工（指定タグ組とタグ組間の文字列を取得）</summary>
		/// <param name="src">対象文字列</param>
		/// <param name="tag1">指定開始タグ</param>
		/// <param name="tag2">指定終了タグ</param>
		/// <returns>取得した文字列</returns>
		private string tag_get(string src, string tag1, string tag2)
		{
			// Returns null for null or empty arguments, or when no closing tag has an opening tag
			// before it.
			if (src == null || src.Length == 0) return null;
			if (tag1 == null || tag1.Length == 0) return null;
			if (tag2 == null || tag2.Length == 0) return null;
			string dst = null;
			/* タグ指定文字列の作成 */
			Regex r1 = new Regex(tag2, RegexOptions.IgnoreCase);
			Regex r2 = new Regex(tag1, RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
			/* タグ部検索ループ */
			Match m1, m2;
			for (int start = 0; ; ) {
				/* x)終了タグを左から検索 */
				m1 = r1.Match(src, start);
				if (!m1.Success) break;
				/* y)終了タグから逆戻りし開始タグを検索 */
				m2 = r2.Match(src, m1.Index);
				/* z)開始タグが見つかったとき */
				if (m2.Success) {
					// The first pair found is returned with both tags, and an inner pair wins over
					// an outer one. With tags <b> and </b>, "a<b>x</b>" gives "<b>x</b>".
					dst = src.Substring(m2.Index, m1.Index + m1.Length - m2.Index);
					break;
				}
				/* -)開始タグが見つからないとき;次を検索 */
				else start = m1.Index + m1.Length;
			}
			return dst;
		}

		/// <summary>文字列の加工（最終更新文字列を取得）</summary>
		/// <param name="src">対象文字列</param>
		/// <returns>加工した文字列</returns>
		private string get_web_option_koushin(string src)
		{
			if (src == null || src.Length == 0) return null;
			string dst = null;
			string str = src;
			string tag_singles = @"<[/]?(?!(a|td|div|title))[a-z].*?>";
			// Line breaks go first so that . in the comment and tag patterns, which does not match
			// \n by default, can span tags that were split across lines.
			RegexOptions opt = RegexOptions.IgnoreCase;
			/* 改行コード削除 */
			str = Regex.Replace(str, @"[\r\n]", "");
			/* タグ部削除 */
			str = Regex.Replace(str, @"<!--.*?-->", "");
			// This removes every tag except those whose name starts with a, td, div or title, so
			// <abbr> is kept too. The > and < of the kept tags later bound the segments.
			str = Regex.Replace(str, tag_singles, "", opt);
			/* スペース部を詰める */
			str = Regex.Replace(str, @"\s{2,}", " ");
			/* 抽出ループ */
			Match m;
			// Each match is the text between a > and the next <, and it contains 更新 or 更 新.
			Regex r = new Regex(@"([^>]*)(更[ ]?新)([^<]*)");
			for (int start = 0; ; ) {
				m = r.Match(str, start);
				if (!m.Success) break;
				// In "<td>更新 3回</td>", the segment "更新 3回" holds a digit and is returned. "更新履歴"
				// has no digit, so the search moves past it.
				if (Regex.IsMatch(m.Value, @"\d")) {
					string s1 = m.Groups[1].Value;	// 文頭
					string s2 = m.Groups[2].Value;	// 最終更新
					string s3 = m.Groups[3].Value;	// 文末
					// Context on each side is capped at 500 characters, keeping the part nearest
					// the keyword.
					if (s1.Length > 500) s1 = s1.Substring(s1.Length - 500, 500);
					if (s3.Length > 500) s3 = s3.Substring(0, 500);
					dst = (s1 + s2 + s3).Trim();
					break;
				}
				start = m.Index + m.Length;
			}
			return dst;
		}
		/// <summary>文字列の加工（MACを返す）</summary>
		/// <param name="src">対象文字列</param>
		/// <param name="web_enc">対象文字列のエンコーディング</param>
		/// <returns>文字列のハッシュ</returns>
		private string get_hash(string src, System.Text.Encoding web_enc)
		{
			/* MAC 作成（1回目のみ） */
			if (mac3des==null) {
				// mac3des is created once with a fixed 16-byte ASCII key. The same text and
				// encoding therefore give the same string on every call.
				mac3des = new MACTripleDES();	// メッセージ認証コード
				mac3des.Key = Encoding.ASCII.GetBytes("1234567890123456");
			}
			/* 対象文字列の変換 */
			byte[] bSrc = web_enc.GetBytes(src);
			/* MAC 作成 */
			byte[] bDst = mac3des.ComputeHash(bSrc);
			/* Hex文字列変換 */
			StringBuilder result = new StringBuilder();
			// The 64-bit MAC becomes 16 lowercase hex characters, two per byte.
			foreach (byte b in bDst) result.Append(b.ToString("x2"));
			return result.ToString();
		}
		#endregion
		#region 文字コード検査
		/// <summary>文字コード検査（デバイス終端コード([0EH]～[0FH]) は未検出）</summary>
		/// <param name="data">検査対象文字コード</param>
		/// <param name="length">検査対象文字コードのバイト数</param>
		/// <returns>文字コード</returns>
		private Encoding get_encode_type(byte[] data, int length)
		{
			// The checks run in order: Shift_JIS, EUC-JP, UTF-8, then JIS, and the first check
			// returning -1 decides. Plain ASCII passes the first check, so it is reported as
			// Shift_JIS, which is also the result when all four fail. Data with ESC fails the
			// first three and lands on JIS unless it holds a byte of 0x80 or more.
			if (check_SJIS(data, length) != -1) {
				if (check_EUC(data, length) != -1) {
					if (check_UTF8(data, length) != -1) {
						if (check_JIS(data, length) != -1) return Encoding.GetEncoding(SJIS);
						else return Encoding.GetEncoding(JIS);
					}
					else return Encoding.GetEncoding(UTF8);
				}
				else return Encoding.GetEncoding(EUC);
			}
			else return Encoding.GetEncoding(SJIS);
		}

		/// <summary>Shift_JIS文字コードのチェック</summary>
		/// <param name="data">検査対象文字コード</param>
		/// <param name="length">検査対象文字コードのバイト数</param>
		/// <returns>-1:Shift_JIS以外</returns>
		private int check_SJIS(byte[] data, int length)
		{
			// Returns -1 once the scan passes length-R, and otherwise the index just past the byte
			// that stopped it. A character starts only at or before length-R, which leaves room
			// for its trail byte. If the stopping byte was the last one read, i is already past
			// that bound and -1 is returned.
			const int R = 2;
			int i = 0;
			while (i <= length-R)
			{
				int val = data[i++];
				if (val<=0x7f) {
					if (val==0x1b) break;
				}
				else if ((0x81<=val && val<=0x9f) || (0xe0<=val && val<=0xef)) {
					val = data[i++];
					if (!((0x40<=val && val<=0x7e) || (0x80<=val && val<=0xfc))) break;
				}
				else if (0xa1<=val && val<=0xdf) ;
				else break;
			}
			if (i<=length-R) return i; else return -1;
		}

		/// <summary>EUC-JP文字コードのチェック</summary>
		/// <param name="data">検査対象文字コード</param>
		/// <param name="length">検査対象文字コードのバイト数</param>
		/// <returns>-1:EUC-JP以外</returns>
		private int check_EUC(byte[] data, int length)
		{
			// R = 3 leaves room for the three-byte 0x8F form.
			const int R = 3;
			int i = 0;
			while (i <= length-R)
			{
				int val = data[i++];
				if (val<=0x7f) {
					if (val==0x1b) break;
				}
				else if (0xa1<=val && val<=0xfe) {
					val = data[i++];
					if (val<0xa1 || 0xfe<val) break;
				}
				else if (val==0x8e) {
					val = data[i++];
					if (val<0xa1 || 0xdf<val) break;
				}
				else if (val==0x8f) {
					val = data[i++];
					if (val<0xa1 || 0xfe<val) break;
					val = data[i++];
					if (val<0xa1 || 0xfe<val) break;
				}
				else break;
			}
			if (i<=length-R) return i; else return -1;
		}

		/// <summary>UTF-8文字コードのチェック</summary>
		/// <param name="data">検査対象文字コード</param>
		/// <param name="length">検査対象文字コードのバイト数</param>
		/// <returns>-1:UTF-8以外</returns>
		private int check_UTF8(byte[] data, int length)
		{
			// R = 6 keeps the longest six-byte form inside the buffer.
			const int R = 6;
			int i = 0;
			while (i <= length-R)
			{
				int val = data[i++];
				if (val<0x80) {
					if (val==0x1b) break;
				}
				else if (0xc0<=val && val<=0xfe) {
					// nbits is the sequence length read from the lead byte's leading ones. E3
					// gives 3, since E3 & F0 is E0, so two bytes in 80–BF must follow. A lead byte
					// of 80–BF or FF stops the scan.
					int nbits = 0;
					if ((val & 0xfc)==0xfc) nbits = 6;			// 1111 11
					else if ((val & 0xf8)==0xf8) nbits = 5;		// 1111 1
					else if ((val & 0xf0)==0xf0) nbits = 4;		// 1111
					else if ((val & 0xe0)==0xe0) nbits = 3;		// 111
					else if ((val & 0xc0)==0xc0) nbits = 2;		// 11
					else break;
					bool x = false;
					for (int n=2; n<=nbits; n++) {
						val = data[i++];
						if (!(0x80<=val && val<=0xbf)) {x=true; break;}
					}
					if (x) break;
				}
				else break;
			}
			if (i<=length-R) return i; else return -1;
		}

		/// <summary>JIS文字コードのチェック</summary>
		/// <param name="data">検査対象文字コード</param>
		/// <param name="length">検査対象文字コードのバイト数</param>
		/// <returns>-1:JIS以外</returns>
		private int check_JIS(byte[] data, int length)
		{
			// Passes only if no byte is 0x80 or higher; with R = 1 every byte is examined.
			const int R = 1;
			int i = 0;
			while (i <= length-R)
			{
				int val = data[i++];
				if (0x80<=val) break;
			}
			if (i<=length-R) return i; else return -1;
		}
		#endregion
		#region メモリー、デバイス情報
		/// <summary>メモリー情報の表示</summary>
		public void memory_info_disp() {
			/* フォーム作成（1回目のみ） */
			if (!ms_valid) {
				// dwLength must hold the struct size before GlobalMemoryStatusEx fills ms.
				ms_valid = true;
				ms = new Form2.tagMEMORYSTATUS();
				ms.dwLength = Marshal.SizeOf(ms);
				ms_brush1 = new SolidBrush(Color.Black);
				ms_brush2 = new SolidBrush(Color.Lime);
			}
			// The bitmap is rebuilt only when the label's size changes. The previous Bitmap and
			// Graphics are disposed before they are replaced.
			if (ms_W != label1.Width || ms_H != label1.Height) {
				if (ms_bmp != null) { ms_grfx.Dispose(); ms_bmp.Dispose(); }
				ms_bmp = new Bitmap(label1.Width, label1.Height);
				ms_grfx = Graphics.FromImage(ms_bmp);
				ms_W = label1.Width;
				ms_H = label1.Height;
			}
			label1.Image = ms_bmp;
			/* メモリー情報取得 */
			GlobalMemoryStatusEx(ref ms);
			// Free bytes are shown in whole megabytes: 2147483648 gives "2048MB", padded to four
			// digits.
			string s0 = string.Format("{0, 4}", ms.dwAvailPhys/1024/1024) + "MB";
			string s1 = string.Format("{0, 4}", ms.dwAvailPageFile/1024/1024) + "MB";
			/* 空の量 */
			float data1 = (float)ms.dwAvailPhys / (float)ms.dwTotalPhys;
			float data2 = (float)ms.dwAvailPageFile / (float)ms.dwTotalPageFile;
			/* タグ取得 */
			if (special_memory.IndexOf("タイトルなし")<0) {
				if (special_memory.IndexOf("グラフのみ")>=0) s0 = ""; else s0 = "空き物理" + s0;
			}
			if (special_memory.IndexOf("タイトルなし")<0) {
				if (special_memory.IndexOf("グラフのみ")>=0) s1 = ""; else s1 = "空き仮想" + s1;
			}
			/* ラベル１へ表示 */
			if (special_memory.IndexOf("改行") >= 0) {
				label1.Text = s0 + (special_memory.IndexOf("改行1")>=0 ? "\n" : "\n\n") + s1;
				// The first bar covers rows 0 to h-1 and the second starts at h+1, leaving row h
				// black between them.
				int h = label1.Height / 2;
				ms_grfx.FillRectangle(ms_brush1, 0, 0, label1.Width, label1.Height);
				ms_grfx.FillRectangle(ms_brush2, 0, 0, label1.Width * data1, h);
				ms_grfx.FillRectangle(ms_brush2, 0, h+1, label1.Width * data2, h);
			}
			else if (special_memory.IndexOf("仮想") >= 0) {
				label1.Text = s1;
				ms_grfx.FillRectangle(ms_brush1, 0, 0, label1.Width, label1.Height);
				ms_grfx.FillRectangle(ms_brush2, 0, 0, label1.Width * data2, label1.Height);
			}
			else {
				label1.Text = s0;
				ms_grfx.FillRectangle(ms_brush1, 0, 0, label1.Width, label1.Height);
				ms_grfx.FillRectangle(ms_brush2, 0, 0, label1.Width * data1, label1.Height);
			}
			label1_links_clear();
			label1.Refresh();
		}

		/// <summary>デバイス情報の表示（HDDのみ）</summary>
		public void HDD_access_info_disp() {
			/* 時間の掛かる取得はスレッドで行う */
			if (special_HDD_prev != ""							// 1回目のみではない
			 && special_HDD_prev != special_HDD					// デバイス指定が異なる
			 ) {
				// A device change since the last setup disposes the old counter and resets both
				// flags, so the next pass builds a new one.
				HDD_1st = true;
				HDD_1st_start = false;
				performanceCounter_HDD.Dispose();
			}
			/* フォーム作成（1回のみ） */
			if (HDD_W != label1.Width || HDD_H != label1.Height) {
				// The bitmap is rebuilt and cleared to black on each size change. It is shown only
				// while the rate reads 0.
				HDD_bmp = new Bitmap(label1.Width, label1.Height);
				HDD_grfx = Graphics.FromImage(HDD_bmp);
				HDD_W = label1.Width;
				HDD_H = label1.Height;
				HDD_grfx.FillRectangle(Brushes.Black, 0, 0, label1.Width, label1.Height);
			}
			/* 実行 */
			if (HDD_1st) {
				if (!HDD_1st_start) {
					HDD_1st_start = true;
					Thread thr = new Thread(HDD_access_info_disp2);
					thr.Start();
				}
			}else HDD_access_info_disp2();
		}

		/// <summary>デバイス情報の表示（HDDのみ）</summary>
		public void HDD_access_info_disp2() {
			// The first pass only configures the counter; values are shown from the next call on.
			if (HDD_1st) {
				/* 1回目計測準備 */
				special_HDD_prev = special_HDD;
				string s = (special_HDD=="Total")?"_Total":special_HDD;
				performanceCounter_HDD = new PerformanceCounter();
				// "Total" maps to the _Total instance of PhysicalDisk. A name starting with a
				// digit also uses PhysicalDisk, and any other name uses LogicalDisk.
				performanceCounter_HDD.CategoryName = (s=="_Total" || Regex.Match(s, "^[0-9]").Success)?"PhysicalDisk":"LogicalDisk";
				performanceCounter_HDD.InstanceName = s; 
				performanceCounter_HDD.CounterName = "Disk Bytes/sec";
				HDD_1st = false;
			}else{
				/* 2回目で計測値を表示 */
				int data = 0;
				string str = special_HDD;
				// "Total" shows as "HDD:" and "0 C:" as "0:". Other names are shown as given.
				if (str=="Total") str = "HDD:";
				else if (Regex.Match(str, "^[0-9]").Success) str = str[0] + ":";
				try {
					// Bytes per second are divided by 1024, so 51200 shows as 50 in a six-wide
					// field.
					data = (int)(performanceCounter_HDD.NextValue() / 1024);
					label1.Text = str + string.Format("{0, 6}", data) + " KB/s";
				}
				catch{
					data = 0;
					label1.Text = str + " ????? KB/s";
				}
				// A reading of 0, failed reads included, puts the black bitmap behind the text;
				// any other reading shows no image.
				label1.Image = (data==0) ? HDD_bmp : null;
				label1_links_clear();
				label1.Refresh();
			}
		}

		/// <summary>デバイス情報の表示（ネットワークのみ）</summary>
		public void net_access_info_disp()
		{
			/* 時間の掛かる取得はスレッドで行う */
			if (special_net_prev != ""							// 1回目のみではない
			 && special_net_prev != special_net					// デバイス指定が異なる
			 ) {
				// This resets the same way as the disk display when the network setting changes.
				net_1st = true;
				net_1st_start = false;
				performanceCounter_net.Dispose();
			}
			/* フォーム作成（1回のみ） */
			if (net_W != label1.Width || net_H != label1.Height) {
				net_bmp = new Bitmap(label1.Width, label1.Height);
				net_grfx = Graphics.FromImage(net_bmp);
				net_W = label1.Width;
				net_H = label1.Height;
				net_grfx.FillRectangle(Brushes.Black, 0, 0, label1.Width, label1.Height);
			}
			/* 実行 */
			if (net_1st) {
				if (!net_1st_start) {
					net_1st_start = true;
					Thread thr = new Thread(net_access_info_disp2);
					thr.Start();
				}
			}else net_access_info_disp2();
		}

		/// <summary>デバイス情報の表示（ネットワークのみ）</summary>
		public void net_access_info_disp2()
		{
			// The setting may be a quoted format followed by a counter name, or just a counter
			// name. A leading 受信, 送信 or 送受信 with bps or Byte/sec replaces both with built-in
			// values.
			if (net_1st) {
				/* 1回目計測準備 */
				special_net_format = get_info_format(special_net);
				special_net_param = get_info_param(special_net);
				Match m;
				if ((m = Regex.Match(special_net, @"^([送受]+信) (bps|Byte/sec)")).Success) {
					// "受信 bps" gives the format 受信{0,5} kbps and the parameter Bits Received/sec.
					// 送受信 maps to Total/sec.
					special_net_format = m.Groups[1].Value + ((m.Groups[2].Value=="bps") ? "{0,5} kbps" : "{0,4} KB/s");
					special_net_param
						= ((m.Groups[2].Value=="bps") ? "Bits" : "Bytes")
						+ " "
						+ ((m.Groups[1].Value=="受信") ? "Received/sec" : (m.Groups[1].Value=="送信") ? "Sent/sec" : "Total/sec");
				}
				string dat = special_net_param;
				special_net_prev = special_net;
				try {
					performanceCounter_net = new PerformanceCounter();
					performanceCounter_net.CategoryName = "Network Interface";
					performanceCounter_net.InstanceName = Form1.net_instance;
					// A Bits parameter still reads the Bytes counter, and bits are computed when
					// the value is shown. Setup exceptions are swallowed, so a failure appears
					// later as the ???? text.
					performanceCounter_net.CounterName = Regex.IsMatch(dat, "^Bits")? dat.Replace("Bits", "Bytes") : dat;
				}
				catch {}
				net_1st = false;
			}else{
				/* 2回目で計測値を表示 */
				string dat = special_net_param;
				int data = 0;
				try {
					data = (int)(performanceCounter_net.NextValue());
					if (Regex.IsMatch(dat, "^Bits")) {
						// Bytes per second × 8 / 1000: 125000 gives 1000, and the suffix becomes "
						// k bit Received/sec".
						data = data * 8 / 1000;
						dat = " k bit" + dat.Substring(4);
					}
					else if (Regex.IsMatch(dat, "^Bytes")) {
						// Divides by 1024 and keeps the rest of the counter name after " KB".
						data = data / 1024;
						dat = " KB" + dat.Substring(5);
					}
					// With no quoted format, the number is padded to five places and followed by
					// the suffix. Otherwise it is the format's only argument.
					if (special_net_format == "")
						label1.Text = string.Format("{0, 5}", data) + dat;
					else
						label1.Text = string.Format(special_net_format, data);
				}
				catch{
					data = 0;
					label1.Text = "???? " + dat;
				}
				label1.Image = (data==0) ? net_bmp : null;
				label1_links_clear();
				label1.Refresh();
			}
		}

		/// <summary>文字列解析の "xxx"</summary>
		/// <param name="str">解析対象の文字列</param>
		/// <returns>解析結果文字列</returns>
		private string get_info_format(string str)
		{
			// The greedy match takes everything between the first and last quote, so a quoted {0}
			// KB followed by Bytes Sent/sec gives {0} KB. Returns empty text when there are no
			// quotes.
			Match m = Regex.Match(str, @"""(.*)""");
			if (!m.Success) return "";
			return m.Groups[1].Value;
		}

		/// <summary>文字列解析のその他</summary>
		/// <param name="str">解析対象の文字列</param>
		/// <returns>解析結果文字列</returns>
		private string get_info_param(string str)
		{
			// Returns what follows the quoted part after an optional comma and spaces, which is
			// Bytes Sent/sec in the example above. With no quoted part it returns the whole
			// string.
			Match m = Regex.Match(str, @"""(.*)""[,]?[ ]*(.+)");
			if (!m.Success) return str;
			return m.Groups[2].Value;
		}
		#endregion
		#region CPU情報
		/// <summary>CPU情報の表示（CPUの2度目以降を高速化）</summary>
		public void cpu_info_disp()
		{
			/* 時間の掛かる初期化はスレッドで行う */
			if (cpu_1st) {
				// This uses the same one-thread first-call pattern as the disk display. Calls made
				// while the counters are being built do nothing.
				if (!cpu_1st_start) {
					cpu_1st_start = true;
					Thread thr = new Thread(cpu_info_disp2);
					thr.Start();
				}
			}else cpu_info_disp2();
		}
		/// <summary>CPU情報の表示（CPUの2度目以降を高速化）</summary>
		public void cpu_info_disp2()
		{
			if (cpu_1st) {
				// Without the Processor category, total load is taken as 100 minus the Idle
				// process's % Processor Time.
				pcc_or_mode = PerformanceCounterCategory.Exists("Processor");
				pcc_cpu1 = new PerformanceCounter();
				pcc_cpu2 = new PerformanceCounter();
				if (pcc_or_mode) {
					pcc_cpu1.CategoryName = "Processor";
					pcc_cpu1.InstanceName = "_Total";
					pcc_cpu1.CounterName = "% Processor Time";
					pcc_cpu2.CategoryName = "Processor";
					pcc_cpu2.InstanceName = "_Total";
					pcc_cpu2.CounterName = "% User Time";
				}else{
					pcc_cpu1.CategoryName = "Process";
					pcc_cpu1.InstanceName = "Idle";
					pcc_cpu1.CounterName = "% Processor Time";
					pcc_cpu2.CategoryName = "Process";
					pcc_cpu2.InstanceName = "_Total";
					pcc_cpu2.CounterName = "% User Time";
				}
				cpu_brush1 = new SolidBrush(Color.Black);
				cpu_brush2 = new SolidBrush(Color.Lime);
				cpu_brush3 = new SolidBrush(Color.ForestGreen);
				cpu_1st = false;
			}else {
				// Drawing starts only after setup. cpu_bmp1 is the image shown and cpu_bmp2 is the
				// scratch copy used for scrolling.
				if (cpu_W != label1.Width || cpu_H != label1.Height) {
					/* フォーム作成、クリア（1回だけ） */
					cpu_bmp1 = new Bitmap(label1.Width, label1.Height);
					cpu_bmp2 = new Bitmap(label1.Width, label1.Height);
					cpu_grfx1 = Graphics.FromImage(cpu_bmp1);
					cpu_grfx2 = Graphics.FromImage(cpu_bmp2);
					cpu_grfx1.FillRectangle(cpu_brush1, 0, 0, label1.Width, label1.Height);
					cpu_W = label1.Width;
					cpu_H = label1.Height;
					label1.Text="準備中...";
				}
				/* 表示開始 */
				label1.Image = cpu_bmp1;
				/* OS総括 情報取得 */
				try {
					if (pcc_or_mode) {
						V1 = (int)pcc_cpu1.NextValue();
						V2 = (int)pcc_cpu2.NextValue();
					}else{
						/* Processorカテゴリがないとき：Idleプロセスの使用率から算出 */
						V1 = 100 - (int)pcc_cpu1.NextValue();
						V2 = (int)pcc_cpu2.NextValue();
					}
				}
				catch{
					V1 = 0;
					V2 = 0;
				}
				/* OS総括 情報補正 */
				if (cpu_1st) {
					/* 最初の要求は０（変な値が返る） */
					V1 = 0;
					V2 = 0;
				}
				// User time is capped at total time, so the OS share V1 - V2 is never negative.
				if (V2 > V1) {
					/* ドライバー等の解答誤差吸収 */
					V2 = V1;
				}
				/* グラフ作成 */
				int th1 = (label1.Height-1) * (100 - V1) / 100;
				int th2 = (label1.Height-1) * (100 - (V1 - V2)) / 100;
				// When the two rows coincide, one lime row is left above the green.
				if (th1 == th2) th2 ++;
				/* ラベル１へ表示 */
				if (special_cpu.IndexOf("数値") != -1 || special_cpu == "") {
					if (special_cpu.IndexOf("1種類") != -1) 
						label1.Text = "CPU " + V1.ToString() + "%\n";
					else
						label1.Text = "CPU " + V1.ToString().PadLeft(3) + "%\nUSER" + V2.ToString().PadLeft(3) + "%\nOS  " + (V1 - V2).ToString().PadLeft(3) + "%";
				}else label1.Text = "";
				if (special_cpu.IndexOf("グラフ") != -1 || special_cpu == "") {
					/* 1つ前の絵を少し左へ */
					cpu_grfx2.DrawImage(cpu_bmp1, 0, 0);
					cpu_grfx1.DrawImage(cpu_bmp2, -cpu_step, 0);
					/* 最新の絵を描画 */
					cpu_grfx1.FillRectangle(cpu_brush1, label1.Width - cpu_step, 0, cpu_step, label1.Height);
					cpu_grfx1.FillRectangle(cpu_brush2, label1.Width - cpu_step, th1, cpu_step, label1.Height - th1);
					cpu_grfx1.FillRectangle(cpu_brush3, label1.Width - cpu_step, th2, cpu_step, label1.Height - th2);
				}else label1.Image = null;
				label1_links_clear();
				label1.Refresh();
			}
		}
		#endregion
		#region スクリプト実行
		/// <summary>スクリプト実行（スレッド）</summary>
		/// <param name="o">スクリプトファイル名+"\t"+実行オプション(strings配列)</param>
		private void script_exe(object o)
		{
			// o must be a string array. Element [0] is the script path, and empty means the text
			// field is used. Element [1] is min, max or hide; any other value gives a normal
			// window.
			string A0 = ((string[])o)[0];
			string A1 = ((string[])o)[1];
			/* スクリプト実行のフォーム */
			Form6 form6 = new Form6();
			form6.form2 = this;
			form6.Text = Form1.startup_busy ? "スタートアップ - 小窓プロジェクト" : "スクリプト - 小窓プロジェクト";
			form6.StartPosition = FormStartPosition.CenterScreen;
			form6.textBox1.Text = "";
			form6.pictureBox1.Hide();
			form6.close_inhibit = true;
			form6.Width += 160;
			form6.Height += 80;
			// With hide the window stays unshown until a show or pause line.
			form6.WindowState = (A1=="min") ? FormWindowState.Minimized : (A1=="max") ? FormWindowState.Maximized : FormWindowState.Normal;
			if (A1 != "hide") form6.Show();
			/* スクリプト入手 */
			string txt = "";
			if (A0 != "") {
				/* スクリプトファイル */
				string path = A0;
				if (File.Exists(path)) {
					StreamReader rdr = new StreamReader(path, encoding);
					txt = rdr.ReadToEnd();
					rdr.Close();
				}else{
					MessageBox.Show("スクリプトファイルが、見つかりません！\n\n" + A0, "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}else{
				/* 編集画面から */
				txt = text;
			}
			/* スクリプト1行ずつ解析 */
			string[] lines = txt.Replace("\r", "").Split('\n');
			Process proc = null;
			// Each line is echoed to the window before its first word selects a command; unknown
			// words and blank lines do nothing. After every line, a close request stops sound and
			// ends the run.
			foreach (string line in lines) {
				string str1, str2, str3;
				get_cmd(line, out str1, out str2, out str3);
				form6.textBox1.AppendText(line + "\r\n");
				if (str1 == "hide") form6.Hide();
				else if (str1 == "show") form6.Show();
				else if (str1 == "min") form6.WindowState = FormWindowState.Minimized;
				else if (str1 == "normal") form6.WindowState = FormWindowState.Normal;
				else if (str1 == "top") form6.TopMost = true;
				else if (str1 == "style") form6.FormBorderStyle =
					(str2=="0")? FormBorderStyle.Sizable
					:(str2=="1")? FormBorderStyle.SizableToolWindow
					:(str2=="2")? FormBorderStyle.Fixed3D
					:(str2=="3")? FormBorderStyle.FixedDialog
					:(str2=="4")? FormBorderStyle.FixedSingle
					:(str2=="5")? FormBorderStyle.FixedToolWindow
					:(str2=="6")? FormBorderStyle.None
					: FormBorderStyle.Sizable;
				else if (str1 == "scroll_bar") form6.textBox1.ScrollBars =
					(str2=="0")? ScrollBars.None
					:(str2=="1")? ScrollBars.Vertical
					:(str2=="2")? ScrollBars.Horizontal
					:(str2=="3")? ScrollBars.Both
					: ScrollBars.None;
				else if (str1 == "word_wrap") form6.textBox1.WordWrap =
					(str2=="0")? false
					:(str2=="1")? true
					: true;
				else if (str1 == "font_size") {
					// Parse failures in font_size, color, size and location are ignored.
					try { form6.textBox1.Font = new Font(form6.textBox1.Font.FontFamily, float.Parse(str2)); }
					catch {}
				}
				else if (str1 == "color") {
					try {
						form6.textBox1.ForeColor = get_hex_color(str2);
						form6.textBox1.BackColor = get_hex_color(str3);
						form6.Refresh();
					}
					catch {}
				}
				else if (str1 == "clear") form6.textBox1.Text = "";
				else if (str1 == "size") {
					try {
						form6.Width = int.Parse(str2);
						form6.Height = int.Parse(str3);
					}
					catch {}
				}
				else if (str1 == "location") {
					if (str2 == "center") {
						// center uses the working area of the primary screen.
						form6.Left = (Screen.PrimaryScreen.WorkingArea.Width - form6.Width) / 2;
						form6.Top = (Screen.PrimaryScreen.WorkingArea.Height - form6.Height) / 2;
					}
					else {
						try {
							form6.Left = int.Parse(str2);
							form6.Top = int.Parse(str3);
						}
						catch {}
					}
				}
				else if (str1 == "pause") {
					form6.Show();
					form6.Activate();
					form6.key_up = false;
					form6.textBox1.AppendText("何かキーを押してください...");
					// Messages are pumped every 100 ms until the window reports a key release or a
					// close request.
					while (!form6.key_up && !form6.close_req) {
						Thread.Sleep(100);
						Application.DoEvents();
					}
					form6.textBox1.AppendText("\r\n");
				}
				else if (str1 == "wait_for_exit") {
					/* 前の起動かつ終了してない場合に待つ */
					try {
						// This waits on the process from the latest exe line. With none started,
						// proc is null and the exception ends the wait at once.
						while (!proc.WaitForExit(100)) {
							Application.DoEvents();
							if (form6.close_req) break;
						}
					}
					catch {}
				}
				else if (str1 == "wait") {
					/* 指定秒待つ（1秒=10の0.1秒） */
					int num = 0;
					// Seconds become 100 ms ticks, so wait 3 sleeps 30 times. An unparsable number
					// waits not at all.
					try { num = int.Parse(str2) * 10; }
					catch {}
					while (num > 0) {
						Thread.Sleep(100);
						Application.DoEvents();
						if (form6.close_req) break;
						num --;
					}
				}
				else if (str1 == "sound_play") {
					/* 再生（ファイルが開けたとき） */
					delegate_bool_string mySoundOpen = this.sound_open;
					Object[] args = new Object[] {str2};
					// Sound calls go through Invoke so they run on this form's thread. Playback
					// starts only if sound_open returns true.
					if ((bool)this.Invoke(mySoundOpen, args)) {
						this.Invoke(new delegate_(this.sound_play));
					}
				}
				else if (str1 == "sound_wait") {
					if (sound_file_name != "") {
						delegate_bool mySoundIsPlaying = this.sound_is_playing;
						while ((bool)this.Invoke(mySoundIsPlaying)) {
							Thread.Sleep(100);
							Application.DoEvents();
							if (form6.close_req) break;
						}
					}
				}
				else if (str1 == "sound_stop") {
					/* 非同期再生STOP */
					if (sound_file_name != "") {
						this.Invoke(new delegate_ (this.sound_close));
					}
				}
				else if (Regex.IsMatch(str1, @"^exe(_min|_max)?(@.*)?$")) {
					// An @ suffix lists weekday characters, and DayOfWeek numbers Sunday 0. exe@月水
					// runs only on Mondays and Wednesdays; without @ the line always runs.
					string week = "日月火水木金土";
					string today = week.Substring(int.Parse(DateTime.Now.DayOfWeek.ToString("d")), 1);
					if (str1.IndexOf("@") < 0 || str1.IndexOf(today) >= 0){
						proc = new Process();
						proc.StartInfo.WindowStyle = str1.StartsWith("exe_min")? ProcessWindowStyle.Minimized : str1.StartsWith("exe_max")? ProcessWindowStyle.Maximized : ProcessWindowStyle.Normal;
						proc.StartInfo.FileName = str2;
						proc.StartInfo.Arguments = str3;
						proc.StartInfo.WorkingDirectory = str_get_path_name(str2);
						// A start failure is reported in the window. WaitForInputIdle then throws
						// for a process that did not start or has no UI, which ends the idle wait.
						try { proc.Start(); } catch { form6.textBox1.AppendText("エラー！ このプログラムは実行できません。\r\n\r\n"); }
						/* 起動後の見た目を改善する待ち（但し、ノンアイドルの初期化が終わるとは限らない） */
						try { while (!proc.WaitForInputIdle(100)) Application.DoEvents(); } catch {}
					}
				}
				if (form6.close_req) {
					/* フォーム閉じたとき */
					if (sound_file_name != "") {
						this.Invoke(new delegate_ (this.sound_close));
					}
					break;
				}
			}
			form6.close_inhibit = false;
			form6.Close();
			script_busy = false;
		}

		/// <summary>解析1行の取得</summary>
		/// <param name="line">解析対象の文字列</param>
		/// <param name="A1">第1引数</param>
		/// <param name="A2">第2引数</param>
		/// <param name="A3">第3引数</param>
		private void get_cmd(string line, out string A1, out string A2, out string A3)
		{
			// A1 and A2 are single words. If a fourth word exists, A3 is re-read in mode 1 from
			// where A2 ended and holds the rest of the line. "exe prog.exe a b c" gives A2
			// prog.exe and A3 "a b c".
			int k = 0;
			get_word(line, k, out A1, out k, 0);
			get_word(line, k, out A2, out k, 0);
			/* A3 は残りで使用するため特別な処理が必要 */
			int k3 = k;
			get_word(line, k, out A3, out k, 0);
			string Ax;
			get_word(line, k, out Ax, out k, 0);
			if (Ax != "") get_word(line, k3, out A3, out k, 1);
		}

		/// <summary>解析1項目の取得（前後の区切りは"とスペースと//）</summary>
		/// <param name="str">解析対象の文字列</param>
		/// <param name="start_index">解析開始インデックス</param>
		/// <param name="word">解析1項目</param>
		/// <param name="next_index">次の解析開始インデックス(word のあとのインデックス)</param>
		/// <param name="mode">前後の区切りをなくす=1</param>
		private void get_word(string str, int start_index, out string word, out int next_index, int mode)
		{
			// In mode 0 a word ends at whitespace (the full-width space included), at a quote, or
			// before //, and quoted text comes back without its quotes. Mode 1 keeps quotes and
			// spaces and runs to the line end or a // comment.
			int k = start_index;
			int start = start_index;
			int len = str.Length - 1;
			int start1 = -1;
			int end1 = -1;
			bool kaigyo_mode = false;
			bool escape_mode = false;
			for (;;) {
				if (k > len) {
					end1 = k-1;
					break;
				}
				if (escape_mode) {
					/* 変換モードバージョン */
					escape_mode = false;
				}else if (str[k] == '\\') {
					escape_mode = true;
					if (start1 < 0) start1 = k;
				}else if (kaigyo_mode) {
					// In mode 0, "a b.wav" gives a b.wav, and k is left just past the closing
					// quote.
					if (str[k] == '"') {
						kaigyo_mode = false;
						if (mode == 0) {
							end1 = k-1;
							k ++;
							break;
						}
					}
				}else if (str[k] == '"') {
					kaigyo_mode = true;
					if (start1 < 0) start1 = (mode == 0) ? k+1 : k;
					else if (mode == 0) {
						end1 = k-1;
						break;
					}
				}else if (str[k] == '/') {
					if (k > start && k < len && str[k-1] == ':' && str[k+1] == '/') {
						/* スキップ（https://など） */
						k ++;
					}else if (k < len && str[k+1] == '/') {
						end1 = k-1;
						k = len + 1;
						break;
					}else if (start1 < 0) {
						start1 = k;
					}
				}else if (str[k] == ' ' ||str[k] == '　' ||str[k] == '\t' ||str[k] == '\r' ||str[k] == '\n') {
					// Whitespace ends a word only once it has started, so leading blanks are
					// skipped.
					if (start1 >= 0 && mode == 0) {
						end1 = k-1;
						break;
					}
				}else if (start1 < 0) {
					start1 = k;
				}
				k ++;
			}
			// Finding no characters gives an empty string, never null.
			word = (start1>=0 && start1<=end1) ? str.Substring(start1, end1-start1+1) : "";
			next_index = k;
		}

		/// <summary>16進数RGB文字列から色を得る</summary>
		/// <param name="x">16進RGB（#123456または0x123456）</param>
		/// <returns>16進数を解析して得た色</returns>
		private Color get_hex_color(string x)
		{
			// Accepts #RRGGBB, 0xRRGGBB or bare hex in either case; each character adds its
			// position in the digit string. #ff8000 gives 0xff8000, and OR-ing in 0xff000000 makes
			// it fully opaque.
			x = x.ToLower();
			if (x.IndexOf("#") == 0) x = x.Substring(1);
			if (x.IndexOf("0x") == 0) x = x.Substring(2);
			int hex = 0;
			string wk = "0123456789abcdef";
			for (int i = 0; i < x.Length; i++) {
				hex = hex*16 + wk.IndexOf(x[i]);
			}
			return Color.FromArgb(hex | unchecked((int)0xff000000));
		}
		#endregion
	}
}
