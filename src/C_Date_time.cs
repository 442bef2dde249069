using System;
using System.Text;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Date and time values. A moment is an St_date_time whose f_DT counts milliseconds of local
    /// time since 30 December 1899 00:00 (the OLE Automation day scale times 86,400,000, as the
    /// date picker natives in C_AL4_form.cs use it). So differences of f_DT are milliseconds.
    /// </summary>
    public static class C_Date_time
    {
        const double Ms_per_day = 86400000.0;
        static readonly DateTime Epoch = new DateTime(1899, 12, 30);

        /// <summary>
        /// The calendar moment of f_DT to the millisecond, kept inside the range DateTime can
        /// hold. The ticks are counted in whole numbers: as a double they lose the last
        /// millisecond.
        /// </summary>
        static DateTime To_date_time(double X_DT)
        {
            double ms = Math.Round(X_DT);
            double ticks = ms * TimeSpan.TicksPerMillisecond + Epoch.Ticks;
            if (ticks < DateTime.MinValue.Ticks) return DateTime.MinValue;
            if (ticks > DateTime.MaxValue.Ticks) return DateTime.MaxValue;
            return new DateTime((long)ms * TimeSpan.TicksPerMillisecond + Epoch.Ticks);
        }

        static double From_date_time(DateTime X_D)
        {
            return (X_D.Ticks - Epoch.Ticks) / (double)TimeSpan.TicksPerMillisecond;
        }

        static double DT(Ref_obj X_D)
        {
            return ((St_date_time)X_D.Obj).f_DT;
        }

        /// <summary>
        /// The file-system time X_Utc (UTC) as f_DT (local time).
        /// </summary>
        public static double Of_file_time(DateTime X_Utc)
        {
            return From_date_time(X_Utc.ToLocalTime());
        }

        public static Ref_obj M_Date_time(double X_DT)
        {
            Ref_obj Result = St_date_time.New();
            ((St_date_time)Result.Obj.write).f_DT = X_DT;
            return Result;
        }

        public static Ref_obj M_Now()
        {
            return M_Date_time(From_date_time(DateTime.Now));
        }

        /// <summary>
        /// The same day at 00:00.
        /// </summary>
        public static Ref_obj M_Only_date(Ref_obj X_D)
        {
            return M_Date_time(From_date_time(To_date_time(DT(X_D)).Date));
        }

        public static Ref_obj M_Add_millisec(Ref_obj X_D, int X_Ms)
        {
            return M_Date_time(DT(X_D) + X_Ms);
        }

        public static Ref_obj M_Add_days(Ref_obj X_D, int X_Days)
        {
            return M_Date_time(DT(X_D) + X_Days * Ms_per_day);
        }

        /// <summary>
        /// Calendar months: the day is kept, or set to the last day of a shorter month
        /// (31 January plus one month gives 28 or 29 February). The time of day is kept.
        /// </summary>
        public static Ref_obj M_Add_months(Ref_obj X_D, int X_Months)
        {
            DateTime d = To_date_time(DT(X_D));
            int months = d.Year * 12 + (d.Month - 1) + X_Months;
            if (months < 12) months = 12;
            if (months > 9999 * 12 + 11) months = 9999 * 12 + 11;
            int year = months / 12;
            int month = months % 12 + 1;
            int day = Math.Min(d.Day, DateTime.DaysInMonth(year, month));
            DateTime r = new DateTime(year, month, day).Add(d.TimeOfDay);
            return M_Date_time(From_date_time(r));
        }

        /// <summary>
        /// -1 when X_A is earlier than X_B, 1 when later, 0 when equal.
        /// </summary>
        public static int M_Compare(Ref_obj X_A, Ref_obj X_B)
        {
            double a = DT(X_A);
            double b = DT(X_B);
            if (a < b) return -1;
            if (a > b) return 1;
            return 0;
        }

        /// <summary>
        /// X_A minus X_B in milliseconds (positive when X_A is later).
        /// </summary>
        public static double M_Milliseconds_diff(Ref_obj X_A, Ref_obj X_B)
        {
            return DT(X_A) - DT(X_B);
        }

        /// <summary>
        /// X_A minus X_B in seconds (positive when X_A is later).
        /// </summary>
        public static double M_Seconds_diff(Ref_obj X_A, Ref_obj X_B)
        {
            return (DT(X_A) - DT(X_B)) / 1000.0;
        }

        public static int M_Year(Ref_obj X_D)
        {
            return To_date_time(DT(X_D)).Year;
        }

        public static int M_Month(Ref_obj X_D)
        {
            return To_date_time(DT(X_D)).Month;
        }

        public static int M_Day(Ref_obj X_D)
        {
            return To_date_time(DT(X_D)).Day;
        }

        /// <summary>
        /// Text of the moment: "YYYY-MM-DD HH:mm:ss", or only "YYYY-MM-DD" when the time of day is
        /// 00:00:00.000 (a value from M_Only_date).
        /// </summary>
        public static string M_S(Ref_obj X_D)
        {
            if (To_date_time(DT(X_D)).TimeOfDay.Ticks == 0)
            {
                return M_Format(X_D, "YYYY-MM-DD");
            }
            return M_Format(X_D, "YYYY-MM-DD HH:mm:ss");
        }

        /// <summary>
        /// Replaces in X_Pattern: YYYY year, YY year in two digits, MM month, DD day, HH hour
        /// (0-23), mm minutes, ss seconds, nnn milliseconds, all zero-padded. Other characters are
        /// copied. "YYYY/MM/DD HH:mm:ss-nnn" gives e.g. "2024/03/09 14:05:07-042".
        /// </summary>
        public static string M_Format(Ref_obj X_D, string X_Pattern)
        {
            DateTime d = To_date_time(DT(X_D));
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < X_Pattern.Length)
            {
                if (string.CompareOrdinal(X_Pattern, i, "YYYY", 0, 4) == 0) { sb.Append(d.Year.ToString("0000")); i += 4; }
                else if (string.CompareOrdinal(X_Pattern, i, "YY", 0, 2) == 0) { sb.Append((d.Year % 100).ToString("00")); i += 2; }
                else if (string.CompareOrdinal(X_Pattern, i, "MM", 0, 2) == 0) { sb.Append(d.Month.ToString("00")); i += 2; }
                else if (string.CompareOrdinal(X_Pattern, i, "DD", 0, 2) == 0) { sb.Append(d.Day.ToString("00")); i += 2; }
                else if (string.CompareOrdinal(X_Pattern, i, "HH", 0, 2) == 0) { sb.Append(d.Hour.ToString("00")); i += 2; }
                else if (string.CompareOrdinal(X_Pattern, i, "mm", 0, 2) == 0) { sb.Append(d.Minute.ToString("00")); i += 2; }
                else if (string.CompareOrdinal(X_Pattern, i, "ss", 0, 2) == 0) { sb.Append(d.Second.ToString("00")); i += 2; }
                else if (string.CompareOrdinal(X_Pattern, i, "nnn", 0, 3) == 0) { sb.Append(d.Millisecond.ToString("000")); i += 3; }
                else { sb.Append(X_Pattern[i]); i++; }
            }
            return sb.ToString();
        }

        public class St_date_time : Structure_any
        {
            public double f_DT;
            public static St_date_time NoneObj_St_date_time;
            public static St_date_time DummyObj_St_date_time;
            public override Ref_obj Clone()
            {
                var R = new St_date_time(); R.hard_link = new Ref_obj(R, 0); R.weak_link = new Ref_obj(R, 1); R.Write = R;
                R.f_DT = f_DT;
                return R.hard_link;
            }
            public St_date_time Write
            {
                get { return (St_date_time)write; }
                set { write = value; }
            }
            public static Ref_obj New()
            {
                var OBJ = new St_date_time(); OBJ.hard_link = new Ref_obj(OBJ, 0); OBJ.weak_link = new Ref_obj(OBJ, 1); OBJ.Write = OBJ; Do_init_fields(OBJ);
                return OBJ.hard_link;
            }
            public static void Do_init_fields(St_date_time Result)
            {
                Result.f_DT = 0.0;
            }
            public static Ref_obj New_nofields()
            {
                var OBJ = new St_date_time(); OBJ.hard_link = new Ref_obj(OBJ, 2); OBJ.weak_link = new Ref_obj(OBJ, 1); OBJ.Write = OBJ;
                return OBJ.hard_link;
            }
            public static void init_class_St_date_time()
            {
                NoneObj_St_date_time = (St_date_time)New_nofields().Obj; NoneObj_St_date_time.hard_link.Count = -1; NoneObj_St_date_time.Is_NONE_object = true;
                DummyObj_St_date_time = (St_date_time)New_nofields().Obj; NoneObj_St_date_time.write = DummyObj_St_date_time;
            }
            public override Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_date_time.hard_link;
            }
        }
    }
}
