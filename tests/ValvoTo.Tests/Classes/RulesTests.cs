/*
 * Pins rules of the program's helper classes that run without a database: date conversion, Persian
 * number words, payment and SMS texts, separators, column conversion, week-day counts, POS link
 * lookup, round settings, permissions and the quick-pick limit. xUnit makes a new instance for
 * each test, so the constructor and Dispose set and restore the thread culture around every test.
 * Tests that change static state save it and put it back in finally. Tests whose code may reach
 * the server run inside ProgramWindows and NoServer, so calls fail quickly and their messages are
 * recorded.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.PosBank;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.SMS;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using Xunit;

namespace ValvoTo.Tests.Classes
{
    /// <summary>Rules of Classes/ that the screens rest on and that run without a database.</summary>
    public class RulesTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so this holds the runner's culture
        /// before the switch to en.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public RulesTests()
        {
            // As Program.Main sets it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }

        [Fact]
        public void PersianAndGregorianDatesConvertBothWays()
        {
            string persian = null;
            // 20 March 2024 is the first day of 1403, so the text reads 1403/01/01; the format
            // puts two spaces before the time.
            Assert.True(ConvertDate.ConvertDominiDateToPersianDate(ref persian, new DateTime(2024, 3, 20, 9, 5, 0)));
            Assert.Equal("1403/01/01  09:05", persian);

            DateTime date = DateTime.MinValue;
            // The program's own text, with its two spaces, reads back to the same time.
            Assert.True(ConvertDate.ConvertPersianDateToDominiDate(persian, ref date));
            // Seconds are removed before comparing, so only date, hour and minute are checked.
            Assert.Equal(new DateTime(2024, 3, 20, 9, 5, 0), date.AddSeconds(-date.Second));
            // One space before the time also parses; 1402/12/29 is the day before, 19 March 2024.
            Assert.True(ConvertDate.ConvertPersianDateToDominiDate("1402/12/29 14:30", ref date));
            Assert.Equal(new DateTime(2024, 3, 19, 14, 30, 0), date.AddSeconds(-date.Second));
            // Unpadded month and day parse: 1403/1/5 is four days after 1 Farvardin, so 24 March.
            Assert.True(ConvertDate.ConvertPersianDateToDominiDate("1403/1/5", ref date));
            Assert.Equal(new DateTime(2024, 3, 24), date.Date);

            // Month 13 and a text with no month or day both return false; the next check shows
            // date keeps its last good value.
            Assert.False(ConvertDate.ConvertPersianDateToDominiDate("1403/13/01", ref date));
            Assert.False(ConvertDate.ConvertPersianDateToDominiDate("1403", ref date));
            Assert.Equal(new DateTime(2024, 3, 24), date.Date);
        }

        [Theory]
        [InlineData(0L, "صفر")]
        [InlineData(1234567L, "یک میلیون و دویست و سی و چهار هزار و پانصد و شصت و هفت")]
        [InlineData(1000005L, "یک میلیون و پنج")]
        [InlineData(-2019L, "منفی دو هزار و نوزده")]
        [InlineData(1000000000000L, "!")]
        public void NumbersAreSpelledInPersianWords(long number, string words)
        {
            Assert.Equal(words, TextNumberClass.GetStringOfNumber(number));
        }

        [Fact]
        public void PaymentTextsNameEachNonZeroPart()
        {
            using (new ProgramWindows())
            using (new NoServer())
            {
                // Cash 5000 and cheque 2000 are named with separators, the cash box name and a
                // joining word; the two zero amounts add no part.
                Assert.Equal("مبلغ (5,000) ریال از صندوق (صندوق 1) و مبلغ (2,000) ریال با چک",
                    ValvoToUtilityClass.GetPayMethodText(5000, 0, 2000, 0, "صندوق 1", "123", 0));
                // With every amount zero or negative (-5) the text is empty.
                Assert.Equal(string.Empty, ValvoToUtilityClass.GetPayMethodText(0, 0, 0, -5, "صندوق 1", "123", 0));

                // The expected text keeps a trailing space after the card part.
                Assert.Equal("مبلغ (1,500) ریال کارت (بیعانه) ", SaleHeaderDocClass.SetGetMethodText(0, 1500, 0, 0, 0, true));
                Assert.Equal(string.Empty, SaleHeaderDocClass.SetGetMethodText(0, 0, 0, 0, 0, true));
            }
        }

        [Fact]
        public void AmountsGetSeparatorsAndPersianDigitsBecomeLatin()
        {
            Assert.Equal("0", ValvoToUtilityClass.SetSeprator(0L));
            Assert.Equal("1,234,567", ValvoToUtilityClass.SetSeprator(1234567L));
            // 1234.6 becomes 1,235, so decimals are rounded to a whole number, not cut.
            Assert.Equal("1,235", ValvoToUtilityClass.SetSeprator(1234.6m));
            // Only the Persian digits change (۱۴۰۳ to 1403); the slashes, space and Latin letter
            // stay.
            Assert.Equal("1403/01/05 a", ValvoToUtilityClass.ConvertToEnglishNumber("۱۴۰۳/۰۱/۰۵ a"));
        }

        [Fact]
        public void DecimalColumnsBecomeDoubleColumnsKeepingNameCaptionAndValues()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Price", typeof(decimal)).Caption = "قیمت";
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(1234.5m, "a");
            table.Rows.Add(0.25m, "b");
            table.Rows.Add(DBNull.Value, "c");

            // The table is passed by ref, so the method may replace it; the column is therefore
            // looked up again afterwards.
            ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref table);

            DataColumn price = table.Columns["Price"];
            Assert.Equal(typeof(double), price.DataType);
            Assert.Equal("قیمت", price.Caption);
            // The DBNull cell comes back as 0.0, not DBNull.
            Assert.Equal(new object[] { 1234.5, 0.25, 0.0 }, table.Rows.Cast<DataRow>().Select(r => r[price]).ToArray());
            Assert.Equal("a", table.Rows[0]["Name"]);
        }

        [Theory]
        [InlineData(SaleSettingsClass.MyDayOfWeek.SATURDAY, DayOfWeek.Tuesday, 3)]
        [InlineData(SaleSettingsClass.MyDayOfWeek.WEDNESDAY, DayOfWeek.Tuesday, 6)]
        [InlineData(SaleSettingsClass.MyDayOfWeek.FRIDAY, DayOfWeek.Friday, 0)]
        public void DaysPastInTheWeekCountFromTheChosenFirstDay(SaleSettingsClass.MyDayOfWeek firstDay, DayOfWeek today, int past)
        {
            Assert.Equal(past, SaleSettingsClass.GetPastDays(firstDay, today));
        }

        [Fact]
        public void SaleSmsTemplateIsFilledWithoutTouchingLongerPlaceholders()
        {
            string name = SalesroomInfoClass.Name;
            SalesroomInfoClass.Name = "فروشگاه نمونه";
            try
            {
                using (new ProgramWindows())
                using (new NoServer())
                {
                    // (10) and (11) are replaced whole, not as (1) followed by a digit. (1)
                    // becomes 1,250,000 and (2) becomes "0 ریال" with the status word in
                    // parentheses. (3) becomes the salesroom name, (10) the customer name and (11)
                    // 10000.
                    Assert.Equal("مشتری عزیز، مبلغ 1,250,000 ریال، مانده 0 ریال (بستانکار)، اعتبار 10000 - فروشگاه نمونه",
                        SaleSettingsClass.GenerateSMSText("(10) عزیز، مبلغ (1) ریال، مانده (2)، اعتبار (11) - (3)", 1250000, 0, "بستانکار", "مشتری", Guid.Empty, true));
                }
            }
            finally
            {
                SalesroomInfoClass.Name = name;
            }
        }

        [Fact]
        public void SmsIsNotSentWithoutTheAccountDetails()
        {
            string userName = SMSSettingsClass.UserName;
            SMSSettingsClass.UserName = string.Empty;
            try
            {
                using (new ProgramWindows())
                using (new NoServer())
                {
                    string message = null;
                    int error = 0;
                    // An empty user name makes SendMessage return -1 with the wrong-details
                    // message before anything is sent.
                    Assert.Equal(-1, SendSMSClass.SendMessage("09120000000", "x", false, ref message, ref error));
                    Assert.Equal("اطلاعات ارسال پیام صحیح نیست", message);
                }
            }
            finally
            {
                SMSSettingsClass.UserName = userName;
            }
        }

        [Fact]
        public void CardReaderLinksAreFoundByCashAndBranch()
        {
            Guid cash = Guid.NewGuid(), branch = Guid.NewGuid();
            DataTable links = new DataTable();
            links.Columns.Add("CashID", typeof(Guid));
            links.Columns.Add("BranchID", typeof(Guid));
            links.Columns.Add("IP");
            // Only this row matches both cash and branch; the next one shares the cash but has
            // another branch.
            links.Rows.Add(cash, branch, "127.0.0.1");
            links.Rows.Add(cash, Guid.NewGuid(), "127.0.0.2");
            try
            {
                POSBanksClass.AllBankPOSIP = links;
                Assert.Equal("127.0.0.1", POSBanksClass.GetBankPOSIP(cash, branch).Single()["IP"]);
                // An unknown cash gives an empty result, not null.
                Assert.Empty(POSBanksClass.GetBankPOSIP(Guid.NewGuid(), branch));

                POSBanksClass.AllBankPOSIP = links.Clone();
                // Clone copies only the columns, so the table is empty; an empty table gives null,
                // unlike a table with no match.
                Assert.Null(POSBanksClass.GetBankPOSIP(cash, branch));
            }
            finally
            {
                // Clears the static table so other tests don't see these rows.
                POSBanksClass.AllBankPOSIP = null;
            }
        }

        [Fact]
        public void UnreadableRoundSettingsMeanNoRounding()
        {
            bool designMode = ValvoToUtilityClass.DesighnMode;
            ValvoToUtilityClass.DesighnMode = false;
            try
            {
                using (ProgramWindows windows = new ProgramWindows())
                using (new NoServer())
                {
                    // Reset here and again in finally, so the values read below neither come from
                    // nor pass on to other tests.
                    SaleSettingsClass.Reset();
                    Assert.Equal(0, SaleSettingsClass.Round);
                    Assert.Equal(0, SaleSettingsClass.Round);
                    // Two reads of Round record only one message, so the zero from the failed read
                    // is kept for the second read.
                    Assert.Single(windows.Messages);

                    // The round type is read again each time until a mode is stored.
                    Assert.Equal(RoundTypeEnum.None, SaleSettingsClass.RoundType);
                    Assert.Equal(RoundTypeEnum.None, SaleSettingsClass.RoundType);
                    // Each failed RoundType read adds its own message: two here plus Round's one
                    // make three.
                    Assert.Equal(3, windows.Messages.Count);
                }
            }
            finally
            {
                ValvoToUtilityClass.DesighnMode = designMode;
                SaleSettingsClass.Reset();
            }
        }

        [Fact]
        public void OpeningAnOutlayDocumentLendsNoRightsToLaterChecks()
        {
            using (new ProgramWindows())
            using (new NoServer())
            {
                // In design mode the document's own check passes; its read then fails with no server.
                Assert.Null(ValvoTo.Classes.Outlay.OutlayDocClass.GetOutlayDoc(Guid.NewGuid()));
                ValvoToUtilityClass.DesighnMode = false;
                try
                {
                    // The permissions are cleared after the document was opened, so this check
                    // with design mode off must return false for AllowDelete.
                    CheckUserPermission.ResetPermissions();
                    Assert.False(CheckUserPermission.CheckPermission(ClassesNameEnum.OutlayDoc, UserAllowsEnum.AllowDelete));
                }
                finally
                {
                    // Design mode, FromApplication and the cached permissions are set back so
                    // later tests start from that state.
                    ValvoToUtilityClass.DesighnMode = true;
                    CheckUserPermission.FromApplication = false;
                    CheckUserPermission.ResetPermissions();
                }
            }
        }

        [Fact]
        public void QuickPickListRefusesTheHundredAndFirstGood()
        {
            // The private static cache is set by reflection to exactly 100 goods, so Add sees a
            // full list without a database.
            FieldInfo cached = typeof(MoreUsageGoodsClass).GetField("_moreGoodsTable", BindingFlags.NonPublic | BindingFlags.Static);
            DataTable list = new DataTable();
            list.Columns.Add(MoreUsageGoodsClass.Fields.GoodID.ToString(), typeof(Guid));
            for (int i = 0; i < 100; i++)
            {
                list.Rows.Add(Guid.NewGuid());
            }
            cached.SetValue(null, list);
            ValvoToUtilityClass.DesighnMode = false;
            try
            {
                using (ProgramWindows windows = new ProgramWindows())
                using (new NoServer())
                {
                    // The 101st good is refused: Add returns false, the list stays at 100 rows and
                    // one message mentions 100.
                    Assert.False(MoreUsageGoodsClass.Add(new ValvoTo.Classes.Goods.Good(true) { GoodID = Guid.NewGuid() }, false));
                    Assert.Equal(100, list.Rows.Count);
                    Assert.Contains("100", Assert.Single(windows.Messages));
                }
            }
            finally
            {
                ValvoToUtilityClass.DesighnMode = true;
                // Setting null clears the cached list for other tests.
                cached.SetValue(null, null);
            }
        }
    }
}
