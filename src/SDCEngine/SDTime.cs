/*
 * Provides a single shared simulation clock: the current step T, the last step T_max, the start
 * date and the time unit, all kept on one private instance behind static properties. SDModel.init
 * and SDEngine.loadModel set the clock through setTimeUnit. Before that, it holds 24 steps in
 * years.
 */
using System;
using System.Linq;

namespace SDCEngine
{
    public class SDTime
    {
        /// <summary>
        /// These dates are captured once, when the type is first used, and are not refreshed later.
        /// </summary>
        public static DateTime Now = DateTime.Now;
        public static DateTime Today = DateTime.Today;
        public static DateTime ThisMonth = new DateTime( DateTime.Now.Year, DateTime.Now.Month, 1 );
        public static DateTime ThisYear = new DateTime( DateTime.Now.Year, 1, 1 );
        /// <summary>
        /// Index 0 is a placeholder so that month numbers 1 to 12 index the names directly.
        /// </summary>
        public static string[] SDMonths = { "-/-", "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };

        private static readonly SDTime _sdt = new SDTime();
        private static SDTime SDT { get { return SDTime._sdt; } }
        public static int T { get { return SDTime.SDT.t; } set { SDTime.SDT.t = value; } }
        public static int T_max { get { return SDTime.SDT.t_max; } }
        /// <summary>
        /// Steps run from 0 to T_max inclusive, so an array covering every step needs T_max + 1
        /// entries.
        /// </summary>
        public static int T_Size { get { return SDTime.SDT.t_max + 1; } }
        public static SDTimeUnit T_unit { get { return SDTime.SDT.t_unit; } }

        protected int t;
        protected int t_max;
        protected DateTime t_zero;
        protected SDTimeUnit t_unit;

        private SDTime()
        {
            t = 0;
            t_max = 24;
            t_zero = DateTime.Now;
            t_unit = SDTimeUnit.years;
        }

        static internal void setTimeUnit(DateTime t_zero, int t, int t_max, SDTimeUnit t_unit)
        {
            SDTime.SDT.t_zero = t_zero;
            SDTime.SDT.t = t;
            SDTime.SDT.t_max = t_max;
            SDTime.SDT.t_unit = t_unit;
        }

        /// <summary>
        /// Matches an exact, case-sensitive English month name; anything else yields 1.
        /// </summary>
        public static int getMonth(string month)
        {
            for (int i = 1; i <= 12; i++)
            {
                if (SDMonths[i] == month)
                {
                    return i;
                }
            }
            return 1;
        }

        public static void stepTime()
        {
            SDTime.stepTime(T);
        }

        /// <summary>
        /// Advances from t and wraps around: with T_max 48, step 47 goes to 48 and step 48 goes
        /// back to 0.
        /// </summary>
        public static void stepTime(int t)
        {
            SDTime.SDT.t = (t < SDTime.SDT.t_max ? t + 1 : 0);
        }

        public static string getDateString(int t)
        {
            string answer = "";

            switch (SDTime.T_unit)
            {
                case SDTimeUnit.months:
                    // The month is padded to two digits, so with a January start, t = 13 gives 02.
                    // followed by the next year.
                    DateTime date = (SDTime.SDT.t_zero).AddMonths(t);
                    answer =
                        (date.Month >= 10 ? "" : "0") + date.Month +
                        "." +
                        date.Year;
                    break;

                case SDTimeUnit.years:
                    answer = (SDTime.SDT.t_zero).AddYears(t).Year.ToString();
                    break;

                default:
                    answer = t.ToString(); // from begin
                    break;
            }

            return answer;
        }

        private static string getTimeString(int t)
        {
            // Gives the whole number, two spaces and the unit name, for example "5  months".
            return t.ToString("#0") + "  " + SDTime.T_unit.ToString();
        }
    }
}
