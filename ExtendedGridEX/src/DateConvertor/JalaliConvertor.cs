// The Jalali (Persian solar) text of a date, written from the callers of JalaliConvertor in this program.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DateConvertor
{
    public static class JalaliConvertor
    {
        private static readonly PersianCalendar calendar = new PersianCalendar();

        /// <summary>
        /// "yyyy/MM/dd HH:mm:ss" in the Persian calendar; the date part is the first ten characters.
        /// </summary>
        public static string ToString(DateTime date)
        {
            return ToString(date, "yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>
        /// yyyy, yy, MM, M, dd, d take the Persian year, month and day; HH, H, hh, h, mm, m, ss, s the time.
        /// Any other text of the format is kept as it is.
        /// </summary>
        public static string ToString(DateTime date, string formatString)
        {
            return Regex.Replace(formatString ?? "", "yyyy|yy|MM|M|dd|d|HH|H|hh|h|mm|m|ss|s", m =>
            {
                switch (m.Value)
                {
                    case "yyyy": return calendar.GetYear(date).ToString("0000");
                    case "yy": return (calendar.GetYear(date) % 100).ToString("00");
                    case "MM": return calendar.GetMonth(date).ToString("00");
                    case "M": return calendar.GetMonth(date).ToString();
                    case "dd": return calendar.GetDayOfMonth(date).ToString("00");
                    case "d": return calendar.GetDayOfMonth(date).ToString();
                    default: return date.ToString(m.Value.Length == 1 ? "%" + m.Value : m.Value, CultureInfo.InvariantCulture);
                }
            });
        }
    }
}
