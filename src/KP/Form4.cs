/*
 * Shows a window that lists the entries stored in the text file named by del_file, previews the
 * selected one, and lets the user mark entries to be restored or erased. disp_list parses each
 * block, which runs from a "{" line to a "}" line, into a Form2_mini and adds one list row per
 * block; al_form2, list_bak and listBox1 stay aligned by index. Restoring hands the block's raw
 * text to Form1 through static fields. Erase and restore only set flags until the close buttons
 * rewrite the file. The caller must set del_file, encoding and keep before the form loads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;

// 編集時は UTF-8 BOM付き[日本(シフトJIS)]、# は Assembly で必要。

namespace KP
	{
	public class Form4 : Form
		// ゴミ箱ウィンドウを表すクラス [ Form4 ]
		{

		// -------------------------------------------------------------
		// 変数など
		// -------------------------------------------------------------
		

		public string del_file;			// ゴミ箱のファイル (名) を保持する。
		/// <summary>
		/// Used both to read the file in disp_list and to rewrite it in the close handlers, so the
		/// rewritten file keeps the encoding it was read with.
		/// </summary>
		public Encoding encoding;		// ファイルを読み書きする文字コードを保持する。
		/// <summary>
		/// Holds one Form2_mini per list row at the same index; list_bak holds each row's original
		/// text so that cancelling an erase can put it back.
		/// </summary>
		private ArrayList al_form2 = new ArrayList();			// 小窓設定を保持する 配列
		private ArrayList list_bak = new ArrayList();

		/// <summary>
		/// When true, the list shows the write date, the erase buttons are hidden, restored rows
		/// are labelled as copies, and neither close handler rewrites the file.
		/// </summary>
		public bool keep;

		// コントロール
		private System.ComponentModel.IContainer components;
		private TextBox textBox_info2;
		private Button button_del_cancel;
		private Label label1;
		private TextBox textBox1;
		private CheckBox checkBox_recycle_position;
		private ListBox listBox1;
		private Button button_ESC;
		private TextBox textBox_info1;
		private Button button_close;
		private Button button_del;
		private Label label_message_copy;
		private Button button_copy;
		private ToolTip toolTip1;
		private Button button_recycle;
		/// <summary>
		/// Value of Form1.recycle_position at load; Form4Closing compares the current value against
		/// it.
		/// </summary>
		private bool recycle_position_org;

		// -------------------------------------------------------------
		// コンストラクタ・初期化
		// -------------------------------------------------------------

		public Form4()
			// コンストラクタ [ Form4 ]
			{
				InitializeComponent();
				// The flag and counter set here are reversed in Dispose, so every Form4 that is
				// created must also be disposed to keep dialog_num balanced.
				Form1.undel_busy = true;
				Form1.dialog_num ++;
			}

		protected override void Dispose( bool disposing )
			{
				// Undoes the constructor's flag and counter changes before the usual component
				// cleanup.
				Form1.undel_busy = false;
				Form1.dialog_num --;
				if( disposing && (components != null) )
					{
						components.Dispose();
					}
				base.Dispose( disposing );
			}

		private void InitializeComponent()
			// 初期化 [ Form4 ]
			{
				this.components = new System.ComponentModel.Container();
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4));
				this.button_del = new System.Windows.Forms.Button();
				this.label_message_copy = new System.Windows.Forms.Label();
				this.button_copy = new System.Windows.Forms.Button();
				this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
				this.button_recycle = new System.Windows.Forms.Button();
				this.button_close = new System.Windows.Forms.Button();
				this.checkBox_recycle_position = new System.Windows.Forms.CheckBox();
				this.button_del_cancel = new System.Windows.Forms.Button();
				this.textBox_info1 = new System.Windows.Forms.TextBox();
				this.button_ESC = new System.Windows.Forms.Button();
				this.listBox1 = new System.Windows.Forms.ListBox();
				this.textBox1 = new System.Windows.Forms.TextBox();
				this.label1 = new System.Windows.Forms.Label();
				this.textBox_info2 = new System.Windows.Forms.TextBox();
				this.SuspendLayout();
				// 
				// button_del
				// 
				this.button_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
				this.button_del.BackColor = System.Drawing.SystemColors.Control;
				this.button_del.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.button_del.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.button_del.Location = new System.Drawing.Point(370, 315);
				this.button_del.Name = "button_del";
				this.button_del.Size = new System.Drawing.Size(88, 23);
				this.button_del.TabIndex = 10;
				this.button_del.Text = "完全消去(&Z)";
				this.toolTip1.SetToolTip(this.button_del, "ゴミ箱から完全に消去する");
				this.button_del.UseVisualStyleBackColor = false;
				this.button_del.Click += new System.EventHandler(this.button_del_Click);
				// 
				// label_message_copy
				// 
				this.label_message_copy.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
				this.label_message_copy.BackColor = System.Drawing.SystemColors.Control;
				this.label_message_copy.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.label_message_copy.ForeColor = System.Drawing.Color.Blue;
				this.label_message_copy.Location = new System.Drawing.Point(95, 304);
				this.label_message_copy.Name = "label_message_copy";
				this.label_message_copy.Size = new System.Drawing.Size(196, 36);
				this.label_message_copy.TabIndex = 5;
				this.label_message_copy.Text = "テキスト コピー 完了！";
				this.label_message_copy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				// 
				// button_copy
				// 
				this.button_copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
				this.button_copy.BackColor = System.Drawing.SystemColors.Control;
				this.button_copy.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.button_copy.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.button_copy.ForeColor = System.Drawing.SystemColors.ControlText;
				this.button_copy.Location = new System.Drawing.Point(370, 280);
				this.button_copy.Name = "button_copy";
				this.button_copy.Size = new System.Drawing.Size(88, 23);
				this.button_copy.TabIndex = 9;
				this.button_copy.Text = "テキストコピー(&C)";
				this.toolTip1.SetToolTip(this.button_copy, "文書をクリップボードへコピー");
				this.button_copy.UseVisualStyleBackColor = false;
				this.button_copy.Click += new System.EventHandler(this.button_copy_Click);
				// 
				// toolTip1
				// 
				this.toolTip1.AutoPopDelay = 10000;
				this.toolTip1.InitialDelay = 300;
				this.toolTip1.ReshowDelay = 100;
				this.toolTip1.ShowAlways = true;
				// 
				// button_recycle
				// 
				this.button_recycle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
				this.button_recycle.BackColor = System.Drawing.SystemColors.Control;
				this.button_recycle.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.button_recycle.Location = new System.Drawing.Point(370, 251);
				this.button_recycle.Name = "button_recycle";
				this.button_recycle.Size = new System.Drawing.Size(88, 23);
				this.button_recycle.TabIndex = 8;
				this.button_recycle.Text = "復元(&R)";
				this.toolTip1.SetToolTip(this.button_recycle, "削除する前の状態に戻す");
				this.button_recycle.UseVisualStyleBackColor = false;
				this.button_recycle.Click += new System.EventHandler(this.button_recycle_Click);
				// 
				// button_close
				// 
				this.button_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
				this.button_close.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.button_close.Location = new System.Drawing.Point(370, 380);
				this.button_close.Name = "button_close";
				this.button_close.Size = new System.Drawing.Size(88, 23);
				this.button_close.TabIndex = 12;
				this.button_close.Text = "閉じる";
				this.toolTip1.SetToolTip(this.button_close, "閉じる");
				this.button_close.Click += new System.EventHandler(this.button_close_Click);
				// 
				// checkBox_recycle_position
				// 
				this.checkBox_recycle_position.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
				this.checkBox_recycle_position.Checked = true;
				this.checkBox_recycle_position.CheckState = System.Windows.Forms.CheckState.Checked;
				this.checkBox_recycle_position.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.checkBox_recycle_position.Location = new System.Drawing.Point(372, 218);
				this.checkBox_recycle_position.Name = "checkBox_recycle_position";
				this.checkBox_recycle_position.Size = new System.Drawing.Size(88, 28);
				this.checkBox_recycle_position.TabIndex = 7;
				this.checkBox_recycle_position.Text = "復元位置は 削除時と同じ";
				this.checkBox_recycle_position.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				this.toolTip1.SetToolTip(this.checkBox_recycle_position, "( Load の中で定義 )");
				this.checkBox_recycle_position.CheckedChanged += new System.EventHandler(this.CheckBox_recycle_positionCheckedChanged);
				// 
				// button_del_cancel
				// 
				this.button_del_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
				this.button_del_cancel.BackColor = System.Drawing.SystemColors.Control;
				this.button_del_cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.button_del_cancel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.button_del_cancel.Location = new System.Drawing.Point(370, 344);
				this.button_del_cancel.Name = "button_del_cancel";
				this.button_del_cancel.Size = new System.Drawing.Size(88, 23);
				this.button_del_cancel.TabIndex = 11;
				this.button_del_cancel.Text = "消去中止(&S)";
				this.toolTip1.SetToolTip(this.button_del_cancel, "完全消去するのを止める");
				this.button_del_cancel.UseVisualStyleBackColor = false;
				this.button_del_cancel.Click += new System.EventHandler(this.button_del_cancel_Click);
				// 
				// textBox_info1
				// 
				this.textBox_info1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
				this.textBox_info1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
				this.textBox_info1.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.textBox_info1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.textBox_info1.Location = new System.Drawing.Point(8, 186);
				this.textBox_info1.Name = "textBox_info1";
				this.textBox_info1.ReadOnly = true;
				this.textBox_info1.Size = new System.Drawing.Size(454, 12);
				this.textBox_info1.TabIndex = 1;
				this.textBox_info1.Text = "textBox_info1";
				// 
				// button_ESC
				// 
				this.button_ESC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.button_ESC.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.button_ESC.Location = new System.Drawing.Point(308, 368);
				this.button_ESC.Name = "button_ESC";
				this.button_ESC.Size = new System.Drawing.Size(36, 23);
				this.button_ESC.TabIndex = 6;
				this.button_ESC.TabStop = false;
				this.button_ESC.Text = "ESC";
				this.button_ESC.Click += new System.EventHandler(this.button_ESC_Click);
				// 
				// listBox1
				// 
				this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
				this.listBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.listBox1.ItemHeight = 12;
				this.listBox1.Location = new System.Drawing.Point(6, 5);
				this.listBox1.Name = "listBox1";
				this.listBox1.ScrollAlwaysVisible = true;
				this.listBox1.Size = new System.Drawing.Size(460, 172);
				this.listBox1.TabIndex = 0;
				this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
				this.listBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBox1_KeyPress);
				this.listBox1.MouseEnter += new System.EventHandler(this.ListBox1MouseEnter);
				// 
				// textBox1
				// 
				this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
				this.textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.textBox1.Location = new System.Drawing.Point(68, 228);
				this.textBox1.Multiline = true;
				this.textBox1.Name = "textBox1";
				this.textBox1.ReadOnly = true;
				this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
				this.textBox1.Size = new System.Drawing.Size(262, 72);
				this.textBox1.TabIndex = 4;
				this.textBox1.Text = "textBox1";
				this.textBox1.MouseEnter += new System.EventHandler(this.TextBox1MouseEnter);
				// 
				// label1
				// 
				this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
				this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
				this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.label1.Location = new System.Drawing.Point(6, 221);
				this.label1.Name = "label1";
				this.label1.Size = new System.Drawing.Size(356, 182);
				this.label1.TabIndex = 3;
				this.label1.Text = "label1";
				// 
				// textBox_info2
				// 
				this.textBox_info2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
				this.textBox_info2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
				this.textBox_info2.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.textBox_info2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.textBox_info2.Location = new System.Drawing.Point(8, 201);
				this.textBox_info2.Name = "textBox_info2";
				this.textBox_info2.ReadOnly = true;
				this.textBox_info2.Size = new System.Drawing.Size(454, 12);
				this.textBox_info2.TabIndex = 2;
				this.textBox_info2.Text = "textBox_info2";
				// 
				// Form4
				// 
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
				this.CancelButton = this.button_ESC;
				this.ClientSize = new System.Drawing.Size(472, 416);
				this.Controls.Add(this.checkBox_recycle_position);
				this.Controls.Add(this.textBox_info1);
				this.Controls.Add(this.textBox1);
				this.Controls.Add(this.button_ESC);
				this.Controls.Add(this.label_message_copy);
				this.Controls.Add(this.label1);
				this.Controls.Add(this.button_del);
				this.Controls.Add(this.button_recycle);
				this.Controls.Add(this.listBox1);
				this.Controls.Add(this.button_close);
				this.Controls.Add(this.button_copy);
				this.Controls.Add(this.button_del_cancel);
				this.Controls.Add(this.textBox_info2);
				this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
				this.MaximizeBox = false;
				this.Name = "Form4";
				this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = "ゴミ箱 - 小窓プロジェクト";
				this.Closing += new System.ComponentModel.CancelEventHandler(this.Form4Closing);
				this.Load += new System.EventHandler(this.Form4_Load);
				this.ResizeEnd += new System.EventHandler(this.Form4_ResizeEnd);
				this.ResumeLayout(false);
				this.PerformLayout();

			}

		void Form4_Load(object sender, EventArgs e)
			// Form のロード時に起動するイベントハンドラ [ Form4 ]
			{
				// TIP
				toolTip1.SetToolTip( checkBox_recycle_position, "チェック なし の場合、復元位置は、\nこのウィンドウの 「すぐ上」 になる" );
				// Saved so that Form4Closing can tell whether the checkbox changed the shared
				// setting.
				recycle_position_org = Form1.recycle_position;
				checkBox_recycle_position.Checked = Form1.recycle_position;

				// 初期設定
				button_ESC.SendToBack();
				label1.Text = "";
				label_message_copy.Visible = false;
				textBox_info1.Text = "";
				textBox_info2.Text = "";
				textBox1.Text = "";

				// リスト 表示
				disp_list();
				// Selecting the last row fires SelectedIndexChanged, so the newest entry is
				// previewed at once.
				if( listBox1.Items.Count >= 1 )
					{ listBox1.SelectedIndex = listBox1.Items.Count - 1; }

				// 保持モードでは消去ボタンを隠す
				if( keep )
					{
						button_del.Visible = false;
						button_del_cancel.Visible = false;
					}

				// コントロールの調整
				textBox1.Bounds = label1.Bounds;	// 移動して、同じ大きさにする。
				// The size at load becomes the minimum size, so the window can grow but not shrink
				// below it.
				MinimumSize = Size;					// 縮小の制限
			}

		// -------------------------------------------------------------
		// 状態表示
		// -------------------------------------------------------------

		void disp_list( )
			// リストボックスに列挙する [ Form4.disp_list ]
			{
				// All three collections are cleared together so a row index keeps pointing at the
				// matching Form2_mini and backup text.
				al_form2.Clear();
				list_bak.Clear();
				listBox1.Items.Clear();
				// A missing file leaves the list empty, and every button handler then returns
				// early.
				if( ! File.Exists( del_file ) )
				    {return; }		// ファイルがなかったら、もうだめ

				StreamReader sr = new StreamReader(del_file, encoding);	// 読み込み用に開く
				int i;
				string s;

				while( (s = sr.ReadLine()) != null )
					{
						// Lines outside a block are skipped until one is exactly "{".
						if( s != "{" )		// { と続くことになっている
						    {continue; }

						string value;
						Form2_mini f2 = new Form2_mini();
						// The entry is added before its lines are parsed, so al_form2.Count is
						// already this entry's 1-based row number when the row text is built
						// below.
						al_form2.Add( f2 );		// 配列に加える
						// all collects every raw line of the block, including "{" and "}", each
						// ending in CRLF, so writing it back reproduces the block.
						f2.all += s + "\r\n";

						// Entries without colour keys keep label1's colours as they stand when the
						// list is built.
						f2.fore_color = label1.ForeColor;
						f2.back_color = label1.BackColor;
						// While text_flag is positive, lines are taken as text as they stand, even
						// if they contain "=" or equal "}".
						int text_flag = 0;		// 残りのテキスト行数
						while( (s = sr.ReadLine()) != null )
							{
								f2.all += s + "\r\n";
								if( text_flag >= 1 )
									{
										// title becomes the first text line that is not blank
										// after trimming, because a blank line leaves title empty
										// for the next line.
										if( f2.title == "" )
											{ f2.title = s.Trim(); }		// 最初の行だけ
										// CRLF is added after every text line but the last: with
										// text=3 and lines a, b, c, text is "a\r\nb\r\nc".
										f2.text += s + ((text_flag>1)?"\r\n":"");
										text_flag --;
									}
								else
									{
										if( s == "}" )
											break;

										// s = hoge=fuga を分ける。
										i = s.IndexOf( "=" );
										// The key must have at least one character; a line with no
										// "=" or one starting with "=" keeps the whole line as key
										// and gets an empty value.
										if( i >= 1 )
											{
												value = s.Substring( i + 1 );
												s = s.Substring( 0, i );
											}
										else
											{
												value = "";
											}

										// 設定を読んで f2 に入れる。
										try
											{
												// back_color carries its own alpha; the older
												// "color" key is ORed with 0xFF000000 so the colour
												// is always opaque.
												if( s == "back_color" )
													{ f2.back_color = Color.FromArgb( hex2int( value ) ); }
												else if( s == "color" )
													{ f2.back_color = Color.FromArgb( -0x1000000 | hex2int( value ) ); }		// 旧書式
												else if( s == "text" )
													{ text_flag = int.Parse( value ); }
												else if( s == "text_align" )
													{ f2.text_align = Form1.align_from_str( value ); }
												else if( s == "fore_color" )
													{ f2.fore_color = Color.FromArgb( hex2int( value ) ); }
												else if( s == "font_color" )
													{ f2.fore_color = Color.FromArgb( hex2int( value ) ); }		// 旧書式
												else if( s == "image_file" )
													{ f2.image_file = value.Trim(); }
												else if( s == "image_icon" )
													{ f2.image_icon = (value == "True"); }
												else if( s == "image_icon_type" )
													{ f2.image_icon_type = value; }
												else if( s == "app" )
													{ f2.app = value.Trim(); }
												else if( s == "app_arg" )
													{ f2.app_arg = value.Trim(); }
												else if( s == "special_tab" )
													{ f2.special_tab = value; }
												else if( s == "special_tokei" )
													{ f2.special_tokei = value; }
												else if( s == "special_cpu" )
													{ f2.special_cpu = value; }
												else if( s == "special_memory" )
													{ f2.special_memory = value; }
												else if( s == "special_URL" )
													{ f2.special_URL = value.Trim(); }
												else if( s == "date_write" )
													{ f2.date_write = value; }
												else if( s == "date_delete" )
													{ f2.date_delete = value; }
											}
										catch
											{
												// A value that fails to parse, such as a non-numeric
												// text count, shows this warning and parsing goes on
												// with the next line.
												MessageBox.Show( "ゴミ箱が、壊れています。\n\"" + s + "=" + value + "\"\nこれを無視して、続行します。", "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Warning );
											}
									}
							}

						// In keep mode the list shows when the entry was written; otherwise it
						// shows when it was deleted.
						string date_str = keep ? f2.date_write : f2.date_delete;		// 表示用の日付
						string img_path = f2.image_file;
						string title = f2.title;
						string url	 = f2.special_URL;
						string content_str = "";
						{			// 表示用の内容
							if( f2.special_tab == "tabPage_tokei" )
								content_str = "DAY = " + f2.special_tokei;
							else if( f2.special_tab == "tabPage_cpu" )
								content_str = "CPU = " + f2.special_cpu;
							else if( f2.special_tab == "tabPage_memory" )
								content_str = "MEM = " + f2.special_memory;
							else if( f2.special_tab == "tabPage_URL" )
								content_str = url.Length <= 38 ? "URL = " + url : "URL = ～" + url.Substring( url.Length - 38 );
							else if( img_path != "" )
								content_str = "IMG = " + str_get_file_name( img_path );
							else
								content_str = "TXT = " + title;
						}
						// Builds rows such as "0003 | " + date padded to 16 Shift_JIS bytes + " |
						// " + content, so the columns line up in the fixed-width font.
						string listbox_str = (al_form2.Count).ToString("d4") + " | " + str_len_adjust_L( date_str, 16 ) + " | " + content_str;
						listBox1.Items.Add( listbox_str );
						list_bak.Add( listbox_str );
					}

				sr.Close();
			}

		// -------------------------------------------------------------
		// 主な文字列などの変換
		// -------------------------------------------------------------

		private int hex2int( string x )
			// 16 進文字列 を 整数に変換する [ Form4.hex2int ]
			// もし 0x で始まったら、0x の部分は、取り除く
			{
				// Lower-cases the string, strips a leading "0x", then builds the value one digit
				// at a time: "ff" gives 15*16+15 = 255. "ff000000" wraps in unchecked int
				// arithmetic to -16777216, which is the opaque alpha bits that Color.FromArgb
				// expects.
				x = x.ToLower();
				if( x.IndexOf( "0x" ) == 0 )
				    { x = x.Substring( 2 ); }

				int t = 0;
				string e = "0123456789abcdef";

				for( int i = 0 ; i < x.Length ; i ++ )
					{
						t = t * 0x10 + e.IndexOf( x[ i ] );
					}
				
				return t;
			}

		/// <summary>
		/// Counts bytes in Shift_JIS, where full-width characters take two bytes and ASCII
		/// characters take one.
		/// </summary>
		private int len_byte( string str )
			// 長さ ( バイト数 ) を返す [ Form4.len_byte ]
			{
				return Encoding.GetEncoding("Shift_JIS").GetByteCount(str);
			}

		private string str_get_file_name( string str )
			// ファイル名だけを返す [ Form4.str_get_file_name ]
			{
				// The greedy first group makes group 2 the text after the last "\" or "/":
				// "a/b\c.png" gives "c.png". A string with no separator after its first character
				// is returned whole.
				Match m = Regex.Match(str, @"(.+)[\\/](.*)");
				if(! m.Success)
				    { return str; }
				return m.Groups[2].Value;
			}

		/// <summary>
		/// Pads to len characters, then drops characters from the right until the Shift_JIS byte
		/// count is at most len. If a two-byte character makes it one byte short, a space is added:
		/// "A" plus 8 full-width characters, with len 16, ends as "A" plus 7 full-width characters
		/// and a space.
		/// </summary>
		private string str_len_adjust_L( string str, int len )
			// 左詰めにして、 len バイトにする [ Form4.str_len_adjust_L ]
			{
				str = str.PadRight( len );
				for( int j = len ; j > 0 ; j -- )
					{
				        str = str.Substring(0, j);
				        int i = Encoding.GetEncoding("Shift_JIS").GetByteCount(str);
				        if( i == len )
				            {break; }
				    	if( i < len )
				    		{ str += " "; break; }
					}
				return str;
			}

		private string str_len_adjust_R2( string str, int len )
			// 右詰めにして、 len バイトにする [ Form4.str_len_adjust_R2 ]
			{
				// Right-aligns, trims the leading padding, then keeps only the part after the last
				// "\" and then after the last "/", unless that separator is the final character.
				str = str_len_adjust_R( str, len ).TrimStart();
				int j = str.LastIndexOf( "\\" );
				if( j != -1 && j < str.Length - 1 )
				    { str = str.Substring( j + 1 ); }
				j = str.LastIndexOf( "/" );
				if( j != -1 && j < str.Length - 1 )
				    { str = str.Substring( j + 1 ); }
				return str;
			}

		/// <summary>
		/// Pads on the left and keeps the last j characters, shrinking j until they fit len bytes;
		/// a leading space fills a byte lost to a split two-byte character. If len is zero or less
		/// the loop never runs and null is returned.
		/// </summary>
		private string str_len_adjust_R( string str, int len )
			// 右詰めにして、 len バイトにする [ Form4.str_len_adjust_R ]
			{
				string t = null;

				str = str.PadLeft( len );
				for( int j = len ; j > 0 ; j -- )
					{
				        t = str.Substring(str.Length - j);
				        int i = Encoding.GetEncoding("Shift_JIS").GetByteCount(t);
				        if( i == len )
				            { break; }
				    	if( i < len )
				    		{ t = " " + t; break; }
				    }
				return t;
			}

		// -------------------------------------------------------------
		// 操作関係
		// -------------------------------------------------------------

		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
			// 項目が選択されたとき [ Form4.listBox1_SelectedChanged ]
			{
				// 選択項目を調べる
				int i = listBox1.SelectedIndex;
				if( i == -1 )
				    { return; }		// リストボックスに項目がなかった。

				// The row index is also the al_form2 index, because disp_list adds to both in
				// step.
				Form2_mini f2 = (Form2_mini)al_form2[ i ];		// 選んだ行に対応する Form2 を取り出す。

				// 更新
				label1.Text       = f2.text;
				label1.TextAlign  = f2.text_align;
				label1.ForeColor  = f2.fore_color;
				label1.BackColor  = f2.back_color;
				textBox1.Text      = f2.text;
				textBox1.ForeColor = f2.fore_color;
				textBox1.BackColor = f2.back_color;
				// Text entries are shown in the scrollable textBox1; image entries are drawn in
				// label1.
				textBox1.Visible   = (f2.image_file == "");
				label1.Visible    = (f2.image_file != "");

				// 補足情報
				{
					string str = "";
					if( f2.image_file != "" )
					    { str += "IMG = " + f2.image_file + "\n"; }
					if( f2.app != "" )
						{
							str += "APP = " + f2.app;
							str += (f2.app_arg != "") ? " " + f2.app_arg : "";
							str += "\n";
						}
					if( f2.special_URL != "" )
					    { str += "URL = " + f2.special_URL + "\n"; }

					textBox_info1.Text = "";
					textBox_info2.Text = "";
					// Only the first two info lines are shown, so when image, app and URL are all
					// set the URL line does not appear.
					string[] strAry = str.Split('\n');
					if( strAry.Length >= 1 ) { textBox_info1.Text = strAry[ 0 ]; }
					if( strAry.Length >= 2 ) { textBox_info2.Text = strAry[ 1 ]; }
				}

				// 前の画像を解放
				if( label1.Image != null ) { label1.Image.Dispose(); label1.Image = null; }

				// 画像つきの場合
				if( f2.image_file != "" )
					{
						// 設定
						bool not_found = false;
						string img_path = f2.image_file;
						// GetTempFileName creates an empty file on every call with an image; it is
						// deleted further down whether or not a download used it.
						string tempFile = Path.GetTempFileName();
						string src_path = "";

						// http から始まったら
						if( img_path.IndexOf("http") == 0 )
							{
								src_path = img_path;
								img_path = tempFile;
								WebClient wc = new WebClient();
								listBox1.Cursor = Cursors.WaitCursor;
								try
									{
										wc.DownloadFile(src_path, img_path);
									}
								catch
									{
										not_found = true;
									}
								listBox1.Cursor = Cursors.Default;
								wc.Dispose();
							}
						else
							{
								try
									{
										if (! File.Exists(img_path))
											{ not_found = true; }
									}
								catch
									{}
							}

						// 画像表示
						Bitmap b2 = null;
						try
							{
								// Picks the embedded not-found picture, an icon extracted by
								// Form1.form2_model at the entry's icon size, or the file's bitmap
								// as it is.
								b2 = not_found ? new Bitmap( GetType(), "KP.KP_image_not_found.png" )
								          : f2.image_icon ? Form1.form2_model.get_icon_from_file( img_path, Form1.form2_model.get_icon_type( f2.image_icon_type ) )
								          :                 new Bitmap( img_path );
				
								// 画像表示
								float rx = (float)label1.Width / (float)b2.Width;
								float ry = (float)label1.Height / (float)b2.Height;
								float rm = (float)Math.Min( rx, ry );
								if( rm > 1 ) { rm = 1; }		// 拡大はしない

								Bitmap img = new Bitmap( (int)(b2.Width  * rm),
								                         (int)(b2.Height * rm) );		// 実際の大きさの画像を作る
								Graphics g = Graphics.FromImage( img );
								g.DrawImage( b2 , 0, 0, img.Width, img.Height );
								g.Dispose();

								label1.Image = img;			// label1 に実際の大きさの画像を入れる
								b2.Dispose();
							}
						catch
							{
								label1.Image = null;
								// The Bitmap keeps its source file open, so it is disposed before
								// the temp file is deleted.
								if( b2 != null ) { b2.Dispose(); }	// 開いた画像ファイルを解放してから一時ファイルを消す
							}

						File.Delete(tempFile);
					}
				else
					{
						label1.Image = null;
					}

				// 再表示
				Refresh();
			}

		private void button_recycle_Click(object sender, EventArgs e)
			// 復元ボタンが押された時 [ Form4.button_recycle_Click ]
			{
				// 選択項目を調べる
				int i = listBox1.SelectedIndex;
				if( i == -1 )
				    { return; }		// リストボックスに項目がなかった。

				Form2_mini f2 = (Form2_mini)al_form2[ i ];		// 選んだ行に対応する Form2 を取り出す。

				// Erased or already restored entries are left alone, so each entry can be restored
				// at most once.
				if( ! f2.erased && ! f2.undeleted )
					{
						f2.undeleted = true;
						listBox1.Items[ i ] = keep ? "   *** 復元(コピー)済み ***" : "   *** 復元済み ***";
						// The horizontal centre and top edge of this window are passed to Form1 as
						// the restore position.
						Form1.form4_X = Left + Width/2;
						Form1.form4_Y = Top;
						Form1.undel_win_data = f2.all;
						// The data and position are set before the request flag, so Form1 has the
						// block when it sees the flag.
						Form1.undel_win_req = true;				// 復元リクエストを発行
					}
			}

		private void button_del_Click(object sender, EventArgs e)
			// 完全消去ボタンが押された時 [ Form4.button_del_Click ]
			{
				int i = listBox1.SelectedIndex;		// 選択項目を調べる
				if( i == -1 )
				    { return; }		// リストボックスに項目がなかった。

				Form2_mini f2 = (Form2_mini)al_form2[ i ];		// 選んだ行に対応する Form2 を取り出す。

				// Only entries that are neither erased nor restored can be marked; nothing is
				// deleted until the close button rewrites the file.
				if( ! f2.erased && ! f2.undeleted )
					{
						// キャプチャ画像ファイルが、消してよいものか尋ねる
						if( f2.image_file.StartsWith(Form1.cap_dir+@"\")
						&& MessageBox.Show("キャプチャ画像ファイルも消去しますか？　　\n\n　　" + Path.GetFileName(f2.image_file),
						                   "小窓プロジェクト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
							{ f2.erased_cap_file = true; }

						f2.erased = true;		// このアイテムを消去済みにする。
						listBox1.Items[ i ] = "   *** 消去済み ***" + (f2.erased_cap_file ? " with キャプチャ画像ファイル" : "");
					}
			}

		private void button_del_cancel_Click(object sender, EventArgs e)
			// 消去中止ボタンが押された時 [ Form4.button_del_cancel_Click ]
			{
				// 選択項目を調べる
				int i = listBox1.SelectedIndex;
				if( i == -1 )
				    { return; }		// リストボックスに項目がなかった。

				Form2_mini f2 = (Form2_mini)al_form2[ i ];		// 選んだ行に対応する Form2 を取り出す。

				// Only an erased entry can be cancelled; its original row text comes back from
				// list_bak at the same index.
				if( f2.erased && ! f2.undeleted )
					{
						f2.erased = false;
						f2.erased_cap_file = false;
						listBox1.Items[i] = list_bak[ i ];
					}
			}

		private void button_copy_Click(object sender, EventArgs e)
			// テキストのコピーボタンが押された時 [ Form4.button_copy_Click ]
			{
				// label1.Text holds the selected entry's text (it is set from f2.text), so nothing
				// is copied when no entry is selected or its text is empty.
				String str = label1.Text;
				if( str == "" )
					{ return; }

				try
					{
						Clipboard.SetDataObject( str, false );
					}
				catch
					{}

				label_message_copy.Visible = true;		// 「 完了 」を表示する。
				// Refresh paints the message before Sleep blocks the UI thread for half a second.
				label_message_copy.Refresh();
				Thread.Sleep( 500 );
				label_message_copy.Visible = false;		// 「 完了 」を消す。
			}

		private void button_close_Click(object sender, EventArgs e)
			// ゴミ箱を確定・閉じるボタンが押された時 [ Form4.button_close_Click ]
			{
				// Keep mode never rewrites the file.
				if( ! keep )
					{
						// 消去や復元があったか調べる
						bool editted = false;		// 編集する必要があるならば、真
						foreach( Form2_mini f2 in al_form2 )
							{
								if( f2.undeleted || f2.erased )
									{
										editted = true;
										break;
									}
							}

						// The file is rewritten only if some entry was restored or erased; every
						// other block is written back unchanged from its raw text.
						if( editted )
							{
								// ゴミ箱ファイルを、復元も消去もしない状態で書き込む。
								StreamWriter sw = new StreamWriter( del_file, false, encoding );
								foreach( Form2_mini f2 in al_form2 )
									{
										if( ! f2.undeleted            // 復元したわけでないし、
										 && ! f2.erased )             // 消去するわけでない。
										    { sw.Write( f2.all ); }	  // 書き込む。

										// キャプチャ画像ファイルを消す
										if( f2.erased_cap_file )
											{
												// An image file is deleted only when the user agreed
												// for an erased entry; a failed delete is ignored.
												try
													{ File.Delete(f2.image_file); }
												catch
													{}
											}
									}
								sw.Close();
							}
					}

				Close();		// 閉じる
			}

		private void button_ESC_Click(object sender, EventArgs e)
			// ゴミ箱をキャンセル・閉じる時 [ Form4.button_ESC_Click ]
			{
				// Escape discards erase marks but still drops restored entries from the file,
				// since their data was already handed to Form1 when the restore button was
				// pressed.
				if( ! keep )
					{
						// 復元があったか調べる
						bool editted = false;		// 編集する必要があるならば、真
						foreach( Form2_mini f2 in al_form2 )
							{
								if( f2.undeleted )
									{
										editted = true;
										break;
									}
							}

						if( editted )
							{
								// ゴミ箱ファイルを、復元もしない状態で書き込む。
								StreamWriter sw = new StreamWriter( del_file, false, encoding );
								foreach( Form2_mini f2 in al_form2 )
									{
										if( ! f2.undeleted )         // 復元したわけでない。
										    { sw.Write( f2.all ); }	 // 書き込む。
									}
								sw.Close();
							}
					}

				Close();		// 閉じる
			}

		private void listBox1_KeyPress(object sender, KeyPressEventArgs e)
			// ListBox1 上で、キーが押されたとき [ Form4.listBox1_KeyPress ]
			{
				// The keys match the buttons' mnemonic letters; the check is not case-sensitive.
				char c = char.ToUpper( e.KeyChar );
				if( c=='Z' )		// 完全消去
				    { button_del.PerformClick(); }
				else if( c=='S' )	// 中止
				    { button_del_cancel.PerformClick(); }
				else if( c=='R' )	// 復元
				    { button_recycle.PerformClick(); }
				else if( c=='C' )	// コピー
				    { button_copy.PerformClick(); }
			}

		private void TextBox1MouseEnter(object sender, EventArgs e)
			// TextBox1 にマウスポインターが乗ったら [ Form4.TextBox1MouseEnter ]
			{
				// Puts the caret at the start and gives textBox1 focus when the pointer enters it.
				textBox1.Select(0, 0);
				textBox1.Focus();
			}

		private void ListBox1MouseEnter(object sender, EventArgs e)
			// ListBox1 にマウスポインターが乗ったら [ Form4.ListBox1MouseEnter ]
			{
				listBox1.Focus();
			}

		private void CheckBox_recycle_positionCheckedChanged(object sender, EventArgs e)
			// CheckBox (復元位置) の Checked が変わったとき [ Form4.CheckBox_recycle_positionChanged ]
			{
				// 小窓 ( button ではなく ) に反映する
				if( Visible )
					{ Form1.recycle_position = checkBox_recycle_position.Checked; }
			}

		void Form4Closing(object sender, System.ComponentModel.CancelEventArgs e)
			// Form.Closing で起動するイベントハンドラ [ Form4.Closing ]
			{
				// 復元位置の設定が変わったら
				if( recycle_position_org != Form1.recycle_position )
					{ Form1.form2_model.changed_win ++; }
			}

		private void Form4_ResizeEnd(object sender, EventArgs e)
			// リサイズが終わったら再表示する [ Form4.Form4_ResizeEnd ]
			{
				// Runs the selection handler again so the image is rescaled to label1's new size;
				// with no selection it returns early.
				listBox1_SelectedIndexChanged(null, null);
			}

		}

///////////////////////////////////////////////////////////////////////////////
// 隔壁
///////////////////////////////////////////////////////////////////////////////

	public class Form2_mini
		// ゴミ箱のリストボックスの各行に対応するものを表すクラス [ Form2_mini ]
		{
			/// <summary>
			/// The handlers keep undeleted and erased from both being true: each one is set only
			/// while both are false, and erasing can only be cancelled while undeleted is false.
			/// </summary>
			public bool undeleted = false;      // この項が復元されたならば、真
			public bool erased = false;         // 削除されたならば、真
			public bool erased_cap_file = false;	// キャプチャ画像ファイルが削除されたならば、真
			/// <summary>
			/// Raw lines of the block, braces included, written back as they stand when the file is
			/// rewritten.
			/// </summary>
			public string all = "";				// 設定状態

			public string title = "";			// 表示テキスト ( 1 行目 )
			public string text = "";			// 表示テキスト
			public bool image_icon = false;		// 画像をアイコンに変換して表示する
			/// <summary>
			/// Passed to Form1.form2_model.get_icon_type to choose the icon size when image_icon is
			/// true.
			/// </summary>
			public string image_icon_type = "大きい";
			public ContentAlignment text_align = ContentAlignment.TopLeft;
			public Color fore_color = Color.Black;
			public Color back_color = Color.Ivory;
			public string image_file = "";		// 画像ファイルの URL かパス
			public string app = "";				// アプリの URL かパス
			public string app_arg = "";			// アプリに渡す引数
			public string special_tab = "";		// tokei, url, cpu, memory の何れかのタブ名
			public string special_tokei = "";	// 時刻:カレンダー
			public string special_cpu = "";		// CPU 稼働率
			public string special_memory = "";	// メモリーの使用状態
			public string special_URL = "";		// URL
			public string date_write = "";		// 書き込んだ日時
			public string date_delete = "";		// 切り取ったり、削除した日時

			public Form2_mini()
				// コンストラクタ [ Form2_mini ]
				{
				}
		}
		
	}
