/*
 * Lists a good's purchase documents in a read-only rich text box and shows how the average
 * purchase price is worked out from them. ShowFormula fetches the rows through EnterGoodClass,
 * writes one colored block per purchase with running totals, and ends with total money divided by
 * total count. ItsShown tells the caller whether the whole breakdown was written.
 */
using System;
using ValvoTo.Classes.Global;

namespace ValvoTo.UserControls.Engin
{
    public partial class ShowAVGBuyFormulaUserControl : ValvoTo.UserControls.Global.ForInheritUserControl
    {
        /// <summary>
        /// Set to true only when ShowFormula finishes with at least one row. It stays false when no
        /// rows come back or an exception is logged.
        /// </summary>
        public bool ItsShown { set; get; }

        public ShowAVGBuyFormulaUserControl()
        {
            InitializeComponent();
            ItsShown = false;
        }

        private void ShowAVGBuyFormulaUserControl_Load(object sender, EventArgs e)
        {
            // Colors fixed character ranges of the designer-set formula text. The offsets match
            // that exact string, so changing the text in the designer changes what gets colored.
            this.txtPersianFormula.Select(8, 4);
            this.txtPersianFormula.SelectionColor = System.Drawing.Color.Blue;

            this.txtPersianFormula.Select(22, 2);
            this.txtPersianFormula.SelectionColor = System.Drawing.Color.Blue;

            this.txtPersianFormula.Select(28, 2);
            this.txtPersianFormula.SelectionColor = System.Drawing.Color.Blue;

            this.txtPersianFormula.Select(36, 2);
            this.txtPersianFormula.SelectionColor = System.Drawing.Color.Blue;

            this.txtPersianFormula.Select(38, 20);
            this.txtPersianFormula.SelectionColor = System.Drawing.Color.Green;

            this.txtPersianFormula.Select(0, 0);
        }

        public void ShowFormula(Guid goodID, bool getAverageByDate, DateTime lastSalleDate)
        {
            try
            {
                ItsShown = false;
                long AvrageBuyPrice = 0;
                // The returned table must carry SequenceDocNumber, BuyCount, BuyUnitPrice and
                // DocDescription columns, which the loop below reads by name.
                System.Data.DataTable dt = ValvoTo.Classes.EnterGood.EnterGoodClass.GetAvrageBuyPriceOfGood(goodID, ref AvrageBuyPrice, getAverageByDate, lastSalleDate);

                if (dt != null && dt.Rows.Count > 0)
                {
                    decimal allMoney = 0, allCount = 0;

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Thousands commas and a trailing ".000" are stripped before parsing, so
                        // "1,250.000" reads as 1250. A value that still fails to parse becomes 0.
                        // A price such as "1500.500" fails as a long, while the count is parsed as
                        // a decimal and keeps its fraction.
                        long.TryParse(dt.Rows[i]["SequenceDocNumber"].ToString().Replace(".000", "").Replace(",", ""), out long citeNumber);
                        decimal.TryParse(dt.Rows[i]["BuyCount"].ToString().Replace(".000", "").Replace(",", ""), out decimal count);
                        long.TryParse(dt.Rows[i]["BuyUnitPrice"].ToString().Replace(".000", "").Replace(",", ""), out long price);
                        string docDescription = dt.Rows[i]["DocDescription"].ToString();

                        // Each label is written between a StartColor call and an EndColor call,
                        // and the color is passed to EndColor.
                        ValvoToUtilityClass.StartColor(txtNumbers);
                        // Text is appended and the box is never cleared, so each call adds to what
                        // earlier calls wrote.
                        txtNumbers.AppendText("------------------------- " + docDescription + ": " + citeNumber.ToString() + System.Environment.NewLine + System.Environment.NewLine);
                        
                        ValvoToUtilityClass.EndColor(txtNumbers, System.Drawing.Color.Blue);
                        
                        txtNumbers.AppendText(count.ToString() + " * " + ValvoToUtilityClass.SetSeprator(price) + " => " + ValvoToUtilityClass.SetSeprator(count * price));
                        txtNumbers.AppendText(System.Environment.NewLine);

                        // The totals grow row by row, and the totals printed after each row are
                        // the running sums up to that row.
                        allCount += count;
                        allMoney += count * price;
                        txtNumbers.AppendText(System.Environment.NewLine);

                        ValvoToUtilityClass.StartColor(txtNumbers);
                        txtNumbers.AppendText("Total Price:  ");
                        ValvoToUtilityClass.EndColor(txtNumbers, System.Drawing.Color.Green);

                        txtNumbers.AppendText(ValvoToUtilityClass.SetSeprator(allMoney));
                        txtNumbers.AppendText(System.Environment.NewLine);

                        ValvoToUtilityClass.StartColor(txtNumbers);
                        txtNumbers.AppendText("Total Count: ");
                        ValvoToUtilityClass.EndColor(txtNumbers, System.Drawing.Color.Green);

                        txtNumbers.AppendText(allCount.ToString());

                        txtNumbers.AppendText(System.Environment.NewLine);
                    }

                    txtNumbers.AppendText(System.Environment.NewLine);
                    ValvoToUtilityClass.StartColor(txtNumbers);
                    txtNumbers.AppendText("--------------------------------------------------");

                    ValvoToUtilityClass.EndColor(txtNumbers, System.Drawing.Color.Blue);

                    txtNumbers.AppendText(System.Environment.NewLine);

                    ValvoToUtilityClass.StartColor(txtNumbers);
                    txtNumbers.AppendText("Average: ");

                    ValvoToUtilityClass.EndColor(txtNumbers, System.Drawing.Color.Green);
                    // The average is cut to a whole number by the long cast. For 2 at 1,000 and 1
                    // at 2,000: 4,000 / 3 = 1,333.
                    txtNumbers.AppendText(ValvoToUtilityClass.SetSeprator(allMoney) + " / " + allCount.ToString() + " = " + ValvoToUtilityClass.SetSeprator((long)(allMoney / allCount)));

                    txtNumbers.AppendText(System.Environment.NewLine);

                    ItsShown = true;
                }
            }
            catch (Exception ex)
            {
                ValvoTo.Classes.Global.LogExceptions.LogThis("ShowAVGBuyFormulaUserControl", "ShowFormula", ex, true);
            }
        }
    }
}
