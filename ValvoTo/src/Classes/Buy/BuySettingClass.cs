/*
 * Keeps buy-section settings in the application's Properties.Settings.Default store. Each grid
 * table is held as the first table of a stored DataSet, and the rounding values are held as plain
 * settings. Every setter calls Save right after writing, so each assignment is persisted on its
 * own. RoundType is stored as its int value and cast back when read.
 */
namespace ValvoTo.Classes.Buy {
    
    /// <summary>
    /// تنظیمات بخش خرید
    /// </summary>
    public class BuySettingClass {

        /// <summary>
        /// ستون های جدول خرید
        /// </summary>
        public static System.Data.DataTable BuyGridColumns {
            get {
                // Returns null when no DataSet is stored or it has no tables, so callers must
                // handle null.
                if (Properties.Settings.Default.BuyGridColumns != null && Properties.Settings.Default.BuyGridColumns.Tables.Count > 0)
                    return Properties.Settings.Default.BuyGridColumns.Tables[0];
                return null;
            }
            set {
                if (Properties.Settings.Default.BuyGridColumns == null)
                    Properties.Settings.Default.BuyGridColumns = new System.Data.DataSet();
                // The old table is removed before the add so that the new table lands at index 0,
                // which is where the getter reads from.
                if (Properties.Settings.Default.BuyGridColumns.Tables.Count > 0)
                    Properties.Settings.Default.BuyGridColumns.Tables.RemoveAt(0);
                // DataTableCollection.Add throws if value already belongs to another DataSet, and
                // the catch-free setter lets that exception reach the caller.
                Properties.Settings.Default.BuyGridColumns.Tables.Add(value);
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// تعداد ارقام گرد کردن
        /// </summary>
        public static int Round {
            get {
                return Properties.Settings.Default.BuyRound;
            }
            set {
                Properties.Settings.Default.BuyRound = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// نوع گرد کردن
        /// </summary>
        public static RoundTypeEnum RoundType {
            get {
                // The cast does no range check, so a stored int with no matching member comes back
                // as an unnamed enum value.
                return (RoundTypeEnum)Properties.Settings.Default.BuyRoundType;
            }
            set {
                Properties.Settings.Default.BuyRoundType = (int)value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// درصد فروش نسبت به خرید
        /// </summary>
        public static System.Data.DataTable SalePercentOfBuy {
            get {
                if (Properties.Settings.Default.SalePercentOfBuy != null && Properties.Settings.Default.SalePercentOfBuy.Tables.Count > 0)
                    return Properties.Settings.Default.SalePercentOfBuy.Tables[0];
                return null;
            }
            set {
                // Assigning null clears the whole stored DataSet, so the getter returns null
                // afterwards.
                if (value == null) {
                    Properties.Settings.Default.SalePercentOfBuy = null;
                    Properties.Settings.Default.Save();
                    return;
                }
                if (Properties.Settings.Default.SalePercentOfBuy == null)
                    Properties.Settings.Default.SalePercentOfBuy = new System.Data.DataSet();
                if (Properties.Settings.Default.SalePercentOfBuy.Tables.Count > 0)
                    Properties.Settings.Default.SalePercentOfBuy.Tables.RemoveAt(0);
                Properties.Settings.Default.SalePercentOfBuy.Tables.Add(value);
                Properties.Settings.Default.Save();
            }
        }
    }
}
