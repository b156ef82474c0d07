/*
 * Defines two parameterless callbacks that signal closing or maximizing the calendar.
 */
namespace ValvoTo.UserControls.Calender
{
    public delegate void CloseCalenderEventHandler();

    public delegate void MaximizeCalenderEventHandler();
}
