/*
 * Event handlers for the settings dialog: a help window placed above the dialog, closing on Esc,
 * taking file paths by drag and drop, limiting text length, editing web options, adjusting the
 * timer's date and time, and previewing sound files. Most edits end by calling
 * form2.form3_button_apply, so changes are pushed to form2 as soon as they are made. The load_end
 * flag keeps handlers that fire while the dialog is still loading from applying or previewing.
 * Sound preview shares the sound_close_unfinished flag between the play button, a watcher thread
 * and the closing handler, so the sound is closed exactly once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;

namespace KP
{
    public partial class Form3 : Form        // 設定 画面
    {
        private delegate void delegate_();
        /// <summary>
        /// Used with Invoke so the watcher thread can ask form2.sound_is_playing on the UI thread.
        /// </summary>
        private delegate bool delegate_bool();
        /// <summary>
        /// Lets the watcher thread run sound_play_end for a given button on the UI thread.
        /// </summary>
        private delegate void delegate_button(Button button);

        /// <summary>
        /// Works as a toggle: the first call creates and shows the help window, and a call while it
        /// is open closes it.
        /// </summary>
        private void help_start()
        {
            if (form_help == null || form_help.IsDisposed)
            {
                form_help = new Form_help();
                set_help_text();
                form_help.Width = Width;
                // menu_height is the top limit the help window may not cross, as form2 reports it
                // for this dialog's location.
                int menu_height = form2.get_offset_top(this.Location);
                // Fills the space above this dialog and below the menu, but is never shorter than
                // 160 px; the check below then keeps it from overlapping the menu.
                form_help.Height = Math.Max(Top - menu_height, 160);
                form_help.Left = Left;
                // Puts the help window's bottom edge on this dialog's top edge. Example: Top 500
                // and menu_height 100 give a height of 400 and a top of 100. Top 200 gives a
                // height of 160 and a top of 40, which is then raised to 100, so the help window
                // covers 60 px of the dialog.
                form_help.Top = Top - form_help.Height;
                if (form_help.Top < menu_height)
                    form_help.Top = menu_height;
                form_help.Show();
            }
            else
                form_help.Close();
        }

        /// <summary>
        /// The help window was opened with Show and no owner is set here, so it is disposed
        /// explicitly when the dialog closes.
        /// </summary>
        private void Form3_Closing(object sender, System.ComponentModel.CancelEventArgs e)   
        {
            if (form_help != null && !form_help.IsDisposed)
                form_help.Dispose();
        }

        private void Form3_KeyDown(object sender, KeyEventArgs e) // ［Esc］で終了
        {
            if (e.KeyCode == Keys.Escape)
            {
                // form2 is notified before Close so it can react to the Esc exit while this form
                // still exists.
                form2.form3_button_ESC();
                Close();
            }
        }

        /// <summary>
        /// ドラッグしてきたときのイベント
        /// </summary>
        private void textBox_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, and the drop handlers read DataFormats.FileDrop alone.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ?
                DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// ドラッグアンドドロップされたときのイベント
        /// </summary>
        private void textBox_DragDrop(object sender, DragEventArgs e)
        {
            ((TextBox)sender).Text = ((string[])(e.Data.GetData(DataFormats.FileDrop)))[0];  // path of drop file
            // When several files are dropped, only the first path is used. Only the image box also
            // refreshes the preview and applies; other boxes just take the path.
            if (sender == textBox_image_file)
            {
                show_image();
                form2.form3_button_apply();
            }
        }

        /// <summary>
        /// ドラッグしてきたときのイベント
        /// </summary>
        private void label_image_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ?
                        DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// ドラッグアンドドロップされたときのイベント
        /// </summary>
        private void label_image_DragDrop(object sender, DragEventArgs e)
        {
            // Writing into textBox_image_file lets the same preview-and-apply step run as for a
            // drop onto the box itself.
            textBox_image_file.Text = ((string[])(e.Data.GetData(DataFormats.FileDrop)))[0];  // path of drop file
            show_image();
            form2.form3_button_apply();
        }

        private void textBox1_TextChanged(object sender, EventArgs e) // 文字数制限
        {
            // Setting Text below raises TextChanged again, but the length is then within the
            // limit, so this does not repeat. Example: with a limit of 1000, pasting 1200
            // characters keeps the first 1000 and shows one warning.
            if (textBox1.Text.Length > Form1.text_limit)
            {
                textBox1.Text = textBox1.Text.Substring(0, Form1.text_limit);
                textBox1.SelectionStart = textBox1.Text.Length;  // カーソル位置を変える
                textBox1.ScrollToCaret();                        // 表示範囲を変える
                // "n0" adds thousands separators, so 10000 shows as "10,000".
                Form_message form_message = new Form_message("本ソフトの仕様のため、\n文書は、" + Form1.text_limit.ToString("n0") + " 文字までしか、\n作成できません！", "警告 - renrotix");
                form_message.Show();
            }
        }

        private void apply_Click(object sender, EventArgs e)
        {
            form2.form3_button_apply();
        }

        private void apply_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Enter
                form2.form3_button_apply();
        }

        private void comboBox_margin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index changes raised before load_end is set are ignored, so filling the combo box
            // does not apply settings.
            if (! load_end)
                return;
            form2.form3_button_apply();
        }

        private void checkBox_fit_text_Click(object sender, EventArgs e)
        {
            // Applies first, then reads form2's resulting size back into the width and height
            // boxes so they match what fit-text produced.
            form2.form3_button_apply();
            // 横幅, 縦幅
            numericUpDown_W.Value = form2.Width;
            numericUpDown_H.Value = form2.Height;
        }

        private void textBox_image_file_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter previews and applies; other keys just edit the path.
            if (e.KeyCode != Keys.Return) // Enter
                return;
            show_image();
            form2.form3_button_apply();
        }

        private void CheckBox_inhibit_auto_cr_Click(object sender, EventArgs e)
        {
            form2.form3_button_apply();
        }

        private void checkBox_image_icon_CheckedChanged(object sender, EventArgs e)
        {
            // Visibility follows the checkbox even during loading, but the preview is redrawn only
            // after load_end.
            check_image_icon_type();
            if (load_end)
            {
                show_image();
            }
        }

        private void check_image_icon_type()
        {
            comboBox_image_icon_type.Visible = checkBox_image_icon.Checked;
            label_image_icon_type.Visible    = checkBox_image_icon.Checked;
        }

        private void comboBox_image_icon_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (load_end)
            {
                show_image();
            }
        }

        // 実行するもの
        private void textBox_app_TextChanged(object sender, EventArgs e)
        {
            // The comparison ignores case. The hide option is offered only for "?script". Leaving
            // that value moves a checked hide choice back to normal so no hidden option stays
            // selected.
            if (textBox_app.Text.ToLower() == "?script")
            {
                radioButton_win_size_hide.Show();
                label_win_size.Width = 350;
            }
            else
            {
                radioButton_win_size_hide.Hide();
                label_win_size.Width = 290;
                if (radioButton_win_size_hide.Checked)
                    radioButton_win_size_normal.Checked = true;
            }
        }

        private void checkBox_ie_diff_CheckedChanged(object sender, EventArgs e)
        {
            button_web_option.Enabled       = checkBox_ie_diff.Checked;
            checkBox_ie_diff_app.Enabled    = checkBox_ie_diff.Checked;
            if (! checkBox_ie_diff.Checked)
                checkBox_ie_diff_app.Checked = false;
        }

        private void button_web_option_Click(object sender, EventArgs e)
        {
            // Two dialogs are filled from form2: form is edited by the user, and form_cance keeps
            // the starting values.
            Form_web_option form       = new Form_web_option();  // 実際に使用するオブジェクト
            Form_web_option form_cance = new Form_web_option();  // ［キャンセル］に使用
            form_web_option_set(form,       form2);    // form2 のオプションを form にセット
            form_web_option_set(form_cance, form2);    // form2 のオプションを form にセット
            // With form3 set, the dialog can call web_option_test, which writes its current values
            // into form2 before Cancel is known. The form_cance copy exists to undo that.
            form.form3 = this;
            DialogResult dialogResult = form.ShowDialog();       // ダイアログ
            if (dialogResult == DialogResult.OK)
            {
                form_web_option_get(form, form2);              // form のオプションを form2 にセット
                // Counts an accepted change to form2's web options.
                form2.changed_win++;
            }
            else
                form_web_option_get(form_cance, form2);      // ［キャンセル］のため元に戻す

            // オブジェクトの破棄
            form.Dispose();
            form_cance.Dispose();
        }

        /// <summary>
        /// Copies the dialog's controls into form2's fields. It is the exact reverse of
        /// form_web_option_set, so the two field lists must stay in step.
        /// </summary>
        private void form_web_option_get(Form_web_option form, Form2 form2)
        {
            form2.web_option_LM          = form.checkBox_LM.Checked;
            form2.web_option_koushin     = form.checkBox_koushin.Checked;
            form2.web_option_key         = form.checkBox_key.Checked;
            form2.web_option_key_start   = form.textBox_key_start.Text;
            form2.web_option_key_end     = form.textBox_key_end.Text;
            form2.web_option_all         = form.checkBox_all.Checked;
            form2.web_option_number      = form.checkBox_number.Checked;
            form2.web_option_URL         = form.checkBox_URL.Checked;
            form2.web_option_NG          = form.checkBox_NG.Checked;
            form2.web_option_NG_start    = form.textBox_NG_start.Text;
            form2.web_option_NG_end      = form.textBox_NG_end.Text;
        }

        public void form_web_option_set(Form_web_option form, Form2 form2)
        {
            form.checkBox_LM.Checked        = form2.web_option_LM;
            form.checkBox_koushin.Checked   = form2.web_option_koushin;
            form.checkBox_key.Checked       = form2.web_option_key;
            form.textBox_key_start.Text     = form2.web_option_key_start;
            form.textBox_key_end.Text       = form2.web_option_key_end;
            form.checkBox_all.Checked       = form2.web_option_all;
            form.checkBox_number.Checked    = form2.web_option_number;
            form.checkBox_URL.Checked       = form2.web_option_URL;
            form.checkBox_NG.Checked        = form2.web_option_NG;
            form.textBox_NG_start.Text      = form2.web_option_NG_start;
            form.textBox_NG_end.Text        = form2.web_option_NG_end;
        }

        public void web_option_test(Rectangle rec, Form_web_option form)   // テスト 
        {
            // form2 must hold the dialog's unconfirmed values for its test to use them.
            form_web_option_get(form, form2);
            form2.web_option_test(rec);
        }


        public void web_option_source(Rectangle rec)                      // テスト 
        {
            form2.web_option_source(rec);
        }

        private void button_set_now_time_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            // "d2" pads to two digits, so 9 becomes "09".
            comboBox_time_H.Text = dt.Hour.ToString("d2");
            comboBox_time_M.Text = dt.Minute.ToString("d2");
        }

        private void button_set_time_add1_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric hour or minute counts as 00.
            // Example: 23:59 plus one gives 00:00, and the date is not changed.
            int h, m;
            int.TryParse(comboBox_time_H.Text, out h);
            int.TryParse(comboBox_time_M.Text, out m);
            m++;
            if (m == 60)
            {
                m = 0;
                h++;
                if (h == 24)
                    h = 0;
            }
            comboBox_time_H.Text = h.ToString("d2");
            comboBox_time_M.Text = m.ToString("d2");
        }

        private void button_set_time_sub1_Click(object sender, EventArgs e)
        {
            // Mirrors the add-one handler: 00:00 minus one gives 23:59 with the date unchanged,
            // and non-numeric text counts as 00.
            int h, m;
            int.TryParse(comboBox_time_H.Text, out h);
            int.TryParse(comboBox_time_M.Text, out m);
            m--;
            if (m == -1)
            {
                m = 59;
                h--;
                if (h == -1)
                    h = 23;
            }
            comboBox_time_H.Text = h.ToString("d2");
            comboBox_time_M.Text = m.ToString("d2");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The labels refresh only while the tab named "tabPage4" is selected.
            if (tabControl1.SelectedTab.Name == "tabPage4")     // 定期実行
            {
                // 現在時刻
                DateTime dt = DateTime.Now;
                // The colon shows in the first half of each second and is replaced by a space in
                // the second half, which makes it blink. "ddd" gives the current culture's short
                // day name.
                label_time_now.Text = dt.ToString("現在 M月d日(ddd) " + (dt.Millisecond < 500 ? "HH:mm" : "HH mm"));
                // 起動予定時刻
                DateTime dt2 = form2.timer_time_act;
                // While timer_time_act_valid is false, a placeholder is shown instead of the
                // stored time.
                label_act_time.Text = form2.timer_time_act_valid ? dt2.ToString("予定 M月d日(ddd) HH:mm") : "予定 設定中...";
            }
        }

        private void button_timer_app_sel_Click(object sender, EventArgs e)
        {
            openFileDialog4.Title = "ファイルの選択 - renrotix";
            openFileDialog4.Filter = "すべてのファイル (*.*)|*.*";
            if (openFileDialog4.ShowDialog() == DialogResult.OK)
            {
                textBox_timer_app.Text = openFileDialog4.FileName;
            }
        }

        private void button_timer_app_arg_sel_Click(object sender, EventArgs e)
        {
            openFileDialog5.Title  = "ファイルの選択 - renrotix";
            openFileDialog5.Filter = "すべてのファイル (*.*)|*.*";
            // The please_sound_file placeholder means a sound is expected, so the sound filter is
            // offered first.
            if (textBox_timer_app_arg.Text == please_sound_file)
                openFileDialog5.Filter = "サウンド ファイル (wav/mp3/wma/mid)|*.wav;*.mp3;*.wma;*.mid|すべてのファイル (*.*)|*.*";
            if (openFileDialog5.ShowDialog() == DialogResult.OK)
            {
                textBox_timer_app_arg.Text = openFileDialog5.FileName;
            }
        }

        private void button_set_now_day_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Now;
        }

        private void button_set_day_sub1_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = dateTimePicker1.Value.AddDays(-1);
        }

        private void button_set_day_add1_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = dateTimePicker1.Value.AddDays(1);
        }

        // 実行するもの
        private void textBox_timer_app_TextChanged(object sender, EventArgs e)
        {
            if (textBox_timer_app.Text.ToLower() == "?script")
            {
                radioButton_t_win_size_hide.Show();
                label_t_win_size.Width = 350;
            }
            else
            {
                radioButton_t_win_size_hide.Hide();
                label_t_win_size.Width = 290;
                if (radioButton_t_win_size_hide.Checked)
                    radioButton_t_win_size_normal.Checked = true;
            }
        }

        private void textBox_timer_app_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ?
                        DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// Only the first dropped path is used, and there is no preview or apply here.
        /// </summary>
        private void textBox_timer_app_DragDrop(object sender, DragEventArgs e)
        {
            ((TextBox)sender).Text = ((string[])(e.Data.GetData(DataFormats.FileDrop)))[0];  // path of drop file
        }

        private void textBox_timer_app_arg_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? 
                        DragDropEffects.Copy : DragDropEffects.None;
        }

        private void textBox_timer_app_arg_DragDrop(object sender, DragEventArgs e)
        {
            ((TextBox)sender).Text = ((string[])(e.Data.GetData(DataFormats.FileDrop)))[0];  // path of drop file
        }

        private void button_sound_play_Click(object sender, EventArgs e)
        {
            // Both play buttons share one overload, each passing its own button and path box.
            button_sound_play_Click(button_sound_play, textBox_app_arg);
        }

        private void button_timer_sound_play_Click(object sender, EventArgs e)
        {
            button_sound_play_Click(button_timer_sound_play, textBox_timer_app_arg);
        }

        /// <summary>
        /// The button text doubles as state: "再生" means idle, and any other text means playing, so
        /// a click stops playback.
        /// </summary>
        private void button_sound_play_Click(Button button, TextBox textBox_app_arg)
        {
            if (button.Text == "再生")
            {
                // Playback starts only if sound_open succeeds. The flag then tells the stop and
                // closing paths that a close is still owed.
                if (form2.sound_open(textBox_app_arg.Text))
                {
                    form2.sound_play();
                    sound_close_unfinished = true;
                    button.Text = "■";
                    toolTip1.SetToolTip(button, "停止");
                    // 再生終了監視スレッド開始
                    sound_play_end_check(button);
                }
                else
                {
                    MessageBox.Show("再生できませんでした。　　", "renrotix", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                sound_play_end(button);
            }
        }

        private void sound_play_end_check(Button button)
        {
            // 再生終了監視スレッド開始
            Thread t = new Thread(new ParameterizedThreadStart(sound_play_end_check2));
            // The thread is not marked as background, so it ends only when playback stops or when
            // Invoke throws, for example after the form is disposed. The empty catch absorbs that.
            t.Start(button);
        }

        private void sound_play_end_check2(object button)
        {
            // The first check waits one second so it does not run right after sound_play starts.
            Thread.Sleep(1000);
            // 再生が終わったら自動的に［停止］する
            try
            {
                // Polls every 500 ms, and each query runs on the UI thread through Invoke.
                while ((bool)Invoke(new delegate_bool(form2.sound_is_playing)))
                {
                    Thread.Sleep(500);
                }
                // Stopping also runs on the UI thread because it changes the button and tooltip.
                Invoke(new delegate_button(sound_play_end), button);
            }
            catch
            {
            }
        }

        private void sound_play_end(Button button)
        {
            // The flag makes stopping run only once. After a manual stop, the watcher's later call
            // finds it false and does nothing.
            if (sound_close_unfinished)
            {
                form2.sound_close();
                sound_close_unfinished = false;
                button.Text = "再生";
                toolTip1.SetToolTip(button, "");
            }
        }

        private void textBox_app_arg_TextChanged(object sender, EventArgs e)
        {
            check_disp_button_sound_play(button_sound_play, textBox_app_arg);
        }

        private void textBox_timer_app_arg_TextChanged(object sender, EventArgs e)
        {
            check_disp_button_sound_play(button_timer_sound_play, textBox_timer_app_arg);

            // The arg box turns red while it still holds the placeholder.
            textBox_timer_app_arg.ForeColor =    // 文字色
                 textBox_timer_app_arg.Text == please_sound_file ? Color.Red : Color.Black;
        }

        private void check_disp_button_sound_play(Button button, TextBox textBox_app_arg)
        {
            // The text is lowercased and trimmed first, so "Alarm.MP3 " matches. Only these four
            // extensions at the end show the button.
            button.Visible = Regex.IsMatch(textBox_app_arg.Text.ToLower().Trim(), @"\.(wav|mp3|wma|mid)$");
        }

        private void Form3_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes a sound that is still open when the dialog closes during playback.
            if (sound_close_unfinished)
                form2.sound_close();
        }

        private void linkLabel_sound_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Works as a toggle: it fills in "?Sound" and the placeholder, or clears both boxes if
            // the placeholder is already there.
            if (textBox_timer_app_arg.Text != please_sound_file)
            {
                textBox_timer_app.Text      = "?Sound";
                textBox_timer_app_arg.Text  = please_sound_file;
            }
            else
            {
                textBox_timer_app.Text = "";
                textBox_timer_app_arg.Text = "";
            }
        }
    }
}
