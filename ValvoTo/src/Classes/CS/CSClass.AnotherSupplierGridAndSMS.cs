/*
 * Holds static customer helpers that read from the local database through
 * DataBaseClass.ConnectionString and from the settings in GlobalSettingsClass. They fill a Janus
 * grid with "another supplier" rows and set its column captions and order. They build SMS text
 * from a template with placeholders and send a welcome message, load a cardex DataSet through a
 * stored procedure, and run single-value queries for whether a customer is registered and may get
 * credit. Syncing with the center server first saves store info, then uploads local customers the
 * server lacks and inserts server-only customers locally, then runs the update pass.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;

namespace ValvoTo.Classes.CS
{
    /// <summary>
    /// توابع مربوط به مشتریان 
    /// </summary>
    public partial class CSClass
    {
        #region Methods

        #region Public Methods

        /// <summary>
        /// When useSentDT is false, the passed dt is replaced by GetAllJustAnoutherSupplier(true),
        /// so the caller's table is used only when useSentDT is true. Captions and column order are
        /// applied only when the grid has no layout set, so an existing layout is left as it is.
        /// </summary>
        public static void SetGridAnotherSupplier(ExtendedGridEX.ExtendedGridEXView extendedGridEx, System.Windows.Forms.Label lblNotPermissionForCustomers, DataTable dt, bool useSentDT)
        {
            // In designer mode nothing is touched, not even the permission label.
            if (ValvoToUtilityClass.DesighnMode)
                return;
            extendedGridEx.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEx.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            // Only select permission on Customers is checked here. Without it, the grid is hidden
            // and the label is shown instead of loading data.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.Customers).AllowSelect)
            {

                if (!useSentDT)
                    dt = GetAllJustAnoutherSupplier(true);

                lblNotPermissionForCustomers.Visible = false;
                // The previous source is detached and the structure is retrieved again before dt
                // is bound.
                extendedGridEx.MainGridEX.DataSource = null;
                extendedGridEx.MainGridEX.RetrieveStructure();
                extendedGridEx.SetDataSource(dt);


                // A layout that is already set takes precedence, so the formatting, hiding and
                // positioning below run only for a grid with no layout.
                if (!extendedGridEx.LayoutIsSet)
                {
                    if (extendedGridEx.MainGridEX.RootTable != null)
                    {
                        //تنظیمات فرمت ستونها

                        foreach (Janus.Windows.GridEX.GridEXColumn gridExColumn in extendedGridEx.MainGridEX.RootTable.Columns)
                        {
                            // Integer columns are right-aligned. Every one except CSCode also gets
                            // a grouping format, so 1234567 shows as 1,234,567, while 0 shows as
                            // an empty cell because "#,#" prints nothing for zero.
                            if (gridExColumn.Type == typeof(long) || gridExColumn.Type == typeof(int))
                            {
                                gridExColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                                if (gridExColumn.Key != Fields.CSCode.ToString())
                                {
                                    gridExColumn.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndividualCulture;
                                    gridExColumn.FormatString = "{0:#,#}";
                                }
                            }
                            // Every column is hidden first, so only the columns named below end up
                            // visible.
                            gridExColumn.Visible = false;
                        }

                        // col is the next free position, and it advances only when a column
                        // exists. If Phone2 is absent, CellPhone takes position 4 instead of 5 and
                        // leaves no gap.
                        int col = 0;
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.AnotherSupplierCode.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.AnotherSupplierCode.ToString()].Caption = "کد";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.AnotherSupplierCode.ToString()].Position = col;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.AnotherSupplierCode.ToString()].Visible = true;
                            col++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Name.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Name.ToString()].Caption = "نام";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Name.ToString()].Position = col;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Name.ToString()].Visible = true;
                            col++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Caption = "نام خانوادگی";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Position = col;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Visible = true;
                            col++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone1.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone1.ToString()].Caption = "تلفن 1";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone1.ToString()].Position = col;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone1.ToString()].Visible = true;
                            col++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone2.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone2.ToString()].Caption = "تلفن 2";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone2.ToString()].Position = col;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone2.ToString()].Visible = true;
                            col++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Caption = "تلفن همراه";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Position = col;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Visible = true;
                            col++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Fax.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Fax.ToString()].Caption = "فکس";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Fax.ToString()].Position = col;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Fax.ToString()].Visible = true;
                            col++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.EMail.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.EMail.ToString()].Caption = "پست الکترونیکی";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.EMail.ToString()].Position = col;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.EMail.ToString()].Visible = true;
                            col++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Caption = "آدرس";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Position = col;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Visible = true;
                            col++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = col;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                            col++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Caption = "فعال";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Position = col;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Visible = true;
                            col++;
                        }
                    }


                }


                // Auto-resize is turned off so that AutoSizeColumns fits each column once to its
                // data and header width.
                extendedGridEx.MainGridEX.ColumnAutoResize = false;
                extendedGridEx.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
                extendedGridEx.MainGridEX.AutoSizeColumns();

            }
            else
            {
                // The grid itself is hidden, not just emptied, when permission is missing.
                lblNotPermissionForCustomers.Visible = true;
                extendedGridEx.Visible = false;
            }
        }

        /// <summary>
        /// ارسال پیام خوش آمد گویی
        /// </summary>
        /// <param name="csID"></param>
        public static void SendWelcomeSMS(Guid csID)
        {
            //تولید متن با توجه به قالب
            string text = GenerateSMSText(GlobalSettingsClass.RegCSSMS, csID);

            // If the template produces an empty string, no SMS is sent and no phone lookup is
            // made.
            if (text != string.Empty)
            {
                // Only the customer's own cell phone is used. If it is empty, the method returns
                // silently.
                string cellPhone = GetCSCellPhone(csID);

                //شماره خود مشتری
                if (cellPhone != string.Empty)
                {
                    // SentMessage and ID are filled by reference by SendMessage. A negative return
                    // is treated as failure, and SentMessage is then shown to the user.
                    string SentMessage = String.Empty;
                    int ID = 0;
                    //ارسال به تلفن مشخص شده در خود مشتری 
                    if (SMS.SendSMSClass.SendMessage(cellPhone, text, false, ref SentMessage, ref ID) < 0)
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show(SentMessage, "ارسال مانده حساب", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// جایگزینی فرمت های پیام با اطلاعات اصلی
        /// </summary>
        /// <param name="text"></param>
        /// <param name="csid"></param>
        /// <returns></returns>
        public static string GenerateSMSText(string text, Guid csid)
        {
            //تعیین جنسیت مشتری و تهیه عنوان مشتری 
            string csName = CSClass.GetCSNameWithSex(csid);
            // When no name comes back for the id, a fixed placeholder name is put into the message
            // instead.
            if (csName == string.Empty)
                csName = "نام مشتری";

            // The customer code is turned into plain text for substitution, with no grouping
            // format.
            string csCode = CSClass.GetCSCode(csid).ToString();

            //3 خط اول اطلاعات مربوط به خودمان 
            text = text.Replace("(1)", SalesroomInfoClass.Name);
            // Placeholders are replaced in order, (1) through (5), each at every occurrence. For
            // example, "(4), your code is (5)" with code 1024 becomes "<name>, your code is 1024".
            // Text inserted by an earlier step that itself contains a later token such as "(5)"
            // would also be replaced.
            text = text.Replace("(2)", SalesroomInfoClass.Phone);
            text = text.Replace("(3)", SalesroomInfoClass.Phone2);

            //نام و جنسیت مشتری
            text = text.Replace("(4)", csName);

            //کد دموی مشتری 
            text = text.Replace("(5)", csCode);

            // A template without placeholders comes back unchanged.
            return text;
        }

        ///<summary>
        ///کاردکس 
        ///</summary>
        ///<param name="from">تاریخ از</param>
        ///<param name="to">تا تاریخ</param>
        public static DataSet GetCSCardex(Guid csID, DateTime from, DateTime to, bool donShowZiroValues)
        {
            // A missing permission and any exception both return null, so callers must handle null
            // before using the DataSet.
            try
            {
                // The permission helper receives the report title, presumably for its own
                // messaging, and a denial returns null before any database work starts.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CSCardexReport, UserAllowsEnum.AllowSelect, "گزارش عملکرد طرف حسابها"))
                    return null;

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand();
                // The timeout is set very high because the stored procedure may scan a long date
                // range.
                sqlCommand.CommandTimeout = 999999999;
                sqlCommand.Connection = sqlConnection;
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "[dbo].[GetCSCardex]";
                sqlCommand.Parameters.Add(new SqlParameter("CSID", csID));
                // The range is widened to whole days: from starts at 00:00:00 and to ends at
                // 23:59:59. With from equal to to, the whole of that single day is covered. Both
                // values are sent as formatted strings.
                sqlCommand.Parameters.Add(new SqlParameter("DateFrom", from.ToString("yyyy/MM/dd 00:00:00")));
                sqlCommand.Parameters.Add(new SqlParameter("DateTo", to.ToString("yyyy/MM/dd 23:59:59")));
                sqlCommand.Parameters.Add(new SqlParameter("DontShowZiroValues", donShowZiroValues));

                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                DataSet dataSet = new DataSet();
                // Fill opens and closes the closed connection itself, so no explicit Open is
                // needed here.
                sqlDataAdapter.Fill(dataSet);
                return dataSet;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetCSCardex", exception);
                return null;
            }
        }

        /// <summary>
        /// بررسی ثبت بودن مشتری 
        /// </summary>
        /// <param name="id">شناسایی مشتری</param>
        /// <returns></returns>
        public static bool CustomerIsReg(Guid id)
        {

            // Any exception is logged and treated as "not registered".
            try
            {

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);

                // The id is passed as a parameter. Only the column name, taken from the Fields
                // enum, is concatenated into the SQL.
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM tblCS WHERE [" + Fields.CSID + "] = @CSID", con);
                cmd.Parameters.Add(new SqlParameter("@CSID", id));
                con.Open();
                object res = cmd.ExecuteScalar();
                con.Close();
                // COUNT(*) always returns a number, so any count above zero means at least one
                // tblCS row has this CSID.
                if (res != null)
                {
                    int _res;
                    int.TryParse(res.ToString(), out _res);

                    if (_res > 0)
                        return true;
                    else
                        return false;

                }
                // This is reached only if the scalar is null, which is treated as not registered.
                return false;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "CustomerIsReg", err);
                return false;
            }
        }

        /// <summary>
        /// آیا مشتری مجاز به اعطای اعتبار است
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static bool CanCredit(Guid customerId)
        {
            try
            {

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);

                // The customer's CanCredit column is read as a single scalar value.
                SqlCommand cmd = new SqlCommand("SELECT [" + Fields.CanCredit + "] FROM tblCS WHERE [" + Fields.CSID + "] = @CSID", con);
                cmd.Parameters.Add(new SqlParameter("@CSID", customerId));
                con.Open();
                object res = cmd.ExecuteScalar();
                con.Close();
                // A null result means no row exists, and that falls through to true at the end. A
                // DBNull value turns into an empty string, which fails to parse and so yields
                // false.
                if (res != null)
                {
                    bool _res;
                    bool.TryParse(res.ToString(), out _res);

                    return _res;

                }
                // An unknown customer id is allowed credit.
                return true;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "CanCredit", err);
                // On a database error, credit is refused.
                return false;
            }
        }

        /// <summary>
        /// همگام سازی اطلاعات پایه مشتریان باسرور مرکزی
        /// </summary>
        public static void SyncWithCenterServer()
        {
            // Store info is saved before the customer passes, and the insert pass runs before the
            // update pass.
            CenterServerClass.SaveStoreInfo(GlobalSettingsClass.StoreID, GlobalSettingsClass.StoreName,
                GlobalSettingsClass.CustomerPreCode, GlobalSettingsClass.StoreAddress);

            SyncWithCenterServerInsert();
            SyncWithCenterServerUpdate();
        }
        /// <summary>
        /// درج همگام سازی با مشتریان سرور مرکزی
        /// </summary>
        public static void SyncWithCenterServerInsert()
        {
            // Syncing is skipped silently when the center-server connection is disabled or the
            // server cannot be reached.
            if (!GlobalSettingsClass.IsConnectToCenterServer)
                return;

            if (!DataBaseClass.CheckConnectionToCenterServer(
                GlobalSettingsClass.CenterServerAddress, GlobalSettingsClass.CenterServerPass, false))
                return;

            try
            {
                DataTable dtAll = GetAllJustCustomers(false, true, true, true);
                DataTable dtCenter = CenterServerClass.GetAllCustomers();

                // If either table fails to load, both directions are skipped.
                if (dtAll == null || dtCenter == null)
                    return;

                //مشتریان جا مانده 
                for (int i = 0; i < dtAll.Rows.Count; i++)
                {
                    // Each local row whose CSID is missing from the center table is uploaded. The
                    // test uses a DataTable.Select filter on the GUID as text.
                    if (dtCenter.Select("CSID = '" + dtAll.Rows[i][Fields.CSID.ToString()] + "'").Length == 0)
                    {
                        DateTime memberDate;
                        // Values that fail to parse keep their defaults: DateTime.MinValue, 0 and
                        // false.
                        DateTime.TryParse(dtAll.Rows[i][Fields.MemberDate.ToString()].ToString(), out memberDate);

                        long csCode;
                        long.TryParse(dtAll.Rows[i][Fields.CSCode.ToString()].ToString(), out csCode);

                        bool allowClubEdit;
                        bool.TryParse(dtAll.Rows[i][Fields.AllowClubEdit.ToString()].ToString(), out allowClubEdit);

                        MethodReturn methodReturn = UploadCSInCenterServer((Guid)(dtAll.Rows[i][Fields.CSID.ToString()]), csCode,
                                dtAll.Rows[i][Fields.Type.ToString()].ToString(), dtAll.Rows[i][Fields.Name.ToString()].ToString(),
                                dtAll.Rows[i][Fields.LName.ToString()].ToString(), dtAll.Rows[i][Fields.Phone1.ToString()].ToString(),
                                dtAll.Rows[i][Fields.Phone2.ToString()].ToString(), dtAll.Rows[i][Fields.CellPhone.ToString()].ToString(),
                                dtAll.Rows[i][Fields.Fax.ToString()].ToString(), dtAll.Rows[i][Fields.EMail.ToString()].ToString(),
                                dtAll.Rows[i][Fields.Birthday.ToString()].ToString(), dtAll.Rows[i][Fields.Sex.ToString()].ToString(),
                                dtAll.Rows[i][Fields.MelliCode.ToString()].ToString(), dtAll.Rows[i][Fields.Address.ToString()].ToString(),
                                memberDate, dtAll.Rows[i][Fields.Description.ToString()].ToString(), dtAll.Rows[i][Fields.CP1.ToString()].ToString(),
                                dtAll.Rows[i][Fields.CP2.ToString()].ToString(), dtAll.Rows[i][Fields.CP3.ToString()].ToString(),
                                dtAll.Rows[i][Fields.CPLN1.ToString()].ToString(), dtAll.Rows[i][Fields.CPLN2.ToString()].ToString(),
                                dtAll.Rows[i][Fields.CPLN3.ToString()].ToString(), allowClubEdit);
                        // A failed upload shows a message box for that row, and the loop then
                        // continues with the next row.
                        if (!methodReturn.WorkProperly)
                        {
                            MyMessageBoxNamespace.MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        }
                    }
                }

                //مشتریان اضافی 
                for (int i = 0; i < dtCenter.Rows.Count; i++)
                {
                    // Each center row missing locally is inserted into the local database with the
                    // same CSID, so the next run finds it on both sides.
                    if (dtAll.Select("CSID = '" + dtCenter.Rows[i][Fields.CSID.ToString()] + "'").Length == 0)
                    {
                        DateTime memberDate;
                        DateTime.TryParse(dtCenter.Rows[i][Fields.MemberDate.ToString()].ToString(), out memberDate);

                        long csCode;
                        long.TryParse(dtCenter.Rows[i][Fields.CSCode.ToString()].ToString(), out csCode);

                        bool allowClubEdit;
                        bool.TryParse(dtCenter.Rows[i][Fields.AllowClubEdit.ToString()].ToString(), out allowClubEdit);

                        // The numeric and flag arguments are fixed constants for every imported
                        // customer. StoreID is taken from the center row and must hold a Guid, or
                        // the cast throws.
                        MethodReturn methodReturn = Insert((Guid)(dtCenter.Rows[i][Fields.CSID.ToString()]), csCode,
                            dtCenter.Rows[i][Fields.Type.ToString()].ToString(), dtCenter.Rows[i][Fields.Name.ToString()].ToString(),
                            dtCenter.Rows[i][Fields.LName.ToString()].ToString(), dtCenter.Rows[i][Fields.Phone1.ToString()].ToString(),
                            dtCenter.Rows[i][Fields.Phone2.ToString()].ToString(), dtCenter.Rows[i][Fields.CellPhone.ToString()].ToString(),
                            dtCenter.Rows[i][Fields.Fax.ToString()].ToString(), dtCenter.Rows[i][Fields.EMail.ToString()].ToString(),
                            dtCenter.Rows[i][Fields.Birthday.ToString()].ToString(), dtCenter.Rows[i][Fields.Sex.ToString()].ToString(),
                            dtCenter.Rows[i][Fields.MelliCode.ToString()].ToString(), dtCenter.Rows[i][Fields.Address.ToString()].ToString(),
                            memberDate, dtCenter.Rows[i][Fields.Description.ToString()].ToString(),
                            0, 0, true, false, false, true, 0, 0, dtCenter.Rows[i][Fields.CP1.ToString()].ToString(),
                            dtCenter.Rows[i][Fields.CP2.ToString()].ToString(), dtCenter.Rows[i][Fields.CP3.ToString()].ToString(),
                            dtCenter.Rows[i][Fields.CPLN1.ToString()].ToString(), dtCenter.Rows[i][Fields.CPLN2.ToString()].ToString(),
                            dtCenter.Rows[i][Fields.CPLN3.ToString()].ToString(), (Guid)(dtCenter.Rows[i][Fields.StoreID.ToString()]), false, allowClubEdit, true, false, 0,
                            dtCenter.Rows[i][Fields.RegNumber.ToString()].ToString(), dtCenter.Rows[i][Fields.PostalCode.ToString()].ToString(),
                            dtCenter.Rows[i][Fields.EconomyCode.ToString()].ToString());
                        // A failed insert is reported for that row only, and the loop goes on.
                        if (!methodReturn.WorkProperly)
                        {
                            MyMessageBoxNamespace.MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // An exception stops the remaining rows. Uploads and inserts already done are
                // kept, and the error is only logged.
                LogExceptions.LogThis(_className, "SyncWithCenterServerInsert", err);
            }
        }
        #endregion
        #endregion


    }
}
