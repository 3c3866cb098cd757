/*
 * Gives each Form2 window MCI sound playback, an alarm timer, and mouse and keyboard handling for
 * dragging, resizing and tooltips. Sound calls go through mciSendString under a per-window alias.
 * A non-empty sound_file_name is the only marker that a device is open, so opening, closing and
 * the stop-all menu item all keep it in step. The timer path starts in timer_func, which fires the
 * message, blink and program actions and then has set_timer_time_act work out the next target from
 * the date and time tabs, using timer_time_now as the present. Mouse handlers on the form and its
 * labels funnel into xMouseDown, xMouseMove and xMouseUp, sharing drag-state fields that the arrow
 * and Escape keys in Form2_KeyDown also adjust.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace KP
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Opens file_name as an MCI device under this window's alias, first closing any device the
        /// window already holds. If the plain open fails, it retries once with the Windows short
        /// path. Returns false and clears sound_file_name only when both attempts fail; after a
        /// successful retry sound_file_name still holds the long name.
        /// </summary>
        public bool sound_open(string file_name)
        {
            bool result = true;

            // The alias is rebuilt from id on every open, so play, pause, status and close all
            // address this window's device by the same string.
            sound_id = "sound_" + id;

            // Closing first frees the alias before it is reused for the new file.
            if (sound_file_name != "")
            {
                sound_close();
            }
            // Set before the open call so that a successful open leaves it recording the device; a
            // failed retry clears it again below.
            sound_file_name = file_name;

            int rc = mciSendString("open \"" + sound_file_name + "\" alias " + sound_id, null, 0, 0);

            // ファイル名にASCII文字以外を含むかスペースを含むと、
            // mciSendStringが失敗することがある。
            if (rc != 0)
            {
                // ファイル名をDOSファイル名に変更して、成功するかどうかを調べる。
                int rc2 = 1;
                // GetShortPathName writes the short form into this 1024-character buffer and
                // returns 0 on failure; rc2 starts at 1, so in that case no retry is made and the
                // open counts as failed.
                StringBuilder shortPath = new StringBuilder(1024);
                int rc3 = GetShortPathName(file_name, shortPath, 1024);
                if (rc3 != 0)
                {
                    rc2 = mciSendString("open \"" + shortPath.ToString() + "\" alias " + sound_id, null, 0, 0);
                }
                if (rc2 != 0)
                {
                    result = false;
                    sound_file_name = "";
                }
            }

            return result;
        }

        /// <summary>
        /// Does nothing when no file is recorded, so it can be reached more than once without
        /// sending close twice: from the message-form close event, from the end-of-playback thread
        /// and from sound_open.
        /// </summary>
        public void sound_close()
        {
            if (sound_file_name == "")
            {
                return ;
            }

            mciSendString("close " + sound_id, null, 0, 0);
            sound_file_name = "";
        }

        private void menuItem_sound_stop_Click(object sender, EventArgs e)
        {
            // Stops sound in every Form2 owned by Form1.form2s, not just this one, by closing each
            // open device and clearing its file name, the same steps as sound_close.
            foreach (Form2 form2 in Form1.form2s.OwnedForms.OfType<Form2>())
            {
                if (form2.sound_file_name != "")
                {
                    mciSendString("close " + form2.sound_id, null, 0, 0);
                    form2.sound_file_name = "";
                }
            }
        }

        /// <summary>
        /// The mciSendString return code is ignored here and in pause and resume, so a command sent
        /// to an alias with no open device goes unreported.
        /// </summary>
        public void sound_play()
        {
            mciSendString("play " + sound_id, null, 0, 0);
        }

        private void sound_pause()
        {
            mciSendString("pause " + sound_id, null, 0, 0);
        }

        private void sound_resume()
        {
            mciSendString("resume " + sound_id, null, 0, 0);
        }

        /// <summary>
        /// Asks MCI for the device mode as text in a 256-character buffer; the callers below
        /// compare it against the words playing, stopped and paused, and an empty or unexpected
        /// result matches none of them.
        /// </summary>
        public string sound_get_mode()
        {
            StringBuilder rt = new StringBuilder(256);
            mciSendString("status " + sound_id + " mode", rt, rt.Capacity, 0);
            return rt.ToString();
        }

        public bool sound_is_playing()
        {
            return sound_get_mode() == "playing";
        }

        public bool sound_is_stopped()
        {
            return sound_get_mode() == "stopped";
        }

        private bool sound_is_paused()
        {
            return sound_get_mode() == "paused";
        }

        /// <summary>
        /// Position, and length below, come back as text and are parsed with int.Parse, which
        /// throws FormatException if the status call left the buffer empty.
        /// </summary>
        private int sound_get_position()
        {
            StringBuilder rt = new StringBuilder(256);
            mciSendString("status " + sound_id + " position", rt, rt.Capacity, 0);
            return int.Parse(rt.ToString());
        }

        public int sound_get_length()
        {
            StringBuilder rt = new StringBuilder(256);
            mciSendString("status " + sound_id + " length", rt, rt.Capacity, 0);
            return int.Parse(rt.ToString());
        }

        /// <summary>
        /// Returns true as soon as any Form2 owned by Form1.form2s has a file recorded, meaning a
        /// device is open there, whether or not it is currently playing.
        /// </summary>
        private bool sound_is_playing_all()
        {
            bool result = false;

            foreach (Form2 form2 in Form1.form2s.OwnedForms.OfType<Form2>())
            {
                if (form2.sound_file_name != "")
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        private void event_sound_stop(object sender, EventArgs e)
        {
            sound_close();
        }

        /// <summary>
        /// Variant for events raised off the UI thread: Invoke runs sound_close on the thread that
        /// owns this form.
        /// </summary>
        private void event_sound_stop2(object sender, EventArgs e)
        {
            Invoke(new delegate_(sound_close));
        }

        /// <summary>
        /// Starts a background thread that closes the sound once playback ends, so the UI thread is
        /// not blocked while waiting.
        /// </summary>
        private void sound_close_at_sound_end()
        {
            Thread t = new Thread(new ThreadStart(sound_close_at_sound_end2));
            t.Start();
        }

        /// <summary>
        /// Waits one second before the first check, then polls sound_is_playing every 500 ms, each
        /// check run on the UI thread through Invoke, and closes the device once the mode is
        /// anything but playing. Invoke throws if the form has been closed in the meantime, and the
        /// catch then ends the thread.
        /// </summary>
        private void sound_close_at_sound_end2()
        {
            Thread.Sleep(1000);
            try
            {
                while ((bool)Invoke(new delegate_bool(sound_is_playing)))
                {
                    Thread.Sleep(500);
                }
                Invoke(new delegate_(sound_close));
            }
            catch
            {
                // 出来れば避けたいので全体をここで捕捉する
            }
        }

        /// <summary>
        /// Same as the parameterless version, but also closes the given form after the sound has
        /// been closed.
        /// </summary>
        private void sound_close_at_sound_end(Form form)
        {
            Thread t = new Thread(new ParameterizedThreadStart(sound_close_at_sound_end2));
            t.Start(form);
        }

        /// <summary>
        /// Runs the wait-and-close loop on this thread first, so the form closes only after
        /// playback has ended or that loop was cut short by an exception.
        /// </summary>
        private void sound_close_at_sound_end2(object form)
        {
            sound_close_at_sound_end2();
            try
            {
                Invoke(new delegate_(((Form)form).Close));
            }
            catch
            {
                // 出来れば避けたいので全体をここで捕捉する
            }
        }

        /// <summary>
        /// Fires the timer if its target time has come, then moves the target on. It returns early
        /// while timer_time_act is still in the future. Otherwise the actions run only when the
        /// target is at most 30 seconds old or late firing is enabled. With a target of 10:00:00, a
        /// call at 10:00:20 fires, while a call at 10:01:00 skips the actions unless
        /// timer_late_enable is set; the target is still recomputed, or a one-shot timer is still
        /// marked done.
        /// </summary>
        public void timer_func()
        {
            timer_time_now = DateTime.Now;  // 確定...二度と変更してはならない

            if (!timer_time_act_valid) // 入力誤り訂正からの復帰で必須
            {
                set_timer_time_act();
            }

            // time_span is negative while the target lies ahead; zero or more means it is due.
            TimeSpan time_span = timer_time_now - timer_time_act;
            if (time_span.TotalSeconds < 0)
            {
                return;
            }

            // 30秒以内か、遅れての実行が有効なら実行
            if ((timer_time_now - timer_time_act).TotalSeconds <= 30 || timer_late_enable)
            {
                if (timer_message_enable)
                {
                    Match m;
                    // Takes the first line of label1's text as a prefix for the message, cut to 16
                    // characters plus "..." and followed by a blank line when not empty; an empty
                    // label, or one that starts with a newline, gives no prefix.
                    m = Regex.Match(label1.Text, @"^(.+)[\r\n]?");
                    string message_part = m.Success ? m.Groups[1].Value : "";
                    if (message_part.Length > 16)
                    {
                        message_part = message_part.Substring(0, 16) + "...";
                    }
                    if (message_part.Length > 0)
                    {
                        message_part += "\n\n";
                    }

                    // Only one message form is kept per window; while one is still open, a later
                    // firing shows no new message.
                    if (form_message_for_timer_func == null || form_message_for_timer_func.IsDisposed)
                    {
                        form_message_for_timer_func = new Form_message(message_part + "指定した日時になりました！"
                                                                     + "\n\n" + timer_time_act.ToString("yyyy年M月d日 HH:mm"), "タイマ - 小窓プロジェクト");

                        // When the timer's program is the "?sound" entry, compared
                        // case-insensitively, closing the message form closes this window's sound
                        // device through event_sound_stop.
                        if (timer_app.ToLower() == "?sound")
                        {
                            form_message_for_timer_func.FormClosed += new FormClosedEventHandler(event_sound_stop);
                        }

                        form_message_for_timer_func.Show();
                    }
                }
                if (timer_blink_enable)
                {
                    // Setting TopMost on and straight off again raises the window above others
                    // without leaving it always on top; a window that is already topmost is left
                    // as it is.
                    if (!this.TopMost)
                    {
                        this.TopMost = true;
                        this.TopMost = false;
                    }
                    menuItem_blink_slow_Click(null, null);
                }
                // app_exe receives timer_app as given, including the "?sound" value checked above.
                if (timer_app != "")
                {
                    app_exe(timer_app, timer_app_arg, timer_app_win, false);
                }
            }

            // Only a fixed date with an absolute time is one-shot: it disables itself and marks
            // itself done, and the settings form, if open, is updated to match. Every other mode
            // computes its next target here.
            if (timer_time_act_oneShot)
            {
                timer_enable = false;
                timer_done = true;
                if (form3 != null && !form3.IsDisposed)
                {
                    form3.checkBox_timer_enable.Checked = timer_enable;
                    form3.label_timer_done.Tag = timer_done;
                    form3.label_timer_done.Visible = timer_done;
                }
            }
            else
            {
                set_timer_time_act();
            }

            // This point is reached whether the actions ran or were skipped as too late.
            show_tip();

            changed_win++;
        }

        /// <summary>
        /// Wraps set_timer_time_act2 so that any exception, from the explicit input checks,
        /// int.Parse, ParseExact or an impossible date, turns the timer off and marks the target
        /// invalid instead of propagating. The return value says whether a target was set, and
        /// timer_func recomputes on its next run while timer_time_act_valid stays false.
        /// </summary>
        private bool set_timer_time_act()
        {
            bool result = false;

            try
            {
                set_timer_time_act2();
                result = true;
            }
            catch
            {
                timer_enable = false;
                timer_time_act_valid = false;
            }

            return result;
        }

        private void set_timer_time_act2()
        {
            // Cleared first so that a throw anywhere below leaves the target marked invalid.
            timer_time_act_valid = false;

            string date_day;
            bool date_Ymd;
            bool date_d;
            bool date_youbi;
            bool time_absolute;
            bool time_interval;
            TimeSpan timeSpan1_act = new TimeSpan(0);
            TimeSpan timeSpan2_act = new TimeSpan(0);

            date_day = timer_date_day;
            // The date tab and time tab names select the mode; a tab name that matches none of
            // these leaves all of that tab's flags false.
            date_Ymd = (timer_date_tab == "tabPage_YMD") ? true : false;
            date_d = (timer_date_tab == "tabPage_D") ? true : false;
            date_youbi = (timer_date_tab == "tabPage_youbi") ? true : false;
            time_absolute = (timer_time_tab == "tabPage_time_absolute") ? true : false;
            time_interval = (timer_time_tab == "tabPage_time_interval") ? true : false;
            timer_time_act_oneShot = (date_Ymd && time_absolute) ? true : false;

            // 入力値のチェック
            if (
                (date_d && timer_date_day.Trim() == "")
            ||
                (date_youbi && timer_func_youbi_week() == "")
            ||
                (time_absolute && (timer_time_H.Trim() == "" || timer_time_M.Trim() == ""))
            ||
                (time_interval && timer_time_I.Trim() == "")
            )
            {
                // Blank fields or no weekday ticked cannot yield a time, so the method throws and
                // set_timer_time_act disables the timer.
                throw new Exception(); // 時刻として算出できない
            }

            // 指定日を取得
            timer_time_act = date_Ymd ? DateTime.ParseExact(timer_date_date, Form1.timer_date_format, null)
                                      : date_d ? (date_day == "毎日") ? timer_time_now.Date
                                               : (date_day == "月末日") ? timer_func_getumatubi() // 指定年月日の関数（月末日）
                                                                        : timer_func_day() // 指定年月日の関数（日固定）
                                               : date_youbi ? timer_func_youbi() // 指定年月日の関数（曜日固定）
                                                            : DateTime.Now.Date;  // 年月日ではない→今日

            // 指定時刻を取得
            timeSpan1_act = time_absolute ? new TimeSpan(int.Parse(timer_time_H), int.Parse(timer_time_M), 0)
                                          : time_interval ? (timer_time_act == timer_time_now.Date)
                                                            ? timer_func_interval() // 時刻を計算する関数（相対時刻:日付が今日のとき）
                                                            : new TimeSpan(0)
                                                          : new TimeSpan(0);

            // 指定時刻を確定
            timeSpan2_act = time_absolute ? timeSpan1_act : new TimeSpan(0);  // 保存しておく

            // An interval time is added only when the chosen date is today; on any other date the
            // time part is zero, so the target is that date's midnight. Example: the "毎日" day
            // setting with 09:00 gives today plus 9 hours. At 10:00 that is already past, so the
            // roll-forward below moves it to tomorrow 09:00.
            timer_time_act += timeSpan1_act;

            // A time on a fixed date that is already past cannot be moved on. It is treated as an
            // input error, so the timer is disabled.
            if (date_Ymd)
            {
                if (timer_time_act < timer_time_now)
                {
                    throw new Exception();
                }
            }

            // 指定時間が現時刻以前であったらなら補正
            if (!date_Ymd)
            {
                // For day-of-month and weekday modes, a past target moves to the next matching
                // date plus the saved absolute time. In interval mode timeSpan2_act is zero, so
                // the moved target is that date's midnight. With neither date tab selected, the
                // target stays today and is never moved forward.
                if (date_d)
                {
                    if (timer_time_act < timer_time_now)
                    {
                        timer_time_act = (date_day == "毎日") ? timer_time_now.Date.AddDays(1) + timeSpan2_act
                                                              : (date_day == "月末日") ? timer_func_getumatubi2() + timeSpan2_act
                                                                                       : timer_func_day2() + timeSpan2_act;
                    }
                }
                else if (date_youbi)
                {
                    if (timer_time_act < timer_time_now)
                    {
                        timer_time_act = timer_func_youbi2() + timeSpan2_act;
                    }
                }
            }

            // Set only after every step has succeeded; timer_func checks it to decide whether to
            // recompute.
            timer_time_act_valid = true;
        }

        /// <summary>
        /// Finds the last day of the current month by stepping forward until the date is the 1st
        /// and taking the day before. On 30 January the loop stops at i = 2 (1 February) and
        /// returns 31 January; on the last day itself, i = 1 returns today.
        /// </summary>
        private DateTime timer_func_getumatubi() // 月末日を取得（今月）
        {
            int i;
            for (i = 1; i <= 31; i++)
            {
                DateTime d = timer_time_now.Date;
                DateTime d2 = d.AddDays(i);
                if (d2.Day == 1)
                {
                    break;
                }
            }
            return timer_time_now.Date.AddDays(i - 1);
        }

        /// <summary>
        /// Finds the last day of next month. The first loop finds the offset to the next 1st. No
        /// month is shorter than 28 days, so the search for the following 1st starts 28 days later
        /// and stops at 62. From 30 January in a common year: i = 2, then i = 30 lands on 1 March,
        /// so 28 February is returned; in a leap year i = 31, giving 29 February.
        /// </summary>
        private DateTime timer_func_getumatubi2() // 月末日を取得（翌月以降）
        {
            int i;
            for (i = 1; i <= 31; i++)
            {
                DateTime d = timer_time_now.Date;
                DateTime d2 = d.AddDays(i);
                if (d2.Day == 1)
                {
                    break;
                }
            }
            i += 28;
            for (; i <= (28 + 31 + 3); i++)
            {
                DateTime d = timer_time_now.Date;
                DateTime d2 = d.AddDays(i);
                if (d2.Day == 1)
                {
                    break;
                }
            }
            return timer_time_now.Date.AddDays(i - 1);
        }

        /// <summary>
        /// Reads the day number from timer_date_day with "日" removed and builds that day in the
        /// current month. If the month has no such day, as with 31 in April, the same day in the
        /// following month is used, 31 May. A non-number makes int.Parse throw, which
        /// set_timer_time_act turns into a disabled timer.
        /// </summary>
        private DateTime timer_func_day() // 日を取得（その月）
        {
            int day = int.Parse(timer_date_day.Replace("日", ""));
            
            try
            {
                return new DateTime(timer_time_now.Year, timer_time_now.Month, day);
            }
            catch (ArgumentOutOfRangeException)
            {
                return new DateTime(timer_time_now.Year, timer_time_now.Month + 1, day);
            }
        }

        /// <summary>
        /// Like timer_func_day but one month further on, used when this month's date has already
        /// passed. From January with day 30, February has no 30th, so the result is 30 March.
        /// </summary>
        private DateTime timer_func_day2() // 日を取得（翌月以降）
        {
            int day = int.Parse(timer_date_day.Replace("日", ""));
            
            DateTime thisMonthFirstDay = new DateTime(timer_time_now.Year, timer_time_now.Month, 1);
            DateTime nextMonthFirstDay = thisMonthFirstDay.AddMonths(1);
            
            try
            {
                return new DateTime(nextMonthFirstDay.Year, nextMonthFirstDay.Month, day);
            }
            catch (ArgumentOutOfRangeException)
            {
                return new DateTime(nextMonthFirstDay.Year, nextMonthFirstDay.Month + 1, day);
            }
        }

        /// <summary>
        /// Searches today and the next six days for the first date whose lowercase English weekday
        /// name, from DayOfWeek, occurs in the ticked-days string. If none matches, add_day ends at
        /// 7 and a date a week ahead is returned; the input check in set_timer_time_act2 rejects an
        /// empty string before this runs.
        /// </summary>
        private DateTime timer_func_youbi() // 曜日を取得（その週）
        {
            string youbi_week = timer_func_youbi_week();

            int add_day;
            for (add_day = 0; add_day < 7; add_day++)
            {
                if (youbi_week.IndexOf(timer_time_now.Date.AddDays(add_day).DayOfWeek.ToString("f").ToLower()) >= 0)
                {
                    break;
                }
            }

            return timer_time_now.Date.AddDays(add_day);
        }

        /// <summary>
        /// Returns the next matching weekday after the first match, searching up to 13 days ahead;
        /// it runs when the first match's time has already passed. With only Monday ticked and
        /// today a Monday, the first loop stops at 0 and the second at 7, next Monday.
        /// </summary>
        private DateTime timer_func_youbi2() // 曜日を取得（翌週以降）
        {
            string youbi_week = timer_func_youbi_week();

            int add_day;
            for (add_day = 0; add_day < 7; add_day++)
            {
                if (youbi_week.IndexOf(timer_time_now.Date.AddDays(add_day).DayOfWeek.ToString("f").ToLower()) >= 0)
                {
                    break;
                }
            }
            add_day += 1;
            for (; add_day < 14; add_day++)
            {
                if (youbi_week.IndexOf(timer_time_now.Date.AddDays(add_day).DayOfWeek.ToString("f").ToLower()) >= 0)
                {
                    break;
                }
            }
            
            return timer_time_now.Date.AddDays(add_day);
        }

        /// <summary>
        /// Joins the names of the ticked weekdays, lowercase and Sunday first, into one string for
        /// IndexOf lookups; with none ticked it is empty, which set_timer_time_act2 rejects.
        /// </summary>
        private string timer_func_youbi_week() // 指定曜日群を文字列で取得
        {
            return (timer_date_sunday ? "sunday" : "")
                 + (timer_date_monday ? "monday" : "")
                 + (timer_date_tuesday ? "tuesday" : "")
                 + (timer_date_wednesday ? "wednesday" : "")
                 + (timer_date_thursday ? "thursday" : "")
                 + (timer_date_friday ? "friday" : "")
                 + (timer_date_saturday ? "saturday" : "");
        }

        /// <summary>
        /// Rounds the current time up to the next multiple of the interval within its unit,
        /// strictly after now. The count is the interval text with the 秒, 分, 時 and 間 characters
        /// removed, or 1 when what remains is not a number. For "15分" at 10:37:20, 37 - 37 % 15 +
        /// 15 = 45 gives 10:45:00. The TimeSpan constructor folds overflow into the larger unit, so
        /// "2時間" at 23:10 gives 24:00, which is tomorrow's midnight once added to today's date. A
        /// count of 0 makes % throw, and the timer is disabled.
        /// </summary>
        private TimeSpan timer_func_interval() // 時刻を取得（指定した間隔から計算）
        {
            TimeSpan timeSpan = new TimeSpan(0);

            string interval = timer_time_I;

                int interval_id = 1;
                try
                {
                    interval_id = int.Parse(Regex.Replace(interval, @"[秒分時間]", ""));
                }
                catch
                {
                    // 数値がないため。
                }

                // Seconds are checked before minutes and minutes before hours; text naming none of
                // them leaves a zero span, which means midnight.
                if (Regex.IsMatch(interval, "秒"))
                {
                    timeSpan = new TimeSpan(timer_time_now.Hour, timer_time_now.Minute, timer_time_now.Second - (timer_time_now.Second % interval_id) + interval_id);
                }
                else if (Regex.IsMatch(interval, "分"))
                {
                    timeSpan = new TimeSpan(timer_time_now.Hour, timer_time_now.Minute - (timer_time_now.Minute % interval_id) + interval_id, 0);
                }
                else if (Regex.IsMatch(interval, "時間"))
                {
                    timeSpan = new TimeSpan(timer_time_now.Hour - (timer_time_now.Hour % interval_id) + interval_id, 0, 0);
                }

                return timeSpan;
        }

        /// <summary>
        /// Starts a drag. offset_X and offset_Y turn a child control's coordinates into the form's
        /// client coordinates, so the form and its labels share one set of drag fields. Buttons
        /// other than left and right only show the tooltip as if chosen from the menu. A left press
        /// starts a resize when the last hover flagged an edge zone, and a move otherwise, saving
        /// the old size or location for Escape to restore.
        /// </summary>
        private void xMouseDown(object sender, MouseEventArgs e, int offset_X, int offset_Y)
        {
            time_mouse_down = DateTime.Now;

            xMouse_down = true;
            if (e.Button == MouseButtons.Right)
            {
                mouse_right_down = true;
            }

            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
            {
                if (toolTip_show_by_menu == false)
                {
                    toolTip_show_by_menu = true;
                }
                toolTip_show();
                return;
            }

            toolTip_hide();
            form_NoTip_hide();

            int tmpX = e.X + offset_X;
            int tmpY = e.Y + offset_Y;

            mouse_tX = tmpX;
            mouse_tY = tmpY;

            if (e.Button == MouseButtons.Left)
            {
                mouse_X = tmpX;
                mouse_Y = tmpY;
                mouse_W = this.Width;
                mouse_H = this.Height;
                
                if (form_resize_W || form_resize_H)
                {
                    form_resize_start = true;
                    form_size_old = this.Size;
                }
                else
                {
                    form_move_start = true;
                    form_location_old = this.Location;

                    // Cursor変更
                    this.Cursor = Cursors.Hand;
                }
                
                if (textBox_focus.Visible)
                {
                    textBox_focus.Focus();
                }
            }
        }

        /// <summary>
        /// Before a press, sets the resize zone and cursor from where the pointer hovers; during a
        /// drag, applies the pointer's offset from the press point.
        /// </summary>
        private void xMouseMove(object sender, MouseEventArgs e, int offset_X, int offset_Y)
        {
            int tmpX = e.X + offset_X;
            int tmpY = e.Y + offset_Y;

            // 右下隅の挙動を調整する。
            if (form_resize_start)
            {
                // The form's top-left corner stays put while resizing, so the pointer's offset
                // from the press point is the size change: with mouse_W at 200 and the pointer 15
                // pixels right of mouse_X, Width becomes 215.
                if (form_resize_W)
                {
                    this.Width = mouse_W + (tmpX - mouse_X);
                }
                if (form_resize_H)
                {
                    this.Height = mouse_H + (tmpY - mouse_Y);
                }
            }
            else if (form_move_start)
            {
                // While moving, the form follows the pointer, so the pointer's client position
                // returns to mouse_X and mouse_Y after each step and the anchor never needs
                // updating. With Form1.move_shift set, the form moves only while Shift is held.
                if (Form1.move_shift == false || is_key_shift())
                {
                    this.Left = this.Left + (tmpX - mouse_X);
                    this.Top = this.Top + (tmpY - mouse_Y);
                }
            }
            else if (xMouse_down == false)
            {
                // Hover zones are measured in grip pixels: the corner square resizes both ways, a
                // strip grip wide on the right edge reaching three grips up resizes width only,
                // and a matching strip on the bottom edge resizes height only. With grip 8 on a
                // 200 by 100 form, a pointer at (195, 80) is in the width-only strip.
                if (tmpX > this.Width - grip && tmpY > this.Height - grip)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    form_resize_W = true;
                    form_resize_H = true;
                }
                else if (tmpX > this.Width - grip && tmpY > (this.Height - grip * 3))
                {
                    this.Cursor = Cursors.SizeWE;
                    form_resize_W = true;
                    form_resize_H = false;
                }
                else if (tmpY > this.Height - grip && tmpX > (this.Width - grip * 3))
                {
                    this.Cursor = Cursors.SizeNS;
                    form_resize_W = false;
                    form_resize_H = true;
                }
                else if (this.Cursor == Cursors.SizeNWSE
                            || this.Cursor == Cursors.SizeWE
                            || this.Cursor == Cursors.SizeNS)
                {
                    this.Cursor = Cursors.Default;
                    form_resize_W = false;
                    form_resize_H = false;
                }
            }
        }

        private void xMouseUp(object sender, MouseEventArgs e)
        { 
            xMouseUp(sender, e, true);
        }

        /// <summary>
        /// Ends a drag. mouse is false when Escape ends it from the keyboard, which leaves
        /// xMouse_down as it was. A resize or move that changed the size or location updates the
        /// settings form fields, bumps changed_win and redraws the background once; a drag that
        /// ends where it started changes nothing.
        /// </summary>
        private void xMouseUp(object sender, MouseEventArgs e, bool mouse)
        {
            if (mouse)
            {
                xMouse_down = false;
            }
            mouse_right_down = false;

            if (form_resize_start)
            {
                if (this.Size != form_size_old)
                {
                    fit_text = false;
                    if (form3 != null && !form3.IsDisposed)
                    {
                        form3.numericUpDown_W.Value = this.Width;
                        form3.numericUpDown_H.Value = this.Height;
                    }
                    if (control_ie != null && !control_ie.IsDisposed)
                    {
                        special_URL_W = control_ie.get_W();
                    }
                    changed_win++;
                    set_back_image();
                }
                form_resize_start = false;
                form_resize_W = false;
                form_resize_H = false;
                // The focus call sits in a try because control_ie may be null or disposed here;
                // any exception is dropped.
                try {
                    if (textBox_focus.Visible)
                    {
                        control_ie.ie_focus();
                    }
                }
                catch{}
            }

            if (form_move_start)
            {
                if (this.Location != form_location_old)
                {
                    changed_win++;
                    set_back_image();
                    if (form3 != null && !form3.IsDisposed)
                    {
                        form3.numericUpDown_X.Value = this.Left;
                        form3.numericUpDown_Y.Value = this.Top;
                    }
                }
                form_move_start = false;
                try {
                    if (textBox_focus.Visible)
                    {
                        control_ie.ie_focus();
                    }
                }
                catch{}
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The form's own events need no offset, as they already use client coordinates.
        /// </summary>
        private void Form2_MouseDown(object sender, MouseEventArgs e)
        {
            xMouseDown(sender, e, 0, 0);
        }

        private void Form2_MouseMove(object sender, MouseEventArgs e)
        {
            xMouseMove(sender, e, 0, 0);
        }

        private void Form2_MouseUp(object sender, MouseEventArgs e)
        {
            xMouseUp(sender, e);
        }

        /// <summary>
        /// Besides starting the drag, records that a left press began on the label and at which
        /// screen point, so label1_MouseUp can tell a click from a drag.
        /// </summary>
        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            xMouseDown(sender, e, label1.Left, label1.Top);
            if (e.Button == MouseButtons.Left)
            {
                mouse_L_down_on = true;
                label1_mouse_down_point = Cursor.Position;
            }
        }

        private void label1_MouseMove(object sender, MouseEventArgs e)
        {
            xMouseMove(sender, e, label1.Left, label1.Top);
            if (toolTip_show_pending && this.Cursor == Cursors.Default)
            {
                toolTip_show();
            }
        }

        private void label1_MouseUp(object sender, MouseEventArgs e)
        {
            xMouseUp(sender, e);
            // A pointer that moved between press and release was a drag, so the click marker and
            // any pending tooltip are dropped; a click in place keeps mouse_L_down_on for
            // toolTip_show.
            if (Cursor.Position != label1_mouse_down_point)
            {
                mouse_L_down_on = false;
                toolTip_show_pending = false;
            }
        }

        private void label_grip_MouseDown(object sender, MouseEventArgs e)
        {
            xMouseDown(sender, e, label_grip.Left, label_grip.Top);
        }

        private void label_grip_MouseMove(object sender, MouseEventArgs e)
        {
            xMouseMove(sender, e, label_grip.Left, label_grip.Top);
        }

        private void label_grip_MouseUp(object sender, MouseEventArgs e)
        {
            xMouseUp(sender, e);
        }

        private void label_ie_MouseDown(object sender, MouseEventArgs e)
        {
            xMouseDown(sender, e, label_ie.Left, label_ie.Top);
        }

        private void label_ie_MouseMove(object sender, MouseEventArgs e)
        {
            xMouseMove(sender, e, label_ie.Left, label_ie.Top);
        }

        private void label_ie_MouseUp(object sender, MouseEventArgs e)
        {
            xMouseUp(sender, e);
        }

        // 場所は分からないがキーボードのShiftキーの押下を検知する
        private bool is_key_shift()
        {
            return ((ModifierKeys & Keys.Shift) == Keys.Shift);
        }

        // 場所は分からないがキーボードのコントロールキーの押下を検知する
        private bool is_key_control()
        {
            return ((ModifierKeys & Keys.Control) == Keys.Control);
        }

        private void Form2_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Losing activation recolours label_ie and forgets any label click, so toolTip_show no
        /// longer treats the label as clicked.
        /// </summary>
        private void Form2_Deactivate(object sender, EventArgs e)
        {
            label_ie.BackColor = Form1.color_deactive_label;
            mouse_L_down_on = false;
        }

        private void Form2_KeyDown(object sender, KeyEventArgs e)
        {
            link_on(label1);

            // Alt+F4 is recognised from the text form of KeyData and is only recorded in Alt_F4
            // here.
            if (e.KeyData.ToString() == "F4, Alt")
            {
                Alt_F4 = true;
            }

            // During a resize, arrow keys change the size by one pixel and shift the press anchor
            // the other way, so the next mouse move keeps the change instead of snapping back:
            // Width -= 1 with mouse_X += 1 makes mouse_W + (tmpX - mouse_X) one smaller as well.
            if (form_resize_start)
            {
                if (e.KeyCode == Keys.Left)
                {
                    this.Width -= 1;
                    mouse_X += 1;
                }
                else if (e.KeyCode == Keys.Right)
                {
                    this.Width += 1;
                    mouse_X -= 1;
                }
                else if (e.KeyCode == Keys.Up)
                {
                    this.Height -= 1;
                    mouse_Y += 1;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    this.Height += 1;
                    mouse_Y -= 1;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // The size saved at MouseDown is put back first, so xMouseUp sees no change.
                    // Passes mouse false so that xMouse_down stays set, because the button may
                    // still be held.
                    this.Size = form_size_old;
                    xMouseUp(null, null, false);
                    this.toolTip_show_pending = false;
                    this.mouse_L_down_on = false;
                }
            }
            else if (form_move_start)
            {
                // During a move, arrow keys nudge the window by one pixel, and the anchor shifts
                // the other way because the pointer's client position moves by that same pixel.
                if (e.KeyCode == Keys.Left)
                {
                    this.Left -= 1;
                    mouse_X += 1;
                }
                else if (e.KeyCode == Keys.Right)
                {
                    this.Left += 1;
                    mouse_X -= 1;
                }
                else if (e.KeyCode == Keys.Up)
                {
                    this.Top -= 1;
                    mouse_Y += 1;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    this.Top += 1;
                    mouse_Y -= 1;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape puts the window back where the drag began and ends the drag the same
                    // way as for a resize.
                    this.Location = form_location_old;
                    xMouseUp(null, null, false);
                }
            }
            else
            {
                // With no drag in progress, Escape hides the tooltip and clears the menu flag that
                // forces it open.
                if (e.KeyCode == Keys.Escape)
                {
                    toolTip_show_by_menu = false;
                    toolTip_hide();
                }
            }
        }

        /// <summary>
        /// This and the following menu handlers only set a request flag on Form1 and do no work
        /// themselves.
        /// </summary>
        private void menuItem_arrange_Click(object sender, EventArgs e)
        {
            Form1.req_arrange = true;
        }

        private void menuItem_hide_Click(object sender, EventArgs e)
        {
            Form1.req_hide = true;
        }

        private void menuItem_disclose_Click(object sender, EventArgs e)
        {
            Form1.req_disclose = true;
        }

        private void menuItem_recycle_Click(object sender, EventArgs e)
        {
            Form1.req_recycle = true;
        }

        private void menuItem_watch_Click(object sender, EventArgs e)
        {
            Form1.req_watch = true;
        }

        private void menuItem_load_Click(object sender, EventArgs e)
        {
            Form1.req_load = true;
        }

        private void menuItem_save_Click(object sender, EventArgs e)
        {
            Form1.req_save = true;
        }

        private void menuItem_manual_Click(object sender, EventArgs e)
        {
            Form1.req_manual = true;
        }

        private void menuItem_ver_Click(object sender, EventArgs e)
        {
            Form1.req_ver = true;
        }

        private void menuItem_exit_Click(object sender, EventArgs e)
        {
            Form1.req_exit = true;
        }

        /// <summary>
        /// Navigates the browser control when the window is shown and switches it to a blank page
        /// when hidden, but only if that control exists.
        /// </summary>
        private void Form2_VisibleChanged(object sender, EventArgs e)
        {
            if (control_ie != null && !control_ie.IsDisposed)
            {
                if (this.Visible)
                {
                    control_ie.navi();
                }
                else
                {
                    control_ie.navi_blank();
                }
            }
        }

        /// <summary>
        /// Saves the position into the icon-mode or normal fields according to icon_mode, and does
        /// nothing while layouting. The background is redrawn here only when no mouse move is in
        /// progress; xMouseUp redraws once at the end of a drag.
        /// </summary>
        private void Form2_Move(object sender, EventArgs e)
        {
            if (layouting)
            {
                return;
            }

            if (icon_mode)
            {
                Xi = this.Left;
                Yi = this.Top;
            }
            else
            {
                X = this.Left;
                Y = this.Top;
            }

            if (!form_move_start)
            {
                set_back_image();
            }
        }

        /// <summary>
        /// Same as Form2_Move, but for the size fields and a mouse resize.
        /// </summary>
        private void Form2_Resize(object sender, EventArgs e)
        {
            if (layouting)
            {
                return;
            }

            if (icon_mode)
            {
                Wi = this.Width;
                Hi = this.Height;
            }
            else
            {
                W = this.Width;
                H = this.Height;
            }

            if (!form_resize_start)
            {
                set_back_image();
            }
        }

        /// <summary>
        /// Clears a resize that may still be flagged when the pointer re-enters the form.
        /// </summary>
        private void Form2_MouseEnter(object sender, EventArgs e)
        {
            form_resize_start = false;
        }

        private void label1_MouseEnter(object sender, EventArgs e)
        {
            toolTip_show_pending = false;
        }

        private void label_grip_MouseEnter(object sender, EventArgs e)
        {
        }

        private void label_ie_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The first hover after mouse_leave_by_menu is set is swallowed and the flag cleared; any
        /// other hover requests the tooltip.
        /// </summary>
        private void label1_MouseHover(object sender, EventArgs e)
        {
            if (mouse_leave_by_menu)
            {
                mouse_leave_by_menu = false;
                return;
            }
            toolTip_show();
        }

        /// <summary>
        /// The flag is cleared only when the pointer has left the window's screen rectangle, not
        /// when it has moved onto another part of the window.
        /// </summary>
        private void label1_MouseLeave(object sender, System.EventArgs e)
        {
            int mx = Cursor.Position.X;
            int my = Cursor.Position.Y;

            if (mx < this.Left || mx > this.Right
            ||  my < this.Top  || my > this.Bottom)
            {
                mouse_leave_by_menu = false;
            }

            toolTip_hide();

            mouse_L_down_on = false;
        }

        /// <summary>
        /// Shows the tooltip unless tooltips are disabled. A request not made from the menu waits,
        /// setting toolTip_show_pending, while a resize cursor is showing or, in
        /// Form1.tooltip_mouse mode, until a label click; label1_MouseMove retries pending
        /// requests. If form7 already exists it is reused: a menu request shows its navigation
        /// labels in URL mode and activates it. Otherwise toolTip_show2 runs at once, or after
        /// Form1.tooltip_delay milliseconds on a background thread.
        /// </summary>
        private void toolTip_show()
        {
            if (Form1.tooltip_enable == false && ! toolTip_show_by_menu)
            {
                return;
            }

            if (!toolTip_show_by_menu)
            {
                if (this.Cursor != Cursors.Default)
                {
                    toolTip_show_pending = true;
                    return;
                }

                if (Form1.tooltip_mouse && !mouse_L_down_on)
                {
                    toolTip_show_pending = true;
                    return;
                }

                if (Form1.form_message_diff_num >= 1) // Form_messageが出ている間はツールチップを表示しない。
                {
                    return;
                }
            }

            toolTip_show_pending = false;
            mouse_L_down_on = false;

            if (form7 != null && !form7.IsDisposed)
            {
                if (toolTip_show_by_menu && disp_mode == "URL" && control_ie2 != null && !control_ie2.IsDisposed)
                {
                    // 補助バーを表示
                    form7.label_menu.Show();
                    form7.label_back.Show();
                    form7.label_forward.Show();
                    form7.label3.Show();
                    form7.label4.Show();
                }

                if (toolTip_show_by_menu)
                {
                    form7.Activate();
                }
                return;
            }

            toolTip_show_abort = false;

            if (Form1.tooltip_delay == 0 || Form1.tooltip_mouse || toolTip_show_by_menu) // マウスに続く場合は遅延しない。
            {

                toolTip_show2();
                return;
            }

            Thread t = new Thread(new ThreadStart(toolTip_show2_pre));
            t.Start();
        }

        /// <summary>
        /// Runs on the worker thread: sleeps for the configured delay, then runs toolTip_show2 on
        /// the UI thread.
        /// </summary>
        private void toolTip_show2_pre()
        {
            Thread.Sleep(Form1.tooltip_delay);
            try
            {
                Invoke(new delegate_(toolTip_show2));
            }
            catch (InvalidOperationException)
            {
                // 待っている間に小窓が閉じられた（Invoke できない）ので何もしない
            }
        }

    }
}
