/*
 * Defines a parameterless callback, so subscribers learn only that a bank amount changed.
 */
namespace ValvoTo.Classes.Bank_Branch_Cheque
{
    public delegate void BankAmountChangedEventHandler();
}
