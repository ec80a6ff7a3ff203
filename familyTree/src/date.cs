/*
 * Holds a year, month and day as integers plus a boolean flag, and lets each part be set or read
 * as text. Text that fails to parse is stored as 0. Any part at 0 or below prints as a placeholder
 * character, so partly known dates can still be kept and shown. Serializable lets it travel inside
 * a family file written by the binary formatter.
 */
using System;

namespace familyTree {
    [Serializable]
    public class date {
        private int yearValue;
        private int monthValue;
        private int dayValue;
        private bool nongOrGongValue;

        /// <summary>
        /// All parts start at 0, so ToString shows the placeholder for each one.
        /// </summary>
        public date() {
            this.year = 0;
            this.month = 0;
            this.day = 0;
        }

        public date(string Year, string Month, string Day, bool gongOrnong) {
            this.yearString = Year;
            this.monthString = Month;
            this.dayString = Day;
            this.nongOrGong = gongOrnong;
        }

        public date(int Year, int Month, int Day, bool gongOrnong) {
            this.year = Year;
            this.month = Month;
            this.day = Day;
            this.nongOrGong = gongOrnong;
        }

        public int year {
            set {
                this.yearValue = value;
            }
            get {
                return this.yearValue;
            }
        }

        public int month {
            set {
                this.monthValue = value;
            }
            get {
                return this.monthValue;
            }
        }

        public int day {
            set {
                this.dayValue = value;
            }
            get {
                return this.dayValue;
            }
        }

        public bool nongOrGong {
            set {
                this.nongOrGongValue = value;
            }
            get {
                return this.nongOrGongValue;
            }
        }

        /// <summary>
        /// The setter goes through getInt, so null, empty, non-numeric or out-of-range text stores
        /// 0 instead of throwing.
        /// </summary>
        public string yearString {
            set {
                this.year = this.getInt(value);
            }
            get {
                return this.getToString(this.year);
            }
        }

        public string monthString {
            set {
                this.month = this.getInt(value);
            }
            get {
                return this.getToString(this.month);
            }
        }

        public string dayString {
            set {
                this.day = this.getInt(value);
            }
            get {
                return this.getToString(this.day);
            }
        }

        /// <summary>
        /// Example: year 1950 with month and day at 0 gives 1950年某月某日. The flag plays no part in
        /// the output.
        /// </summary>
        public override string ToString() {
            return this.getToString(this.year) + "年" + this.getToString(this.month) + "月" + this.getToString(this.day) + "日";
        }

        private string getToString(int x) {
            if (x <= 0) {
                return "某";
            }
            return x.ToString();
        }

        private int getInt(string s) {
            try {
                return int.Parse(s);
            } catch {
                return 0;
            }
        }
    }
}
