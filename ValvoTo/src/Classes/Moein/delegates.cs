/*
 * Defines two parameterless callbacks whose handlers receive only the signal and no data.
 */
namespace ValvoTo.Classes.Moein
{
    public delegate void RefreshCashEventHandler();
    public delegate void MoeinInsertedEventHandler();
}
