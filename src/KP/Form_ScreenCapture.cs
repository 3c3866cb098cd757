/*
 * Freezes a snapshot of the whole virtual desktop as the background of a borderless, topmost form
 * covering every monitor. The user then drags a rectangle over it and the selected area is cropped
 * from that frozen snapshot and saved as a PNG in Form1.cap_dir, with the file name stored in
 * Form1.cap_file. Mouse handlers record screen-coordinate corners, adj converts them to form
 * coordinates, and Paint redraws the red outline while dragging. A cancel flag stops all later
 * mouse handling, and ScreenCapture(mode) saves one whole monitor without any dragging.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace KP
{
	public class Form_ScreenCapture : System.Windows.Forms.Form
	{
	    private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label_mark1;
        private System.Windows.Forms.Label label_mark2;

		class USER32
		{
			[DllImport("user32.dll")]
			public static extern IntPtr GetWindowDC(IntPtr ptr);

			[DllImport("user32.dll")]
			public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);

			[DllImport("user32.dll")]
			public static extern IntPtr GetDC(IntPtr hWnd);
		}

		class GDI32
		{
			/// <summary>
			/// Raster operation that copies source pixels unchanged.
			/// </summary>
			public const int SRCCOPY = 0x00CC0020;

			[DllImport("gdi32.dll")]
			public static extern bool BitBlt(IntPtr hdcDst, int xDst, int yDst, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, int rasterOp);
		}

        /// <summary>
        /// start is set by mouse down; end is set by the first move after it, and only then does
        /// Paint draw the outline.
        /// </summary>
        private bool start = false;
        private bool end = false;
        private bool cancel = false;
        private int startX;
        private int startY;
        private int endX;
        private int endY;
        /// <summary>
        /// Selection in form client coordinates, recomputed by adj from the screen-coordinate
        /// corners.
        /// </summary>
        private int X;
        private int Y;
        private int W;
        private int H;
        /// <summary>
        /// Lets MouseMove skip a repaint when the cursor has not moved since the last outline was
        /// drawn.
        /// </summary>
        private bool drawed_Rectangle = false;
        private bool timer_1st = true;

		public Form_ScreenCapture()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ScreenCapture));
            this.label_mark2 = new System.Windows.Forms.Label();
            this.label_mark1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_mark2
            // 
            this.label_mark2.BackColor = System.Drawing.Color.Red;
            this.label_mark2.Location = new System.Drawing.Point(48, 36);
            this.label_mark2.Name = "label_mark2";
            this.label_mark2.Size = new System.Drawing.Size(10, 41);
            this.label_mark2.TabIndex = 0;
            // 
            // label_mark1
            // 
            this.label_mark1.BackColor = System.Drawing.Color.Red;
            this.label_mark1.Location = new System.Drawing.Point(36, 20);
            this.label_mark1.Name = "label_mark1";
            this.label_mark1.Size = new System.Drawing.Size(41, 10);
            this.label_mark1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(255, 192, 255); // #FFC0FF
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(54, 181);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(492, 38);
            this.label1.TabIndex = 0;
            this.label1.Text = ">>>  スクリーン キャプチャ モード  <<<";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label1_MouseMove);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label1_MouseUp);
            // 
            // Form_ScreenCapture
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.label_mark1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_mark2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form_ScreenCapture";
            this.ShowInTaskbar = false;
            this.Text = "Form_ScreenCapture";
            this.TopMost = true;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_ScreenCapture_Paint);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_ScreenCapture_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_ScreenCapture_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_ScreenCapture_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_ScreenCapture_MouseDown);
            this.Load += new System.EventHandler(this.Form_ScreenCapture_Load);
            this.ResumeLayout(false);
		}

		private void Form_ScreenCapture_Load(object sender, System.EventArgs e) {
            // Double buffering keeps the snapshot background from flickering, since every mouse
            // move during a drag calls Refresh.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer,true);
			this.Bounds = get_all_screen_bound();
			// The form's bounds are set first so that the snapshot has the form's size and origin.
			this.BackgroundImage = CreateBitmapFromScreen();

            // Subtracting Left and Top converts screen coordinates to client coordinates. Example:
            // Left = -1280 with a 1920-wide primary and a 492-wide label gives (1920 - 492) / 2 +
            // 1280 = 1994.
            label1.Left = (Screen.PrimaryScreen.WorkingArea.Width - label1.Width) / 2 - this.Left;
            label1.Top = (Screen.PrimaryScreen.WorkingArea.Height - label1.Height) / 2 - this.Top;

            // The marks shrink to 41x1 and 1x41 lines, which together form a crosshair at the drag
            // start.
            label_mark1.Width = 41;
            label_mark1.Height = 1;
            label_mark1.Hide();
            label_mark2.Width = 1;
            label_mark2.Height = 41;
            label_mark2.Hide();
            this.Cursor = Cursors.Cross;

            timer1.Interval = 500;
            timer1.Start();
		}

        private void timer1_Tick(object sender, System.EventArgs e) {
            // The first tick, 500 ms after Load, only activates the form so that it receives keys;
            // each later tick toggles the banner's visibility.
            if (timer_1st) {
                timer_1st = false;
                Activate();
                return;
            }

            label1.Visible = !label1.Visible;
        }

		/// <summary>
		/// The extremes start at 0, so the union always includes the origin. Example: 1920x1080 at
		/// (0,0) plus 1280x1024 at (-1280,0) gives (-1280, 0, 3200, 1080).
		/// </summary>
		private Rectangle get_all_screen_bound() {
			int min_left = 0;
			int max_right = 0;
			int min_top = 0;
			int max_bottom = 0;
			for(int i = 0; i < Screen.AllScreens.Length; i++) {
				Rectangle bounds = Screen.AllScreens[i].Bounds;
				min_left = Math.Min(min_left,bounds.Left);
				max_right = Math.Max(max_right,bounds.Right);
				min_top = Math.Min(min_top,bounds.Top);
				max_bottom = Math.Max(max_bottom,bounds.Bottom);
			}

			return new Rectangle(min_left,min_top,max_right - min_left,max_bottom - min_top);
		}

		private Bitmap CreateBitmapFromScreen() {
			Bitmap bmScreenCap = new Bitmap(this.Width,this.Height);
			Graphics grScreenCap = Graphics.FromImage(bmScreenCap);
			IntPtr _hdcTarget = IntPtr.Zero;
			// A zero window handle gives the DC of the entire screen, so BitBlt reads at the
			// form's screen position.
			IntPtr _hdcSource = USER32.GetDC(_hdcTarget);
			IntPtr _hdcDest = grScreenCap.GetHdc();
			GDI32.BitBlt(_hdcDest, 0, 0, bmScreenCap.Width, bmScreenCap.Height, _hdcSource, this.Left, this.Top, GDI32.SRCCOPY);
			grScreenCap.ReleaseHdc(_hdcDest);
			USER32.ReleaseDC(_hdcTarget, _hdcSource);
			grScreenCap.Dispose();

			return bmScreenCap;
		}

        /// <summary>
        /// W and H are inclusive, so a click without movement yields 1x1. Example: start (100,50),
        /// end (90,60), Left = Top = 0 gives X = 90, Y = 50, W = 11, H = 11.
        /// </summary>
        private void adj() {
            X = Math.Min(startX, endX) - this.Left;
            Y = Math.Min(startY, endY) - this.Top;
            W = Math.Abs(endX - startX) + 1;
            H = Math.Abs(endY - startY) + 1;
        }

		/// <summary>
		/// The banner covers part of the form, so its mouse events are forwarded to keep dragging
		/// working over it.
		/// </summary>
		private void label1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			Form_ScreenCapture_MouseDown(sender,e);
		}

		private void Form_ScreenCapture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (cancel) {
                return;
            }

            timer1.Stop();
            label1.Hide();
            start = true;
            startX = Cursor.Position.X;
            startY = Cursor.Position.Y;
            endX = startX;
            endY = startY;
            int tmp_x = startX - this.Left;
            int tmp_y = startY - this.Top;
            label_mark1.Left = tmp_x - label_mark1.Width / 2;
            label_mark1.Top = tmp_y;
            label_mark2.Top = tmp_y - label_mark2.Height / 2;
            label_mark2.Left = tmp_x;
            label_mark1.Show();
            label_mark2.Show();
		}

        private void label1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            Form_ScreenCapture_MouseMove(sender,e);
        }
        
        private void Form_ScreenCapture_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (cancel) {
                return;
            }

            if (!start) {
                return;
            }

            end = true;

            if (drawed_Rectangle) {
                if (endX == Cursor.Position.X && endY == Cursor.Position.Y) {
                    return;
                }
            }

            Refresh();
        }
        
		private void label1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			Form_ScreenCapture_MouseUp(sender,e);
        }
        
		private void Form_ScreenCapture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (cancel) {
                return;
            }

            adj();
            // Tiny areas count as a click and cancel the capture: 3x3 = 9 cancels, while 2x5 = 10
            // is saved.
            if (W * H < 10) {
                capture_cancel();
                return;
            }

            Bitmap bm = new Bitmap(W,H);
            Graphics gr = Graphics.FromImage(bm);
            // Cropping from the frozen background keeps the red outline and marks out of the saved
            // image.
            gr.DrawImage(this.BackgroundImage,new Rectangle(0,0,W,H),X,Y,W,H,GraphicsUnit.Pixel);
            gr.Dispose();

            Form1.make_cap_dir();
            Form1.cap_file = "KP_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".png";
            bm.Save(Form1.cap_dir + "\\" + Form1.cap_file,System.Drawing.Imaging.ImageFormat.Png);

            bm.Dispose();
            
            Close();
		}

		public void ScreenCapture(int mode) {
			this.Bounds = get_all_screen_bound();
			Bitmap bm = CreateBitmapFromScreen();
            
            // Mode 1 takes index 0 if it is primary and otherwise index 1; any other mode takes
            // the other of the first two entries, so that choice reads index 1.
            int area1 = (Screen.AllScreens[0].Primary) ? 0 : 1;
            int area2 = (Screen.AllScreens[0].Primary) ? 1 : 0;
            Rectangle bounds = Screen.AllScreens[(mode == 1) ? area1 : area2].Bounds;

            Bitmap bm2 = new Bitmap(bounds.Width,bounds.Height);
            Graphics gr = Graphics.FromImage(bm2);
            // Offsets relative to the form's origin map the monitor's screen position into the
            // snapshot bitmap.
            gr.DrawImage(bm,new Rectangle(0,0,bounds.Width,bounds.Height),bounds.Left - this.Left,bounds.Top - this.Top,bounds.Width,bounds.Height,GraphicsUnit.Pixel);
            gr.Dispose();

            Form1.make_cap_dir();
            Form1.cap_file = "KP_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".png";
            bm2.Save(Form1.cap_dir + "\\" + Form1.cap_file,System.Drawing.Imaging.ImageFormat.Png);
            bm2.Dispose();
			bm.Dispose();
		}

        private void Form_ScreenCapture_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            if (!end) {
                return;
            }

            // The end corner is read from the live cursor at paint time rather than from event
            // arguments.
            endX = Cursor.Position.X;
            endY = Cursor.Position.Y;

            adj();

            Graphics gr = e.Graphics;
            // An outline drawn with size W - 1 covers exactly W pixels, matching the inclusive
            // width from adj.
            gr.DrawRectangle(Pens.Red,X,Y,W - 1,H - 1);
            
            drawed_Rectangle = true;
        }

        private void capture_cancel() {
            // The flag is set before the message box opens, so mouse events arriving while it
            // shows, or afterwards, are ignored.
            cancel = true;

            timer1.Stop();
            label1.Hide();
            MessageBox.Show("「スクリーンキャプチャ」 は、キャンセルされました！　　\n" +
                            "キャプチャ領域の指定は、マウスのドラッグで行って下さい。　　\n",
                            "小窓プロジェクト",MessageBoxButtons.OK,MessageBoxIcon.Warning);

            // The caller can tell a cancelled capture from a saved one by this value instead of a
            // file name.
            Form1.cap_file = "canceled";
            Close();
        }

        private void Form_ScreenCapture_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                capture_cancel();
            }

            // Arrow keys nudge the cursor by one pixel for precise corners; KeyPreview routes the
            // keys to the form even when the banner has focus.
            if (e.KeyCode == Keys.Left) {
                Cursor.Position = new Point(Cursor.Position.X - 1,Cursor.Position.Y);
                return;
            }
            if (e.KeyCode == Keys.Right) {
                Cursor.Position = new Point(Cursor.Position.X + 1,Cursor.Position.Y);
                return;
            }
            if (e.KeyCode == Keys.Up) {
                Cursor.Position = new Point(Cursor.Position.X,Cursor.Position.Y - 1);
                return;
            }
            if (e.KeyCode == Keys.Down) {
                Cursor.Position = new Point(Cursor.Position.X,Cursor.Position.Y + 1);
                return;
            }
        }
	}
}
