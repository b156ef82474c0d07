using System;
using System.Data;
using ValvoTo.Classes.Global;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Cheque
{
public class ChequeUtilityClass
{
    public enum OperationFields { ID = 1, OperationName }

    // The document code a cheque gives a Moein entry (as DocTypes holds it).
    public enum ChequeType { PayCheque = (int)DocTypes.PayChequeDocID, GetCheque = (int)DocTypes.GetChequeDocID }

    public enum StateFields { StateID = 1, StateName }

    /// <summary>
    /// Member names double as history column names and stored procedure parameter names; the
    /// numbers start at 1 and are not sent.
    /// </summary>
    public enum HistoryFields { ChequeID = 1, StateID, OperationID, Date, Description, Row }

    //دریافت
    public enum ChequeOperation
    {
        /// <summary>
        /// All sits at 0 so that members from DaryafteCheck on keep the ids stored in history.
        /// </summary>
        All,                                    //جهت فیلتر کردن در قسمت جستجو
        DaryafteCheck,                          //دریافت چک در مقابل فروش - مشتری
        DaryafteChekeZemanati,                  //دریافت چک در مقابل دستمزد - مشتری
        EsterdadeCheckeMoshtari,                //برگشت چک جهت برگشت به مشتری
        EsterdadeCheckeZemanatiKhodeman,       //استرداد چک تضمینی
        EsterdadeCheckeBargashtyeMoshtari,      //استرداد چک برگشتی مشتری به مدیریت جهت برگشت به مشتری
        EsterdadeCheckeKhodeman,                //استرداد چک مدیریت به مدیریت
        EsterdadeCheckeBargashtyeKhodeman,      //استرداد چک برگشتی مدیریت به مدیریت جهت برگشت به مدیریت
        ElameVosolChekhayeDaryafti,             //اعلام وصول چک های دریافتی از مشتری

        ElameBargashteCheck,                    //ثبت سند برگشتی چک های دریافتی مشتری

        //پرداخت
        PardakhteCheckeMoshtari,                //پرداخت چک به مشتری - مدیریت به مقدار
        OdateCheckeBargashti,                   //عودت چک های برگشتی به مشتری
        OdateCheckeZemanat,                     //برگشت چک تضمینی به مشتری
        OdateCheckeMoshtari,                    //برگشت چکی که به مشتری استرداد شده است به مدیریت
        VagozarieCheckhayeDaryaftiBeBank,      //واگزاری چکهای دریافتی مشتری به بانک
        PardakhteCheck,                         //پرداخت چک در مقابل خرید - تامین کننده - 
        PardakhteCheckeZemanat,                 //دریافت چک در مقابل هزینه دستمزد - تامین کننده - چک ضمانت
        PardakhteCheckhayeEsterdadShodeKhodeman, //پرداخت چکهایی که به مدیریت استرداد شده است
        ElameVosolChekhayePardakhti             //اعلام وصول چک های پرداختی به تامین کننده

        ,
        Edit
    }

    const string _className = "ChequeUtilityClass";
    
    #region "state guids"

    /// <summary>
    /// These values are written as StateID and joined to tblChequeState.StateID, so they must match
    /// rows there. Each getter builds a new Guid, so compare them by value.
    /// </summary>
    public static Guid BargashtyeOdatShodeh
    {
        get { return new Guid("3ab3db43-1c7d-4f4e-b9d7-4a0f51d201ac"); }
    }

    public static Guid VagoxarShodeh
    {
        get { return new Guid("4fd29ccc-c246-4987-b934-4bef4b954d58"); }
    }

    public static Guid VosolShodeh
    {
        get { return new Guid("b998015e-31d2-4686-9c18-5ee1d21c7b88"); }
    }

    public static Guid MontazereSarResid
    {
        get { return new Guid("8993ef69-d4c6-4561-a61e-6ccdd0f353cb"); }
    }

    public static Guid Zemanati
    {
        get { return new Guid("9b16d5c4-bee6-4d62-9736-7ace4fb0402f"); }
    }

    public static Guid DarJaryaneVosol
    {
        get { return new Guid("b4f03d26-ed58-4da1-99c4-8ceff8c25c4c"); }
    }

    public static Guid OdatShodeh
    {
        get { return new Guid("0e5f7f61-dca0-4f10-8dcb-9ffcb95a511a"); }
    }

    public static Guid BargashtyeMontazereOdat
    {
        get { return new Guid("3118c880-b127-4c40-9058-b05e1c8824ca"); }
    }

    public static Guid BargashtShodeh
    {
        get { return new Guid("546da22b-f3b5-4d43-aee9-b76831e29d18"); }
    }

    public static Guid MontazereSodor
    {
        get { return new Guid("5979a21d-59bc-4cc4-91e5-c2d9cf873725"); }
    }

    public static Guid MontazereOdat
    {
        get { return new Guid("7f02bf58-9844-47be-a297-cc61bef38789"); }
    }
    #endregion

    public static Guid GetStateOfOperation(ChequeOperation chequeOperation)
    {
        switch (chequeOperation)
        {
            //دریافت
            case ChequeOperation.All:
            case ChequeOperation.DaryafteCheck:
            case ChequeOperation.PardakhteCheck:
            case ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman:
                return MontazereSarResid;

            case ChequeOperation.DaryafteChekeZemanati:
            case ChequeOperation.PardakhteCheckeZemanat:
                return Zemanati;

            case ChequeOperation.EsterdadeCheckeBargashtyeMoshtari:
            case ChequeOperation.ElameBargashteCheck:
                return BargashtyeMontazereOdat;

            case ChequeOperation.ElameVosolChekhayeDaryafti:
            case ChequeOperation.ElameVosolChekhayePardakhti:
                return VosolShodeh;

            case ChequeOperation.EsterdadeCheckeBargashtyeKhodeman:
                return BargashtShodeh;

            case ChequeOperation.EsterdadeCheckeZemanatiKhodeman:
            case ChequeOperation.EsterdadeCheckeKhodeman:
                return MontazereSodor;

            case ChequeOperation.EsterdadeCheckeMoshtari:
                return MontazereOdat;

            //پرداخت
            case ChequeOperation.PardakhteCheckeMoshtari:
                return VagoxarShodeh;

            case ChequeOperation.OdateCheckeBargashti:
                return BargashtyeOdatShodeh;

            case ChequeOperation.OdateCheckeZemanat:
            case ChequeOperation.OdateCheckeMoshtari:
                return OdatShodeh;

            case ChequeOperation.VagozarieCheckhayeDaryaftiBeBank:
                return DarJaryaneVosol;

            // Edit and any value not listed above map to Guid.Empty, which callers receive as a
            // state.
            default:
                return Guid.Empty;
        }
    }

    public static void InsertChequeHistory(Guid chequeID,Guid stateID,ChequeOperation operation,string description)
    {
        try
        {
            // An empty or whitespace-only description skips the insert without logging. A null
            // description throws inside the try and is logged instead.
            if (chequeID == Guid.Empty || description.Trim() == string.Empty)
                return;

            SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

            SqlCommand command = new SqlCommand()
            {
                Connection = sqlConnection,
                CommandType = CommandType.StoredProcedure,
                CommandText = "[dbo].[InsertChequeHistory]"
            };

            // Parameter names come from the HistoryFields member names, so renaming a member also
            // renames the stored procedure parameter it feeds.
            command.Parameters.Add(new SqlParameter(HistoryFields.ChequeID.ToString(),chequeID));
            command.Parameters.Add(new SqlParameter(HistoryFields.StateID.ToString(), stateID));
            // The enum's position is stored as OperationID and joined to tblChequeOperation.ID, so
            // reordering or inserting members changes what old rows mean. For example,
            // ElameBargashteCheck is 9 and Edit is 19.
            command.Parameters.Add(new SqlParameter(HistoryFields.OperationID.ToString(), (int)operation));
            command.Parameters.Add(new SqlParameter(HistoryFields.Description.ToString(), description));


            // The connection is opened only after every parameter is added, which keeps it open
            // for the shortest time.
            if (sqlConnection.State != System.Data.ConnectionState.Open)
                 sqlConnection.Open();

            command.ExecuteNonQuery();
            
            if (sqlConnection.State != System.Data.ConnectionState.Closed)
                sqlConnection.Close();
        }
        catch (Exception ex)
        {
            // Failures are logged and not rethrown, so the caller cannot tell that no history row
            // was written.
            LogExceptions.LogThis(_className, "InsertChequeHistory",ex,true);
        }
    }

    public static DataTable GetChequeHistory(Guid chequeID)
    {
        try
        {
            SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

            DataTable dataTable = new DataTable();

            // The left joins keep history rows whose state or operation has no matching row;
            // OperationName or StateName is then DBNull. Rows come back ordered by Row.
            SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT dbo.tblChequeHistory.*, dbo.tblChequeOperation.OperationName, dbo.tblChequeState.StateName FROM    dbo.tblChequeHistory LEFT OUTER JOIN dbo.tblChequeState ON dbo.tblChequeHistory.StateID = dbo.tblChequeState.StateID LEFT OUTER JOIN dbo.tblChequeOperation ON dbo.tblChequeHistory.OperationID = dbo.tblChequeOperation.ID WHERE dbo.tblChequeHistory.ChequeID = @ChequeID ORDER By dbo.tblChequeHistory.Row",sqlConnection);
            dataAdapter.SelectCommand.Parameters.AddWithValue("@ChequeID", chequeID);

            // Fill opens and closes the connection itself when it is not already open.
            dataAdapter.Fill(dataTable);

            return dataTable;
        }
        catch (Exception ex)
        {
            LogExceptions.LogThis(_className, "GetAllGetCheque", ex,true);
            // Callers get null rather than an empty table when the query fails, so they must check
            // before binding.
            return null;
        }
    }
}
}
