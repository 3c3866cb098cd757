/*───────────────────────────────────────────────────
  ＨＴＭＬ変更検出条件 設定ダイアログ
─ 小窓Ｗｅｂブラウザ＆メモ帳 ─────────────────────*/
namespace KP
{
        partial class Form_web_option
        {
                private System.ComponentModel.IContainer components = null;
                protected override void Dispose(bool disposing)
                {
                        if (disposing && (components != null)) {
                                components.Dispose();
                        }
                        base.Dispose(disposing);
                }
                #region Windows フォーム デザイナで生成されたコード

                private void InitializeComponent()
                {
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_web_option));
                        this.button_OK = new System.Windows.Forms.Button();
                        this.button_cancel = new System.Windows.Forms.Button();
                        this.label1 = new System.Windows.Forms.Label();
                        this.button_normal = new System.Windows.Forms.Button();
                        this.label2 = new System.Windows.Forms.Label();
                        this.groupBox_key = new System.Windows.Forms.GroupBox();
                        this.label3 = new System.Windows.Forms.Label();
                        this.groupBox_NG = new System.Windows.Forms.GroupBox();
                        this.label4 = new System.Windows.Forms.Label();
                        this.label5 = new System.Windows.Forms.Label();
                        this.label6 = new System.Windows.Forms.Label();
                        this.button_test = new System.Windows.Forms.Button();
                        this.label7 = new System.Windows.Forms.Label();
                        this.button_HELP = new System.Windows.Forms.Button();
                        this.checkBox_all = new System.Windows.Forms.CheckBox();
                        this.groupBox_all = new System.Windows.Forms.GroupBox();
                        this.button_source = new System.Windows.Forms.Button();
                        this.label8 = new System.Windows.Forms.Label();
                        this.checkBox_LM = new System.Windows.Forms.CheckBox();
                        this.checkBox_koushin = new System.Windows.Forms.CheckBox();
                        this.checkBox_URL = new System.Windows.Forms.CheckBox();
                        this.checkBox_number = new System.Windows.Forms.CheckBox();
                        this.checkBox_key = new System.Windows.Forms.CheckBox();
                        this.textBox_key_start = new System.Windows.Forms.TextBox();
                        this.textBox_key_end = new System.Windows.Forms.TextBox();
                        this.checkBox_NG = new System.Windows.Forms.CheckBox();
                        this.textBox_NG_start = new System.Windows.Forms.TextBox();
                        this.textBox_NG_end = new System.Windows.Forms.TextBox();
                        this.groupBox_key.SuspendLayout();
                        this.groupBox_NG.SuspendLayout();
                        this.groupBox_all.SuspendLayout();
                        this.SuspendLayout();
                        // 
                        // button_OK
                        // 
                        this.button_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                        this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.button_OK.Location = new System.Drawing.Point(276, 321);
                        this.button_OK.Name = "button_OK";
                        this.button_OK.Size = new System.Drawing.Size(75, 23);
                        this.button_OK.TabIndex = 0;
                        this.button_OK.Text = "O K";
                        this.button_OK.UseVisualStyleBackColor = true;
                        // 
                        // button_cancel
                        // 
                        this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                        this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.button_cancel.Location = new System.Drawing.Point(188, 321);
                        this.button_cancel.Name = "button_cancel";
                        this.button_cancel.Size = new System.Drawing.Size(75, 23);
                        this.button_cancel.TabIndex = 15;
                        this.button_cancel.Text = "キャンセル";
                        this.button_cancel.UseVisualStyleBackColor = true;
                        // 
                        // label1
                        // 
                        this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
                        this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
                        this.label1.Location = new System.Drawing.Point(12, 6);
                        this.label1.Name = "label1";
                        this.label1.Size = new System.Drawing.Size(340, 22);
                        this.label1.TabIndex = 1;
                        this.label1.Text = "　　判定は、上にある条件から、順に適用されます。";
                        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        // 
                        // button_normal
                        // 
                        this.button_normal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                        this.button_normal.BackColor = System.Drawing.SystemColors.Control;
                        this.button_normal.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.button_normal.Location = new System.Drawing.Point(100, 321);
                        this.button_normal.Name = "button_normal";
                        this.button_normal.Size = new System.Drawing.Size(75, 23);
                        this.button_normal.TabIndex = 14;
                        this.button_normal.Text = "標準の設定";
                        this.button_normal.UseVisualStyleBackColor = false;
                        this.button_normal.Click += new System.EventHandler(this.button_normal_Click);
                        // 
                        // textBox_key_start
                        // 
                        this.textBox_key_start.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                        this.textBox_key_start.Location = new System.Drawing.Point(83, 11);
                        this.textBox_key_start.Name = "textBox_key_start";
                        this.textBox_key_start.Size = new System.Drawing.Size(70, 19);
                        this.textBox_key_start.TabIndex = 1;
                        // 
                        // textBox_key_end
                        // 
                        this.textBox_key_end.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                        this.textBox_key_end.Location = new System.Drawing.Point(234, 11);
                        this.textBox_key_end.Name = "textBox_key_end";
                        this.textBox_key_end.Size = new System.Drawing.Size(70, 19);
                        this.textBox_key_end.TabIndex = 3;
                        // 
                        // label2
                        // 
                        this.label2.AutoSize = true;
                        this.label2.Location = new System.Drawing.Point(5, 15);
                        this.label2.Name = "label2";
                        this.label2.Size = new System.Drawing.Size(77, 12);
                        this.label2.TabIndex = 0;
                        this.label2.Text = "開始キーワード";
                        // 
                        // groupBox_key
                        // 
                        this.groupBox_key.Controls.Add(this.textBox_key_start);
                        this.groupBox_key.Controls.Add(this.label3);
                        this.groupBox_key.Controls.Add(this.label2);
                        this.groupBox_key.Controls.Add(this.textBox_key_end);
                        this.groupBox_key.Location = new System.Drawing.Point(34, 110);
                        this.groupBox_key.Name = "groupBox_key";
                        this.groupBox_key.Size = new System.Drawing.Size(312, 34);
                        this.groupBox_key.TabIndex = 7;
                        this.groupBox_key.TabStop = false;
                        // 
                        // label3
                        // 
                        this.label3.AutoSize = true;
                        this.label3.Location = new System.Drawing.Point(156, 15);
                        this.label3.Name = "label3";
                        this.label3.Size = new System.Drawing.Size(77, 12);
                        this.label3.TabIndex = 2;
                        this.label3.Text = "終了キーワード";
                        // 
                        // checkBox_NG
                        // 
                        this.checkBox_NG.AutoSize = true;
                        this.checkBox_NG.Location = new System.Drawing.Point(12, 56);
                        this.checkBox_NG.Name = "checkBox_NG";
                        this.checkBox_NG.Size = new System.Drawing.Size(260, 16);
                        this.checkBox_NG.TabIndex = 2;
                        this.checkBox_NG.Text = "4-3. 「指定したキーワード」 の文字列を無視する。";
                        this.checkBox_NG.UseVisualStyleBackColor = true;
                        this.checkBox_NG.CheckedChanged += new System.EventHandler(this.checkBox_NG_CheckedChanged);
                        // 
                        // groupBox_NG
                        // 
                        this.groupBox_NG.Controls.Add(this.textBox_NG_start);
                        this.groupBox_NG.Controls.Add(this.label4);
                        this.groupBox_NG.Controls.Add(this.label5);
                        this.groupBox_NG.Controls.Add(this.textBox_NG_end);
                        this.groupBox_NG.Location = new System.Drawing.Point(18, 69);
                        this.groupBox_NG.Name = "groupBox_NG";
                        this.groupBox_NG.Size = new System.Drawing.Size(312, 34);
                        this.groupBox_NG.TabIndex = 3;
                        this.groupBox_NG.TabStop = false;
                        // 
                        // textBox_NG_start
                        // 
                        this.textBox_NG_start.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                        this.textBox_NG_start.Location = new System.Drawing.Point(83, 11);
                        this.textBox_NG_start.Name = "textBox_NG_start";
                        this.textBox_NG_start.Size = new System.Drawing.Size(70, 19);
                        this.textBox_NG_start.TabIndex = 1;
                        // 
                        // label4
                        // 
                        this.label4.AutoSize = true;
                        this.label4.Location = new System.Drawing.Point(156, 15);
                        this.label4.Name = "label4";
                        this.label4.Size = new System.Drawing.Size(77, 12);
                        this.label4.TabIndex = 2;
                        this.label4.Text = "終了キーワード";
                        // 
                        // label5
                        // 
                        this.label5.AutoSize = true;
                        this.label5.Location = new System.Drawing.Point(5, 15);
                        this.label5.Name = "label5";
                        this.label5.Size = new System.Drawing.Size(77, 12);
                        this.label5.TabIndex = 0;
                        this.label5.Text = "開始キーワード";
                        // 
                        // textBox_NG_end
                        // 
                        this.textBox_NG_end.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                        this.textBox_NG_end.Location = new System.Drawing.Point(234, 11);
                        this.textBox_NG_end.Name = "textBox_NG_end";
                        this.textBox_NG_end.Size = new System.Drawing.Size(70, 19);
                        this.textBox_NG_end.TabIndex = 3;
                        // 
                        // label6
                        // 
                        this.label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                        this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
                        this.label6.Location = new System.Drawing.Point(12, 278);
                        this.label6.Name = "label6";
                        this.label6.Size = new System.Drawing.Size(340, 16);
                        this.label6.TabIndex = 11;
                        this.label6.Text = " [補足] 各キーワードは、正規表現が使用できます。";
                        this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        // 
                        // button_test
                        // 
                        this.button_test.Anchor = System.Windows.Forms.AnchorStyles.Top;
                        this.button_test.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.button_test.Location = new System.Drawing.Point(268, 14);
                        this.button_test.Name = "button_test";
                        this.button_test.Size = new System.Drawing.Size(68, 23);
                        this.button_test.TabIndex = 3;
                        this.button_test.Text = "判定テスト";
                        this.button_test.UseVisualStyleBackColor = true;
                        this.button_test.Click += new System.EventHandler(this.button_test_Click);
                        // 
                        // label7
                        // 
                        this.label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                        this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
                        this.label7.Location = new System.Drawing.Point(12, 294);
                        this.label7.Name = "label7";
                        this.label7.Size = new System.Drawing.Size(340, 16);
                        this.label7.TabIndex = 12;
                        this.label7.Text = " [補足] 各キーワードは、「大文字と小文字の区別」 はしません。";
                        this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        // 
                        // button_HELP
                        // 
                        this.button_HELP.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                        this.button_HELP.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.button_HELP.Location = new System.Drawing.Point(12, 321);
                        this.button_HELP.Name = "button_HELP";
                        this.button_HELP.Size = new System.Drawing.Size(75, 23);
                        this.button_HELP.TabIndex = 13;
                        this.button_HELP.Text = "HELP";
                        this.button_HELP.UseVisualStyleBackColor = true;
                        this.button_HELP.Click += new System.EventHandler(this.button_HELP_Click);
                        // 
                        // checkBox_all
                        // 
                        this.checkBox_all.AutoSize = true;
                        this.checkBox_all.Location = new System.Drawing.Point(13, 154);
                        this.checkBox_all.Name = "checkBox_all";
                        this.checkBox_all.Size = new System.Drawing.Size(171, 16);
                        this.checkBox_all.TabIndex = 8;
                        this.checkBox_all.Tag = "";
                        this.checkBox_all.Text = "4. 「全文」 の比較で判定する。";
                        this.checkBox_all.UseVisualStyleBackColor = true;
                        this.checkBox_all.CheckedChanged += new System.EventHandler(this.checkBox_all_CheckedChanged);
                        // 
                        // groupBox_all
                        // 
                        this.groupBox_all.Controls.Add(this.checkBox_number);
                        this.groupBox_all.Controls.Add(this.checkBox_URL);
                        this.groupBox_all.Controls.Add(this.checkBox_NG);
                        this.groupBox_all.Controls.Add(this.groupBox_NG);
                        this.groupBox_all.Location = new System.Drawing.Point(16, 167);
                        this.groupBox_all.Name = "groupBox_all";
                        this.groupBox_all.Size = new System.Drawing.Size(336, 108);
                        this.groupBox_all.TabIndex = 10;
                        this.groupBox_all.TabStop = false;
                        // 
                        // button_source
                        // 
                        this.button_source.Anchor = System.Windows.Forms.AnchorStyles.Top;
                        this.button_source.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        this.button_source.Location = new System.Drawing.Point(184, 148);
                        this.button_source.Name = "button_source";
                        this.button_source.Size = new System.Drawing.Size(68, 23);
                        this.button_source.TabIndex = 9;
                        this.button_source.Text = "全文表示";
                        this.button_source.UseVisualStyleBackColor = true;
                        this.button_source.Click += new System.EventHandler(this.button_source_Click);
                        // 
                        // label8
                        // 
                        this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
                        this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
                        this.label8.Location = new System.Drawing.Point(12, 28);
                        this.label8.Name = "label8";
                        this.label8.Size = new System.Drawing.Size(340, 16);
                        this.label8.TabIndex = 2;
                        this.label8.Text = "　　アイコンモードでも、更新チェックは行われます。";
                        // 
                        // checkBox_LM
                        // 
                        this.checkBox_LM.AutoSize = true;
                        this.checkBox_LM.Location = new System.Drawing.Point(13, 53);
                        this.checkBox_LM.Name = "checkBox_LM";
                        this.checkBox_LM.Size = new System.Drawing.Size(303, 16);
                        this.checkBox_LM.TabIndex = 4;
                        this.checkBox_LM.Tag = "";
                        this.checkBox_LM.Text = "1. 応答ヘッダーに 「更新日時」 があれば、それで判定する。";
                        this.checkBox_LM.UseVisualStyleBackColor = true;
                        // 
                        // checkBox_koushin
                        // 
                        this.checkBox_koushin.AutoSize = true;
                        this.checkBox_koushin.Location = new System.Drawing.Point(13, 75);
                        this.checkBox_koushin.Name = "checkBox_koushin";
                        this.checkBox_koushin.Size = new System.Drawing.Size(305, 16);
                        this.checkBox_koushin.TabIndex = 5;
                        this.checkBox_koushin.Tag = "";
                        this.checkBox_koushin.Text = "2. キーワード 「更新」 があれば、その日時情報で判定する。";
                        this.checkBox_koushin.UseVisualStyleBackColor = true;
                        // 
                        // checkBox_URL
                        // 
                        this.checkBox_URL.AutoSize = true;
                        this.checkBox_URL.Location = new System.Drawing.Point(12, 34);
                        this.checkBox_URL.Name = "checkBox_URL";
                        this.checkBox_URL.Size = new System.Drawing.Size(179, 16);
                        this.checkBox_URL.TabIndex = 1;
                        this.checkBox_URL.Tag = "";
                        this.checkBox_URL.Text = "4-2. 「URL」 を すべて無視する。";
                        this.checkBox_URL.UseVisualStyleBackColor = true;
                        // 
                        // checkBox_number
                        // 
                        this.checkBox_number.AutoSize = true;
                        this.checkBox_number.Location = new System.Drawing.Point(12, 12);
                        this.checkBox_number.Name = "checkBox_number";
                        this.checkBox_number.Size = new System.Drawing.Size(181, 16);
                        this.checkBox_number.TabIndex = 0;
                        this.checkBox_number.Tag = "";
                        this.checkBox_number.Text = "4-1. 「数字」 を すべて無視する。";
                        this.checkBox_number.UseVisualStyleBackColor = true;
                        // 
                        // checkBox_key
                        // 
                        this.checkBox_key.AutoSize = true;
                        this.checkBox_key.Location = new System.Drawing.Point(13, 97);
                        this.checkBox_key.Name = "checkBox_key";
                        this.checkBox_key.Size = new System.Drawing.Size(307, 16);
                        this.checkBox_key.TabIndex = 6;
                        this.checkBox_key.Text = "3. 「指定したキーワード」 があれば、その文字列で判定する。";
                        this.checkBox_key.UseVisualStyleBackColor = true;
                        this.checkBox_key.CheckedChanged += new System.EventHandler(this.checkBox_key_CheckedChanged);
                        // 
                        // Form_web_option
                        // 
                        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.CancelButton = this.button_cancel;
                        this.ClientSize = new System.Drawing.Size(364, 350);
                        this.Controls.Add(this.button_test);
                        this.Controls.Add(this.button_source);
                        this.Controls.Add(this.checkBox_all);
                        this.Controls.Add(this.groupBox_all);
                        this.Controls.Add(this.label8);
                        this.Controls.Add(this.label7);
                        this.Controls.Add(this.label6);
                        this.Controls.Add(this.checkBox_key);
                        this.Controls.Add(this.groupBox_key);
                        this.Controls.Add(this.button_HELP);
                        this.Controls.Add(this.button_normal);
                        this.Controls.Add(this.label1);
                        this.Controls.Add(this.checkBox_koushin);
                        this.Controls.Add(this.checkBox_LM);
                        this.Controls.Add(this.button_cancel);
                        this.Controls.Add(this.button_OK);
                        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                        this.MaximizeBox = false;
                        this.Name = "Form_web_option";
                        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        this.Text = "更新の判定条件 - 小窓プロジェクト";
                        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_web_option_FormClosing);
                        this.Load += new System.EventHandler(this.Form_web_option_Load);
                        this.groupBox_key.ResumeLayout(false);
                        this.groupBox_key.PerformLayout();
                        this.groupBox_NG.ResumeLayout(false);
                        this.groupBox_NG.PerformLayout();
                        this.groupBox_all.ResumeLayout(false);
                        this.groupBox_all.PerformLayout();
                        this.ResumeLayout(false);
                        this.PerformLayout();
                }
                #endregion

                private System.Windows.Forms.Button   button_OK;
                private System.Windows.Forms.Button   button_cancel;
                public  System.Windows.Forms.CheckBox checkBox_LM;
                public  System.Windows.Forms.CheckBox checkBox_koushin;
                public  System.Windows.Forms.CheckBox checkBox_URL;
                public  System.Windows.Forms.CheckBox checkBox_number;
                public  System.Windows.Forms.CheckBox checkBox_key;
                public  System.Windows.Forms.TextBox  textBox_key_start;
                public  System.Windows.Forms.TextBox  textBox_key_end;
                public  System.Windows.Forms.CheckBox checkBox_NG;
                public  System.Windows.Forms.TextBox  textBox_NG_start;
                public  System.Windows.Forms.TextBox  textBox_NG_end;
                private System.Windows.Forms.Label     label1;
                private System.Windows.Forms.Button    button_normal;
                private System.Windows.Forms.Label     label2;
                private System.Windows.Forms.GroupBox  groupBox_key;
                private System.Windows.Forms.Label     label3;
                private System.Windows.Forms.GroupBox  groupBox_NG;
                private System.Windows.Forms.Label     label4;
                private System.Windows.Forms.Label     label5;
                private System.Windows.Forms.Label     label6;
                private System.Windows.Forms.Button    button_test;
                private System.Windows.Forms.Label     label7;
                private System.Windows.Forms.Button    button_HELP;
                public  System.Windows.Forms.CheckBox  checkBox_all;
                private System.Windows.Forms.GroupBox  groupBox_all;
                private System.Windows.Forms.Button    button_source;
                private System.Windows.Forms.Label     label8;
        }
}
