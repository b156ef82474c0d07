/*
 * Exposes the alarm settings held in Alarms.Default as static properties. Each getter reads the
 * stored value, and each setter writes it and calls Save at once, so every change persists on its
 * own with no separate save step. Two properties carry names that differ from their stored
 * settings: ReturnCheque reads and writes ReturnCheques, and Birthday reads and writes BirthDays.
 */
using ValvoTo.Properties;

namespace ValvoTo.Classes.Global
{
    public class AlarmSettingsClass
    {
        public static bool Debtors
        {
            get
            {
                return Alarms.Default.Debtors;
            }
            set
            {
                Alarms.Default.Debtors = value;
                // Because the setter saves, assigning several properties in a row performs one
                // Save for each assignment.
                Alarms.Default.Save();
            }
        }
        /// <summary>
        /// The value is stored and returned unchanged, with no range check, unlike ChequeDay.
        /// </summary>
        public static int DebtorsDay
        {
            get
            {
                return Alarms.Default.DebtorsDay;
            }
            set
            {
                Alarms.Default.DebtorsDay = value;
                Alarms.Default.Save();
            }
        }
        public static bool PayCheques
        {
            get
            {
                return Alarms.Default.PayCheques;
            }
            set
            {
                Alarms.Default.PayCheques = value;
                Alarms.Default.Save();
            }
        }
        public static bool ReturnCheque
        {
            get
            {
                return Alarms.Default.ReturnCheques;
            }
            set
            {
                Alarms.Default.ReturnCheques = value;
                Alarms.Default.Save();
            }
        }
        public static int ChequeDay
        {
            get
            {
                int chequeDay = Alarms.Default.ChequeDay;
                // Only negative stored values are replaced, so a stored -3 reads as 1 while 0 is
                // returned as 0. The setter stores whatever it is given, so a negative value
                // written here stays in the settings but still reads back as 1.
                if (chequeDay < 0)
                    chequeDay = 1;
                return chequeDay;
            }
            set
            {
                Alarms.Default.ChequeDay = value;
                Alarms.Default.Save();
            }
        }
        public static bool Birthday
        {
            get
            {
                return Alarms.Default.BirthDays;
            }
            set
            {
                Alarms.Default.BirthDays = value;
                Alarms.Default.Save();
            }
        }
        public static bool Personnel
        {
            get
            {
                return Alarms.Default.Personnel;
            }
            set
            {
                Alarms.Default.Personnel = value;
                Alarms.Default.Save();
            }
        }
        public static bool LastSale
        {
            get
            {
                return Alarms.Default.LastSale;
            }
            set
            {
                Alarms.Default.LastSale = value;
                Alarms.Default.Save();
            }
        }
        public static bool LastSaleForCurrentCash
        {
            get
            {
                return Alarms.Default.LastSaleForCurrentCash;
            }
            set
            {
                Alarms.Default.LastSaleForCurrentCash = value;
                Alarms.Default.Save();
            }
        }
    }
}
