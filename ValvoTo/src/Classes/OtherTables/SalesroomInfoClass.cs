/*
 * Keeps one salesroom's contact details and logo in static properties, read from and written to
 * the tblSalesroomInfo table by cash ID. Save checks update permission and turns an optional logo
 * file into the string held in _logo. It then runs the SaveSalesroomInfo stored procedure and
 * calls RefreshInfo for the selected cash, so the properties match what was stored. The Logo image
 * and its string form _logo are shared static state that every method reads or resets.
 */
using System ;
using System.Data ;
using System.Data.SqlClient ;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.OtherTables
{
    /// <summary>
    ///     کلاس کلی برای ذخیره اطلاعات فروشگاه
    /// </summary>
    public class SalesroomInfoClass
    {
        #region Properties

        /// <summary>
        /// Each member's ToString() name serves both as a stored procedure parameter name in Save
        /// and as a DataTable column name in RefreshInfo, so renaming a member changes the
        /// parameter and column it maps to.
        /// </summary>
        public enum Fields
        {
            Name = 0,
            Phone = 1,
            Address = 2,
            Logo = 3,
            Phone2 = 4,
            CellPhone = 5,
            WebSite = 6,
            Email = 7,
            CashID = 8,
            StoreEconomyCode = 9,
        }

        readonly static string _className = ClassesNameEnum.SalesroomInfo.ToString();
        const string _sectionName = "اطلاعات فروشگاه";
        private static System.Drawing.Image _imgLogo;

        public static System.Drawing.Image Logo
        {
            get
            {
                return _imgLogo;
            }
            // Assigning null also empties _logo, so a later Save sends an empty logo string.
            // Assigning an image leaves _logo untouched, so callers that set an image must keep
            // _logo in step themselves.
            set
            {
                _imgLogo = value;
                if (value == null)
                    _logo = string.Empty;
            }
        }
        public static string Name { get; set; }
        public static string Phone { get; set; }
        public static string Phone2 { get; set; }
        public static string CellPhone { get; set; }
        public static string Website { get; set; }
        public static string Email { get; set; }
        public static string Address { get; set; }
        public static string StoreEconomyCode { get; set; }

        /// <summary>
        /// String form of the logo that is sent as the Logo parameter; it is filled by
        /// GetImageString or from the loaded row.
        /// </summary>
        static string _logo = string.Empty;
        #endregion

        #region Methods

        #region Save
        public static MethodReturn Save(string name, string phone, string phone2, string cellphone
            , string webSite, string email, string address, string logoPath, Guid cashID, string storeEconomyCode)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // When permission is refused, nothing is saved and the result carries WorkProperly
                // false with no message.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SalesroomInfo
                    , UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                #region Get Image String

                // An empty logoPath keeps the current _logo, so an existing logo is saved again
                // unchanged. Logo is rebuilt from _logo before the conversion result is checked,
                // and a failed conversion returns before anything reaches the database.
                if (!string.IsNullOrEmpty(logoPath))
                {
                    methodReturn = ValvoToUtilityClass.GetImageString(logoPath, ref _logo);
                    Logo = ValvoToUtilityClass.GetImage(_logo);

                    if (!methodReturn.WorkProperly)
                        return methodReturn;
                }

                // If no image could be built, an empty string is sent instead of leftover logo
                // text.
                if (Logo == null)
                    _logo = string.Empty;
                #endregion

                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand command = new SqlCommand()
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[SaveSalesroomInfo]"
                };

                command.Parameters.Add(new SqlParameter(Fields.Name.ToString(), name));
                command.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                command.Parameters.Add(new SqlParameter(Fields.Phone2.ToString(), phone2));
                command.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellphone));
                command.Parameters.Add(new SqlParameter(Fields.Email.ToString(), email));
                command.Parameters.Add(new SqlParameter(Fields.WebSite.ToString(), webSite));
                command.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                command.Parameters.Add(new SqlParameter(Fields.Logo.ToString(), _logo));
                command.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), cashID));
                command.Parameters.Add(new SqlParameter(Fields.StoreEconomyCode.ToString(), storeEconomyCode));

                // ExecuteNonQuery needs an open connection, so it is opened here and closed once
                // the command has run.
                if (connection.State != ConnectionState.Open)
                    connection.Open();

                command.ExecuteNonQuery();

                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                // Reloads for the selected cash rather than for the cashID argument, with the
                // fallback to any row enabled.
                RefreshInfo(Cash.CashClass.SelectedCash, false);

                // The returned object is either the new one or the one produced by GetImageString.
                return methodReturn;
            }

            catch (Exception ex)
            {
                // Errors are logged and handed back in the result instead of being thrown.
                LogExceptions.LogThis(_className, "Save", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }
        #endregion

        /// <summary>
        /// Returns the rows it read, or null on any exception, and copies the first row into the
        /// static properties.
        /// </summary>
        public static DataTable RefreshInfo(Guid cashID, bool justThis)
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);

                DataTable tempDataTable = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM tblSalesroomInfo"
                    + " WHERE CashID = @CashID", connection);
                adapter.SelectCommand.Parameters.AddWithValue("@CashID", cashID);
                adapter.Fill(tempDataTable);

                // The second query fills the same, still-empty table with every row. Example: a
                // cash with no row while two other cashes have rows takes its properties from
                // whichever of those rows the database returns first.
                if ((tempDataTable.Rows.Count == 0) && !justThis)
                {
                    adapter = new SqlDataAdapter("SELECT * FROM tblSalesroomInfo", connection);
                    adapter.Fill(tempDataTable);
                }

                // Clearing comes before copying so that a cash with no row ends up with blanks
                // instead of the previous cash's values; setting Logo to null also empties _logo.
                Logo = null;
                Name = string.Empty;
                Phone = string.Empty;
                Phone2 = string.Empty;
                CellPhone = string.Empty;
                Website = string.Empty;
                Email = string.Empty;
                Address = string.Empty;

                StoreEconomyCode = string.Empty;

                if (tempDataTable.Rows.Count > 0)
                {
                    // _logo is assigned first because the Logo image is built from it; a DBNull
                    // column becomes an empty string through ToString().
                    _logo = tempDataTable.Rows[0][Fields.Logo.ToString()].ToString();
                    Logo = ValvoToUtilityClass.GetImage(_logo);

                    Name = tempDataTable.Rows[0][Fields.Name.ToString()].ToString();
                    Phone = tempDataTable.Rows[0][Fields.Phone.ToString()].ToString();
                    Phone2 = tempDataTable.Rows[0][Fields.Phone2.ToString()].ToString();
                    CellPhone = tempDataTable.Rows[0][Fields.CellPhone.ToString()].ToString();
                    Website = tempDataTable.Rows[0][Fields.WebSite.ToString()].ToString();
                    Email = tempDataTable.Rows[0][Fields.Email.ToString()].ToString();
                    Address = tempDataTable.Rows[0][Fields.Address.ToString()].ToString();
                    StoreEconomyCode = tempDataTable.Rows[0][Fields.StoreEconomyCode.ToString()].ToString();
                }

                return tempDataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "RefreshInfo", ex, true);
                // Callers must handle null here, because the properties may already have been
                // cleared before the failure.
                return null;
            }
        }

        /// <summary>
        /// Checks only the currently selected cash, with no fallback to other rows, and returns
        /// false on an exception as well as when no row exists.
        /// </summary>
        public static bool IsThereAnyInfoForThisCash()
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);

                DataTable tempDataTable = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM tblSalesroomInfo"
                    + " WHERE CashID = @CashID", connection);
                adapter.SelectCommand.Parameters.AddWithValue("@CashID", Cash.CashClass.SelectedCash);
                adapter.Fill(tempDataTable);

                if (tempDataTable.Rows.Count == 0)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "IsThereAnyInfoForThisCash", ex, true);
                return false;
            }
        }
        #endregion
    }
}
