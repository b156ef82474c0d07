/*
 * Exposes the good text box preferences kept in the application's user settings as static
 * properties. Every setter writes its value and saves the settings at once, so each change
 * persists without a separate save call. Getters read the stored value directly, except FontSize,
 * which repairs an out-of-range value before returning it.
 */
using System;

namespace ValvoTo.Classes.Global
{
    public class GoodTextBoxSettingsClass
    {
        public static bool GoodNameStartWith
        {
            set
            {
                // Because each set saves, setting several properties in a row saves the settings
                // once per property.
                Properties.Settings.Default.GoodTextBoxStartWith = value;
                Properties.Settings.Default.Save();
            }
            get { return Properties.Settings.Default.GoodTextBoxStartWith; }
        }

        public static bool ShowPrice
        {
            set
            {
                Properties.Settings.Default.GoodTextBoxShowPrice = value;
                Properties.Settings.Default.Save();
            }
            get { return Properties.Settings.Default.GoodTextBoxShowPrice; }
        }

        public static bool ShowCode
        {
            set
            {
                Properties.Settings.Default.GoodTextBoxShowCode = value;
                Properties.Settings.Default.Save();
            }
            get { return Properties.Settings.Default.GoodTextBoxShowCode; }
        }

        public static bool ShowGoodCount
        {
            set
            {
                Properties.Settings.Default.GoodTextBoxShowGoodCount = value;
                Properties.Settings.Default.Save();
            }
            get { return Properties.Settings.Default.GoodTextBoxShowGoodCount; }
        }

        public static bool SearchSecondChar
        {
            set
            {
                Properties.Settings.Default.GoodTextBoxSearchSecondChar = value;
                Properties.Settings.Default.Save();
            }
            get { return Properties.Settings.Default.GoodTextBoxSearchSecondChar; }
        }

        public static bool JustHasCount
        {
            set
            {
                Properties.Settings.Default.GoodTextBoxSearchJustHasCount = value;
                Properties.Settings.Default.Save();
            }
            get { return Properties.Settings.Default.GoodTextBoxSearchJustHasCount; }
        }

        public static int FontSize
        {
            set
            {
                Properties.Settings.Default.GoodTextBoxFontSize = value;
                Properties.Settings.Default.Save();

            }
            get
            {
                // A stored size below 8 or above 20 is reset to 9 and saved before being returned,
                // so the getter yields 8 to 20. For example, a stored 25 or 0 returns 9, and a
                // stored 8 returns 8.
                if (Properties.Settings.Default.GoodTextBoxFontSize < 8 || Properties.Settings.Default.GoodTextBoxFontSize > 20)
                {
                    Properties.Settings.Default.GoodTextBoxFontSize = 9;
                    Properties.Settings.Default.Save();
                }
                return Properties.Settings.Default.GoodTextBoxFontSize;
            }
        }

        /// <summary>
        /// Stored as a Guid rather than a flag; the getter returns it unchanged with no check.
        /// </summary>
        public static Guid PriceProp
        {
            set
            {
                Properties.Settings.Default.GoodTextBoxPriceProp = value;
                Properties.Settings.Default.Save();

            }
            get
            {
                return Properties.Settings.Default.GoodTextBoxPriceProp;
            }
        }
    }
}
