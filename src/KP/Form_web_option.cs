/*───────────────────────────────────────────────────
  ＨＴＭＬ変更検出条件 設定ダイアログ
─ 小窓Ｗｅｂブラウザ＆メモ帳 ─────────────────────*/
using System;
using System.Windows.Forms;

namespace KP
{
        public partial class Form_web_option : Form
        {
                /// <summary>
                /// Public so the opener can set it. It must be assigned before the dialog is shown:
                /// the button handlers call into it, and closing always reads form3.form2, so a
                /// null here throws when the dialog closes.
                /// </summary>
                public Form3 form3;
                /// <summary>
                /// Help window made on the first HELP click. It stays null until then, and a click
                /// made while it is open closes it instead.
                /// </summary>
                Form_help   form_help;

                public Form_web_option()
                {
                        InitializeComponent();
                }
                /// <summary>
                /// The group boxes start enabled, but an unchecked box never raises CheckedChanged.
                /// These three lines copy the check states that the opener set on the public check
                /// boxes, so each group starts in step with its box.
                /// </summary>
                private void Form_web_option_Load(object sender, EventArgs e)
                {
                        groupBox_key.Enabled = checkBox_key.Checked;
                        groupBox_NG .Enabled = checkBox_NG .Checked;
                        groupBox_all.Enabled = checkBox_all.Checked;
                }
                /// <summary>
                /// Hands this dialog and Form1.form2_model to form3.form_web_option_set; no control
                /// is reset here.
                /// </summary>
                private void button_normal_Click(object sender, EventArgs e)
                {
                        form3.form_web_option_set(this, Form1.form2_model);
                }
                /// <summary>
                /// Passes the dialog's screen bounds along with the dialog itself, so the called
                /// code gets both the rectangle and the current settings.
                /// </summary>
                private void button_test_Click(object sender, EventArgs e)
                {
                        form3.web_option_test(this.Bounds, this);
                }
                /// <summary>
                /// Only the bounds go along; the dialog's settings are not passed.
                /// </summary>
                private void button_source_Click(object sender, EventArgs e)
                {
                        form3.web_option_source(this.Bounds);
                }
                private void checkBox_key_CheckedChanged(object sender, EventArgs e)
                {
                        groupBox_key.Enabled = checkBox_key.Checked;
                }
                private void checkBox_NG_CheckedChanged(object sender, EventArgs e)
                {
                        // groupBox_NG sits inside groupBox_all, so when checkBox_all is clear the
                        // NG fields stay disabled whatever this box says.
                        groupBox_NG.Enabled = checkBox_NG.Checked;
                }
                private void checkBox_all_CheckedChanged(object sender, EventArgs e)
                {
                        // Disabling groupBox_all also disables the number, URL and NG check boxes
                        // and the NG keyword group inside it.
                        groupBox_all.Enabled = checkBox_all.Checked;
                }
                /// <summary>
                /// Disposes any help or form_mt0/form_mt1 windows that are still open, so none
                /// outlives the dialog. The IsDisposed checks skip windows the user has already
                /// closed.
                /// </summary>
                private void Form_web_option_FormClosing(object sender, FormClosingEventArgs e)
                {
                        if (form_help != null && !form_help.IsDisposed) {
                                form_help.Dispose();
                        }
                        if (form3.form2.form_mt0 != null && !form3.form2.form_mt0.IsDisposed) {
                                form3.form2.form_mt0.Dispose();
                        }
                        if (form3.form2.form_mt1 != null && !form3.form2.form_mt1.IsDisposed) {
                                form3.form2.form_mt1.Dispose();
                        }
                }
                /// <summary>
                /// Works as a toggle. Close on a modeless form disposes it, so the next click finds
                /// IsDisposed true and builds a fresh window.
                /// </summary>
                private void button_HELP_Click(object sender, EventArgs e)
                {
                        if (form_help == null || form_help.IsDisposed) {
                                form_help       = new Form_help();
                                form_help.Text  = "更新の判定条件 HELP - 小窓プロジェクト";

                                // Must come after form_help is made, because it writes into that
                                // window's webBrowser1.
                                set_help_text();

                                form_help.Width = form3.Width;
                                // y_min is the highest top edge allowed for the help window, taken
                                // from form2 for this dialog's position.
                                int y_min       = form3.form2.get_offset_top(this.Location);
                                // The window fills the gap above the dialog, but never less than
                                // 160 pixels. For example, Top 500 and y_min 100 give a height of
                                // 400.
                                form_help.Height= Math.Max(this.Top - y_min, 160);
                                form_help.Left  = this.Left;
                                // Puts the window just above the dialog, so the two touch.
                                form_help.Top   = this.Top - form_help.Height;
                                // With a small gap the 160 minimum pushes the top too high. For
                                // example, Top 200 and y_min 100 give a height of 160 and a top of
                                // 40, which is clamped to 100, so the help then overlaps the
                                // dialog by 60 pixels.
                                if (form_help.Top < y_min) {
                                        form_help.Top  = y_min;
                                }
                                form_help.Show();
                        } else {
                                form_help.Close();
                        }
                }
                /// <summary>
                /// Loads a fixed HTML manual into the help browser. Its numbered sections follow
                /// the check-box labels 1, 2, 3 and 4-1 to 4-3, so a label change here should be
                /// matched there.
                /// </summary>
                void set_help_text()
                {
                            // DocumentText takes the whole page as one string. The verbatim
                            // literal uses single quotes for HTML attributes, so the string needs
                            // no escaping.
                            form_help.webBrowser1.DocumentText  = @"
<!DOCTYPE HTML PUBLIC '-//W3C//DTD HTML 4.01 Transitional//EN'>
<HTML lang='ja'>
<HEAD>
<TITLE>小窓プロジェクト 更新の判定条件 HELP</TITLE>
<STYLE>
BODY  {font:11pt 'MS UI Gothic' #000000; background:#B0FFF0}
TABLE {font:11pt 'MS UI Gothic'}
PRE   {font:10pt 'ＭＳ ゴシック'}
TD    {padding: 0px 4px 0px 4px}
.C0   {padding:5px 0px 5px 0px; font-size:14pt; font-weight:bold; background:#90F0D0}
.C1   {font-weight:bold; background:#90f0e0; padding:3px; margin:1.6em 0px 0.6em 0px}
.C2   {font:11pt 'ＭＳ ゴシック'}
</STYLE>
</HEAD>
<BODY>

<DIV ALIGN='center' CLASS='C0'>
更新の判定条件 設定マニュアル
</DIV>

<BR>

　設定は、「標準の設定」だけでは、不十分な場合があります。
理由は、「ページを呼び出すたびに広告の内容が変化する」ものを、誤って「更新された」と
判断してしまうからです。このようなページに対しては、それぞれ「適切な設定」が必要に
なります。<BR>
<BR>
　更新の検出は、「再表示」を行う時、および、本ソフトの「起動時」に行われます
（アイコンモードでも行われます）。また、アイコンモードから、
ミニ Wen ブラウザ / Tooltip を開く時も、更新の検出が行われます。<BR>
<BR>
　なお、更新の検出は、ネット上の Web ページだけでなく、PC 内のローカル HTML ファイル
に対しても可能です。<BR>

<BR>
<HR>
<BR>

<DIV CLASS='C1'>
1. 応答ヘッダーに 「更新日時」 があれば、それで判定する。
</DIV>
　Web サーバーの応答情報に、Last-Modified キーがあれば、
その値（例 「Sat, 25 Mar 2006 12:16:03 GMT」）を取得し、前回の値と比較します。<BR>
<BR>
　ただし、Last-Modified キーを返す Web ページは、それほど多くはありません。<BR>
<BR>
　なお、Web ページが PC 内のローカルファイルの場合は、ファイルの
タイムスタンプ（更新日時）を取得し、前回のタイムスタンプと比較します。<BR>

<DIV CLASS='C1'>
2. キーワード 「更新」 があれば、その日時情報で判定する。
</DIV>
　読み込んだ Web ページの文中に「更新」の文字があれば、その前後の文字列を
抽出し（最大1000文字）、前回の値と比較します。<BR>
<BR>
　「更新」の文字が、Web ページ内に複数ある場合、先頭に近い方が比較対象になります。<BR>
<BR>
　なお、「更新」の「更」と「新」の間に空白があった場合でも、「更新」と
認識します。<BR>

<DIV CLASS='C1'>
3. 「指定したキーワード」 があれば、その文字列で判定する。
</DIV>
　読み込んだ Web ページの文中（HTML）で、開始キーワードと、終了キーワードの間に
挟まれた文字列を抽出し（最大1000文字）、前回の値と比較します。<BR>
<PRE>
　例：読み込んだ文   = 今日は、2006年4月1日です。
　　　開始キーワード = 200
　　　終了キーワード = 日
　　　抽出文字列     = 2006年4月1日
</PRE>
　なお、各キーワードは、正規表現が使用できます。<BR>
<PRE>
　例：開始キーワード = 200\d年
　　　終了キーワード = \d:\d\d
　　　抽出文字列の例 = 2006年04月28日(金)7:12
</PRE>
　「キーワード」が、Web ページ内に複数ある場合、先頭に近い方が比較対象になります。<BR>

<DIV CLASS='C1'>
4. 「全文」 の比較で判定する。
</DIV>

<DIV CLASS='C1'>
4-1. 「数字」 を すべて無視する。
</DIV>
　読み込んだ Web ページの文中（HTML）で、0 ～ 9 の文字（半角および全角）は、
すべて無視します。<BR>

<DIV CLASS='C1'>
4-2. 「URL」 を すべて無視する。
</DIV>
　読み込んだ Web ページの文中（HTML）で、http:// または、https:// で
始まる文字列（URL）は、すべて無視します。<BR>

<DIV CLASS='C1'>
4-3. 「指定したキーワード」 の文字列を無視する。
</DIV>
　読み込んだ Web ページの文中（HTML）で、開始キーワードと、
終了キーワードの間に挟まれた文字列は、すべて無視します。<BR>
<PRE>
　例：読み込んだ文   = これは、aaBBBBBBBBBzzと、aaCCCCCCzzです。
　　　開始キーワード = aa
　　　終了キーワード = zz
　　　比較する文字列 = これは、と、です。
</PRE>
　なお、各キーワードは、正規表現が使用できます。<BR>

<DIV CLASS='C1'>
正規表現 および 特殊文字
</DIV>
　各キーワードは、言語「C#」形式のものが使用できます。使用頻度の
高いと思われる「正規表現」および「特殊文字」を、下記に示します。<BR>

<TABLE BORDER='1' STYLE='margin-top:0.5em' WIDTH='100%'>
<COL SPAN='1'     STYLE='background:#B0F0E0; text-align:center' CLASS='C2'>
<COL SPAN='1'     STYLE='background:#D0FFF0'>
<COL SPAN='1'     STYLE='background:#D0FFF0' CLASS='C2'>
<TR  STYLE='background:#C0F0E0; line-height:1.6em; text-align:center'>
    <TD>記号     </TD><TD>機能</TD><TD>例</TD></TR>
<TR><TD>.        </TD><TD>任意の一文字</TD><TD>　</TD></TR>
<TR><TD>.*       </TD><TD>任意長の文字列</TD><TD>　</TD></TR>
<TR><TD>\w       </TD><TD>記号以外の文字 （英数字と_等）</TD><TD>　</TD></TR>
<TR><TD>\d       </TD><TD>数字 （半/全角の 0 ～ 9）</TD><TD>　</TD></TR>
<TR><TD>\s       </TD><TD>空白 （半/全角の空白とTab等）</TD><TD>　</TD></TR>
<TR><TD>[文字列] </TD><TD>[ ] 内の任意の1文字</TD><TD> [ab] = aまたはb</TD></TR>
<TR><TD>[^文字列]</TD><TD>[ ] 内以外の任意の1文字</TD><TD> [^ab] = aまたはb以外</TD></TR>
<TR><TD>[字1-字2]</TD><TD>字1から字2までの範囲の文字</TD><TD> [a-z] = 英小文字</TD></TR>
<TR><TD>*        </TD><TD>0回以上の一致</TD><TD>　</TD></TR>
<TR><TD>+        </TD><TD>1回以上の一致</TD><TD>\d+ = 任意の数字列</TD></TR>
<TR><TD>?        </TD><TD>0回、または、1回の一致</TD><TD>　</TD></TR>
<TR><TD>*?       </TD><TD>最短 0回以上の一致</TD><TD>　</TD></TR>
<TR><TD>+?       </TD><TD>最短 1回以上の一致</TD><TD>　</TD></TR>
<TR><TD>??       </TD><TD>最短 0回、または、1回の一致</TD><TD>　</TD></TR>
<TR><TD>{N}      </TD><TD>N回の一致</TD><TD>\d{3} = 数字3文字</TD></TR>
<TR><TD>{N,}     </TD><TD>N回以上の一致</TD><TD>　</TD></TR>
<TR><TD>{N,M}    </TD><TD>N回以上、M回以下の一致</TD><TD>　</TD></TR>
<TR><TD>( ～ )   </TD><TD>グループ化</TD><TD>　</TD></TR>
<TR><TD>|        </TD><TD>または</TD><TD>(ab|cd) = abまたはcd</TD></TR>
<TR><TD>\t       </TD><TD>Tab</TD><TD>　</TD></TR>
<TR><TD>\r       </TD><TD>Return</TD><TD>　</TD></TR>
<TR><TD>\n       </TD><TD>改行</TD><TD>　</TD></TR>
</TABLE>

<PRE>
  例：\d{4}年             = '2006年' や '1995年' などに一致
      \d{1,2}月\d{1,2}日  = '4月1日' や '10月23日' などに一致
      \d\d:\d\d           = '12:34' などに一致
      \d{1,2}:\d\d        = '12:34' や '1:23' などに一致 
      \d{1,2}/\w{3}/\d{4} = '1/Apr/2006' などに一致
      200[3-6]年          = '2003年' から '2006年' までに一致
      (199[5-9]|200[0-6]) = '1995' から '2006' までに一致
</PRE>

<HR>

</BODY>
</HTML>
";
                }
        }
}
