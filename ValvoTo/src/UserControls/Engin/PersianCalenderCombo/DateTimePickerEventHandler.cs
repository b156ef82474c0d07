/*
 * Defines the Date, Time and DateTime work-state enum and a sender-plus-EventArgs date-change
 * callback.
 */
using System;

namespace ValvoTo.UserControls.Engin.PersianCalenderCombo
{
    public enum PersianCalendarWorkState
    {
        Date,
        Time, 
        DateTime
    }

    public delegate void DateChangedEventHandler(object sender, System.EventArgs e);
}
