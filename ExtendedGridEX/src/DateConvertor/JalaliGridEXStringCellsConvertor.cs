/*
 * Rewrites the shown text of GridEX cells whose values look like date strings, as each row loads.
 * Assigning CurrentGridEX hooks currentGridEX_LoadingRow to the grid's LoadingRow event, and the
 * handler hands each row to convertCells. A cell is converted only when its text has exactly two
 * slashes, parses with DateTime.TryParse, and falls inside the inclusive MinimumDateTimeAccepted
 * to MaximumDateTimeAccepted range. The parsed value then goes through JalaliConvertor.ToString,
 * with FormatString when set. Cells that fail any test keep their text.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Janus.Windows.GridEX;


namespace DateConvertor
{
    public class JalaliGridEXStringCellsConvertor : System.ComponentModel.Component
    {
        #region embenned fields (Private)
        GridEX currentGridEX;
        string formatString = null;
        /// <summary>
        /// The default bounds are parsed from text by Convert.ToDateTime under the current culture.
        /// Where year/month/day text parses, "1399/05/12" reads as year 1399, falls below the 1800
        /// minimum and is left alone, while "2020/03/15" lies inside the range and is converted.
        /// </summary>
        DateTime maximumDateTimeAccepted = Convert.ToDateTime("2200/01/01");
        DateTime minimumDateTimeAccepted = Convert.ToDateTime("1800/01/01");
        private System.ComponentModel.IContainer components;
        #endregion //embenned fields

        #region Method
        /// <summary>
        /// Only the text of Value is tested, via ToString. A non-string value whose text has the
        /// same slash shape also qualifies.
        /// </summary>
        private void convertCells(GridEXRow row)
        {
            if (row != null)
            {
                foreach (GridEXCell cell in row.Cells)
                {
                    // Values with empty text are skipped before any parsing.
                    if (cell.Value != null && cell.Value.ToString() != string.Empty && cell.Value != null)
                    {
                        string cellesValue = cell.Value.ToString();
                        DateTime gregorianDateTime;
                        // The && chain stops at the first failing test, so TryParse runs only on
                        // text that passed the slash check. Both bounds are inclusive, so a value
                        // equal to either bound still converts. If the minimum is set above the
                        // maximum, no cell passes.
                        if ((IsDateTimeFormatString(cellesValue))
                            && (DateTime.TryParse(cellesValue, out gregorianDateTime))
                            && (gregorianDateTime >= minimumDateTimeAccepted)
                            && (gregorianDateTime <= maximumDateTimeAccepted)
                            )
                        {

                            // Null picks the overload without a format; an empty string is still
                            // passed as a format.
                            if (formatString == null)
                            {
                                cell.Text = JalaliConvertor.ToString(gregorianDateTime);
                            }
                            else
                            {
                                cell.Text = JalaliConvertor.ToString(gregorianDateTime, formatString);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks shape only, not content: true when the text is not blank after Trim and splits on
        /// '/' into exactly three parts. "1399/05/12" gives three parts and passes. "12/05" gives
        /// two and "1/2/3/4" gives four, so both fail. "a/b/c" passes here and is rejected later by
        /// TryParse.
        /// </summary>
        private bool IsDateTimeFormatString(string cellValue)
        {
            if (cellValue != null)
            {
                if (cellValue.Trim() != string.Empty)
                {
                    if (cellValue.Contains("/"))
                    {
                        string[] splitedStrings = cellValue.Split('/');
                        if (splitedStrings.Length == 3)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        #endregion //Method


        #region Event handeler
        private void currentGridEX_LoadingRow(object sender, RowLoadEventArgs e)
        {
            // Skipped while DesignMode is true, so grids shown in a designer keep their raw text.
            if (!DesignMode)
            {
                convertCells(e.Row);
            }
        }
        #endregion //Event handeler


        #region Properties
        [Category("ویژگیهای شاخص")]
        [DefaultValue(null)]
        [Browsable(true)]
        [Description("گریدایکسی که می خواهد با این کامپوننت مرتبط باشد")]
        [DisplayName("گریدایکس مربوطه")]
        public GridEX CurrentGridEX
        {
            get
            {
                return currentGridEX;
            }
            set
            {
                // Detach from the old grid before swapping, so only the current grid triggers
                // conversion. Reassigning the same grid leaves a single handler, and assigning
                // null just detaches.
                if (currentGridEX != null)
                {
                    currentGridEX.LoadingRow -= new RowLoadEventHandler(currentGridEX_LoadingRow);
                }
                currentGridEX = value;
                if (currentGridEX != null)
                {
                    currentGridEX.LoadingRow += new RowLoadEventHandler(currentGridEX_LoadingRow);
                }
            }
        }

        [Category("ویژگیهای شاخص")]
        [Description("ساختار نمایشی رشته ")]
        [Browsable(true)]
        [DisplayName("ساختار نمایش ")]
        [DefaultValue("null")]
        public string FormatString
        {
            get
            {
                return formatString;
            }
            set
            {
                formatString = value;
            }
        }

        /// <summary>
        /// Upper bound read by convertCells at each row load. A change applies to rows loaded
        /// afterwards, not to rows already shown.
        /// </summary>
        [DefaultValue("2200/01/01")]
        [Description("تعیین بیشترین تاریخ قابل قبول")]
        [Category("ویژگیهای شاخص")]
        [Browsable(true)]
        [DisplayName("بیشترین تاریخ قابل قبول")]
        public DateTime MaximumDateTimeAccepted
        {
            get
            {
                return maximumDateTimeAccepted;
            }
            set
            {
                maximumDateTimeAccepted = value;
            }
        }

        /// <summary>
        /// Lower bound, also read at each row load. Parsed strings earlier than this keep their
        /// original text.
        /// </summary>
        [Browsable(true)]
        [Category("ویژگیهای شاخص")]
        [DefaultValue("1800/01/01")]
        [DisplayName("کمترین تاریخ قابل قبول")]
        [Description("تعیین کمترین تاریخ قابل قبول")]
        public DateTime MinimumDateTimeAccepted
        {
            get
            {
                return minimumDateTimeAccepted;
            }
            set
            {
                minimumDateTimeAccepted = value;
            }
        }

        #endregion //Properties


        #region Constructor

        public JalaliGridEXStringCellsConvertor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// container.Add lets the container dispose this component with itself; a null container
        /// throws here.
        /// </summary>
        public JalaliGridEXStringCellsConvertor(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }




        #endregion //Constructor

        #region descructor

        /// <summary>
        /// components is disposed only when disposing is true, meaning an explicit Dispose call.
        /// Base.Dispose always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion //descructor

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
