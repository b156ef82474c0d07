/*
 * Defines a parameterless callback, so subscribers learn only that a cash amount changed.
 */
namespace ValvoTo.Classes.Cash
{
    public delegate void CashAmountChangedEventHandler();
}
