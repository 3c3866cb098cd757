/*
 * Hosts a MyWebBrowser inside a fixed frame. The browser can be wider than the control, so
 * horizontal scrolling moves webBrowser1.Left into negative values, while vertical scrolling moves
 * the document's own scroll position. A view is saved as set_URL, set_X (the Left offset), set_Y,
 * set_W and set_bottom. navi() loads set_URL, and webBrowser1_DocumentCompleted restores that
 * position once the page arrives. The caller must set margin and form2 and call disp_ini() before
 * navigating. timer2 polls every half second to refresh the arrow buttons and to close the parent
 * form on Esc or wclick.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;

namespace KP
{
    public partial class UserControl1 : UserControl
    {
        // 移動単位のピッチ
        private const int step_little = 1;
        /// <summary>
        /// Pixels per scroll step: 1 for the fine mode and 40 for the normal mode; timer1 halves
        /// the normal step while a button is held.
        /// </summary>
        private const int step_normal = 40;

        // 画面自動スクロール方向
        private const int scroll_direct_left = 0;
        /// <summary>
        /// Chosen by each arrow's MouseDown and read by timer1_Tick to repeat the same move.
        /// </summary>
        private const int scroll_direct_right = 1;
        private const int scroll_direct_up = 2;
        private const int scroll_direct_down = 3;

        // スクロール持続時間
        private const int scroll_T1 = 300;
        /// <summary>
        /// Milliseconds before auto-repeat starts (T1) and between repeats after that (T2).
        /// </summary>
        private const int scroll_T2 = 80;

        /// <summary>
        /// Dereferenced without a null check after every page load, so it must be assigned before
        /// the first navigation completes.
        /// </summary>
        public Form2 form2;

        // ドキュメントの左上角ページの URL
        public string set_URL = "";

        // モニタ設定
        public int margin;
        /// <summary>
        /// set_Y is stored negated: in top mode the target is scrollTop = -set_Y; in bottom mode it
        /// is scrollHeight + set_Y, e.g. height 2000 and set_Y -500 scroll to 1500. set_W 0 means
        /// use BW.
        /// </summary>
        public int set_X = 0;
        public int set_Y = 0;
        public int set_W = 0;
        public bool set_bottom = false; // 下段を表示して開始するとき true

        /// <summary>
        /// Current mode, which may differ from set_bottom after the top-left and bottom-left
        /// buttons; get_Y() and the scroll buttons compute against it.
        /// </summary>
        private bool set_bottom2 = false; // 下段を表示しているとき true
        /// <summary>
        /// Browser width used when set_W is 0.
        /// </summary>
        private int BW = 800;

        // マイメモリ クリック時 true
        public bool memory_write_req = false;
        /// <summary>
        /// Set only by the width button; nothing in this class clears it.
        /// </summary>
        public bool memory_write_req_only_width = false;

        public bool disp_menu_flag = false;
        /// <summary>
        /// Read only for clipboard navigations, and cleared after every navi() completion.
        /// </summary>
        public bool keep_pos = false;
        public bool focus_req = false;

        // スクロールボタンの場合の画面移動方向と移動単位（ピッチ）
        private int scroll_direct;
        private int step = step_normal;

        /// <summary>
        /// Percentage passed to the optical zoom command; 100 skips zooming unless
        /// zoom_rate_changed is set.
        /// </summary>
        public int zoom_rate = 100;

        /// <summary>
        /// Taken from the designer fonts: the top-left button starts bold and the bottom-left
        /// button regular.
        /// </summary>
        private Font font_normal;
        private Font font_bold;

        /// <summary>
        /// Never reset here, so a single Esc keeps the close condition in timer2 armed.
        /// </summary>
        private bool esc_keydown = false; // コントロールに esc キー押されました。

        // 下記フラグは 閉じたくないページがあるために 強制的に閉じることを可能にするためのフラグ
        public bool close_enable_esc = false; // 画面がフォーカスされているときに esc キーが押されたら画面を閉じる
        public bool close_enable_wclick = false; // ウェブルックが終了したとき 画面を閉じる

        public bool web_refresh_req = false; // ドキュメントロード時に 強制的に リフレッシュしてドキュメント再取得
        public bool zoom_rate_changed = false; // ドキュメントロード時にウェブブラウザのズーム率を変更  //  ズーム率と ウェブブラウザ幅の指定は競合するので同時指定しないように

        /// <summary>
        /// Set by the clipboard move so the next completion scrolls to the top-left corner.
        /// </summary>
        private bool set_zero_location = false; // セット URL ボタンだけの場合に true
        private bool set_navi_call = false; // Navigate() をコールした直後のみ、 true

        /// <summary>
        /// Null until the first DocumentCompleted; check_button_arrow_enable returns early while
        /// html_body is null.
        /// </summary>
        private HtmlDocument html_doc = null;
        private HtmlElement html_body = null;

        public UserControl1()
        {
            // The load step touches designer controls, so it must run after InitializeComponent.
            InitializeComponent();
            UserControl1_load();
        }

        private void UserControl1_load()
        {
            // The browser stays hidden until disp_ini(); the wait label is raised above it so it
            // can cover the page during loads.
            webBrowser1.Hide();
            label_wait.BringToFront();
            label_wait.Hide();
            font_bold = button_topLeft.Font;
            font_normal = button_bottomLeft.Font;
            button_step_toolTip();

            timer2.Interval = 500;

            timer2.Start();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each interval count from the end of the tick, and the timer
            // stays stopped once the parent form is closing.
            timer2.Stop();

            try
            {
                // Reads the DOM, which can throw while a page is changing; errors are ignored so
                // polling continues.
                check_button_arrow_enable();
            }
            catch
            {
            }

            // 下記の条件が成立したらコントロールを作る親フォームを閉じる
            if ((esc_keydown && close_enable_esc)
             || (webBrowser1.wclick && close_enable_wclick))
            {
                // Returns without restarting timer2.
                this.ParentForm.Close();
                return;
            }

            timer2.Start();
        }

        /// <summary>
        /// Needs ParentForm. Example: parent 1000x700 with margin 10 gives a 980x680 control; with
        /// set_W 0 the browser width starts at 800 and is raised to 980 to fill it.
        /// </summary>
        public void disp_ini()
        {
            disp_menu(false);

            this.Location = new Point(margin, margin);
            this.Size = new Size(Math.Max(0, this.ParentForm.Width - margin * 2), Math.Max(0, this.ParentForm.Height - margin * 2));
            this.BackColor = this.ParentForm.BackColor;

            webBrowser1.Left = 0;
            webBrowser1.Top = 0;
            webBrowser1.Width = (set_W == 0) ? BW : set_W; //  デフォルトページ相当の幅は 800 ピクセル　と 固定

            if (this.Width > webBrowser1.Width) webBrowser1.Width = this.Width;

            webBrowser1.Height = this.Height;
            // Anchored to the bottom but not the right, so its height follows the control while
            // its width stays fixed.
            webBrowser1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;
            webBrowser1.Show();

            label_wait.Location = new Point(0,0);
            label_wait.Size = this.Size;
        }

        public void navi()
        {
            // Copied now so the bold corner button shows the mode the coming page will use.
            set_bottom2 = set_bottom;
            set_button_bold();

            // The label stays up until the next DocumentCompleted with set_navi_call set hides it.
            label_wait.Show();
            set_navi_call = true;
            webBrowser1.Navigate(set_URL);
        }

        public void navi_blank()
        {
            label_wait.Show();
            // Like navi(), so the blank page's completion also hides the label and applies the
            // stored set_X and set_Y.
            set_navi_call = true;
            webBrowser1.Navigate("about:blank");
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Zoom is applied on every completed load while the rate is not 100, and once more
            // when the rate has just changed (covering a change back to 100).
            if (zoom_rate != 100 || zoom_rate_changed)
            {
                // The ActiveX instance gives the shell browser interface that accepts the optical
                // zoom command.
                SHDocVw.WebBrowser wb = (SHDocVw.WebBrowser)(this.webBrowser1.ActiveXInstance);

                object inZoom = zoom_rate;
                object outZoom = System.IntPtr.Zero;

                wb.ExecWB(SHDocVw.OLECMDID.OLECMDID_OPTICAL_ZOOM, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref inZoom, ref outZoom);


                if (zoom_rate_changed) zoom_rate_changed = false;
            }

            if (web_refresh_req)
            {
                // Cleared before Refresh so one request causes one refresh.
                web_refresh_req = false;
                webBrowser1.Refresh();
            }

            // Cached for the scroll helpers, which read them on every button action.
            html_doc = webBrowser1.Document;
            html_body = webBrowser1.Document.Body;

            if (set_navi_call) // set_navi_call == true のときは、 navi() 呼び出された直後の set_navi_call == true のときのみのハズ
            {
                set_navi_call = false; // ウェブ画面 戻るボタン対策 // ウェブ画面 戻るボタンの場合は set_navi_call == false のハズ

                // A clipboard move starts at the top-left unless keep_pos asks for the stored
                // position; every other navi() restores set_X, set_Y and set_bottom.
                if (!keep_pos && set_zero_location) set_left_top(0, 0, false);
                else set_left_top(set_X, set_Y, set_bottom);

                keep_pos = false;
                set_zero_location = false;
                label_wait.Hide();
            }

            // Runs on every completion, including back and forward, so button states match the new
            // page.
            check_button_width_enable();
            check_button_arrow_enable();

            if (focus_req)
            {
                focus_req = false;
                ie_focus();
            }

            // Only for the first page of the history, when form2 asks for a difference check.
            if (form2.special_URL_diff && !webBrowser1.CanGoBack)
            {
                pre_URL_diff_check();
            }
        }

        /// <summary>
        /// Copies the raw page bytes into form2.ie_doc_data, or null if the stream cannot be read,
        /// then always runs form2.URL_diff_check(0).
        /// </summary>
        private void pre_URL_diff_check()
        {
            try
            {
                int size = (int)webBrowser1.DocumentStream.Length;
                form2.ie_doc_data = new Byte[size];
                webBrowser1.DocumentStream.Read(form2.ie_doc_data, 0, size);
            }
            catch
            {
                form2.ie_doc_data = null;
            }

            form2.URL_diff_check(0);
        }

        private int html_body_scrollHeight()
        {
            return html_body.ScrollRectangle.Height;
        }

        private int html_body_scrollTop()
        {
            // Depending on the document mode one of the two values stays 0, and the bitwise OR
            // then equals the other.
            return html_doc.Body.ScrollTop | html_doc.GetElementsByTagName("HTML")[0].ScrollTop;  //  Docctype 無し
        }

        private void html_body_scrollTop(int x)
        {
            // Scrolls only vertically; horizontal position is handled by moving the browser
            // control.
            html_doc.Window.ScrollTo(0, x);
        }

        /// <summary>
        /// The parameters shadow the fields of the same names. Example: control width 500, browser
        /// 800 and set_X -400 give 400 + 500 = 900 &gt; 800, so Left is clamped to 500 - 800 =
        /// -300.
        /// </summary>
        private void set_left_top(int set_X, int set_Y, bool set_bottom)
        {
            webBrowser1.Left = set_X;
            if (-webBrowser1.Left + this.Width > webBrowser1.Width) webBrowser1.Left = this.Width - webBrowser1.Width; //  ドキュメントがどうであろうと左側にスクロールできても 全画面幅がブラウザ幅に満たなければ ブラウザの右端は、全画面の枠の右に来てスクロール終了 させないと、画面下に白スペースができる時がある。

            html_body_scrollTop(set_bottom ? (html_body_scrollHeight() + set_Y) : -set_Y);
        }

        public int get_X()
        {
            return webBrowser1.Left;
        }

        /// <summary>
        /// Inverse of set_left_top's vertical mapping: bottom mode with height 2000 and scrollTop
        /// 1500 returns -500, and top mode returns -scrollTop.
        /// </summary>
        public int get_Y()
        {
            int y = html_body_scrollTop();
            int set_Y = (set_bottom2) ? -(html_body_scrollHeight() - y) : -y;
            return set_Y;
        }

        public int get_W()
        {
            return webBrowser1.Width;
        }

        /// <summary>
        /// Returns the current mode, not the stored set_bottom.
        /// </summary>
        public bool get_bottom()
        {
            return set_bottom2;
        }

        public string get_URL() // リダイレクトされた URL が帰る
        {
            // Falls back to the stored address before any document exists or when reading Url
            // fails.
            string set_URL = this.set_URL;
            if (html_doc != null)
            {
                try
                {
                    set_URL = webBrowser1.Url.ToString();
                }
                catch
                {
                }
            }
            return set_URL;
        }

        /// <summary>
        /// Shows or hides every button in the row together with the dark label drawn behind them.
        /// </summary>
        private void disp_menu(Boolean flag)
        {
            disp_menu_flag = flag;
            button_left.Visible = flag;
            button_right.Visible = flag;
            button_up.Visible = flag;
            button_down.Visible = flag;
            button_step.Visible = flag;

            button_width.Visible = flag;
            button_memory_read.Visible = flag;
            button_memory_write.Visible = flag;
            button_topLeft.Visible = flag;
            button_bottomLeft.Visible = flag;
            button_URL_get.Visible = flag;
            button_URL_set.Visible = flag;
            label_buttons_back.Visible = flag;
        }

        /// <summary>
        /// Widens the browser to fill a wider control; otherwise it clamps Left so there is no gap
        /// on the left (Left &gt; 0) or on the right (visible right edge beyond the browser).
        /// </summary>
        private void UserControl1_Resize(object sender, EventArgs e)
        {
            if (this.Width > webBrowser1.Width)
            {
                webBrowser1.Width = this.Width;
                webBrowser1.Left = 0;
            }
            else if (webBrowser1.Left > 0)
            {
                webBrowser1.Left = 0;
            }
            else if (-webBrowser1.Left + this.Width > webBrowser1.Width)
            {
                webBrowser1.Left = this.Width - webBrowser1.Width;
            }

            check_button_width_enable();
            check_button_arrow_enable();
        }
        public void ie_disp_menu()
        {
            disp_menu(!disp_menu_flag);
        }

        /// <summary>
        /// Returns true when a background thread was started to wait for the refresh and then rerun
        /// the difference check.
        /// </summary>
        public bool ie_reload()
        {
            webBrowser1.Refresh();
            bool f = false;
            if (form2.special_URL_diff && !webBrowser1.CanGoBack)
            {
                Thread t = new Thread(ie_reload2);
                t.Start();
                f = true;
            }
            return f;
        }

        /// <summary>
        /// Used with Invoke so the worker thread reads IsBusy and runs the check on the UI thread.
        /// </summary>
        delegate void delegate_();
        delegate bool delegate_bool();

        private bool web_is_busy()
        {
            return webBrowser1.IsBusy;
        }

        private void ie_reload2()
        {
            bool f = false;
            try
            {
                // Example: busy on 12 checks brings c to 0, so f stays false and no check runs;
                // idle on the first check keeps c at 12.
                int c = 12; // 12 秒待つ　リフレッシュされること期待
                while ((bool)this.Invoke(new delegate_bool(web_is_busy)))
                {
                    c--;
                    if (c <= 0) break;
                    Thread.Sleep(1000);
                }
                f = (c > 0);
            }
            catch
            {
                // ポップアップウィンドウを閉じたとき
            }
            if (f) this.Invoke(new delegate_(pre_URL_diff_check)); // ドキュメント生成などの重い処理 なので Thread から Invoke で呼び出すことに
        }

        /// <summary>
        /// Focus errors are ignored so callers can always call this after a button action.
        /// </summary>
        public void ie_focus()
        {
            if (html_body != null)
            {
                try
                {
                    html_body.Focus();
                }
                catch
                {
                }
            }
        }

        public string ie_get_title()
        {
            string title = "Unkown Title";

            // Whitespace-only titles become "No Title"; errors keep the default text.
            if (html_doc != null)
            {
                try
                {
                    title = html_doc.Title;
                    if (title.Trim() == "") title = "No Title";
                }
                catch
                {
                }
            }
            return title;
        }

        /// <summary>
        /// Blocks the UI thread for a second; Refresh paints the text first, since no messages are
        /// processed during the Sleep. The previous label text is put back afterwards.
        /// </summary>
        private void message_label(string text)
        {
            string last = label_wait.Text;
            label_wait.Text = text;
            label_wait.Show();
            label_wait.Refresh();
            Thread.Sleep(1000);
            label_wait.Hide();
            label_wait.Text = last;
        }

        /// <summary>
        /// The MouseEnter handlers rebuild tooltips as first line plus a detail line, so keeping
        /// only the first line stops details from piling up.
        /// </summary>
        private string get_tooltip_1st_line(Control control)
        {
            string buf = toolTip1.GetToolTip(control);
            int ind;
            ind = buf.IndexOf("\n");
            if (ind >= 0) return buf.Substring(0, ind);
            return buf;
        }

        private void button_memory_write_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip is deactivated while its text changes and reactivated afterwards.
            toolTip1.Active = false;
            toolTip1.SetToolTip((Control)sender, get_tooltip_1st_line((Control)sender) + "\n" + get_URL());
            toolTip1.Active = true;
        }

        private void button_memory_write_MouseDown(object sender, MouseEventArgs e)
        {
            // Saves the current view into the set_* fields, which the ret button and navi() later
            // reload.
            set_X = get_X();
            set_Y = get_Y();
            set_W = get_W();
            set_bottom = get_bottom();
            set_URL = this.get_URL();

            message_label("mark しました！");
            memory_write_req = true;
            ie_focus();
        }

        private void button_memory_read_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Active = false;
            toolTip1.SetToolTip((Control)sender, get_tooltip_1st_line((Control)sender) + "\n" + set_URL);
            toolTip1.Active = true;
        }

        private void button_memory_read_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus is given after the page completes, through focus_req.
            focus_req = true;
            navi();
        }

        private void button_URL_get_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Active = false;
            toolTip1.SetToolTip((Control)sender, get_tooltip_1st_line((Control)sender) + "\n" + get_URL());
            toolTip1.Active = true;
        }

        private void button_URL_get_MouseDown(object sender, MouseEventArgs e)
        {
            // Passing false does not ask for the text to stay on the clipboard after the
            // application exits.
            Clipboard.SetDataObject(get_URL(), false);
            message_label("URL を get しました！");
            ie_focus();
        }

        private void button_URL_set_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Active = false;
            toolTip1.SetToolTip((Control)sender, get_tooltip_1st_line((Control)sender) + "\n" + get_URL_from_clipboard());
            toolTip1.Active = true;
        }

        private void button_URL_set_MouseDown(object sender, MouseEventArgs e)
        {
            // navi() reads set_URL, so the clipboard address is placed there only for the call.
            // The marked address and its bottom mode are then put back so ret still goes to the mark.
            string last_URL = set_URL;
            bool last_bottom = set_bottom;

            set_URL = get_URL_from_clipboard();
            // Makes the completion go to the top-left corner while set_X and set_Y stay untouched.
            set_zero_location = true;
            set_bottom = false;
            focus_req = true;
            navi();
            
            set_URL = last_URL;
            set_bottom = last_bottom;
        }

        private string get_URL_from_clipboard()
        {
            string URL = "about:blank";
            try
            {
                IDataObject r = Clipboard.GetDataObject();
                if (r.GetDataPresent(DataFormats.Text))
                {
                    string URL_from_clipboard = (string)r.GetData(DataFormats.Text);
                    if (URL_from_clipboard.IndexOf("http://") == 0 || URL_from_clipboard.IndexOf("https://") == 0 || URL_from_clipboard.IndexOf("file:///") == 0 || Regex.Match(URL_from_clipboard, @"^[a-zA-Z]:\\").Success)
                        URL = URL_from_clipboard.Trim();
                }
            }
            catch
            {
            }
            return URL;
        }

        private void button_step_MouseDown(object sender, MouseEventArgs e)
        {
            // Toggles between 40 px ("=") and 1 px ("-").
            if (step == step_normal)
            {
                step = step_little;
                button_step.Text = "-";
            }
            else
            {
                step = step_normal;
                button_step.Text = "=";
            }
            button_step_toolTip();
            ie_focus();
        }

        private void button_step_toolTip()
        {
            // Shows current then next step, e.g. "40px → 1px" in normal mode.
            toolTip1.SetToolTip(button_step, "スクロール幅 切替え\n　　" + ((step != step_normal) ? (step_little) : (step_normal)) + "px → " + ((step != step_normal) ? (step_normal) : (step_little)) + "px");
        }

        private void button_width_MouseDown(object sender, MouseEventArgs e)
        {
            // Makes the browser exactly as wide as the control, so horizontal scrolling is no
            // longer possible.
            webBrowser1.Width = this.Width;
            webBrowser1.Left = 0;
            
            check_button_width_enable();
            check_button_arrow_enable();

            memory_write_req_only_width = true;
            ie_focus();
        }

        private void button_width_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Active = false;

            toolTip1.SetToolTip(button_width, "ブラウザ幅を小窓に合わせる\n　　" + webBrowser1.Width + "px → " + this.Width + "px");
            toolTip1.Active = true;
        }

        private void check_button_width_enable()
        {
            // Enabled only while the widths differ.
            button_width.Enabled = (webBrowser1.Width != this.Width);
        }

        private void check_button_arrow_enable()
        {
            if (html_body == null) return;

            // Example: control 500, browser 800, Left -100 gives 600 < 800, so right stays
            // enabled.
            button_right.Enabled = ((this.Width - webBrowser1.Left) < webBrowser1.Width);
            button_left.Enabled = (webBrowser1.Left < 0);

            button_down.Enabled = (html_body_scrollTop() + this.Height < html_body_scrollHeight());
            button_up.Enabled = (html_body_scrollTop() > 0);

            // The corner and step buttons are enabled whenever an arrow they depend on can still
            // move.
            button_topLeft.Enabled = (button_left.Enabled || button_up.Enabled);
            button_bottomLeft.Enabled = (button_left.Enabled || button_down.Enabled);
            button_step.Enabled = (button_right.Enabled || button_left.Enabled || button_down.Enabled || button_up.Enabled);
        }

        private void button_left_MouseDown(object sender, MouseEventArgs e)
        {
            // One step right away; timer1 repeats it after 300 ms and then every 80 ms until
            // MouseUp or the edge.
            scroll_left();
            scroll_direct = scroll_direct_left;
            timer1.Interval = scroll_T1;
            timer1.Start();
            ie_focus();
        }

        private void scroll_left()
        {
            // Clamps at 0, e.g. Left -30 with step 40 becomes 0, not 10.
            if (webBrowser1.Left + step < 0) webBrowser1.Left += step;
            else webBrowser1.Left = 0;

            check_button_arrow_enable();
        }

        private void button_right_MouseDown(object sender, MouseEventArgs e)
        {
            scroll_right();
            scroll_direct = scroll_direct_right;
            timer1.Interval = scroll_T1;
            timer1.Start();
            ie_focus();
        }

        private void scroll_right()
        {
            // The most negative Left that still fills the control's right edge.
            int MIN = this.Width - webBrowser1.Width;
            if (webBrowser1.Left - step > MIN) webBrowser1.Left -= step;
            else webBrowser1.Left = MIN;

            check_button_arrow_enable();
        }

        private void button_up_MouseDown(object sender, MouseEventArgs e)
        {
            scroll_up();
            scroll_direct = scroll_direct_up;
            timer1.Interval = scroll_T1;
            timer1.Start();
            ie_focus();
        }

        private void scroll_up()
        {
            // The sign flips in bottom mode so both modes move up by step: bottom mode targets
            // scrollHeight + get_Y() - step, which is scrollTop - step.
            int y = (get_bottom()) ? -step : step;
            set_left_top(get_X(), get_Y() + y, get_bottom());

            check_button_arrow_enable();
        }

        private void button_down_MouseDown(object sender, MouseEventArgs e)
        {
            scroll_down();
            scroll_direct = scroll_direct_down;
            timer1.Interval = scroll_T1;
            timer1.Start();
            ie_focus();
        }

        private void scroll_down()
        {
            int y = (get_bottom()) ? -step : step;
            set_left_top(get_X(), get_Y() - y, get_bottom());

            check_button_arrow_enable();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();

            // Stops repeating once the direction's button is disabled at an edge, restoring the
            // normal step unless fine mode is on.
            if ((scroll_direct == scroll_direct_left && !button_left.Enabled) ||
                (scroll_direct == scroll_direct_right && !button_right.Enabled) ||
                (scroll_direct == scroll_direct_up && !button_up.Enabled) ||
                (scroll_direct == scroll_direct_down && !button_down.Enabled))
            {
                if (step != step_little) step = step_normal;
                return;
            }

            // The first repeat halves 40 to 20; later ticks keep 20 because it no longer equals
            // step_normal, and fine mode's 1 is never halved.
            if (step == step_normal) step /= 2;
            if (scroll_direct == scroll_direct_left) scroll_left();
            if (scroll_direct == scroll_direct_right) scroll_right();
            if (scroll_direct == scroll_direct_up) scroll_up();
            if (scroll_direct == scroll_direct_down) scroll_down();

            timer1.Interval = scroll_T2;
            timer1.Start();
        }

        private void button_left_MouseUp(object sender, MouseEventArgs e)
        {
            // Undoes the halving done by timer1 while keeping fine mode.
            if (step != step_little) step = step_normal;
            timer1.Stop();
        }

        private void button_right_MouseUp(object sender, MouseEventArgs e)
        {
            if (step != step_little) step = step_normal;
            timer1.Stop();
        }

        private void button_up_MouseUp(object sender, MouseEventArgs e)
        {
            if (step != step_little) step = step_normal;
            timer1.Stop();
        }

        private void button_down_MouseUp(object sender, MouseEventArgs e)
        {
            if (step != step_little) step = step_normal;
            timer1.Stop();
        }

        private void button_topLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Switches to top mode before scrolling so the bold corner button and get_Y() follow
            // it.
            set_bottom2 = false;
            set_button_bold();

            set_left_top(0, 0, false);

            check_button_arrow_enable();
            ie_focus();
        }

        private void button_bottomLeft_MouseDown(object sender, MouseEventArgs e)
        {
            set_bottom2 = true;
            set_button_bold();

            // In bottom mode an offset of 0 targets the full scroll height.
            set_left_top(0, 0, true);

            check_button_arrow_enable();
            ie_focus();
        }

        private void set_button_bold()
        {
            // The bold button marks the active mode.
            button_topLeft.Font = (set_bottom2) ? font_normal : font_bold;
            button_bottomLeft.Font = (set_bottom2) ? font_bold : font_normal;
        }

        /// <summary>
        /// Navigation errors are ignored; the page stays as it is.
        /// </summary>
        public void ie_back()
        {
            try
            {
                webBrowser1.GoBack();
            }
            catch
            {
                //http だと 304 エラー　file だと null 参照エラー　
            }
        }
        public void ie_forward()
        {
            try
            {
                webBrowser1.GoForward();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reports false when the browser property throws.
        /// </summary>
        public bool ie_can_back()
        {
            bool f = false;

            try
            {
                f = webBrowser1.CanGoBack;
            }
            catch
            {
            }
            return f;
        }

        public bool ie_can_forward()
        {
            bool f = false;

            try
            {
                f = webBrowser1.CanGoForward;
            }
            catch
            {
            }
            return f;
        }

        /// <summary>
        /// Same resize as the width button, but it updates no button state and sets no flag.
        /// </summary>
        public void ie_width()
        {
            try
            {
                webBrowser1.Width = this.Width;
                webBrowser1.Left = 0;
            }
            catch
            {
            }
        }

        public bool ie_width_enable()
        {
            bool f = false;
            try
            {
                f = (webBrowser1.Width != this.Width);
            }
            catch
            {
            }
            return f;
        }

        private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only records the key; timer2 closes the form if close_enable_esc is set.
            if (e.KeyCode == Keys.Escape) esc_keydown = true;
        }
    }

}
