/*
 * Converts between DateTime values and Persian-calendar text shaped like "year/month/day
 * hour:minute", using PersianCalendar from System.Globalization. Both methods are static and share
 * no state. They report success with a bool and return the result through a ref parameter, which
 * is left unchanged when any exception is caught.
 */
using System;
using System.Globalization;

namespace ValvoTo.UserControls.Engin.PersianCalenderCombo
{
    public class ConvertDate
    {
        public static bool ConvertDominiDateToPersianDate(ref string persianDate, DateTime dominiDate)
        {
            try
            {
                PersianCalendar persnCalendar = new PersianCalendar();
                int year = persnCalendar.GetYear(dominiDate);
                int month = persnCalendar.GetMonth(dominiDate);
                int day = persnCalendar.GetDayOfMonth(dominiDate);
                int hour = persnCalendar.GetHour(dominiDate);
                int min = persnCalendar.GetMinute(dominiDate);
                // Example: year 1402, month 3, day 5, 9:07 gives "1402/03/05  09:07", with two
                // spaces before the time and no seconds.
                persianDate = year.ToString() + "/" + month.ToString().PadLeft(2, '0') + "/" + day.ToString().PadLeft(2, '0') + "  " + hour.ToString().PadLeft(2, '0') + ":" + min.ToString().PadLeft(2, '0');
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool ConvertPersianDateToDominiDate(string persianDate, ref DateTime dominiDate)
        {
            try
            {
                var parts = persianDate.Split('/');
                // A part that fails to parse leaves 0, so ToDateTime throws and false is returned.
                int year; int.TryParse(parts[0], out year);
                parts[1] = parts[1].PadLeft(2, '0');
                int month; int.TryParse(parts[1], out month);
                parts[2] = parts[2].PadLeft(2, '0');
                // The third part may carry the time after the day, so only its first two
                // characters are parsed.
                int day; int.TryParse(parts[2].Substring(0, 2), out day);
                int hour = System.DateTime.Now.Hour;
                int min = System.DateTime.Now.Minute;
                // Seconds always come from the current clock, since the text carries none.
                int second = System.DateTime.Now.Second;
                // The time is read from either side of the colon. If there is no colon or a part
                // does not parse, the current time is kept.
                if (persianDate.Length > 10)
                {
                    try
                    {
                        int colon = persianDate.IndexOf(':');
                        string strTime = persianDate.Substring(0, colon).Trim();
                        // In "1402/03/05  09:07", the text before the colon ends with "09", which
                        // becomes the hour, and "07" becomes the minute.
                        strTime = strTime.Substring(strTime.LastIndexOf(' ') + 1);
                        string strMin = persianDate.Substring(colon + 1).Trim().Split(' ', ':')[0];
                        int parsed;
                        if (int.TryParse(strTime, out parsed)) hour = parsed;
                        if (int.TryParse(strMin, out parsed)) min = parsed;
                    }
                    catch
                    {
                    }
                }
                PersianCalendar persnCalendar = new PersianCalendar();
                dominiDate = persnCalendar.ToDateTime(year, month, day, hour, min, second, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
