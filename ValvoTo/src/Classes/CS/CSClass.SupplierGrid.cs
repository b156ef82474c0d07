/*
 * Prepares a Janus grid view to show supplier rows, or hides it when the current user may not read
 * suppliers. It returns at once in design mode. Otherwise it applies the global date-time display
 * and printer settings, then checks the Supplier select permission. With permission, it rebinds
 * the grid to the Supplier table of the given data set and auto-sizes the columns. If no saved
 * layout is set, it first hides every column, then shows a fixed, ordered list of root columns and
 * three columns of the first child table, each with a Persian caption. Without permission, it
 * shows the notice label and hides the grid.
 */
using ExtendedGridEX;
using Janus.Windows.GridEX;
using System;
using System.Windows.Forms;

namespace ValvoTo.Classes.CS
{
    public partial class CSClass
    {
        /// <summary>
        /// Works only through its arguments and static settings and returns nothing. ds may be
        /// null, or may lack a Supplier table; in either case the grid is left unbound, and the
        /// permission and label handling still run.
        /// </summary>
        public static void SetGridSupplier(ExtendedGridEXView extendedGridEx, Label lblNotPermissionForUsers, System.Data.DataSet ds)
        {
            // The guard comes before any read of global settings or permissions, so the designer
            // neither binds data nor runs a permission check.
            if (Classes.Global.ValvoToUtilityClass.DesighnMode)
            {
                return;
            }

            // These two settings are applied before the permission check, so they reach the grid
            // in both branches, even when it ends up hidden.
            extendedGridEx.ShowTimeInDateTimeColumns = ValvoTo.Classes.Global.GlobalSettingsClass.ShowDateAndTime;
            extendedGridEx.PrinterSetting.PrinterName = ValvoTo.Classes.Global.GlobalSettingsClass.SelectedPrinter;
            // The whole binding and layout block depends on AllowSelect alone. Other permission
            // flags on the returned object play no part here.
            if (Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier).AllowSelect)
            {
                // The label is hidden again on every permitted call, so a grid that was refused
                // earlier and later allowed does not keep the notice showing.
                lblNotPermissionForUsers.Visible = false;

                // Setting DataSource to null and retrieving the structure clears any earlier
                // binding before the new data set is attached. Repeated calls therefore start from
                // a fresh column set, not from the previous one.
                extendedGridEx.MainGridEX.DataSource = null;
                extendedGridEx.MainGridEX.RetrieveStructure(true);

                // The table is looked up by the enum name as a string, so the DataTable must be
                // named exactly Supplier. A null data set or a missing table skips binding;
                // RootTable may then be null, and the layout block below is skipped.
                if (ds != null && ds.Tables[ClassesNameEnum.Supplier.ToString()] != null)
                {
                    // Passes the table name, the literal "dr1" and true to the extended grid's
                    // SetDataSource; the root columns and any child table used below come from
                    // this call.
                    extendedGridEx.SetDataSource(ds, ClassesNameEnum.Supplier.ToString(), "dr1", true);
                }

                // When a layout is already set, all column captions, order, visibility and formats
                // below are skipped, so that layout stays as it is and only the auto-sizing at the
                // end applies.
                if (!extendedGridEx.LayoutIsSet && extendedGridEx.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn column in extendedGridEx.MainGridEX.RootTable.Columns)
                    {
                        // Only long and int columns are aligned and formatted. With the "{0:#,#}"
                        // pattern, 1234567 shows as 1,234,567, and a zero shows as an empty cell
                        // because the pattern holds only optional digit placeholders.
                        if (column.Type == typeof(long) || column.Type == typeof(int))
                        {
                            column.TextAlignment = TextAlignment.Far;
                            // CSCode is aligned like the other numbers but keeps its plain format,
                            // so a code such as 1005 shows as 1005 and not 1,005.
                            if (column.Key != Fields.CSCode.ToString())
                            {
                                column.FormatMode = FormatMode.UseStringFormat;
                                column.FormatString = "{0:#,#}";
                            }
                        }

                        // Every root column is hidden here, whatever its type. A column shows
                        // later only if it is in the list below, so a new field added to the table
                        // stays hidden until a block is added for it.
                        column.Visible = false;
                    }


                    // pos hands out positions in the order of the blocks below, and only to
                    // columns that exist. If Type were missing, CSCode would get 0, Name 1 and
                    // LName 2, with no gap left in the order.
                    int pos = 0;
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.CSCode.ToString()] != null)
                    {
                        // Each block looks the column up by its enum key, so a column whose name
                        // differs from the key stays hidden. With all 21 listed columns present,
                        // positions run from 0 for CSCode to 20 for Active.
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CSCode.ToString()].Caption = "کد";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CSCode.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CSCode.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Type.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Type.ToString()].Caption = "نوع";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Type.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Type.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Name.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Name.ToString()].Caption = "نام شخص/شرکت/فروشگاه";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Name.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Name.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Caption = "نام خانوادگی/طرف کاری";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone1.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone1.ToString()].Caption = "تلفن 1";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone1.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone1.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone2.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone2.ToString()].Caption = "تلفن 2";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone2.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone2.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Caption = "تلفن همراه";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Fax.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Fax.ToString()].Caption = "فکس";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Fax.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Fax.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.EMail.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.EMail.ToString()].Caption = "پست الکترونیکی";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.EMail.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.EMail.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Caption = "کد ملی/شناسه ملی";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.RegNumber.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.RegNumber.ToString()].Caption = "شماره ثبت";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.RegNumber.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.RegNumber.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.PostalCode.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.PostalCode.ToString()].Caption = "کد پستی";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.PostalCode.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.PostalCode.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.EconomyCode.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.EconomyCode.ToString()].Caption = "کد اقتصادی";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.EconomyCode.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.EconomyCode.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Caption = "جنسیت";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Visible = true;
                        pos++;
                    }
                    // The three credit columns come out next to each other in this order. If they
                    // are long or int, they already carry the thousands format set in the loop
                    // above.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.OurCredit.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.OurCredit.ToString()].Caption = "اعتبار ما";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.OurCredit.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.OurCredit.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.OurUsageCredit.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.OurUsageCredit.ToString()].Caption = "اعتبار استفاده شده";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.OurUsageCredit.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.OurUsageCredit.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.OurReminderCredit.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.OurReminderCredit.ToString()].Caption = "اعتبار باقی مانده";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.OurReminderCredit.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.OurReminderCredit.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Caption = "آدرس";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                        pos++;
                    }
                    // IsCustomer and Active are placed last, after the free-text Address and
                    // Description columns.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.IsCustomer.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.IsCustomer.ToString()].Caption = "مشتری";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.IsCustomer.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.IsCustomer.ToString()].Visible = true;
                        pos++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Caption = "فعال";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Visible = true;
                        pos++;
                    }


                    // Only the first child table is set up; any further child tables keep their
                    // retrieved defaults. The guard covers both a null collection and an empty
                    // one.
                    if (extendedGridEx.MainGridEX.RootTable.ChildTables != null && extendedGridEx.MainGridEX.RootTable.ChildTables.Count > 0)
                    {
                        foreach (GridEXColumn column in extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns)
                        {
                            // Unlike the root table, no key is exempt here, so every long or int
                            // column in the child table gets the thousands format, including any
                            // code or id columns.
                            if (column.Type == typeof(long) || column.Type == typeof(int))
                            {
                                column.FormatMode = FormatMode.UseStringFormat;
                                column.TextAlignment = TextAlignment.Far;
                                column.FormatString = "{0:#,#}";
                            }

                            column.Visible = false;
                        }

                        // pos is reset so that child positions count from 0 in their own table,
                        // not on from the last root position.
                        pos = 0;

                        // The child keys come from MarketerClass.Fields, so the child table must
                        // use marketer field names. If none of the three keys match, every child
                        // column stays hidden.
                        if (extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns[MarketerClass.Fields.FullName.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns[MarketerClass.Fields.FullName.ToString()].Caption = "نام بازاریاب";
                            extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns[MarketerClass.Fields.FullName.ToString()].Position = pos;
                            extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns[MarketerClass.Fields.FullName.ToString()].Visible = true;
                            pos++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns[MarketerClass.Fields.Phone.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns[MarketerClass.Fields.Phone.ToString()].Caption = "تلفن ثابت";
                            extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns[MarketerClass.Fields.Phone.ToString()].Position = pos;
                            extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns[MarketerClass.Fields.Phone.ToString()].Visible = true;
                            pos++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns[MarketerClass.Fields.CellPhone.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns[MarketerClass.Fields.CellPhone.ToString()].Caption = "تلفن همراه";
                            extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns[MarketerClass.Fields.CellPhone.ToString()].Position = pos;
                            extendedGridEx.MainGridEX.RootTable.ChildTables[0].Columns[MarketerClass.Fields.CellPhone.ToString()].Visible = true;
                            pos++;
                        }


                    }
                }

                // Auto-sizing runs on every permitted call, also when a saved layout was kept or
                // no data was bound. Turning off ColumnAutoResize keeps the columns from being
                // stretched to the grid's width.
                extendedGridEx.MainGridEX.ColumnAutoResize = false;
                // DisplayedCellsAndHeader sizes each column from its header and the cells now on
                // screen, so the widths depend on the rows visible at this moment, not on the
                // whole table.
                extendedGridEx.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                extendedGridEx.MainGridEX.AutoSizeColumns();
            }
            else
            {
                // The permitted branch never sets the grid's Visible back to true. Once a grid has
                // been hidden here, a later permitted call leaves it hidden unless the caller
                // shows it again.
                lblNotPermissionForUsers.Visible = true;
                extendedGridEx.Visible = false;
            }
        }
    }
}
