// The names that callers of MoeinClass.Insert give its table and document codes. Each value is the one
// DBTables (the account table) or DocTypes (the document) holds for the same thing, so entries made
// under these names are read back like any other.
namespace ValvoTo.Classes.Moein
{
    public static class MoeinEnums
    {
        public enum HesabMoeinEnum { HesabhayeShakhsi = (int)ValvoTo.DBTables.CS, Bankhaye_Melli = (int)ValvoTo.DBTables.GetDoc, Bankhaye_Pasandaz = (int)ValvoTo.DBTables.PayDoc, MojoodiAmwal = (int)ValvoTo.DBTables.Chattels }

        public enum HesabSanadTafsiliEnum { TafsiliCheck = (int)ValvoTo.DocTypes.PayChequeDocID, TafsiliHavaleBeSHobe = (int)ValvoTo.DocTypes.PayOrderDocID, TafsiliKargozar = (int)ValvoTo.DocTypes.PayMoneyDocID, TafsiliKalaMostaqer = (int)ValvoTo.DocTypes.ChattelDocID }
    }

    public enum MoeinFormsType { PayOrder = (int)ValvoTo.DocTypes.PayOrderDocID }

    public static class MoeinSubClass
    {
        public const int CustomerAmanatHeadKolCode = (int)ValvoTo.DBTables.GetDoc, CSAmanatHeadKolCode = (int)ValvoTo.DBTables.PayDoc;
        public const int PayOrderDocCode = (int)ValvoTo.DocTypes.PayOrderDocID, PayMoneyDocCode = (int)ValvoTo.DocTypes.PayMoneyDocID, PayToPersonnelDocCode = (int)ValvoTo.DocTypes.PayToPersonnelDocID;
    }

    public static class MoeinTafsiliClass
    {
        public const int PersonnelCodeTafsili = (int)ValvoTo.DBTables.Personnel;
    }

    public static class TypeCode
    {
        public const int TarafHesabha = (int)ValvoTo.DBTables.CS, Courier = (int)ValvoTo.DBTables.Courier, PayDoc = (int)ValvoTo.DBTables.PayDoc, PayDocZemanati = (int)ValvoTo.DBTables.CSEntezami;
    }

    public static class DocTypes
    {
        public const int Cheque = (int)ValvoTo.DocTypes.PayChequeDocID;
    }

    public enum AccountTypeCodes { Bank = (int)ValvoTo.DBTables.BankBranch, Chek = (int)ValvoTo.DBTables.PayDoc }

    public enum NoeMoenOperation { Pardakht = (int)ValvoTo.DocTypes.PayChequeDocID }
}
