/*
 * Exposes the scale-related user settings as static properties. Each getter reads
 * Properties.Settings.Default, and each setter writes the value and saves at once, so a change
 * persists without a separate save call. The four numeric flag getters return a fixed default when
 * the stored value is out of range: 10 to 99 for the digit-balance flags, 100 to 999 for the Pand
 * flags. GetLSGGoods reads two fields from a scale barcode, asks the database for that day's
 * matching scale records, and turns their PLU codes into a collection of goods.
 */
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Goods;

namespace ValvoTo.Classes.Scale
{
    public class ScaleSettingsClass
    {
        public static bool DigitBalanceFlag
        {
            get
            {
                return Properties.Settings.Default.DigitBalanceFlag;
            }
            set
            {
                // Save runs on every assignment, so setting several properties in a row saves the
                // settings once per property.
                Properties.Settings.Default.DigitBalanceFlag = value;
                Properties.Settings.Default.Save();
            }
        }

        public static Boolean DigitBalanceFromGram
        {
            get
            {
                return Properties.Settings.Default.DigitBalanceFromGram;
            }
            set
            {
                Properties.Settings.Default.DigitBalanceFromGram = value;
                Properties.Settings.Default.Save();
            }
        }

        public static Boolean DigitBalanceFromKilo
        {
            get
            {
                return Properties.Settings.Default.DigitBalanceFromKilo;
            }
            set
            {
                Properties.Settings.Default.DigitBalanceFromKilo = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// The setter stores any value unchecked, so storing 5 or 100 still makes the getter return
        /// the default 27; only values from 10 to 99 come back as stored.
        /// </summary>
        public static int DigitBalanceFlag1
        {
            get
            {
                if (Properties.Settings.Default.DigitBalanceFlag1 <= 99 && Properties.Settings.Default.DigitBalanceFlag1 >= 10)
                    return Properties.Settings.Default.DigitBalanceFlag1;

                return 27;//پیش فرض
            }
            set
            {
                Properties.Settings.Default.DigitBalanceFlag1 = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Same two-digit rule with default 29: a stored 45 comes back as 45, and a stored 9 gives
        /// 29.
        /// </summary>
        public static int DigitBalanceFlag2
        {
            get
            {
                if (Properties.Settings.Default.DigitBalanceFlag2 <= 99 && Properties.Settings.Default.DigitBalanceFlag2 >= 10)
                    return Properties.Settings.Default.DigitBalanceFlag2;

                return 29;//پیش فرض

            }
            set
            {
                Properties.Settings.Default.DigitBalanceFlag2 = value;
                Properties.Settings.Default.Save();
            }
        }

        public static bool PandBalanceFlag
        {
            get
            {
                return Properties.Settings.Default.PandBalanceFlag;
            }
            set
            {
                Properties.Settings.Default.PandBalanceFlag = value;
                Properties.Settings.Default.Save();
            }
        }

        public static Boolean PandPrice
        {
            get
            {
                return Properties.Settings.Default.PandPrice;
            }
            set
            {
                Properties.Settings.Default.PandPrice = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Accepts only values from 100 to 999; a stored 99 or 1000 makes the getter return 128.
        /// </summary>
        public static int PandBalanceFlag1
        {
            get
            {
                if (Properties.Settings.Default.PandBalanceFlag1 <= 999 && Properties.Settings.Default.PandBalanceFlag1 >= 100)
                    return Properties.Settings.Default.PandBalanceFlag1;

                return 128;//پیش فرض

            }
            set
            {
                Properties.Settings.Default.PandBalanceFlag1 = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Same three-digit rule as PandBalanceFlag1, with default 112.
        /// </summary>
        public static int PandBalanceFlag2
        {
            get
            {
                if (Properties.Settings.Default.PandBalanceFlag2 <= 999 && Properties.Settings.Default.PandBalanceFlag2 >= 100)
                    return Properties.Settings.Default.PandBalanceFlag2;

                return 112;//پیش فرض
            }
            set
            {
                Properties.Settings.Default.PandBalanceFlag2 = value;
                Properties.Settings.Default.Save();
            }
        }

        public static Boolean ConnectToLSGOffline
        {
            get
            {
                return Properties.Settings.Default.ConnectToLSGOffline;
            }
            set
            {
                Properties.Settings.Default.ConnectToLSGOffline = value;
                Properties.Settings.Default.Save();
            }
        }

        public static Boolean ConnectToLSGOnline
        {
            get
            {
                return Properties.Settings.Default.ConnectToLSGOnline;
            }
            set
            {
                Properties.Settings.Default.ConnectToLSGOnline = value;
                Properties.Settings.Default.Save();
            }
        }

        public static Boolean ConnectToDibalOnline
        {
            get
            {
                return Properties.Settings.Default.ConnectToDibalOnline;
            }
            set
            {
                Properties.Settings.Default.ConnectToDibalOnline = value;
                Properties.Settings.Default.Save();
            }
        }

        public static Boolean ConnectToRadinOnline
        {
            get
            {
                return Properties.Settings.Default.ConnectToRadinOnline;
            }
            set
            {
                Properties.Settings.Default.ConnectToRadinOnline = value;
                Properties.Settings.Default.Save();
            }
        }

        public static Boolean ConnectToVistaPlus
        {
            get
            {
                return Properties.Settings.Default.ConnectToVistaPlus;
            }
            set
            {
                Properties.Settings.Default.ConnectToVistaPlus = value;
                Properties.Settings.Default.Save();
            }
        }


        public static Boolean ConnectToPseScale
        {
            get
            {
                return Properties.Settings.Default.ConnectToPseScale;
            }
            set
            {
                Properties.Settings.Default.ConnectToPseScale = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Free text; the getter returns whatever was stored, unchecked.
        /// </summary>
        public static string PoseScalePortName
        {
            get
            {
                return Properties.Settings.Default.PoseScalePortName;
            }
            set
            {
                Properties.Settings.Default.PoseScalePortName = value;
                Properties.Settings.Default.Save();
            }
        }

        public static Boolean CashHaseRelationWithBalance
        {
            get
            {
                return Properties.Settings.Default.CashHaseRelationWithBalance;
            }
            set
            {
                Properties.Settings.Default.CashHaseRelationWithBalance = value;
                Properties.Settings.Default.Save();
            }
        }


        /// <summary>
        /// Reads MAC from characters 2-3 and SID from characters 4-8 of the barcode: 2212345678901
        /// gives MAC 12 and SID 34567. Non-numeric MAC characters give 0. A null barcode or one
        /// shorter than 9 characters throws, which shows an error box and returns null.
        /// </summary>
        public static GoodCollection GetLSGGoods(string barCode)
        {
            try
            {
                int mac;
                int.TryParse(barCode.Substring(2, 2), out mac);
                string sid = barCode.Substring(4, 5);
                // The search window is the server's current day, from 0:0:0 to 23:59:59, so
                // records from earlier days do not match even when MAC and SID agree.
                DateTime now = ValvoToUtilityClass.GetServerDateTime();

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adp = new SqlDataAdapter("EXEC GetLSGScaleGoods @MAC = @MAC, " +
                                                           "@SID = @SID, " +
                                                           "@FromDate = @FromDate, " +
                                                           "@ToDate = @ToDate", con);
                adp.SelectCommand.Parameters.AddWithValue("@MAC", mac.ToString());
                adp.SelectCommand.Parameters.AddWithValue("@SID", sid);
                // Both bounds are sent as text in yyyy/MM/dd form with a time, not as DateTime
                // values.
                adp.SelectCommand.Parameters.AddWithValue("@FromDate", now.ToString("yyyy/MM/dd 0:0:0"));
                adp.SelectCommand.Parameters.AddWithValue("@ToDate", now.ToString("yyyy/MM/dd 23:59:59"));
                DataTable dt = new DataTable();
                adp.Fill(dt);

                // Rows whose PLU matches no good are skipped, so the collection can be shorter
                // than the result, and it is empty rather than null when nothing matches.
                GoodCollection goodDone = new GoodCollection();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Good good = null;
                    Good.GetGoodsByCode(dt.Rows[i]["PLU"].ToString(), false, ref good);
                    if (good != null)
                        goodDone.Add(good);
                }

                return goodDone;
            }
            catch (Exception err)
            {
                MyMessageBox.Show(err.Message, "خطا در قرائت بارکد ترازو", MyMessageBoxIcon.Error);
                return null;
            }
        }
    }
}
