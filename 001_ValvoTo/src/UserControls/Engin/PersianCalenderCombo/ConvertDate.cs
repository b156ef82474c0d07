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
                // Text with fewer than three slash-separated parts throws here, so the method
                // returns false.
                var parts = persianDate.Split('/');
                // A part that fails to parse stays 0. ToDateTime then rejects it and the method
                // returns false.
                int year; int.TryParse(parts[0], out year);
                parts[1] = parts[1].PadLeft(2, '0');
                int month; int.TryParse(parts[1], out month);
                parts[2] = parts[2].PadLeft(2, '0');
                // The day segment can carry the time after it, so only its first two characters
                // are read. Padding first turns a one-digit day such as "7" into "07".
                int day; int.TryParse(parts[2].Substring(0, 2), out day);
                int hour = System.DateTime.Now.Hour;
                int min = System.DateTime.Now.Minute;
                // Seconds always come from the current time, even when a time is given.
                int second = System.DateTime.Now.Second;
                // Fixed offsets 11 and 14 assume a four-digit year and two-digit month and day. If
                // the text is too short, the inner catch keeps the current time.
                if (persianDate.Length > 10)
                {
                    try
                    {
                        string strTime = persianDate.Substring(11, 2);
                        string strMin = persianDate.Substring(14, 2);
                        int.TryParse(strTime, out hour);
                        int.TryParse(strMin, out min);
                    }
                    catch
                    {
                    }
                }
                PersianCalendar persnCalendar = new PersianCalendar();
                // Out-of-range values throw, so the method returns false and dominiDate is left
                // unchanged.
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
