/*
 * Runs the tabbed settings dialog that edits one window owned by form2: the text, font, colours,
 * opacity, alignment, preview image, launch targets, timer and monitor tabs. Form3_Load
 * initialises the controls from fields that are already set and sets load_end only at the very
 * end, so handlers fired during setup can tell they are not user edits. Most handlers change a
 * shared field or control and then call form2.form3_button_apply(), so form2 sees the change
 * straight away. show_image and show_image2 load a local or downloaded picture into a scaled
 * preview. When image_just_req is set, they also size the W, H, X, Y and magnification fields from
 * that picture. The help button's HTML page is built by set_help_text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace KP
{
    public partial class Form3 : Form
    {

        private void Form3_Load(object sender, EventArgs e)
        {

            // Always open on the first tab, whatever tab was selected when the dialog was last
            // designed or shown.
            tabControl1.SelectedIndex = 0;

            openFileDialog1.Title = "画像ファイルの選択 - 小窓プロジェクト";
            openFileDialog2.Title = "ファイルの選択 - 小窓プロジェクト";

            openFileDialog1.Filter = "Image Files (BMP/GIF/JPEG/PNG/TIFF)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff"
                                   + "|Application Files (All Files)|*.*";
            openFileDialog2.Filter = "Application Files (All Files)|*.*";

            // Capture the neutral button colour before the highlight calls below paint one button
            // pink; reading it afterwards could store pink as the neutral colour.
            button_color                = button1.BackColor;


            text_align_button_highlight();
            image_align_button_highlight();


            // Run the visibility helpers once against the loaded values, because their change
            // events are not raised for values that were set before the form loaded.
            check_image_dst();

            check_image_icon_type();

            checkBox_timer_enable_visible();


            // Put the caret after the last character; Form3_Shown then scrolls it into view.
            textBox1.SelectionStart  = textBox1.Text.Length;
            textBox1.SelectionLength = 0;

            show_image();


            // opacity is a fraction; with a Maximum of 100 an opacity of 0.85 gives slider
            // position 85 and the label "85 %".
            trackBar1.Value      = (int)(opacity * trackBar1.Maximum);
            label_opacity.Text   = (opacity * 100).ToString("f0") + " %";

            // f0 rounds the point size, so a 9.75 pt font shows as "10 Point" under its name.
            label_font.Text      = (textBox1.Font.Name + "\n" + textBox1.Font.Size.ToString("f0") + " " + textBox1.Font.Unit).ToString();


            // The designed size becomes the smallest size the user can drag the dialog to.
            MinimumSize          = Size;


            // No TextChanged event fires for text that starts empty and stays empty, so the
            // handler is called directly to bring the dependent controls into step.
            if (textBox_app.Text == "")
            {
                textBox_app_TextChanged(null, null);
            }

            if (textBox_timer_app.Text == "")
            {
                textBox_timer_app_TextChanged(null, null);
            }


            label_timer_done.Top     = label_act_time.Top + 1;
            // Tag must already hold a boxed bool here; any other value makes this cast throw.
            label_timer_done.Visible = (bool)label_timer_done.Tag;

            label_time_now.Text = "";

            // Poll every 100 ms; timer1 keeps running for the whole life of the dialog.
            timer1.Interval = 100;
            timer1.Start();

            // Set last, so the checks on load_end in other handlers ignore events that the setup
            // above triggered.
            load_end = true;
        }

        private void Form3_Shown(object sender, EventArgs e)
        {
            textBox1.Focus();

            textBox1.ScrollToCaret();
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // Map the slider position back to a 0..1 fraction; the double casts stop integer
            // division from giving 0 for every position except Maximum.
            opacity            = (double)trackBar1.Value / (double)trackBar1.Maximum;

            label_opacity.Text = (opacity * 100).ToString("f0") + " %";


            form2.form3_button_apply();
        }

        private void button_font_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the current font and colour so that confirming without
            // changes leaves them as they were.
            fontDialog1.ShowColor = true;
            fontDialog1.Font      = textBox1.Font;
            fontDialog1.Color     = textBox1.ForeColor;

            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox1.Font         = fontDialog1.Font;
                textBox1.ForeColor    = fontDialog1.Color;

                label_font.Text       = (textBox1.Font.Name + "\n" + textBox1.Font.Size.ToString("f0") + " " + textBox1.Font.Unit).ToString();

                form2.form3_button_apply();
            }
        }

        private void button_back_color_Click(object sender, EventArgs e)
        {
            colorDialog1.Color     = textBox1.BackColor;
            colorDialog1.FullOpen  = true;

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox1.BackColor = colorDialog1.Color;

                form2.form3_button_apply();
            }
        }

        /// <summary>
        /// Called on every keystroke in the image path, so the URL-only controls and the W/H lock
        /// track the text as it is typed.
        /// </summary>
        private void textBox_image_file_TextChanged(object sender, EventArgs e)
        {
            check_image_dst();


            numericUpDown_W_H_Enable_check();


            // Only a user edit after load asks the next preview to resize the window to the new
            // image; the initial load keeps the stored size.
            if (load_end) image_just_req = true;
        }

        private void checkBox_image_save_CheckedChanged(object sender, EventArgs e)
        {
            check_image_dst();
        }

        /// <summary>
        /// Shows the download controls only for paths that begin with "http". The save-folder row
        /// appears only when such a URL is also set to be saved.
        /// </summary>
        private void check_image_dst()
        {
            // Only a match at index 0 counts, so a local path that merely contains "http" is still
            // treated as a file.
            bool is_URL                   = textBox_image_file.Text.IndexOf("http") == 0;

            label_image_interval.Visible  = is_URL;
            comboBox_image_interval.Visible = is_URL;
            checkBox_image_save.Visible   = is_URL;

            bool check                    = is_URL && checkBox_image_save.Checked;

            label_image_dst.Visible       = check;
            textBox_image_dst.Visible     = check;
            button_image_dst.Visible      = check;

            // Shrink the preview area so it ends 10 px above whichever input row is the lowest one
            // shown.
            label_image.Height = (check) ? textBox_image_dst.Top - 10 : textBox_image_file.Top - 10;
        }

        private void button_image_dst_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description         = "フォルダ選択 - 小窓プロジェクト";
            folderBrowserDialog1.RootFolder          = Environment.SpecialFolder.Desktop;
            folderBrowserDialog1.SelectedPath        = Application.StartupPath;
            folderBrowserDialog1.ShowNewFolderButton = true;


            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox_image_dst.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void button_image_disp_Click(object sender, EventArgs e)
        {
            show_image();
        }

        private void button_image_sel_Click(object sender, EventArgs e)
        {
            string wd = textBox_image_file.Text;

            try
            {
                // For a local path, open the dialog in the file's folder. A path with no backslash
                // makes LastIndexOf return -1, Substring throws, and the empty catch keeps the
                // previous InitialDirectory.
                openFileDialog1.InitialDirectory = (wd.IndexOf("http") == 0) ? Application.StartupPath : wd.Substring(0, wd.LastIndexOf(@"\"));
            }
            catch
            {
            }
            
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox_image_file.Text = openFileDialog1.FileName;

                show_image();

                form2.form3_button_apply();
            }
        }

        /// <summary>
        /// Wraps show_image2 with a wait cursor and a status message, then reports a failure when a
        /// path was given but no preview came out.
        /// </summary>
        private void show_image()
        {
            Cursor c     = Cursor;

            Cursor       = Cursors.WaitCursor;

            // The label owns the preview bitmap created in show_image2, so it is disposed here
            // before it is replaced.
            if (label_image.Image != null) label_image.Image.Dispose(); // 前のプレビューを解放
            label_image.Image = null;
            label_image.Text  = "表示準備中";
            // Repaint immediately so the placeholder text is visible while a possibly slow
            // download runs on this thread.
            label_image.Refresh();


            show_image2();


            // An empty path shows no message at all; a non-empty path with no preview shows the
            // error text.
            label_image.Text  = (textBox_image_file.Text.Length >= 1 && label_image.Image == null) ? "画像を取得できません！" : "" ;


            Cursor       = c;
        }

        /// <summary>
        /// Loads the image at textBox_image_file into a preview that is scaled down but never
        /// enlarged, and shows its pixel size. A URL is first downloaded into a temporary file,
        /// which is deleted afterwards.
        /// </summary>
        private void show_image2()
        {
            label_image_size.Hide();

            if (textBox_image_file.Text != "")
            {
                string url = textBox_image_file.Text;
                // A temp file is created for local paths too, so the File.Delete below always has
                // a file to remove.
                string tmp = Path.GetTempFileName();
                string dst = "";

                // From here on, url is the local path to load and dst holds the original address.
                if (url.IndexOf("http") == 0)
                {
                    dst = url;
                    url = tmp;

                    WebClient wc = new WebClient();

                    try
                    {
                        wc.DownloadFile(dst, url);
                    }
                    catch
                    {
                        // An empty path cannot be opened, so the load below fails and its catch
                        // clears the preview.
                        url = "";
                    }

                    wc.Dispose();
                }


                try
                {
                    // When the icon box is checked, the file's icon of the chosen type is
                    // previewed instead of the file opened as a bitmap; either way, src is
                    // disposed after scaling.
                    using (Bitmap src = (!checkBox_image_icon.Checked) ? new Bitmap(url) : form2.get_icon_from_file(url, form2.get_icon_type(comboBox_image_icon_type.Text)))
                    {
                        float r1 = (float)label_image.Width  / (float)src.Width;
                        float r2 = (float)label_image.Height / (float)src.Height;
                        // Use the smaller ratio so that both sides fit. For example, a 400×200
                        // image in a 200×150 label gives r1 0.5 and r2 0.75, so r3 is 0.5 and the
                        // preview is 200×100.
                        float r3 = Math.Min(r1, r2);

                        // Clamping at 1 keeps small images at their real size instead of enlarging
                        // them.
                        if (r3 > 1) r3 = 1;


                        // dub is not disposed here: it becomes label_image.Image, and show_image
                        // disposes it before the next preview.
                        Bitmap dub = new Bitmap((int)((float)src.Width * r3), (int)((float)src.Height * r3));

                        using (Graphics gra = Graphics.FromImage(dub))
                        {
                            gra.DrawImage(src, 0, 0, dub.Width, dub.Height);

                            label_image.Image = dub;


                            if (image_just_req)
                            {
                                // Cleared first, so the size fields are set once per path change
                                // and not on every redisplay.
                                image_just_req = false;

                                int  mag       = 100;
                                // form2.margin is the fallback when the margin box does not parse
                                // as an integer.
                                int  pad       = form2.margin;

                                try
                                {
                                    pad        = int.Parse(comboBox_margin.Text);
                                }
                                catch
                                {
                                }

                                // Oversized images get a percentage that fits both limits. With
                                // limits of 800×600, a 1600×900 image gives mag1 50 and mag2 about
                                // 66.7, so mag is 50 and the content is 800×450.
                                if (src.Width > Form1.fit_image_W_limit  || src.Height > Form1.fit_image_H_limit)
                                {
                                    float mag1 = (float)Form1.fit_image_W_limit  / (float)src.Width  * 100;
                                    float mag2 = (float)Form1.fit_image_H_limit  / (float)src.Height * 100;

                                    mag        = (int)Math.Min(mag1, mag2);
                                }


                                // Integer arithmetic truncates, so the content size can be a pixel
                                // smaller than the exact product.
                                int ww         = src.Width  * mag / 100;
                                int hh         = src.Height * mag / 100;


                                // In icon mode only the magnification and alignment are updated;
                                // the window size and position are left alone.
                                if (!form2.icon_mode)
                                {
                                    // The margin is added on both sides; with a pad of 5, content
                                    // 800 px wide needs a window 810 px wide.
                                    numericUpDown_W.Value = ww + pad * 2;
                                    numericUpDown_H.Value = hh + pad * 2;


                                    if (edit_new)
                                    {
                                        // A new window is centred horizontally on the primary
                                        // screen. It is placed 2 px above this dialog, but never
                                        // higher than y = 10.
                                        numericUpDown_X.Value = (Screen.PrimaryScreen.WorkingArea.Width - numericUpDown_W.Value) / 2;
                                        numericUpDown_Y.Value = Math.Max(10, Top - numericUpDown_H.Value - 2);
                                    }
                                }

                                numericUpDown_mag.Value      = mag;
                                image_align                  = ContentAlignment.MiddleCenter;
                                // Mode 0 highlights the centre button without moving focus, unlike
                                // the button handlers, which focus OK.
                                image_align_button_highlight(0);
                            }


                            label_image_size.Text        = src.Width + " px × " + src.Height + " px";
                            label_image_size.Show();
                        }
                    }
                }
                catch 
                {
                    // Any failure while loading, scaling or setting the fields leaves no preview;
                    // show_image then shows the error text.
                    label_image.Image = null;
                }

                // Runs on both the success and the caught-failure paths, so the downloaded copy is
                // not left behind.
                File.Delete(tmp);
            }
            else
            {
                label_image.Image = null;
            }
        }

        private void button_app_sel_Click(object sender, EventArgs e)
        {
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                textBox_app.Text  = openFileDialog2.FileName;
            }
        }

        private void button_app_arg_sel_Click(object sender, EventArgs e)
        {
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                textBox_app_arg.Text  = openFileDialog2.FileName;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            text_align = ContentAlignment.TopLeft;
            text_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            text_align = ContentAlignment.TopCenter;
            text_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            text_align = ContentAlignment.TopRight;
            text_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            text_align = ContentAlignment.MiddleLeft;
            text_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            text_align = ContentAlignment.MiddleCenter;
            text_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            text_align = ContentAlignment.MiddleRight;
            text_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            text_align = ContentAlignment.BottomLeft;
            text_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            text_align = ContentAlignment.BottomCenter;
            text_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            text_align = ContentAlignment.BottomRight;
            text_align_button_highlight();

            form2.form3_button_apply();
        }

        /// <summary>
        /// Resets all nine text-alignment buttons and then marks in pink the one that matches
        /// text_align. Focus moves to OK so the clicked button does not keep a focus frame.
        /// </summary>
        private void text_align_button_highlight()
        {
            button1.BackColor     = button_color;
            button2.BackColor     = button_color;
            button3.BackColor     = button_color;
            button4.BackColor     = button_color;
            button5.BackColor     = button_color;
            button6.BackColor     = button_color;
            button7.BackColor     = button_color;
            button8.BackColor     = button_color;
            button9.BackColor     = button_color;

            // An alignment value outside the nine cases leaves every button neutral.
            switch (text_align)
            {
                case ContentAlignment.TopLeft       : button1.BackColor = Color.Pink; break;
                case ContentAlignment.TopCenter     : button2.BackColor = Color.Pink; break;
                case ContentAlignment.TopRight      : button3.BackColor = Color.Pink; break;
                case ContentAlignment.MiddleLeft    : button4.BackColor = Color.Pink; break;
                case ContentAlignment.MiddleCenter  : button5.BackColor = Color.Pink; break;
                case ContentAlignment.MiddleRight   : button6.BackColor = Color.Pink; break;
                case ContentAlignment.BottomLeft    : button7.BackColor = Color.Pink; break;
                case ContentAlignment.BottomCenter  : button8.BackColor = Color.Pink; break;
                case ContentAlignment.BottomRight   : button9.BackColor = Color.Pink; break;
            }


            button_OK.Focus();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            image_align = ContentAlignment.TopLeft;
            image_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            image_align = ContentAlignment.TopCenter;
            image_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button12_Click(object sender, EventArgs e)
        {
            image_align = ContentAlignment.TopRight;
            image_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button13_Click(object sender, EventArgs e)
        {
            image_align = ContentAlignment.MiddleLeft;
            image_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button14_Click(object sender, EventArgs e)
        {
            image_align = ContentAlignment.MiddleCenter;
            image_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button15_Click(object sender, EventArgs e)
        {
            image_align = ContentAlignment.MiddleRight;
            image_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button16_Click(object sender, EventArgs e)
        {
            image_align = ContentAlignment.BottomLeft;
            image_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            image_align = ContentAlignment.BottomCenter;
            image_align_button_highlight();

            form2.form3_button_apply();
        }

        private void button18_Click(object sender, EventArgs e)
        {
            image_align = ContentAlignment.BottomRight;
            image_align_button_highlight();

            form2.form3_button_apply();
        }

        /// <summary>
        /// The parameterless overload is the one that moves focus to OK, as the button handlers
        /// expect.
        /// </summary>
        public void image_align_button_highlight()
        {
            image_align_button_highlight(1);
        }

        /// <summary>
        /// Same reset-then-mark scheme as text_align_button_highlight, applied to image_align and
        /// buttons 10–18; only mode 1 moves focus to OK.
        /// </summary>
        public void image_align_button_highlight(int mode)
        {
            button10.BackColor     = button_color;
            button11.BackColor     = button_color;
            button12.BackColor     = button_color;
            button13.BackColor     = button_color;
            button14.BackColor     = button_color;
            button15.BackColor     = button_color;
            button16.BackColor     = button_color;
            button17.BackColor     = button_color;
            button18.BackColor     = button_color;

            switch (image_align)
            {
                case ContentAlignment.TopLeft       : button10.BackColor = Color.Pink; break;
                case ContentAlignment.TopCenter     : button11.BackColor = Color.Pink; break;
                case ContentAlignment.TopRight      : button12.BackColor = Color.Pink; break;
                case ContentAlignment.MiddleLeft    : button13.BackColor = Color.Pink; break;
                case ContentAlignment.MiddleCenter  : button14.BackColor = Color.Pink; break;
                case ContentAlignment.MiddleRight   : button15.BackColor = Color.Pink; break;
                case ContentAlignment.BottomLeft    : button16.BackColor = Color.Pink; break;
                case ContentAlignment.BottomCenter  : button17.BackColor = Color.Pink; break;
                case ContentAlignment.BottomRight   : button18.BackColor = Color.Pink; break;
            }


            if (mode == 1) button_OK.Focus();
        }

        private void checkBox_timer_enable_CheckedChanged(object sender, EventArgs e)
        {
            // During load, Form3_Load sets the enabled state and the done label itself.
            if (!load_end) return;


            checkBox_timer_enable_visible();

            // Re-enabling the timer clears the done marker in Tag and hides the label, so a
            // finished timer can fire again.
            if (checkBox_timer_enable.Checked)
            {
                label_timer_done.Tag     = false;
                label_timer_done.Hide();
            }
        }

        private void checkBox_timer_enable_visible()
        {
            bool ena                        = checkBox_timer_enable.Checked;

            groupBox_timer_date.Enabled     = ena;
            groupBox_timer_time.Enabled     = ena;
            groupBox_timer_action.Enabled   = ena;
            label_act_time.Visible          = ena;
        }

        private void checkBox_fit_text_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_W_H_Enable_check();
        }

        /// <summary>
        /// Width and height are locked only when the window fits its text and has no image; an
        /// image path makes them editable again.
        /// </summary>
        private void numericUpDown_W_H_Enable_check()
        {
            bool ena                    = (!(checkBox_fit_text.Checked && textBox_image_file.Text == ""));

            numericUpDown_W.Enabled     = ena;
            numericUpDown_H.Enabled     = ena;
        }

        private void button_mag_reset_Click(object sender, EventArgs e)
        {
            numericUpDown_mag.Value = 100;

            form2.form3_button_apply();
        }

        private void button_fit_image_Click(object sender, EventArgs e)
        {
            form2.form3_button_fit_image();
        }

        private void button_fit_image_inv_Click(object sender, EventArgs e)
        {
            form2.form3_button_fit_image_inv();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // form2 gets its cancel call before the dialog closes.
            form2.form3_button_cancel();

            Close();
        }

        private void button_apply_Click(object sender, EventArgs e)
        {
            // The true argument is passed only from the Apply and OK buttons; the live-edit
            // handlers call the parameterless form.
            form2.form3_button_apply(true);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            form2.form3_button_ok(true);

            Close();
        }

        private void textBox1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; any other dragged data shows the no-drop cursor.
            e.Effect = (e.Data.GetDataPresent(DataFormats.FileDrop)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void textBox1_DragDrop(object sender, DragEventArgs e)
        {
            // Each dropped path is wrapped in double quotes and ends with CRLF, one per line, so
            // paths with spaces stay whole.
            foreach (string v in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                textBox1.AppendText("\"" + v + "\"" + "\r\n");
            }
        }

        /// <summary>
        /// The CPU, HDD, network and memory tabs restyle textBox1. The look from before entering
        /// that group is saved and put back when the user leaves it.
        /// </summary>
        private void tabControl_special_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage sel = tabControl_special.SelectedTab;

            if (load_end)
            {
                // Leaving a non-monitor tab takes a snapshot. The font is cloned so that later
                // font changes cannot alter the saved copy.
                if (special_tabPage_prev != tabPage_cpu && special_tabPage_prev != tabPage_HDD && special_tabPage_prev != tabPage_net && special_tabPage_prev != tabPage_memory)
                {
                    special_tabPage_font0      = (Font)textBox1.Font.Clone();
                    special_tabPage_foreColor0 = textBox1.ForeColor;
                    special_tabPage_backColor0 = textBox1.BackColor;
                }
                else if (sel != tabPage_cpu && sel != tabPage_HDD && sel != tabPage_net && sel != tabPage_memory && special_tabPage_font0 != null)
                {
                    textBox1.Font      = special_tabPage_font0;
                    textBox1.ForeColor = special_tabPage_foreColor0;
                    textBox1.BackColor = special_tabPage_backColor0;
                }


                if (sel == tabPage_cpu || sel == tabPage_HDD || sel == tabPage_net)
                {
                    // The CPU, HDD and network tabs switch to a fixed-width font of the same size
                    // and unit; the memory tab keeps its font.
                    textBox1.Font  = new Font("ＭＳ ゴシック", textBox1.Font.Size, textBox1.Font.Unit);
                }

                if (sel == tabPage_cpu || sel == tabPage_memory || sel == tabPage_HDD || sel == tabPage_net)
                {
                    Color col      = textBox1.ForeColor;

                    // Only the default black text is recoloured, so a colour the user picked is
                    // kept. HDD and network also get their own background, while CPU and memory
                    // keep the current one.
                    if (col.ToArgb() == Color.Black.ToArgb())
                    {
                        textBox1.ForeColor = Color.White;

                        if (sel == tabPage_HDD)
                        {
                            textBox1.BackColor = Color.DeepPink;
                        }
                        else if (sel == tabPage_net)
                        {
                            textBox1.BackColor = Color.DarkOrange;
                        }
                    }
                }
            }


            // Updated even before load_end, so the first user tab change is compared against the
            // tab that was set during loading.
            special_tabPage_prev = sel;
        }

        private void comboBox_HDD_Enter(object sender, EventArgs e)
        {
            // The list is filled on first focus only. Form1 builds its shared drive list just once
            // and then reuses it.
            if (comboBox_HDD_listed) return;

            comboBox_HDD_listed = true;


            if (!Form1.HDD_listed) Form1.HDD_listing();

            foreach (string hdd in Form1.HDD_list)
            {
                comboBox_HDD.Items.Add(hdd);
            }
        }

        private void comboBox_net_Enter(object sender, EventArgs e)
        {
            if (comboBox_net_listed) return;

            comboBox_net_listed = true;


            if (!Form1.net_listed) Form1.net_listing();

            foreach (string net in Form1.net_list)
            {
                // A leading number and dot are stripped from each entry, so "3.Ethernet" is listed
                // as "Ethernet".
                comboBox_net.Items.Add(Regex.Replace(net, @"^[0-9]+\.", ""));
            }
        }

        private void button_command_help_Click(object sender, EventArgs e)
        {
            help_start();
        }


        private void set_help_text()
        {
            // Sets the help window's content to a static HTML page, in Japanese, that lists the ?
            // commands and the script instructions.
            form_help.webBrowser1.DocumentText =

@"
<!DOCTYPE HTML PUBLIC '-//W3C//DTD HTML 4.01 Transitional//EN'>
<HTML lang='ja'>
<HEAD>
<TITLE>小窓プロジェクト コマンド HELP</TITLE>
<STYLE>
BODY  {font:11pt 'MS UI Gothic' #000000; background:#B0FFF0}
TABLE {font:11pt 'MS UI Gothic'}
TD    {padding:0px 4px 0px 4px}
.C0   {padding:5px 0px 5px 0px; font-size:14pt; font-weight:bold; background:#90F0D0}
.C1   {font-size:13pt; font-weight:bold}
.C2   {font:11pt 'ＭＳ ゴシック'}
</STYLE>
</HEAD>
<BODY>

<DIV ALIGN='center' CLASS='C0'>
小窓プロジェクト専用コマンド一覧
</DIV>
<BR>

　アプリ名には、通常の 「実行ファイル名」 や、関連付けされた 「ファイル名」 
の他に、URL 名や、下記に示す <B>?</B> 文字で始まる小窓プロジェクト独自の
 「コマンド名」 も指定できます。
なお、コマンド名の文字は、大文字、小文字のどちらでも構いません。<BR>

<BR>
<HR>
<BR>

<SPAN CLASS='C1'>?Show</SPAN><BR>
<BR>
　引数で指定した 「グループ名」 の小窓を 「表示」 状態にします。<BR>
　引数が 「_self」 の場合、自身の小窓が対象になります。<BR>

<BR>
<HR>
<BR>

<SPAN CLASS='C1'>?Hide</SPAN><BR>
<BR>
　引数で指定した 「グループ名」 の小窓を 「非表示」 状態にします。<BR>
　引数が 「_self」 の場合、自身の小窓が対象になります。<BR>

<BR>
<HR>
<BR>

<SPAN CLASS='C1'>?ShowHide</SPAN><BR>
<BR>
　引数で指定した 「グループ名」 の小窓の表示状態を、切り替えます。<BR>
　小窓が表示状態なら非表示状態にし、逆に非表示状態なら表示状態にします。<BR>
　引数が 「_self」 の場合、自身の小窓が対象になります。<BR>

<BR>
<HR>
<BR>

<SPAN CLASS='C1'>?Delete</SPAN><BR>
<BR>
　引数で指定した 「グループ名」 の小窓を、削除（専用ゴミ箱へ移動）します。<BR>
　引数が 「_self」 の場合、自身の小窓が対象になります。<BR>

<BR>
<HR>
<BR>

<SPAN CLASS='C1'>?Erase</SPAN><BR>
<BR>
　引数で指定した 「グループ名」 の小窓を 「完全消去」 します。<BR>
　引数が 「_self」 の場合、自身の小窓が対象になります。<BR>

<BR>
<HR>
<BR>

<SPAN CLASS='C1'>?Erase2</SPAN><BR>
<BR>
　引数で指定した 「グループ名」 の小窓を 「完全消去」 します。<BR>
　同時に、画像名で指定されたファイルも、削除します。<BR>
　引数が 「_self」 の場合、自身の小窓が対象になります。<BR>

<BR>
<HR>
<BR>

<SPAN CLASS='C1'>?Sound</SPAN><BR>
<BR>
　引数で指定した 「サウンド ファイル」 を再生します。<BR>
　再生の停止は、右クリックメニュー 「■サウンド停止！」 で可能です。<BR>

<BR>
<HR>
<BR>

<SPAN CLASS='C1'>?Sound2</SPAN><BR>
<BR>
　引数で指定した 「サウンド ファイル」 を再生します。<BR>
　同時に、再生停止ボタンが付いた 「メッセージ ボックス」 も表示します。<BR>

<BR>
<HR>
<BR>

<SPAN CLASS='C1'>?Script</SPAN><BR>
<BR>
　引数で指定した 「スクリプトファイル」 を、実行します。<BR>
　引数がない場合、小窓の 「文書」 をスクリプトとみなします。<BR>

<BR>

<TABLE BORDER='1' WIDTH='100%'>
<CAPTION>スクリプト用命令一覧</CAPTION>
<COL SPAN='2' STYLE='background:#B0F0E0'>
<COL SPAN='1' STYLE='background:#D0FFF0'>

<TR><TD>  exe          </TD><TD>&lt;file&gt; &lt;arg&gt; </TD><TD> プログラム file を起動する                </TD></TR>
<TR><TD>  exe_min      </TD><TD>&lt;file&gt; &lt;arg&gt; </TD><TD> ウィンドウを最小化し、プログラムを起動する</TD></TR>
<TR><TD>  exe_max      </TD><TD>&lt;file&gt; &lt;arg&gt; </TD><TD> ウィンドウを最大化し、プログラムを起動する</TD></TR>
<TR><TD>  wait_for_exit</TD><TD>　                       </TD><TD> 直前のプログラムが終了するまで待つ        </TD></TR>
<TR><TD>  wait         </TD><TD>&lt;num&gt;              </TD><TD> num[秒] 待つ                              </TD></TR>
<TR><TD>  pause        </TD><TD>　                       </TD><TD> 何かキーが押されるのを待つ                </TD></TR>

<TR><TD>  top          </TD><TD>　                       </TD><TD> モニタウィンドウを常に最前面にする        </TD></TR>
<TR><TD>  hide         </TD><TD>　                       </TD><TD> モニタウィンドウを隠す                    </TD></TR>

<TR><TD>  show         </TD><TD>　                       </TD><TD> モニタウィンドウを見せる                  </TD></TR>
<TR><TD>  min          </TD><TD>　                       </TD><TD> モニタウィンドウを最小化する              </TD></TR>
<TR><TD>  normal       </TD><TD>　                       </TD><TD> モニタウィンドウを元の大きさに戻す        </TD></TR>
<TR><TD>  size         </TD><TD>&lt;W&gt; &lt;H&gt;      </TD><TD> モニタウィンドウの大きさ[px]を設定する    </TD></TR>
<TR><TD>  location     </TD><TD>&lt;X&gt; &lt;Y&gt;      </TD><TD> モニタウィンドウの位置[px]を設定する      </TD></TR>
<TR><TD>  location     </TD><TD>center                   </TD><TD> モニタウィンドウの位置を中央に設定する    </TD></TR>
<TR><TD>  clear        </TD><TD>　                       </TD><TD> モニタウィンドウの表示内容をクリアする    </TD></TR>
<TR><TD>  style        </TD><TD>&lt;num&gt;              </TD><TD> モニタウィンドウのスタイルを設定する      <BR>
                                                                   0 = Sizable(既定),　1 = SizableToolWindow,<BR>
                                                                   2 = Fixed3D,      　3 = FixedDialog,      <BR>
                                                                   4 = FixedSingle,  　5 = FixedToolWindow,  <BR>
                                                                   6 = None(枠なし)                          </TD></TR>
<TR><TD>  color        </TD><TD>&lt;hex&gt; &lt;hex&gt;  </TD><TD> モニタウィンドウの文字色と背景色を設定する<BR>
                                                                   ( 色は それぞれ 6桁の16進数 で指定 )      </TD></TR>
<TR><TD>  font_size    </TD><TD>&lt;num&gt;              </TD><TD> モニタウィンドウの文字サイズ[pt]を設定する<BR>
                                                                   ( 既定サイズは 10 )                       </TD></TR>
<TR><TD>  word_wrap    </TD><TD>&lt;num&gt;              </TD><TD> モニタウィンドウの Word Wrap を設定する   <BR>
                                                                   0 = 折り返さない, 1 = 折り返す(既定)      </TD></TR>
<TR><TD>  scroll_bar   </TD><TD>&lt;num&gt;              </TD><TD> モニタウィンドウの Scroll Bar を設定する  <BR>
                                                                   0 = なし(既定), 1 = 縦, 2 = 横, 3 = 両方  </TD></TR>

<TR><TD>  sound_play   </TD><TD>&lt;file&gt;             </TD><TD> サウンド file の再生を開始する            </TD></TR>
<TR><TD>  sound_wait   </TD><TD>　                       </TD><TD> サウンドの再生が終了するまで待つ          </TD></TR>
<TR><TD>  sound_stop   </TD><TD>　                       </TD><TD> サウンドの再生を強制停止する              </TD></TR>

<TR><TD>  //           </TD><TD>　                       </TD><TD> 行末までコメントとみなす
                                                                   （ <SPAN CLASS='C2'>://</SPAN> は例外）   </TD></TR>

</TABLE>

<TABLE>
<COL SPAN='1' WIDTH='50' VALIGN='top'>
<TR><TD>補足1：</TD>
<TD>exe または exe_min または exe_max の語尾に @<曜日リスト> を付けると、現時点が、
それらの曜日の場合だけ、起動します。<BR>
例） exe@月火水木</TD></TR>
<TR><TD>補足2：</TD>
<TD>起動時に、ファイル KP_#startup.txt が本ソフトと同一フォルダに
存在している場合、「スクリプトファイル」 として自動実行します。</TD></TR>
</TABLE>

<BR>
<HR>

</BODY>
</HTML>
";
        }
    }
}
