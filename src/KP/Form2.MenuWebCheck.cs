/*
 * Implements a small window's command and right-click menu actions: showing, hiding and deleting
 * windows by group name, sizing the window to its text or image, copying formats and text, and a
 * flashing highlight shown while a question is open. It also re-checks a web page or local file on
 * a timer. Each check fingerprints the content with the first of four rules, chosen by the
 * web_option_* flags, that gives a string, and compares the result with the value stored per URL
 * in Form1.web_doc_table. The check usually runs on a worker thread guarded by
 * busy_URL_diff_check, and it reaches the UI only through Invoke. A shared counter on Form1 lets
 * only one change dialog be open at once. Most handlers increment changed_win after altering the
 * window.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;
using Microsoft.CSharp;

namespace KP {
    public partial class Form2 : Form {
        // コマンド
        private void cmd_show_hide(int mode, string app_arg, bool add_mark) {
            // old_status becomes true when any other window of group app_arg is visible, and that
            // decides which way the whole group toggles.
            bool old_status = false;

            // Windows are found as the Form2 instances owned by Form1.form2s, and the calling
            // window is always skipped, so "_self" is handled on its own below.
            foreach (Form form in Form1.form2s.OwnedForms.OfType<Form2>()) {
                Form2 f = (Form2)form;
                if (f.group_name == app_arg && f.Visible && f != this) {
                    old_status = true;
                    break;
                }
            }

            // Mode 0 toggles. With "_self" this window flips its own visibility. Otherwise every
            // other group member is hidden if any was visible and shown if none was, so a group
            // that was partly visible ends up all hidden.
            if (mode == 0) {
                if (app_arg.ToLower() == "_self") {
                    old_status = Visible;
                    hide_mode = old_status;
                    Visible = ! old_status;
                } else {
                    foreach (Form form in Form1.form2s.OwnedForms.OfType<Form2>()) {
                        Form2 f = (Form2)form;
                        if (f.group_name == app_arg && f != this) {
                            f.hide_mode = old_status;
                            f.Visible = ! old_status;
                        }
                    }
                }
            } else {
                // Without a toggle the flag is inverted so the mark below has the same meaning as
                // after one: true when no other group member is visible.
                old_status = ! old_status;
            }

            // The prefix is ◆ when the target ends up hidden and ◇ when it ends up shown. Any
            // existing prefix is stripped first, so repeated calls never stack marks.
            if (add_mark) {
                label1.Text = (old_status ? "◆ " : "◇ ") + Regex.Replace(label1.Text, @"^[◆◇] ", "");
            }
        }
        private void cmd_show(string app_arg, bool hide) {
            // Unlike cmd_show_hide this sets visibility directly from hide. hide_mode always
            // stores the same value, so the two stay consistent.
            if (app_arg.ToLower() == "_self") {
                hide_mode = hide;
                Visible = ! hide;
            } else {
                foreach (Form form in Form1.form2s.OwnedForms.OfType<Form2>()) {
                    Form2 f = (Form2)form;
                    if (f.group_name == app_arg && f != this) {
                        f.hide_mode = hide;
                        f.Visible = ! hide;
                    }
                }
            }
        }

        private void cmd_delete(string app_arg, int mode) {
            // Deletion here only raises request flags and deletes nothing itself: mode 0 sets
            // del_req, mode 1 sets erase_req, mode 2 also sets erase_req_cap_file, and any other
            // mode does nothing.
            if (app_arg.ToLower() == "_self") {
                if (mode == 0) del_req = true;
                else if (mode == 1) erase_req = true;
                else if (mode == 2) {
                    erase_req = true;
                    erase_req_cap_file = true;
                }
            } else {
                foreach (Form form in Form1.form2s.OwnedForms.OfType<Form2>()) {
                    Form2 f = (Form2)form;
                    if (f.group_name == app_arg && f != this) {
                        if (mode == 0) f.del_req = true;
                        else if (mode == 1) f.erase_req = true;
                        else if (mode == 2) {
                            f.erase_req = true;
                            f.erase_req_cap_file = true;
                        }
                    }
                }
            }
        }

        //（右クリック）
        private void menuItem_fit_1line_Click(Object sender, EventArgs e) {
             fit_1line();
            // After the window shrinks to one line, the label fills the client area inside the
            // margin. fit_text is cleared, so later text edits no longer refit the window
            // automatically.
            label1.Width = Width - margin * 2;
            label1.Height = Height - margin * 2;
            label1.Top = margin;
            label1.Left = margin;
            fit_text = false;
        }
        private void fit_1line() {
            int W_limit = Form1.fit_text_W_limit;
            // label2 serves as a measuring label: it gets label1's font and one line of text, and
            // its PreferredWidth gives the width needed.
            label2.Font = label1.Font;
            // Only the first line is measured. Text with no newline is its own first line.
            Match m = Regex.Match(label1.Text, @"^(.*?)[\r]?\n");
            if (m.Success) {
                label2.Text = m.Groups[1].Value + "\n";
            } else {
                label2.Text = label1.Text + "\n";
            }
            // The width is clamped between 10 and the fit width limit. The height is one line, as
            // the label's text engine draws it (see fit_text_win), plus the margins, and at least 10.
            Width = Math.Min(Math.Max(10, label2.PreferredWidth + margin * 2), W_limit);
            Height = Math.Max(10, TextRenderer.MeasureText("X", label1.Font).Height + margin * 2);
            // The alignment moves to the top row but keeps its horizontal part, so MiddleCenter
            // becomes TopCenter. Any alignment without Left or Center in its name becomes
            // TopRight.
            string s = label1.TextAlign.ToString();
            label1.TextAlign = s.IndexOf("Left") >= 0 ? ContentAlignment.TopLeft : s.IndexOf("Center") >= 0 ? ContentAlignment.TopCenter : ContentAlignment.TopRight;
            changed_win++;
        }
        private void menuItem_fit_text_Click(Object sender, EventArgs e) {
            fit_text_win(0);
            changed_win++;
        }
        public void fit_text_win(int mode) { // mode 0.win 1.memo 2.tooltip
            // width ends up as the widest line. height is a sum of line heights, and when wrapping
            // is allowed a line wider than the limit counts as several lines.
            int width = 0, height = 0;
            int line = 0;
            int W_limit = Form1.fit_text_W_limit;
            int H_limit = Form1.fit_text_H_limit;
            // Layout stays suspended while label2 and the window size change, and it resumes at
            // the end of the method.
            label1.SuspendLayout();
            label2.Font = label1.Font;
            // A line takes the height that the label's text engine needs to draw it: Mono draws
            // only lines that fit whole, and they need more than the font's GetHeight.
            int line_height = TextRenderer.MeasureText("X", label2.Font).Height;
            // Mode 2 measures the tooltip text and only stores the result in fit_W and fit_H. The
            // other modes measure the label text.
            string ss = mode == 2 ? toolTip_text : label1.Text;
            foreach (string s00 in ss.Split('\n')) {
                // For a ?showhide window the first line is measured with the "◇ " prefix that
                // cmd_show_hide puts in front of it.
                label2.Text = (line == 0 && app.ToLower() == "?showhide") ? ("◇ " + s00 + "\n") : (s00 + "\n");
                int w = label2.PreferredWidth;
                // When PreferredWidth gives nothing, the width is estimated at half the font
                // height per byte in the window's encoding, so a two-byte character counts one
                // font height wide. For example, font height 12 and a 10-byte line give 12×10/2 =
                // 60.
                if (w <= 0) w = (int)Math.Ceiling(label2.Font.GetHeight()) * encoding.GetByteCount(s00) / 2;
                width = Math.Max(width, w);
                // With inhibit_auto_cr every line counts once whatever its width, except in
                // tooltip mode, which always allows wrapping.
                if (inhibit_auto_cr && mode != 2) {
                    height += line_height;
                } else {
                    // The wrapped line count is ceil(w / W_limit × 1.05), so a line just under the
                    // limit counts as two. With W_limit 400, w 390 gives ceil(1.024) = 2 and w 300
                    // gives ceil(0.79) = 1. A line measured as 0 wide adds no height.
                    height += line_height * (int)Math.Ceiling(w / (double)W_limit * 1.05);
                }
                line++;
            }
            // Both totals are clamped to the Form1 limits before the margins are added, and each
            // side ends up at least 10 px.
            width = Math.Min(width, W_limit);
            height = Math.Min(height, H_limit);
            int w1 = Math.Max(10, width + margin * 2);
            int h1 = Math.Max(10, height + margin * 2);
            if (mode == 2) {
                fit_W = w1;
                fit_H = h1;
            } else if (mode == 0 || ! icon_mode) {
                Width = w1;
                Height = h1;
            } else {
                W = w1;
                H = h1;
            }

            if (mode != 2) {
                string s = label1.TextAlign.ToString();
                label1.TextAlign = s.IndexOf("Left") >= 0 ? ContentAlignment.TopLeft : s.IndexOf("Center") >= 0 ? ContentAlignment.TopCenter : ContentAlignment.TopRight;
            }
            label1.ResumeLayout();
        }
        private void menuItem_fit_Click(Object sender, EventArgs e) {
            fit_image();
            changed_win++;
        }
        private void fit_image() {
            // Any exception, such as label1 having no image, is swallowed and the window keeps its
            // size.
            try {
                Width = label1.Image.Width + margin * 2;
                Height = label1.Image.Height + margin * 2;
                label1.ImageAlign = ContentAlignment.MiddleCenter;
            } catch {}
        }
        private void menuItem_fit_inv_Click(Object sender, EventArgs e) {
            fit_image_inv();
        }
        private void fit_image_inv() {
            try {
                // label1.Image is treated as already scaled by image_mag percent, so the free area
                // divided by the image size, times image_mag, gives the new percent. The smaller
                // axis wins and the result is truncated. For example, a 300×100 area and a 200×200
                // image at 100 give 150 and 50, so 50.
                float w_mag = (float)(Width - margin * 2) / (float)label1.Image.Width * image_mag;
                float h_mag = (float)(Height - margin * 2) / (float)label1.Image.Height * image_mag;
                image_mag = (int)Math.Min(w_mag, h_mag);
            }
            catch { }
            // show_image and the changed_win update run even when the calculation above failed and
            // image_mag stayed unchanged.
            show_image();
            changed_win++;
        }
        private void menuItem_org_size_Click(Object sender, EventArgs e) {
            // Extra height is added back only when the label is more than 4 px taller than the
            // image. It is one text line plus 1 px.
            int offset0 = (label1.Height - label1.Image.Height > 4) ? (int)Math.Ceiling(label1.Font.GetHeight()) + 1 : 0; // タイトルバーの分
            int offset1 = 100 - image_mag;
            // The window is moved by half of the size change, so the image grows or shrinks around
            // its center. label1.Image is already scaled by image_mag: at 50% a 200 px wide image
            // grows by 200 px, so the shift is 200×50/(50×2) = 100.
            Left = Left - label1.Image.Width * offset1 / (image_mag * 2);
            Top = Top - label1.Image.Height * offset1 / (image_mag * 2);
            // The window is sized from label1.Image as show_image leaves it at 100 percent.
            image_mag = 100;
            show_image();
            Width = label1.Image.Width + margin * 2;
            Height = label1.Image.Height + margin * 2 + offset0;
            changed_win++;
        }

        private void menuItem_format_memory_Click(Object sender, EventArgs e) {
            // form2_mark_2 is not used; form2_model2 is the shared format pattern. Here this
            // window is recorded into it and the pattern is flagged valid, and the apply handlers
            // below copy its colors and font back into a window.
            same_win_1(Form1.form2_model2, this);
            Form1.form2_model2_valid = true;
        }
        private void menuItem_format_apply_all_Click(Object sender, EventArgs e) {
            same_win_1(this, Form1.form2_model2, false);
            show_text();
            // After a full format copy the text is redrawn and refitted only when fit_text is set.
            if (fit_text) fit_text_win(1);
            blink_menu_check();
            changed_win++;
        }
        private void menuItem_format_apply_bgcolor_Click(Object sender, EventArgs e) {
            label1.BackColor = Form1.form2_model2.label1.BackColor;
            // The window background is recomputed from the new label color through
            // label1_back_color_futoumei instead of being copied from the pattern.
            BackColor = label1_back_color_futoumei();
            changed_win++;
        }
        private void menuItem_format_apply_ftcolor_Click(Object sender, EventArgs e) {
            label1.ForeColor = Form1.form2_model2.label1.ForeColor;
            changed_win++;
        }
        private void menuItem_format_apply_font_Click(Object sender, EventArgs e) {
            label1.Font = Form1.form2_model2.label1.Font;
            changed_win++;
        }
        private void menuItem_set_model_Click(Object sender, EventArgs e) {
            // The window flashes white while the question is open. A Yes only raises
            // set_model_req.
            form2_mark_start(Color.White);
            if (MessageBox.Show("この小窓を 新規作成の 「雛形」 にしますか？　", "小窓プロジェクト", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                set_model_req = true;
            }
            form2_mark_stop();
        }

        private void menuItem_text_disp_Click(Object sender, EventArgs e) {
            // A new Form6 opens in edit mode on this window's text each time. It sits beside this
            // window on the side toward the screen center, aligned to this window's top or bottom
            // edge depending on which half of the working area the window is in.
            form6 = new Form6();
            form6.form2 = this;
            form6.edit_mode = true;
            form6.textBox1.Text = text;
            form6.textBox1.ReadOnly = false;
            form6.Top = (Top < Screen.PrimaryScreen.WorkingArea.Height / 2) ? Top : Top + Height - form6.Height;
            form6.Left = (Left < Screen.PrimaryScreen.WorkingArea.Width / 2) ? Left + Width : Left - form6.Width;
            form6.Show();
        }
        private void menuItem_text_send_Click(Object sender, EventArgs e) {
            Form_SendMail f = new Form_SendMail();
            // The first line becomes the mail subject, and text without a newline is used whole as
            // the subject.
            Match m = Regex.Match(text, @"^(.*?)[\r]?\n");
            f.textBox_subject.Text = m.Success ? m.Groups[1].Value : text;
            f.textBox_body.Text = text;
            f.Show();
            f.focus_ini();
        }
        private void menuItem_text2clip_Click(Object sender, EventArgs e) {
            try {
                // Clipboard errors are swallowed, and no confirmation appears when the copy fails.
                Clipboard.SetDataObject(text);
                MessageBox.Show("[ 文書→クリップボード ] を実行しました。  ", "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch {}
        }
        private void menuItem_image2clip_Click(Object sender, EventArgs e) {
            try {
                Clipboard.SetDataObject(label1.Image);
                MessageBox.Show("[ 画像→クリップボード ] を実行しました。  ", "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch {}
        }
        private void menuItem_clip2text_Click(Object sender, EventArgs e) {
            // No is the default button, so pressing Enter does not overwrite the text.
            if (MessageBox.Show("[ クリップボード→文書 ]　　　　\nを実行しますか？", "小窓プロジェクト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            IDataObject idao = Clipboard.GetDataObject();
            // Only text clipboard data is accepted. The refresh steps match text_edited below.
            if (idao.GetDataPresent(DataFormats.Text)) {
                text = (string)idao.GetData(DataFormats.Text);
                show_text();
                show_tip();
                if (fit_text && is_text_only_label()) fit_text_win(1);
                changed_win++;
            } else {
                MessageBox.Show("クリップボードの内容が、テキストではありません！", "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void text_edited() {
            show_text();
            show_tip();
            if (fit_text && is_text_only_label()) fit_text_win(1);
            changed_win++;
        }
        /// <summary>
        /// Refitting applies only to a plain text window, one with no image file and no special tab
        /// other than tabPage_view.
        /// </summary>
        private bool is_text_only_label() {
            return image_file == "" && (special_tab == "" || special_tab == "tabPage_view");
        }
        public void text_created(string text_src) {
            // The window starts from the new-window pattern form2_model. X, Y, W and H are set to
            // a 10×10 box in the middle of the working area before Show, and the fit and
            // set_center_this run after the window is shown.
            same_win_0(Form1.form2_model);
            text = text_src;
            // Both dates start as the same minute-precision string.
            date_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            date_write = date_create;
            X = (Screen.PrimaryScreen.WorkingArea.Width - 10) / 2;
            Y = (Screen.PrimaryScreen.WorkingArea.Height - 10) / 2;
            W = 10;
            H = 10;
            Show();
            if (fit_text) fit_text_win(1);
            set_center_this();
        }
        private void menuItem_image_save_Click(Object sender, EventArgs e) {
            // The save is requested by setting menu_image_save before show_image runs.
            menu_image_save = true;
            show_image();
        }
        private void menuItem_image_reload_Click(Object sender, EventArgs e) {
            show_image();
            // The outcome is reported from a separate thread, so the click returns at once. That
            // thread waits up to 30 × 100 ms = 3 s for image_busy to clear.
            Thread t = new Thread(new ThreadStart(menuItem_image_reload_Click2));
            t.Start();

        }
        private void menuItem_image_reload_Click2() {
            for (int i = 30; i > 0; i--) {
                if (! image_busy) break;
                Thread.Sleep(100);
            }
            // If it is still busy after 3 s, the message says reloading continues. Otherwise
            // image_not_found picks the success or failure message.
            if (image_busy) {
                MessageBox.Show("画像を、再表示中です。", "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else if (! image_not_found) {
                MessageBox.Show("画像を、再表示しました。", "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                MessageBox.Show("画像の再表示に、失敗しました！", "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void menuItem_ie_reload_Click(Object sender, EventArgs e) {
            if(control_ie != null && ! control_ie.IsDisposed) control_ie.ie_reload();
        }
        private void menuItem_del_Click(Object sender, EventArgs e) {
            del_req = true;
        }
        private void menuItem_a_hide_Click(Object sender, EventArgs e) {
            // This window toggles itself. Then every window whose app is ?showhide refreshes
            // through cmd_show_hide in mode 1 with its own app_arg, and mode 1 does not toggle
            // anything.
            hide_mode = ! hide_mode;
            Visible = ! hide_mode;

            foreach (Form form in Form1.form2s.OwnedForms.OfType<Form2>()) {
                Form2 f = (Form2)form;
                if (f.app.ToLower() == "?showhide") {
                    f.cmd_show_hide(1, f.app_arg);
                }
            }
        }
        private void menuItem_erase_Click(Object sender, EventArgs e) {
            // Both flags are cleared first, so a cancelled dialog leaves no erase pending.
            erase_req = false;
            erase_req_cap_file = false;
            form2_mark_start(Color.White);
            if (MessageBox.Show("この小窓を、完全に消去しますか？　　", "小窓プロジェクト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                 // The image file is offered for erasing only when its path lies under
                 // Form1.cap_dir. No is the default in both dialogs.
                 if (image_file.StartsWith(Form1.cap_dir + "\\") && MessageBox.Show("表示中の画像ファイルも消去しますか？　　\n\n　　" + Path.GetFileName(image_file), "小窓プロジェクト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                    erase_req_cap_file = true;
                }
                erase_req = true;
            }
            form2_mark_stop();
        }
        private void form2_mark_start(Color color) {
            // form2_mark_start saves every color and the image that the flashing changes, and
            // form2_mark_stop restores those saved values, so the two calls must be paired.
            mark_on = true;
            form2_mark_color = color;
            form2_mark_color0_bak = BackColor;
            form2_mark_color1_bak = label1.ForeColor;
            form2_mark_color2_bak = label1.BackColor;
            form2_mark_color3_bak = label1.LinkColor;
            form2_mark_color4_bak = label_ie.BackColor;
            // During the mark label_ie follows button_ie. Stopping sets it from label_grip or
            // Form1.web_title.
            label_ie.Visible = button_ie.Visible;
            form2_mark_image_bak = label1.Image;
            // A timer is created only if none is running. Each tick lasts 330 ms, so one on/off
            // cycle takes 660 ms.
            if (timer_mark == null) {
                timer_mark = new System.Windows.Forms.Timer();
                timer_mark.Tick += new EventHandler(timer_mark_Tick);
                timer_mark.Interval = 330;
                timer_mark.Start();
            }
        }
        private void form2_mark_stop() {
            if (timer_mark != null) {
                timer_mark.Stop();
                timer_mark.Dispose();
                timer_mark = null;
            }
            BackColor = form2_mark_color0_bak;
            label1.ForeColor = form2_mark_color1_bak;
            label1.BackColor = form2_mark_color2_bak;
            label1.LinkColor = form2_mark_color3_bak;
            label_ie.BackColor = form2_mark_color4_bak;
            label_ie.Visible = label_grip.Visible || Form1.web_title;
            label1.Image = form2_mark_image_bak;
            mark_on = false;
        }
        private void timer_mark_Tick(Object sender, EventArgs e) {
            // On odd ticks text, background and link share the mark color and the image is hidden,
            // which shows the label as a solid block. On even ticks the saved values return.
            timer_mark_mode ^= 1;
            label1.ForeColor = (timer_mark_mode == 1) ? form2_mark_color : form2_mark_color1_bak;
            label1.BackColor = (timer_mark_mode == 1) ? form2_mark_color : form2_mark_color2_bak;
            label1.LinkColor = (timer_mark_mode == 1) ? form2_mark_color : form2_mark_color3_bak;
            label1.Image = (timer_mark_mode == 1) ? null : form2_mark_image_bak;
            // The window background and label_ie flash only while a live browser control exists.
            if (control_ie != null && ! control_ie.IsDisposed) {
                BackColor = (timer_mark_mode == 1) ? form2_mark_color : form2_mark_color0_bak;
                label_ie.BackColor = (timer_mark_mode == 1) ? form2_mark_color : form2_mark_color4_bak;
            }
        }

        public void ie_mark() {
            // control_ie must be non-null here, since it is read without a check.
            special_URL_X = control_ie.get_X();
            special_URL_Y = control_ie.get_Y();
            special_URL_W = control_ie.get_W();
            special_URL_bottom = control_ie.get_bottom();
            special_URL = control_ie.get_URL();
        }
        public void ie_width() {
            special_URL_W = control_ie.get_W();
        }
        public void image_interval_reload() {
            DateTime dt_now = DateTime.Now;
            // "毎正時" means every hour on the hour. The reload happens during minute 00, and the
            // hour string in image_interval_last_time keeps it to once per hour.
            if (image_interval == "毎正時") {
                if (dt_now.ToString("mm") == "00" && dt_now.ToString("HH") != image_interval_last_time) {
                    show_image();
                    image_interval_last_time = dt_now.ToString("HH");
                }
                return;
            }
            int sec = 0;
            // Otherwise the first number followed by 秒 (seconds) or 分 (minutes) sets the period,
            // so "5分" gives 300 s. No match, or a value of 0, disables reloading.
            Match m = Regex.Match(image_interval, @"([0-9]+)([秒分])");
            if (m.Success) {
                sec = int.Parse(m.Groups[1].Value);
                if (m.Groups[2].Value == "分") sec *= 60;
            }
            if (sec == 0) return;
            // A reload happens once at least sec seconds have passed since the last reload stored
            // in image_interval_time_prev.
            if ((dt_now - image_interval_time_prev).TotalSeconds >= sec) {
                show_image();
                image_interval_time_prev = dt_now;
            }
        }
        public void ie_interval_reload() {
            // On the first call only, a window with diff checking but no live browser control runs
            // a check at once and returns.
            if (ie_interval_reload_1st) {
                ie_interval_reload_1st = false;
                if (special_URL_diff && (control_ie == null || control_ie.IsDisposed)) {
                    URL_diff_check(1);
                    return;
                }
            }
            // Only an interval containing 秒, 分 or 時 is acted on. 時 matters only for 毎正時, because
            // the parser below reads seconds and minutes, so "1時間" ends with sec 0.
            if (! Regex.IsMatch(special_URL_interval, @"[秒分時]")) return;
            DateTime dt_now = DateTime.Now;
            TimeSpan ts = dt_now - ie_interval_time_prev;
            if (special_URL_interval == "毎正時") {
                if (dt_now.ToString("mm") == "00" && dt_now.ToString("HH") != ie_interval_last_time) {
                    // On the hour, the reload is skipped when less than 30 s have passed since
                    // ie_interval_time_prev, but the hour is still recorded.
                    if (ts.TotalSeconds >= 30) ie_interval_reload_2();
                    ie_interval_last_time = dt_now.ToString("HH");
                }
                return;
            }
            int sec = 0;
            Match m = Regex.Match(special_URL_interval, @"([0-9]+)([秒分])");
            if (m.Success) {
                sec = int.Parse(m.Groups[1].Value);
                if (m.Groups[2].Value == "分") sec *= 60;
            }
            if (sec == 0) return;
            if (ts.TotalSeconds >= sec) {
                ie_interval_reload_2();
                ie_interval_time_prev = dt_now;
            }
        }
        private void ie_interval_reload_2() {
            bool ok = false;
            // When the browser control is missing or disposed, or ie_reload returns false, a diff
            // check of the URL runs instead if one is enabled.
            if(control_ie != null && ! control_ie.IsDisposed) ok = control_ie.ie_reload();
            if (! ok && special_URL_diff) URL_diff_check(1);
        }
        public void URL_diff_check(int mode) {
            URL_diff_check(mode, false, false);
        }
        public bool URL_diff_check(int mode, bool test, bool disp) {
            // This flag is the only guard against overlapping checks. It is read and set under a
            // lock, and callers get false when a check is already running.
            bool busy;
            lock (this) { busy = busy_URL_diff_check; busy_URL_diff_check = true; }
            if (! busy) {
                // The options reach URL_diff_check2 through fields, so they must be set before it
                // starts. Test and display runs execute on the calling thread and finish before
                // this returns, and other runs start a new thread.
                URL_diff_check2_mode = mode;
                web_option_test_mode = test;
                web_option_disp_mode = disp;
                web_option_disp_err = false;
                if (test | disp) URL_diff_check2();
                else {
                    Thread th = new Thread(new ThreadStart(URL_diff_check2));
                    th.Start();
                }
                return true;
            } else {
                return false;
            }
        }
        public void web_option_test(Rectangle rec) {
            // form_mt_rec is the anchor that the result windows are placed against.
            form_mt_rec = rec;
            if (! URL_diff_check(1, true, false)) {
                MessageBox.Show("テストできませんでした。　", "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void web_option_source(Rectangle rec) {
            form_mt_rec = rec;
            // web_option_disp_err can be read here because a display run has always finished
            // before URL_diff_check returns.
            if (! URL_diff_check(1, false, true) || web_option_disp_err) {
                MessageBox.Show("表示できませんでした。　", "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void menuItem_icon_Click() {
            menuItem_icon_Click(null, null);
        }

        public void URL_diff_check2() { // URL-diff-check 本体
            // old_doc is the last fingerprint stored for this URL, or null on the first check.
            string old_doc = (string)Form1.web_doc_table[special_URL];
            string title = null, doc = null, new_doc = null;
            Encoding encode_type = null;
            int test_i = 0;

            // The rules are tried in a fixed order and the first that yields a string wins. test_i
            // records which rule (1 to 4) applied, for the test report.
            if (new_doc == null && web_option_LM && ! web_option_disp_mode) {
                test_i = 1;
                new_doc = get_web_option_LM();
                title = "";
            }
            // By operator precedence this reads (new_doc == null && mode != 0) || display mode. A
            // display run always fetches, and mode 0 never fetches, so it reuses whatever
            // ie_doc_data already holds.
            if (new_doc == null && URL_diff_check2_mode != 0 || web_option_disp_mode) {
                ie_doc_data = null;
                // An http address is downloaded with WebClient, and a drive-letter path is read
                // whole. Any other source, or a failed read, sets the fingerprint to "Error".
                if (special_URL.StartsWith("http")) {
                    WebClient wc = new WebClient();
                    try { ie_doc_data = wc.DownloadData(special_URL); } catch { new_doc = "Error"; }
                    wc.Dispose();
                } else if (Regex.IsMatch(special_URL, @"^[a-zA-Z]\:\\")) {
                    try {
                        FileStream fs = new FileStream(special_URL, FileMode.Open, FileAccess.Read);
                        ie_doc_data = new byte[fs.Length];
                        fs.Read(ie_doc_data, 0, (int)fs.Length);
                        fs.Close();
                    } catch { new_doc = "Error"; }
                } else {
                    new_doc = "Error";
                }
                if (web_option_disp_mode) { //全文表示
                    if (new_doc == "Error") {
                        web_option_disp_err = true;
                        // Every early return must clear busy_URL_diff_check itself. A flag left
                        // set would make all later URL_diff_check calls return false.
                        busy_URL_diff_check = false;
                        return;
                    }
                    // get_encode_type chooses the decoding from the bytes. The full text goes into
                    // form_mt0, which is reused if it is still open.
                    encode_type = get_encode_type(ie_doc_data, ie_doc_data.Length);
                    doc = encode_type.GetString(ie_doc_data, 0, ie_doc_data.Length);
                    if (form_mt0 == null || form_mt0.IsDisposed) {
                        form_mt0 = new Form_message_text();
                        form_mt0.Text = "全文表示 - 小窓プロジェクト";
                        int h = form_mt0.Height;
                        form_mt0.Left = form_mt_rec.Left;
                        // The window is placed above form_mt_rec but no higher than get_offset_top
                        // for that point. It shifts 70 px right if it would exactly cover the test
                        // result window.
                        form_mt0.Top = Math.Max(get_offset_top(form_mt_rec.Location), form_mt_rec.Top - h);
                        form_mt0.label1.Hide();
                        if (form_mt1 != null && ! form_mt1.IsDisposed && form_mt1.Location == form_mt0.Location) {
                            form_mt0.Left = form_mt0.Left + 70;
                        }
                    } else {
                        form_mt0.Activate();
                    }
                    // A bare LF after a non-CR character becomes CRLF, so the TextBox shows the
                    // line breaks.
                    form_mt0.textBox1.Text = Regex.Replace(doc, @"([^\r])\n", "$1\r\n");
                    form_mt0.textBox1.Select(0, 0);
                    form_mt0.Show();
                    busy_URL_diff_check = false;
                    return;
                }
            }
            // Without fetched bytes the fingerprint is "Error". Otherwise the text is decoded and
            // its <title> is taken, with line breaks removed and trimmed, for the dialog.
            if (new_doc == null) {
                if (ie_doc_data != null) {
                    encode_type = get_encode_type(ie_doc_data, ie_doc_data.Length);
                    doc = encode_type.GetString(ie_doc_data, 0, ie_doc_data.Length);
                    Match m = Regex.Match(doc, @"<title>(.+?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                    if (m.Success) {
                        title = m.Groups[1].Value;
                        title = Regex.Replace(title, @"[\r\n]", "");
                        title = title.Trim();
                    }
                } else {
                    new_doc = "Error";
                }
            }
            if (new_doc == null && web_option_koushin) {
                test_i = 2;
                new_doc = get_web_option_koushin(doc);
            }
            // Rule 3 uses the text between the key start and end markers, with line breaks removed
            // and cut to 1000 characters. A null from tag_get falls through to rule 4.
            if (new_doc == null && web_option_key) {
                test_i = 3;
                string s = tag_get(doc, web_option_key_start, web_option_key_end);
                if (s != null) {
                    s = Regex.Replace(s, @"[\r\n]", "");
                    if (s.Length > 1000) {
                        s = s.Substring(0, 1000);
                    }
                }
                new_doc = s;
            }
            // Rule 4 hashes the whole text after optional filtering. It can remove every digit,
            // every http or https link up to and including the next whitespace or '>', and the NG
            // sections, so changes only in those parts leave the hash the same.
            if (new_doc == null && web_option_all) {
                test_i = 4;
                if (web_option_number) {
                    doc = Regex.Replace(doc, @"\d", "");
                } 
                if (web_option_URL) {
                    doc = Regex.Replace(doc, @"http[s]?://.+?[\s>]", "");
                }
                if (web_option_NG) {
                    doc = tag_cut(doc, web_option_NG_start, web_option_NG_end);
                }
                try {
                    new_doc = "全文のハッシュ値 = " + get_hash(doc, encode_type);
                } catch {
                    new_doc = "Error";
                }
            }

            // The result is "Error" when no rule is enabled or every enabled rule gave null.
            if (new_doc == null) {
                new_doc = "Error";
            }

            // Test mode only reports and stores nothing. Rules 1 to 3 show their string cut to
            // 1000 characters, and rule 4 shows the filtered text that was hashed.
            if (web_option_test_mode) {
                if (new_doc == "Error") {
                    MessageBox.Show("Error !!　条件設定が、不適切です。　", "判定テストの結果 - 小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } else if (test_i <= 3) {
                    MessageBox.Show("条件 " + test_i + ". が適用され、その 「更新判定」 の文字列" + (new_doc.Length > 1000 ? "（一部）" : "") + "は、次のとおりです。　\n\n" + tail_cut(new_doc, 1000) + "　　", "判定テストの結果 - 小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else if (test_i == 4) {
                    if (form_mt1 == null || form_mt1.IsDisposed) {
                        form_mt1 = new Form_message_text();
                        form_mt1.Text = "判定テストの結果 - 小窓プロジェクト";
                        int h = form_mt1.Height;
                        form_mt1.Left = form_mt_rec.Left;
                        form_mt1.Top = Math.Max(get_offset_top(form_mt_rec.Location), form_mt_rec.Top - h);
                        if (form_mt0 != null && ! form_mt0.IsDisposed && form_mt0.Location == form_mt1.Location) {
                            form_mt1.Left = form_mt1.Left + 70;
                        }
                    } else {
                        form_mt1.Activate();
                    }
                    form_mt1.textBox1.Text = Regex.Replace(doc, @"([^\r])\n", "$1\r\n");
                    form_mt1.textBox1.Select(0, 0);
                    form_mt1.Show();
                }
            } else if (new_doc == "Error") {
            } else if (old_doc == null) {
                // Outside test mode an "Error" result is ignored. The first fingerprint for a URL
                // is stored and saved without any notice.
                Form1.web_doc_table[special_URL] = new_doc;
                Form1.save_web_document_data();
            } else if (new_doc == old_doc) {
                // ■同内容、差分なし
            } else { // ■【差分あり】
                // A changed fingerprint is stored and saved before the user is told, so the same
                // change is not reported again.
                Form1.web_doc_table[special_URL] = new_doc;
                Form1.save_web_document_data();
                DateTime dt = DateTime.Now;
                // UI work goes through Invoke, because this normally runs on a worker thread.
                if (special_URL_diff_app) Invoke(new delegate_(app_exe));
                while (Interlocked.CompareExchange(ref Form1.form_message_diff_num, 1, 0) != 0) Thread.Sleep(500); // 差分ダイアログが複数開くことを禁止
                Invoke(new delegate_color(form2_mark_start), Color.FromArgb(255, 192, 255));
                bool tooltip_status = false;
                if (form7 != null && ! form7.IsDisposed && form7.Visible) {
                    toolTip_show_by_menu = true; // ツールチップを表示状態に
                    Invoke(new delegate_(toolTip_show));
                    tooltip_status = true;
                }
                Form_message_diff f = new Form_message_diff();
                if (DateTime.Now - URL_diff_check2_dialog_close_time < TimeSpan.FromSeconds(30)) { // 前の判定ダイアログでOKはから30秒以内はダイアログを開かない＝OK（同じダイアログを連発しない）
                    f.result = Form_message_diff.mode.OK;
                    dt = DateTime.Now; // プログラムにより開かれるブラウザを待つ
                } else { // ダイアログを開く
                    // The button that opens the window is enabled only for an icon-mode window
                    // whose tooltip is not already shown.
                    f.button_open_komado.Enabled = icon_mode && ! tooltip_status;
                    f.label_title.Text = tail_cut(title, 50);
                    f.label_URL.Text = tail_cut(special_URL, 90);
                    f.label_old_time.Text = tail_cut(old_doc, 70);
                    f.label_new_time.Text = tail_cut(new_doc, 70);
                    // When a ?sound app runs on change, closing the dialog calls
                    // event_sound_stop2.
                    if (special_URL_diff_app && app.ToLower() == "?sound") f.FormClosed += new FormClosedEventHandler(event_sound_stop2);
                    f.ShowDialog();
                }
                // The close time feeds the 30-second rule above. The mark and the dialog slot are
                // released before the choice is acted on.
                URL_diff_check2_dialog_close_time = DateTime.Now;
                Invoke(new delegate_(form2_mark_stop));
                Interlocked.Decrement(ref Form1.form_message_diff_num);

                // tdiff is true when more than 60 s have passed since dt, such as when the dialog
                // stayed open over a minute, and only then does a follow-up check start. A
                // suppressed dialog resets dt, so it never starts one.
                bool tdiff = (DateTime.Now - dt) > TimeSpan.FromSeconds(60);
                if (f.result == Form_message_diff.mode.OK) {
                    if (tdiff) new Thread(new ThreadStart(re_URL_diff_check)).Start();  // 差分判定
                } else if (f.result == Form_message_diff.mode.open_komado) {  // ツールチップ表示
                    new Thread(new ThreadStart(open_tooltip_by_URL_diff)).Start();
                } else if (f.result == Form_message_diff.mode.open_browser) {  // ブラウザ再表示
                    // Before the browser opens, the tooltip is hidden and there is a 500 ms pause.
                    // special_URL is then passed to Process.Start, and start errors are ignored.
                    toolTip_show_by_menu = false; // ツールチップを非表示に
                    Invoke(new delegate_(toolTip_hide));
                    Thread.Sleep(500);
                    Process p = new Process();
                    p.StartInfo.FileName = special_URL;
                    try { p.Start(); } catch {}
                    if (tdiff) {
                        new Thread(new ThreadStart(re_URL_diff_check_after_10sec)).Start();  // 差分判定
                    }
                }
                f.Dispose();
            }
            // The flag is cleared last, and the follow-up threads started above wait for this
            // point.
            busy_URL_diff_check = false;
        }
        private void re_URL_diff_check() {
            // It waits at most 100 × 100 ms = 10 s for the running check to finish, and gives up
            // without a check if that check is still busy.
            for (int i = 100; busy_URL_diff_check && i > 0; i--) Thread.Sleep(100); // 前の差分判定の終了を待つ
            if (! busy_URL_diff_check) URL_diff_check(1);
        }
        private void re_URL_diff_check_after_10sec() {
            // The 10 s delay runs on its own thread before the usual wait and check.
            Thread.Sleep(10 * 1000);
            re_URL_diff_check();
        }
        private void open_tooltip_by_URL_diff() {
            // It waits at most 3 s, and the tooltip is shown whether or not the check has
            // finished.
            for (int i = 30; busy_URL_diff_check && i > 0; i--) Thread.Sleep(100); // 判定処理の終了を待つ
            toolTip_show_by_menu = true; // ツールチップを表示状態に
            Invoke(new delegate_(toolTip_show));
        }
    }
}
