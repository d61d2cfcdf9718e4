/*
 * Holds one device's polling schedule: the device, the daily, weekly or monthly mode, the time of
 * day, the weekday and the day of month, whether it is enabled, and the warning level. The
 * constructor gives every field a default, so a new record is usable without further setup. The
 * Time setter keeps only the hour and minute of what it is given.
 */
using System;

namespace Fenvevo.Account.Services.AccountInfoPolling.Api
{
    public class AccountPollingRecord
    {
        public AccountPollingRecord()
        {
            monthDay = 1;
            mode = AccountPollingRecord.AccountPollingMode.Daily;
            // Sets the field directly rather than through the Time setter, so a new record keeps
            // the full current date and seconds until Time is assigned.
            time = System.DateTime.Now;
            weekday = AccountPollingRecord.Weekdays.Sunday;
            enable  = true;
            warningLevel = AccountPollingRecord.WarningLevels.Warm80;
        }

        /// <summary>
        /// 定義帳號詢問的週期
        /// </summary>
        public enum AccountPollingMode
        {
            /// <summary>
            /// Explicit values fix each member's integer, so a cast to or from int always gives the
            /// same mode.
            /// </summary>
            Daily = 0,
            Weekly = 1,
            Monthly = 2
        }

        /// <summary>
        /// 定義帳號警告點
        /// </summary>
        public enum WarningLevels
        {
            Warm60 = 0,
            Warm80 = 1
        }

        /// <summary>
        /// 定義星期
        /// </summary>
        public enum Weekdays
        {
            /// <summary>
            /// Numbered from 0 for Sunday to 6 for Saturday, the same values as System.DayOfWeek,
            /// so a cast between the two enums maps each day correctly.
            /// </summary>
            Sunday = 0,
            Monday = 1,
            Tuesday = 2,
            Wednesday = 3,
            Thursday = 4,
            Friday = 5,
            Saturday = 6
        }

        private string deviceID;
        /// <summary>
        /// 紀錄該次的設備ID
        /// </summary>
        public string DeviceID
        {
            set { deviceID = value; }
            get { return deviceID; }
        }

        private AccountPollingMode mode;
        /// <summary>
        /// 紀錄週期值
        /// </summary>
        public AccountPollingMode Mode
        {
            set { mode = value; }
            get { return mode; }
        }
        
        private DateTime time;
        /// <summary>
        /// 紀錄發送詢問的時間
        /// </summary>
        public DateTime Time
        {
            set
            {
                // Every stored time is moved onto the same fixed date, with only the hour and
                // minute carried over, so seconds and the caller's date are dropped. For example,
                // setting a value at 14:37:52 stores 14:37:00 on that date, so only the time of
                // day is meaningful in comparisons.
                time = new DateTime(2010, 1, 1);
                time = time.AddMinutes(value.Minute);
                time = time.AddHours(value.Hour);
            }
            get
            {
                return time;
            }
        }

        private Weekdays weekday;
        /// <summary>
        /// 紀錄星期值
        /// </summary>
        public Weekdays Weekday
        {
            set { weekday = value; }
            get { return weekday; }
        }

        private int monthDay;
        /// <summary>
        /// Day of the month, 1 by default; the setter takes any int without a range check.
        /// </summary>
        public int MonthDay 
        {
            set { monthDay = value; }
            get { return monthDay; }
        }

        private bool enable;
        /// <summary>
        /// 紀錄本次詢問是否啟動
        /// </summary>
        public bool Enable
        {
            set { enable = value; }
            get { return enable; }
        }

        private WarningLevels warningLevel;
        /// <summary>
        /// 紀錄警告點
        /// </summary>
        public WarningLevels WarningLevel
        {
            set { warningLevel = value; }
            get { return warningLevel; }
        }
    }
}
