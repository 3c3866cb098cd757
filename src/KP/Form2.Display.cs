/*
 * Builds and refreshes what one small window shows. On load it fixes the window's position, moving
 * it to a centred rectangle when the saved one is off screen. Then show_text, show_image, show_ie
 * and show_tip fill in the label text with its link ranges, the picture, an embedded browser view
 * and the tooltip text. An image given as an http address is downloaded on a BackgroundWorker into
 * a temporary file. When the download completes, show_image2 runs a second time to decode, scale
 * and optionally save it, and the image_busy flag drops any new load request until then. The
 * context-menu handlers set their items from the same fields, and a file watcher rebuilds the
 * tooltip when a viewed text file changes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;

namespace KP
{
    public partial class Form2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the steps in a fixed order. Bounds are corrected before the window takes its
        /// position and size, because show_text sizes label1 from this.Width and this.Height. The
        /// image, browser and tip steps follow the text, and layouting is cleared only at the very
        /// end.
        /// </summary>
        public void Form2_Load(object sender, System.EventArgs e)
        {
            label1.ContextMenu = this.contextMenu1;
            // An empty link area starts the label with no linked text; the real link ranges are
            // added by set_link_area at the end of show_text.
            label1.LinkArea = new System.Windows.Forms.LinkArea(0, 0);

            // User painting with double buffering lets the label and background redraw without
            // flicker.
            this.SetStyle(
                System.Windows.Forms.ControlStyles.UserPaint |
                System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                System.Windows.Forms.ControlStyles.DoubleBuffer,
                true);

            menuItem_new_text.Visible = false;
            menuItem_text_disp.Visible = false;
            menuItem_clip2text.Visible = false;

            openFileDialog1.Filter = "Image Files (BMP/GIF/JPEG/PNG/TIFF)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff";

            menuItem_date_create.Enabled = false;
            menuItem_date_write.Enabled = false;
            menuItem_icon.Checked = icon_mode;
            // With two or more screens, the first screen item is labelled as the primary screen
            // and the second screen item is shown.
            menuItem_new3_screen1.Text = (System.Windows.Forms.Screen.AllScreens.Length >= 2) ? "プライマリスクリーン全体/新規(&1)" : "スクリーン全体/新規(&1)";
            menuItem_new3_screen2.Visible = System.Windows.Forms.Screen.AllScreens.Length >= 2;

            // Any OS version string that does not begin with "4." counts as after_win2k; both the
            // blink menu and the transparent background depend on it.
            after_win2k = (System.Environment.OSVersion.Version.ToString().IndexOf("4.") != 0);
            menuItem_blink.Visible = after_win2k;
            blink_menu_check();

            // check_bound fails when the saved rectangle reaches 8 pixels or less into the screen
            // area. set_center_XYWH(false) then resets the normal-mode rectangle, and
            // set_center_XYWH(true) resets the icon-mode one, which is checked only once icon_done
            // is set.
            if (!check_bound(X, Y, W, H))
            {
                set_center_XYWH(false);
            }
            if (icon_done)
            {
                if (!check_bound(Xi, Yi, Wi, Hi))
                {
                    set_center_XYWH(true);
                }
            }

            // Icon mode takes the Xi/Yi/Wi/Hi rectangle, and normal mode takes X/Y/W/H.
            this.Left = (icon_mode ? Xi : X);
            this.Top = (icon_mode ? Yi : Y);
            this.Width = (icon_mode ? Wi : W);
            this.Height = (icon_mode ? Hi : H);

            label_icon.Visible = icon_mode;

            show_text();
            show_image();
            show_ie();
            show_tip();

            // KeyPreview lets the form receive key events before the focused control does.
            this.KeyPreview = true;

            this.textBox_focus.Left = this.button_ie.Left;

            // The background counts as transparent only when label1's back colour has alpha 0 and
            // after_win2k holds; set_back_image and the BackColorChanged handler then apply that
            // choice.
            back_toumei = (label1.BackColor.A == 0) && after_win2k;
            set_back_image();
            label1_BackColorChanged(null, null);

            // Clearing layouting last marks the end of the load sequence.
            layouting = false;
        }

        /// <summary>
        /// Returns true when the rectangle reaches more than d = 8 pixels into the Form1 screen
        /// bounds on both axes. Example with screen_left 0 and screen_right 1920: X = -300 with W =
        /// 305 gives X + W = 5, which is not above 8, so it is out. X = 1915 is not below 1912, so
        /// it is out too.
        /// </summary>
        private bool check_bound(int X, int Y, int W, int H)
        {
            int d = 8;
            bool b = (X + W > Form1.screen_left + d && X < Form1.screen_right - d &&
                      Y + H > Form1.screen_top + d && Y < Form1.screen_bottom - d);
            return b;
        }

        /// <summary>
        /// Builds text2 from text by normalising line breaks and expanding tabs, and shows it in
        /// label1. It then places label1 inside the margin, nudged for the image alignment, and
        /// finally registers the link ranges.
        /// </summary>
        private void show_text()
        {
            text2 = "";
            bool first_line = true;
            // Splitting on \n and then dropping every \r accepts both CRLF and LF text.
            string[] texts = text.Split('\n');
            foreach (string t in texts)
            {
                string s = t.Replace("\r", "");

                for (;;)
                {
                    // Each pass expands the first remaining tab to the next multiple of 8 columns.
                    // For "ab\tc" the tab is at index 2, so 8 - 2 % 8 = 6 spaces put c at column
                    // 8. A tab at index 8 gets a full 8 spaces.
                    Match m = Regex.Match(s, @"\t(.*)");
                    if (!m.Success) break;
                    s = s.Substring(0, m.Index) + new string(' ', 8 - m.Index % 8) + m.Groups[1].Value;
                }

                // Every line but the first is preceded by a separator, so leading empty lines stay.
                if (!first_line) text2 += "\n";
                first_line = false;
                text2 += s;
            }
            // Only one trailing newline is removed, so text that ends in an empty line loses just
            // that line.
            if (text2.EndsWith("\n"))
            {
                text2 = text2.Substring(0, text2.Length - 1);
            }

            label1.Text = text2;
            this.BackColor = label1_back_color_futoumei();
            // With an image shown outside icon mode, label1 is moved by -2 and grown by 4
            // depending on ImageAlign, while MiddleCenter keeps the plain margins. With margin 10
            // and a 300x200 form, TopLeft gives location (8, 8) and size 284x184, and BottomRight
            // gives location (10, 10) and size 284x184.
            if (image_file != "" && !icon_mode)
            {
                int hv = 0;
                int wv = 0;
                int hg = 0;
                int wg = 0;
                switch (label1.ImageAlign)
                {
                    case System.Drawing.ContentAlignment.TopLeft:
                        hv = -2;
                        wv = -2;
                        hg = 4;
                        wg = 4;
                        break;
                    case System.Drawing.ContentAlignment.TopCenter:
                        hv = -2;
                        hg = 4;
                        break;
                    case System.Drawing.ContentAlignment.TopRight:
                        hv = -2;
                        hg = 4;
                        wg = 4;
                        break;
                    case System.Drawing.ContentAlignment.MiddleLeft:
                        wv = -2;
                        wg = 4;
                        break;
                    case System.Drawing.ContentAlignment.MiddleCenter:
                        break;
                    case System.Drawing.ContentAlignment.MiddleRight:
                        wg = 4;
                        break;
                    case System.Drawing.ContentAlignment.BottomLeft:
                        wv = -2;
                        hg = 4;
                        wg = 4;
                        break;
                    case System.Drawing.ContentAlignment.BottomCenter:
                        hg = 4;
                        break;
                    case System.Drawing.ContentAlignment.BottomRight:
                        wg = 4;
                        hg = 4;
                        break;
                }
                label1.Location = new System.Drawing.Point(margin + wv, margin + hv);
                // Math.Max(0, ...) keeps the size from going negative when the form is smaller
                // than twice the margin.
                label1.Size = new System.Drawing.Size(Math.Max(0,this.Width  - margin * 2 + wg), 
                                                      Math.Max(0,this.Height - margin * 2 + hg));
            }
            else
            {
                label1.Location = new System.Drawing.Point(margin, margin);
                label1.Size = new System.Drawing.Size(Math.Max(0, this.Width - margin * 2), Math.Max(0, this.Height - margin * 2));
            }

            // When inhibit_auto_cr is set, a width of 4096 makes the label wide enough that its
            // lines are not wrapped.
            if (inhibit_auto_cr)
            {
                label1.Width = 4096;
            }

            // An app of ?showhide, in any letter case, only raises SH_icon_req here.
            if (app.ToLower() == "?showhide")
            {
                SH_icon_req = true;
            }

            set_link_area(label1, 0);
        }

        /// <summary>
        /// Finds http/https addresses and drive paths, bare or in double quotes, in label.Text and
        /// registers each one as a link range. A match with a name= prefix becomes a named link. In
        /// mode 0 only the name stays in the text, the "=address" part is cut out and the address
        /// becomes the link data. In other modes the whole name=address stays linked. On any
        /// special tab other than empty or tabPage_view, all links are cleared and nothing is
        /// added.
        /// </summary>
        private void set_link_area(System.Windows.Forms.LinkLabel label, int mode)
        {
            if (special_tab != "" && special_tab != "tabPage_view")
            {
                label.Links.Clear();
                return;
            }
            // Group 1 is the optional name= prefix and group 2 is the address. Group 3, nested in
            // group 2, is the one character after a file extension (empty at the end of the text),
            // and it is kept out of the link.
            Regex linkReg = new Regex(@"(\S+\=)?(http[s]?://\S+|""http[s]?://.+?""|[a-zA-Z]\:\\.+?\.\w{1,6}([^\w\\\.]|$)|""[a-zA-Z]\:\\.+?"")", RegexOptions.Compiled); 
            label.Links.Clear();
            string s = label.Text;
            // Mono's LinkLabel sorts its cleared list of links again only while it has text, and a
            // mouse move over a label with no sorted list fails: a passing text lets it sort.
            label.Text = " ";
            label.Text = s;
            Match m;
            int k = 0;
            // k moves past each link so the next search starts after it. In mode 0 the text has
            // been shortened by then, so k indexes the shortened text.
            while ((m = linkReg.Match(s, k)).Success)
            {
                // For s = "see C:\a\b.txt now", the match ends with the space after txt. Group 3
                // is that space, so len covers C:\a\b.txt alone.
                int len = m.Length - m.Groups[3].Length;
                if (m.Groups[1].Length == 0)
                {
                    label.Links.Add(m.Index, len, "");
                    k = m.Index + len;
                }
                else
                {
                    string p = m.Groups[2].Value;
                    if (m.Groups[3].Length >= 1)
                    {
                        p = p.Substring(0, p.Length - m.Groups[3].Length);
                    }
                    if (mode == 0)
                    {
                        int len2 = m.Groups[1].Length - 1;
                        label.Links.Add(m.Index, len2, p);
                        k = m.Index + len2;
                        // 1 + p.Length removes the '=' and the address; a trailing character held
                        // in group 3 stays in the text.
                        s = s.Remove(k, 1 + p.Length);
                    }
                    else
                    {
                        label.Links.Add(m.Index, len, p);
                        k = m.Index + len;
                    }
                }
            }
            // The label gets the text with the named addresses removed, so the registered ranges
            // line up with what is shown.
            label.Text = s;
        }

        public void label1_links_clear()
        {
            if (label1.Links.Count > 0) label1.Links.Clear();
        }

        /// <summary>
        /// Stores the current links in link_info and removes them from the label. link_info_saved
        /// stops a second call from overwriting the saved list with the now empty one, and link_on
        /// restores the list only once.
        /// </summary>
        public void link_off(System.Windows.Forms.LinkLabel label)
        {
            if (!link_info_saved)
            {
                // The links are copied into a new ArrayList before the label's collection is
                // cleared.
                link_info = new ArrayList(label.Links);
                label.Links.Clear();
                link_info_saved = true;
            }
        }

        public void link_on(System.Windows.Forms.LinkLabel label)
        {
            if (link_info_saved)
            {
                foreach (LinkLabel.Link link in link_info) label.Links.Add(link);
                link_info_saved = false;
            }
        }

        /// <summary>
        /// image_busy is set here and cleared at the end of show_image2, even after an asynchronous
        /// download. A call that arrives while a load is running is dropped, not queued.
        /// </summary>
        private void show_image()
        {
            if (image_busy) return;
            image_busy = true;
            show_image2();
        }

        /// <summary>
        /// Runs on the worker thread and downloads image_file into a temporary file, whose name is
        /// obtained once and reused for later downloads. A failed download sets image_not_found
        /// instead of throwing. The WebClient is kept for reuse only when image_interval is set;
        /// otherwise it is disposed after each download.
        /// </summary>
        private void bw_show_image_DoWork(object sender, DoWorkEventArgs e)
        {
            if (wc == null)
            {
                wc = new System.Net.WebClient();
            }
            if (bw_show_image_file == "")
            {
                bw_show_image_file = Path.GetTempFileName();    // 一時ファイル名獲得
            }
            try
            {
                image_not_found = false;
                wc.DownloadFile(image_file, bw_show_image_file);
            }
            catch
            {
                image_not_found = true;      // ファイル取得失敗
            }
            if (image_interval == "") { wc.Dispose(); wc = null; }
        }

        /// <summary>
        /// Back on the UI thread, bw_show_image_done tells show_image2 to use the downloaded file
        /// instead of starting another download.
        /// </summary>
        private void bw_show_image_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bw_show_image_done = true;
            show_image2();
        }
        /// <summary>
        /// Loads the picture, which is either the image file, the shell icon for the file, or the
        /// built-in not-found image. It draws the picture scaled into bm2 and sets bm2 as label1's
        /// image. For http sources the first call starts the download and returns; the completion
        /// handler calls again, and that pass goes on with the temporary file. Apart from that
        /// early return, the method ends by clearing menu_image_save and image_busy and setting
        /// image_loaded.
        /// </summary>
        private void show_image2()
        {
            if (image_file != "")
            {
                // In icon mode the image is shown only when icon_img_hide is off.
                if (!icon_mode || !icon_img_hide)
                {
                    string fn = image_file;
                    string fn_org = "";
                    string fn_org2 = "";
                    if (fn.StartsWith("http"))
                    {
                        // The wait cursor set here stays until the second pass resets it.
                        if (!bw_show_image_done)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            if (bw_show_image == null)
                            {
                                bw_show_image = new BackgroundWorker();
                                bw_show_image.DoWork += new DoWorkEventHandler(this.bw_show_image_DoWork);
                                bw_show_image.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_show_image_RunWorkerCompleted);
                            }
                            bw_show_image.RunWorkerAsync();
                            return;
                        }
                        else
                        {
                            // Resetting the flag lets the next reload start a fresh download.
                            bw_show_image_done = false;
                        }
                        this.Cursor = Cursors.Default;
                        fn_org = fn;

                        // fn_org2 turns the address into a name fit for a file: the scheme is
                        // dropped, slashes become a full-width slash, and characters not allowed
                        // in Windows file names become '_'. It is used only to name the saved
                        // copy.
                        fn_org2 = fn_org;
                        fn_org2 = fn_org2.Replace("http://", "");
                        fn_org2 = fn_org2.Replace("https://", "");
                        fn_org2 = fn_org2.Replace("/", "／");
                        fn_org2 = Regex.Replace(fn_org2, @"[\\/:,;*?""<>|]", "_");

                        fn = bw_show_image_file;
                        // A failed download empties fn and both names, so nothing is saved below.
                        if (image_not_found)
                        {
                            fn = "";
                            fn_org = "";
                            fn_org2 = "";
                        }
                    }
                    else
                    {
                        try
                        {
                            image_not_found = !File.Exists(fn);
                        }
                        catch
                        {
                            image_not_found = true;
                        }
                    }
                    // The not-found picture is always drawn at 100%, whatever image_mag holds.
                    int mag = image_not_found ? 100 : image_mag;

                    try
                    {
                        // get_icon_from_file returns null when the shell gives no icon; the next
                        // use of bm1 then throws, and the catch below treats it as a failed load.
                        bm1 = image_not_found ? new Bitmap(this.GetType(), "KP.KP_image_not_found.png") :
                              image_icon ? get_icon_from_file(fn, get_icon_type(image_icon_type)) : 
                              new Bitmap(fn);

                        if (!icon_mode)
                        {
                            // bm2 is only reallocated when the source size or the magnification
                            // changes, so a reload of a same-sized image reuses the buffer (cleared
                            // below before the new image is drawn).
                            // Example: a 200x100 image at 150% gives a 300x150 bm2.
                            if (bm1_W != bm1.Width || bm1_H != bm1.Height || mag_prev != mag)
                            {
                                bm2 = new Bitmap(bm1.Width * mag / 100, bm1.Height * mag / 100);
                                bm1_W = bm1.Width;
                                bm1_H = bm1.Height;
                            }
                            mag_prev = mag;
                        }
                        else
                        {
                            // In icon mode the picture is stretched to label1's full size.
                            // mag_prev = -1 makes the normal-mode size check see a changed
                            // magnification next time.
                            if (bm2 == null || bm2.Width != label1.Width || bm2.Height != label1.Height)
                            {
                                bm2 = new Bitmap(label1.Width, label1.Height);
                            }
                            mag_prev = -1;
                        }

                        label1.Image = bm2;

                        Graphics g = Graphics.FromImage(bm2);
                        // Clearing to transparent first matters when bm2 is reused, so an earlier
                        // picture does not show through transparent parts.
                        g.Clear(Color.Transparent);
                        g.DrawImage(bm1, 0, 0, bm2.Width, bm2.Height);
                        g.Dispose();

                        if (fn_org2 != "")
                        {
                            // A copy is saved automatically once, when image_save is on and no
                            // load has set image_loaded yet, and again on each save request from
                            // the menu. Only downloaded images have a fn_org2, so only they can be
                            // saved.
                            if ((image_save && !image_loaded) || menu_image_save)
                            {
                                if (image_dst != "" && !image_dst.EndsWith("\\"))
                                {
                                    image_dst += "\\";
                                }
                                string fn2 = ((image_dst != "") ? image_dst : (Application.StartupPath + "\\")) + "KP_" + get_save_name(fn_org2, bm1.RawFormat.ToString());
                                try
                                {
                                    // The true argument lets File.Copy overwrite an existing file
                                    // of the same name.
                                    File.Copy(fn, fn2, true);

                                    if (menu_image_save)
                                    {
                                        System.Windows.Forms.MessageBox.Show("画像を、保存しました。", "小窓プロジェクト",
                                                                             MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                catch
                                {
                                    if (menu_image_save)
                                    {
                                        System.Windows.Forms.MessageBox.Show("画像の保存に、失敗しました。", "小窓プロジェクト",
                                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                        }
                        // bm1 is disposed once it has been drawn into bm2, so only bm2 stays in
                        // use and the temporary file can be deleted below.
                        bm1.Dispose();
                    }
                    catch  // ファイル解析失敗
                    {
                        image_not_found = true;
                        label1.Image = null;
                        if (bm1 != null) bm1.Dispose(); // 開いた画像ファイルを解放してから一時ファイルを消す
                    }
                    // The temporary file is deleted after each load, but its name stays in
                    // bw_show_image_file for the next download.
                    if (bw_show_image_file != "") File.Delete(bw_show_image_file);
                }
                else
                {
                    label1.Image = null;
                }
            }
            else
            {
                label1.Image = null;
            }
            // menu_image_save applies to one load only, and image_loaded keeps later reloads from
            // saving automatically again.
            menu_image_save = false;
            image_loaded = true;
            image_busy = false;
            label1.Refresh();
        }

        /// <summary>
        /// Asks SHGetFileInfo for the file's icon. Mode 1 adds the large-icon flag, mode 0 the
        /// small-icon flag, and any other value the link-overlay flag. It returns null when the
        /// call fails. Otherwise the icon becomes a Bitmap and its handle is released with
        /// DestroyIcon, so the caller owns the Bitmap.
        /// </summary>
        public Bitmap get_icon_from_file(string file_name, int mode)
        {
            Bitmap bitmap = null;
            SHFILEINFO shinfo = new SHFILEINFO();
            uint uflags = SHGFI_ICON;
            uflags |= (mode == 1) ? SHGFI_LARGEICON : (mode == 0) ? SHGFI_SMALLICON : SHGFI_LINKOVERLAY;
            IntPtr intPtr = SHGetFileInfo(file_name, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), uflags);

            if (intPtr != IntPtr.Zero)
            {
                Icon icon = Icon.FromHandle(shinfo.hIcon);
                bitmap = icon.ToBitmap();
                icon.Dispose();
                DestroyIcon(shinfo.hIcon);
            }
            return bitmap;
        }

        /// <summary>
        /// Maps the three setting names to 0, 1 and 2 for get_icon_from_file; an unknown or empty
        /// name gives 1.
        /// </summary>
        public int get_icon_type(string type)
        {
            switch (type)
            {
                case "小さい": return 0;
                case "大きい": return 1;
                case "矢印付": return 2;
            }
            return 1;
        }

        /// <summary>
        /// Outside the URL tab, or in icon mode, shows label1 and disposes any browser control. On
        /// the URL tab it hides label1, draws the resize grip, and creates the browser control and
        /// its polling timer once. It then copies the special_URL settings into the control and
        /// starts navigation.
        /// </summary>
        private void show_ie()
        {
            if (special_tab != "tabPage_URL" || icon_mode)
            {
                label1.Show();

                this.button_ie.Hide();
                this.label_ie.Hide();
                this.label_grip.Hide();
                this.textBox_focus.Hide();

                if (control_ie != null && !control_ie.IsDisposed)
                {
                    this.Controls.Remove(control_ie);
                    control_ie.Dispose();
                    control_ie = null;
                }
            }
            else
            {
                label1.Hide();

                label_ie.Top = margin;
                label_grip.Location = new System.Drawing.Point(this.Width - label_grip.Width - margin, this.Height - label_grip.Height - margin);
                // The grip bitmap is redrawn only when it has not been made yet or the form's back
                // colour has changed, so its background matches the form.
                if (!label_grip_valid || label_grip.BackColor != this.BackColor)
                {
                    label_grip_valid = true;
                    label_grip.BackColor = this.BackColor;
                    if (label_grip.Image != null) label_grip.Image.Dispose();
                    label_grip.Image = new System.Drawing.Bitmap(label_grip.Width, label_grip.Height);
                    Graphics g = Graphics.FromImage(label_grip.Image);
                    System.Drawing.Pen pw = System.Drawing.Pens.White;
                    System.Drawing.Pen pg = new System.Drawing.Pen(System.Drawing.Color.FromArgb(64, System.Drawing.Color.Black));
                    // Three diagonal ridges make the grip mark: each is a white line with two
                    // faint black lines beside it, drawn at 64 alpha.
                    g.DrawLine(pw, 19,  5,  6, 18);
                    g.DrawLine(pg, 19,  6,  7, 18);
                    g.DrawLine(pg, 19,  7,  8, 18);

                    g.DrawLine(pw, 19,  9, 10, 18);
                    g.DrawLine(pg, 19, 10, 11, 18);
                    g.DrawLine(pg, 19, 11, 12, 18);

                    g.DrawLine(pw, 19, 13, 14, 18);
                    g.DrawLine(pg, 19, 14, 15, 18);
                    g.DrawLine(pg, 19, 15, 16, 18);
                    pg.Dispose();
                    g.Dispose();
                }

                if (control_ie == null || control_ie.IsDisposed)
                {
                    control_ie = new UserControl1();
                    this.Controls.Add(control_ie);
                    control_ie.form2 = this;
                    // The timer is not stopped when show_ie removes the browser control, so its
                    // tick checks that the control still exists.
                    if (timer_ie == null)
                    {
                        timer_ie = new System.Windows.Forms.Timer();
                        timer_ie.Tick += new System.EventHandler(this.timer_ie_Tick);
                        timer_ie.Interval = 500;
                        timer_ie.Start();
                    }
                }
                this.button_ie.Show();
                if (tooltip_button_ie == null)
                {
                    tooltip_button_ie = new ToolTip();
                    tooltip_button_ie.Active = false;
                    tooltip_button_ie.InitialDelay = 500;
                    tooltip_button_ie.AutoPopDelay = 5000;
                    tooltip_button_ie.ShowAlways = true;
                    tooltip_button_ie.SetToolTip(button_ie, "左クリック = 操作ボタン表示/非表示" + "\n" + "右クリック = メニュー");
                }
                label_ie.Visible = (control_ie.disp_menu_flag || Form1.web_title);
                label_grip.Visible = control_ie.disp_menu_flag;
                this.textBox_focus.Show();

                control_ie.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                control_ie.margin = margin;
                // After form3_cancel_ie the control keeps its current position instead of taking
                // the saved URL rectangle, and the flag is cleared so this happens only once.
                if (!form3_cancel_ie)
                {
                    control_ie.set_X = special_URL_X;
                    control_ie.set_Y = special_URL_Y;
                    control_ie.set_W = special_URL_W;
                    control_ie.set_bottom = special_URL_bottom;
                }
                else
                {
                    form3_cancel_ie = false;
                    control_ie.keep_pos = true;
                }
                control_ie.set_URL = special_URL;
                // special_URL_zoom must hold an integer here, because Int32.Parse throws on
                // anything else.
                control_ie.zoom_rate = Int32.Parse(special_URL_zoom);
                // The zoom-changed flag is handed over once and then reset.
                control_ie.zoom_rate_changed = special_URL_zoom_changed;
                special_URL_zoom_changed = false;
                control_ie.disp_ini();
                control_ie.focus_req = true;
                control_ie.navi();
                ie_interval_time_prev = DateTime.Now;
            }
        }

        /// <summary>
        /// Every 500 ms, checks whether the browser set wclick; if so it clears the flag and clicks
        /// menuItem_icon as the user would. The timer is stopped during the tick so ticks do not
        /// pile up while the click runs.
        /// </summary>
        private void timer_ie_Tick(object sender, System.EventArgs e)
        {
            timer_ie.Stop();
            if (control_ie != null && !control_ie.IsDisposed)
            {
                if (control_ie.webBrowser1.wclick)
                {
                    control_ie.webBrowser1.wclick = false;
                    menuItem_icon.PerformClick();
                }
            }
            timer_ie.Start();
        }

        /// <summary>
        /// A left click toggles the browser control's menu and updates the title and grip
        /// visibility to match; any button then gives the browser focus.
        /// </summary>
        private void button_ie_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                control_ie.ie_disp_menu();
                label_ie.Visible = (control_ie.disp_menu_flag || Form1.web_title);
                label_grip.Visible = control_ie.disp_menu_flag;
            }
            control_ie.ie_focus();
        }

        private void label_ie_DoubleClick(object sender, EventArgs e)
        {
            xMouseUp(null, null);
            menuItem_icon.PerformClick();
        }

        /// <summary>
        /// The title label shows the page title above the address, is no wider than label1, and is
        /// centred on the form.
        /// </summary>
        public void ie_disp_title()
        {
            label_ie.Text = control_ie.ie_get_title() + "\n" + str_conv_local(control_ie.get_URL());
            label_ie.Width = Math.Min(label_ie.PreferredWidth, label1.Width);
            label_ie.Left = (this.Width - label_ie.Width) / 2;
        }

        private string str_conv_local(string str)
        {
            string s = str;
            if (s.IndexOf("file:///") == 0)
            {
                s = s.Replace("file:///", "");
                s = Regex.Unescape(s.Replace("%", @"\x"));
                s = s.Replace("/", @"\");
            }
            return s;
        }

        // tooltip表示情報作成
        private void show_tip()
        {
            // Lines are joined with nl(s), which adds a newline only once s has content, so the
            // tip never starts with an empty line.
            string s = "";

            if (group_name != "")
            {
                s += nl(s) + "[grp] = " + group_name;
            }

            if (app != "")
            {
                s += nl(s) + "[app] = " + limit40(app);
                if (app_arg != "")
                {
                    s += nl(s) + "[arg] = " + limit40(app_arg);
                }
                if (app_win != "" && app_win != "normal")
                {
                    s += nl(s) + "[win] = " + limit40(app_win);
                }
            }
            if (image_file != "")
            {
                // limit40 keeps the last 40 characters after "...". A 50-character path shows as
                // "..." followed by its final 40 characters.
                s += nl(s) + "[img] = " + limit40(image_file) + " [ " + image_mag + "% ]";
                if (image_interval != "") s += nl(s) + "[頻度]= " + image_interval;
            }
            // The timer block appears both while the timer waits and after it has run.
            if (timer_enable || timer_done)
            {
                s += nl(s) + (timer_done ? "[tmr] = 実行完了！" : "[tmr] = 待機中！");

                s += nl(s) + "[set] =";
                if (timer_date_tab == "tabPage_YMD")
                {
                    s += " " + timer_date_date + timer_time_act.Date.ToString("(ddd)");
                }
                if (timer_date_tab == "tabPage_D")
                {
                    s += " " + timer_date_day;
                }
                // Each enabled weekday is appended in Sunday-to-Saturday order.
                if (timer_date_tab == "tabPage_youbi")
                {
                    s += " 毎<";
                    if (timer_date_sunday) s += "日";
                    if (timer_date_monday) s += "月";
                    if (timer_date_tuesday) s += "火";
                    if (timer_date_wednesday) s += "水";
                    if (timer_date_thursday) s += "木";
                    if (timer_date_friday) s += "金";
                    if (timer_date_saturday) s += "土";
                    s += ">";
                }
                if (timer_time_tab == "tabPage_time_absolute")
                {
                    s += " " + timer_time_H + ":" + timer_time_M;
                }
                if (timer_time_tab == "tabPage_time_interval")
                {
                    s += " 周期" + timer_time_I;
                }
                // The next run time is shown only for a valid, repeating timer.
                if (timer_time_act_valid && !timer_time_act_oneShot)
                {
                    s += nl(s) + "[act] = " + timer_time_act.ToString(Form1.timer_disp_format);
                }
                if (timer_message_enable || timer_blink_enable)
                {
                    s += nl(s) + "[opt] =";
                    if (timer_message_enable) s += " メッセージを表示";
                    if (timer_blink_enable) s += " 小窓を点滅表示";
                }
                if (timer_app != "")
                {
                    s += nl(s) + "[app] = " + limit40(timer_app);
                    if (timer_app_arg != "")
                    {
                        s += nl(s) + "[arg] = " + limit40(timer_app_arg);
                    }
                    if (timer_app_win != "" && timer_app_win != "normal")
                    {
                        s += nl(s) + "[win] = " + limit40(timer_app_win);
                    }
                }
            }
            if (special_tab == "tabPage_URL")
            {
                s += nl(s) + "[url] = " + limit40(special_URL);
                if (special_URL_interval != "") s += nl(s) + "[頻度]= " + special_URL_interval;
                if (special_URL_zoom != "" && special_URL_zoom != "100") s += nl(s) + "[拡大率]= " + special_URL_zoom + "%";
                if (special_URL_diff) s += nl(s) + "[opt] = 更新チェック";
                if (special_URL_diff_app) s += " and " + "アプリ起動@更新発見";
            }
 
            if (text2 != "") s += nl(s) + text2;

            // The trim also removes the full-width space from the end.
            s = s.TrimEnd(new char[] { ' ', '　', '\t', '\r', '\n' });
            // Each of these special tabs replaces everything built above with a fixed label.
            if (special_tab == "tabPage_tokei") s = "デジタル時計";
            if (special_tab == "tabPage_net")   s = "ネットアクセス状況";
            if (special_tab == "tabPage_HDD")   s = "HDDアクセス状況";
            if (special_tab == "tabPage_cpu")   s = "CPU使用率";
            if (special_tab == "tabPage_memory") s = "空きメモリ量";
            // For the view tab the viewed file is app_arg, or app when there is no argument, and
            // about one screen of its text is appended. Any error while reading is swallowed, and
            // the tip is then left without the view.
            if (special_tab == "tabPage_view")
            {
                string fn = (app_arg != "" ? app_arg : app);
                try
                {
                    if (File.Exists(fn))
                    {
                        // lines is a budget of label lines that fit the primary screen's working
                        // area. Each read line costs 1, plus 1 per 200 bytes in the file's
                        // encoding for wrapping. Example: a 900-pixel area with a 15-pixel font
                        // gives 60, and a 450-byte line costs 3.
                        int lines = Screen.PrimaryScreen.WorkingArea.Height / (int)Math.Ceiling(label1.Font.GetHeight());
                        StreamReader st = new StreamReader(fn, encoding);
                        s += "\r\n" + "--------------------< Text File View >--------------------" + "\r\n";
                        string line;
                        while ((line = st.ReadLine()) != null)
                        {
                            // A line over 10000 characters is cut, and emptying the budget stops
                            // reading after it.
                            if (line.Length > 10000)
                            {
                                line = line.Substring(0, 10000);
                                lines = 0;
                            }
                            s += line + "\r\n";
                            lines -= 1 + (encoding.GetByteCount(line) / 200);  // 折り返しで１行増える分
                            if (lines <= 0) break;
                        }
                        st.Close();
                        // The watcher is created once. Later calls point it at the current file,
                        // with events turned off while Path and Filter change.
                        if (!fsw_start)
                        {
                            fsw_start = true;
                            fsw = new System.IO.FileSystemWatcher();
                            fsw.Path = Path.GetDirectoryName(fn);
                            fsw.Filter = Path.GetFileName(fn);
                            // Only last-write changes raise Changed, which rebuilds the tip
                            // through fsw_Changed.
                            fsw.NotifyFilter = (NotifyFilters.LastWrite);
                            fsw.IncludeSubdirectories = false;
                            fsw.Changed += new FileSystemEventHandler(fsw_Changed);
                            fsw.SynchronizingObject = this; // 変更イベントは UI スレッドで受ける
                            fsw.EnableRaisingEvents = true;
                        }
                        else
                        {
                            fsw.EnableRaisingEvents = false;
                            fsw.Path = Path.GetDirectoryName(fn);
                            fsw.Filter = Path.GetFileName(fn);
                            fsw.EnableRaisingEvents = true;
                        }
                    }
                }
                catch { }
            }
            // A second trim drops the view's trailing line break, and a tip with nothing in it
            // gets the placeholder text.
            s = s.TrimEnd(new char[] { ' ', '　', '\t', '\r', '\n' });
            if (s == "") s = "（ 情報なし ）";
            toolTip_text = s;
        }

        private string nl(string A)
        {
            if (A == "") return "";
            return "\n";
        }

        private string limit40(string A)
        {
            if (A.Length > 40) return "..." + A.Substring(A.Length - 40);
            else return A;
        }

        private void fsw_Changed(object sender, FileSystemEventArgs e)
        {
            show_tip();
        }

        // コンテキスト・メニュー表示時
        private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
 			// Every item's visibility, text and enabled state is recomputed from the current state
 			// each time the menu opens.
 			mouse_leave_by_menu = true; // マウスカーソルが外に出たあと小窓の中で止めた場合再表示する現象の対策
            menuItem_sound_stop.Visible = this.sound_is_playing_all();
            string app_short_name = get_app_short_name();
            if (app_short_name != "") menuItem_app_start.Text = "[ " + app_short_name + " ] 起動(&G)";
            menuItem_app_start.Visible = app_short_name != "" ;
            // The separator shows when either the app item or the sound-stop item is shown.
            menuItem_app_line.Visible = menuItem_app_start.Visible || menuItem_sound_stop.Visible;
            menuItem_text_disp.Enabled = (form6 == null || form6.IsDisposed);
            menuItem_text2clip.Enabled = text != "";
            menuItem_image_line.Visible = (label1.Image != null);
            menuItem_fit.Visible = (label1.Image != null);
            menuItem_fit_inv.Visible = (label1.Image != null);
            menuItem_org_size.Visible = (label1.Image != null);
            menuItem_org_size.Enabled = (image_mag != 100);
            menuItem_org_size.Text = "画像を原寸に[今" + image_mag + "%]";
            menuItem_image2clip.Visible = (label1.Image != null);
            menuItem_image_save.Visible = (label1.Image != null && image_file.IndexOf("http") == 0);
            menuItem_image_reload.Visible = (image_file != "" && (!icon_mode || !icon_img_hide));
            menuItem_ie_line.Visible = (special_tab == "tabPage_URL" && control_ie != null);
            menuItem_ie_reload.Visible = (special_tab == "tabPage_URL" && control_ie != null);
            menuItem_tooltip.Checked = (form7 != null && !form7.IsDisposed);

            // When set, date_create and date_write must hold at least 10 characters, the date part
            // shown here.
            menuItem_date_create.Text = (date_create != "") ? "作成 " + date_create.Substring(0, 10) : "作成 ????-??-??";
            menuItem_date_write.Text = (date_write != "") ? "更新 " + date_write.Substring(0, 10) : "更新 xxxx-xx-xx";

            bool ufd_valid = Form1.undel_busy ||                          // 履歴for起動中・・・「元に戻す」と関わるので
                             form3 != null && !form3.IsDisposed ||        // 設定窓 表示中    ・・・「元に戻す」と関わるので
                             script_busy;                                 // スクリプト編集中 ・・・同上
            // Delete stays disabled while any of these is busy.
            menuItem_del.Enabled = !ufd_valid;
            menuItem_a_hide.Checked = hide_mode;

            // The double-click hint is added for windows other than Form1.form2_model when the
            // menu was opened on the browser title label or no app is set.
            menuItem_icon.Text = (this != Form1.form2_model && (contextMenu1.SourceControl.Name == "label_ie" || app == "")) ? "アイコン化(&Q)  Wclick" : "アイコン化(&Q)";
            // ペーストができる時だけ、該当メニュー項目を使用可能
            // GetDataObject returns null for an empty clipboard under Mono; an empty DataObject stands in.
            System.Windows.Forms.IDataObject data = System.Windows.Forms.Clipboard.GetDataObject() ?? new System.Windows.Forms.DataObject();
            menuItem_clip_text.Enabled = data.GetDataPresent(System.Windows.Forms.DataFormats.Text);
            menuItem_clip_image.Enabled = data.GetDataPresent(System.Windows.Forms.DataFormats.Bitmap);

            menuItem_format_apply_all.Enabled     = Form1.form2_model2_valid;
            menuItem_format_apply_font.Enabled    = Form1.form2_model2_valid;
            menuItem_format_apply_ftcolor.Enabled = Form1.form2_model2_valid;
            menuItem_format_apply_bgcolor.Enabled = Form1.form2_model2_valid;
            form_NoTip_hide();

            // With Control held, every item is hidden so the menu opens empty, and a separate
            // thread opens the edit window shortly after.
            if (is_key_control())
            {
                foreach (System.Windows.Forms.MenuItem mi in contextMenu1.MenuItems)
                {
                    mi.Visible = false;
                }
                System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(menuItem_edit_start));
                th.Start();
            }
        }

        private void menuItem_edit_start()
        {
            // The pause runs on this background thread, so the Popup handler has already returned.
            System.Threading.Thread.Sleep(100);
            // Invoke runs edit_win on the UI thread, and then shows the menu items again there.
            this.Invoke(new delegate_(edit_win_1));

            this.Invoke(new delegate_(delegate
            {
                foreach (System.Windows.Forms.MenuItem mi in contextMenu1.MenuItems)
                {
                    mi.Visible = true;
                }
            }));
        }

        /// <summary>
        /// Main-menu items follow Form1's global flags. Arrange, recycle and watch are disabled
        /// while busy, and hide and disclose each disable the other.
        /// </summary>
        private void menuItem_main_Popup(object sender, System.EventArgs e)
        {
            menuItem_arrange.Enabled = !Form1.arrange_busy;
            menuItem_disclose.Enabled = !Form1.hide;
            menuItem_hide.Enabled = !Form1.disclose; 
            menuItem_recycle.Enabled = !Form1.undel_busy;
            menuItem_watch.Enabled = !Form1.undel_busy; 
            menuItem_hide.Checked = Form1.hide; 
            menuItem_disclose.Checked = Form1.disclose;
        }

        /// <summary>
        /// Returns the file-name part of app_arg, or of app when there is no argument or app starts
        /// with '?'. A name longer than 16 characters is cut to its last 16 with a "..." prefix.
        /// Leading characters are then dropped one at a time until the name fits 16 Shift_JIS
        /// bytes, so double-byte characters count twice and no extra "..." is added for that step.
        /// </summary>
        private string get_app_short_name()
        {
            string app_short_name = "";
            string app_short_name2 = "";
            int max = 16;

            if (app != "")
            {
                app_short_name = ((app_arg != "" && !app.StartsWith("?")) ? app_arg : app);
                app_short_name = app_short_name.Substring(app_short_name.LastIndexOf("\\") + 1);
                if (app_short_name.Length > max)
                {
                    app_short_name = app_short_name.Substring(app_short_name.Length - max);
                    app_short_name2 = "...";
                }
                while (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(app_short_name) > max) // ２バイトキャラクタが居る時、半角で文字数調整
                {
                    app_short_name = app_short_name.Substring(1);
                }
            }
            return app_short_name2 + app_short_name;
        }

        /// <summary>
        /// Inserts _yyyy-MM-dd_HHmmss before a 3 to 4 character alphanumeric extension. Without
        /// one, it appends the stamp and an extension taken from the image format. Example:
        /// host／pic.jpeg becomes host／pic_&lt;stamp&gt;.jpeg.
        /// </summary>
        private string get_save_name(string file_name, string format)
        {
            string temp = "";
            string save_name;
            Match m;

            temp = DateTime.Now.ToString(@"yyyy-MM-dd_HHmmss");
            m = Regex.Match(file_name, @"(.+)[.]([0-9a-zA-Z]{3,4})$");
            if (!m.Success)
            {
                save_name = file_name + "_" + temp + "." + get_image_ext(format);
            }
            else
            {
                save_name = m.Groups[1].Value + "_" + temp + "." + m.Groups[2].Value;
            }
            return save_name;
        }

        /// <summary>
        /// Returns the extension whose ImageFormat GUID text appears in format, checked in the
        /// order shown; with no match it returns xxx.
        /// </summary>
        private string get_image_ext(string format)
        {
            string r = "xxx";
            if (format.IndexOf(ImageFormat.Bmp.Guid.ToString()) != -1)
            {
                r = "bmp";
            }
            else if (format.IndexOf(ImageFormat.Gif.Guid.ToString()) != -1)
            {
                r = "gif";
            }
            else if (format.IndexOf(ImageFormat.Png.Guid.ToString()) != -1)
            {
                r = "png";
            }
            else if (format.IndexOf(ImageFormat.Jpeg.Guid.ToString()) != -1)
            {
                r = "jpg";
            }
            else if (format.IndexOf(ImageFormat.Tiff.Guid.ToString()) != -1)
            {
                r = "tif";
            }
            else if (format.IndexOf(ImageFormat.Icon.Guid.ToString()) != -1)
            {
                r = "ico";
            }
            return r;
        }

        private void menuItem_edit_Click(object sender, System.EventArgs e)
        {
            edit_win(1);
        }

        /// <summary>
        /// A parameterless wrapper, so edit_win(1) can be passed to Invoke as a delegate_.
        /// </summary>
        private void edit_win_1()
        {
            this.edit_win(1);
        }
    }
}
