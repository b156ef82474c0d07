/*
 * Defines the program's shared enumerations for document kinds, table identifiers, account side,
 * object and property kinds, toolbar and permission states, tree node kinds, price control modes
 * and rounding.
 */
namespace ValvoTo
{
    /// <summary>
    /// Every value is explicit and contiguous from 0 to 23, so reordering members keeps their
    /// integers but renumbering changes them.
    /// </summary>
    public enum DocTypes { None = 0, BuyDocID = 1, SaleDocID = 2, OutlayDocID = 3, PayChequeDocID = 4, GetChequeDocID = 5, PayOrderDocID = 6, GetOrderDocID = 7, PayMoneyDocID = 8, GetMoneyDocID = 9, TransferMoneyDocID = 10, CloseCashDocID = 11, PayToCourierDocID = 12, BuyReturnDocID = 13, SaleReturnDocID = 14, DebtorNotice = 15, CreditorNotice = 16, TransferAccountDocID = 17, StoreEnterDetailDocID = 18, StoreExitDetailDocID = 19, StoreWastDetailDocID = 20, PayToPersonnelDocID = 21, ChattelDocID = 22, SaleDeletedDoc = 23 }

    /// <summary>
    /// Has no member at 0, so default(GlobalEnum) is an unnamed value.
    /// </summary>
    public enum GlobalEnum { Error = 1, SPReturnValue = 2 }

    /// <summary>
    /// Implicit values: None is 0, Debtor is 1 and Creditor is 2.
    /// </summary>
    public enum MoeinState { None, Debtor, Creditor }

    /// <summary>
    /// Gaps are deliberate: GetDoc follows GoodCount and takes 10, counting up to Customers at 20
    /// and StoreDiscount at 22, and Chattels is pinned to 24.
    /// </summary>
    public enum DBTables { None, CS = 1, Cash = 4, BankBranch = 5, Outlay = 6, Courier = 7, GoodCount = 9, GetDoc, PayDoc, CSEntezami, BranchVosol, Outlays, Revenue, CSDiscount, CSPrePay, CSPreGet, Personnel, Customers, Suppliers, StoreDiscount, Chattels = 24, All, Discount, POS, Cheque, CSInSale };

    public enum ObjectType { None, Customer, Supplier, AnotherSupplier, Personnel, Courier, Outlays, Revenue }

    public enum PropertyTypeEnum { None, RefrenceToGroup, String, Integer, Decimal, Boolean, Date, GoodName, Count }

    public enum ToolbarMode { None, New, Edit, Cancel, Delete, Saved, SavedAndPrint, Print, Canceled }

    /// <summary>
    /// The values are sequential, not bit flags, so combining them with OR gives another member:
    /// AllowInsert | AllowDelete is 3, which equals AllowUpdate.
    /// </summary>
    public enum UserAllowsEnum { AllowInsert = 1, AllowDelete = 2, AllowUpdate = 3, AllowSelect = 4 }

    public enum TreeNodeNature {None, Root, Class, Insert, Delete, Update , Select }

    public enum GoodPricesUserControlMode {None , Set, Get}

    /// <summary>
    /// Implicit values run from None at 0 to Auto at 3.
    /// </summary>
    public enum RoundTypeEnum { None , Down , Up , Auto}
}
