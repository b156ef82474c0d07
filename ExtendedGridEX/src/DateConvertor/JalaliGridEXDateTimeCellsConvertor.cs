/*
 * Rewrites the shown text of DateTime cells in a Janus GridEX as each row loads. Assigning
 * CurrentGridEX hooks currentGridEX_LoadingRow to that grid's LoadingRow event. The handler passes
 * each loading row to convertCells, which sends every DateTime-valued cell through
 * JalaliConvertor.ToString, with FormatString when one is set. Nothing is converted until a grid
 * is assigned, and rows that loaded before then keep their text.
 */
using System;
using System.ComponentModel;
using Janus.Windows.GridEX;


namespace DateConvertor
{
    public class JalaliGridEXDateTimeCellsConvertor : System.ComponentModel.Component
    {
        #region embenned fields (Private)
        /// <summary>
        /// Grid whose LoadingRow event this component listens to. It is changed only through the
        /// CurrentGridEX setter, which keeps subscribe and unsubscribe paired.
        /// </summary>
        GridEX currentGridEX;
        /// <summary>
        /// Null selects the JalaliConvertor.ToString overload without a format; any other value,
        /// even an empty string, is passed on as the format.
        /// </summary>
        string formatString = null;
        private System.ComponentModel.IContainer components;
        #endregion //embenned fields

        #region Method
        /// <summary>
        /// Only cells whose Value is a boxed DateTime are touched; null values and other types,
        /// such as strings holding dates, keep their text. Only Text is assigned, so Value stays
        /// the original DateTime.
        /// </summary>
        private void convertCells(GridEXRow row)
        {
            if (row != null)
            {
                foreach (GridEXCell cell in row.Cells)
                {
                    if (cell.Value is DateTime)
                    {
                        DateTime cellesValue = (DateTime)cell.Value;
                        if (formatString == null)
                        {
                            cell.Text = JalaliConvertor.ToString(cellesValue);
                        }
                        else
                        {
                            cell.Text = JalaliConvertor.ToString(cellesValue, formatString);
                        }
                    }
                }
            }
        }
        #endregion //Method


        #region Event handeler
        private void currentGridEX_LoadingRow(object sender, RowLoadEventArgs e)
        {
            // Component.DesignMode is true while the component is sited in a designer, so rows
            // loaded there keep their normal text.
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
                // Detach from the previous grid first so it stops calling this handler.
                // Reassigning the same grid removes and re-adds one handler instead of doubling
                // it, and assigning null only detaches.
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

        [Browsable(true)]
        [DefaultValue("null")]
        [Description("ساختار نمایشی رشته ")]
        [DisplayName("ساختار نمایش ")]
        [Category("ویژگیهای شاخص")]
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

        #endregion //Properties


        #region Constructor

        public JalaliGridEXDateTimeCellsConvertor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// container.Add makes the container dispose this component along with itself; a null
        /// container throws here.
        /// </summary>
        public JalaliGridEXDateTimeCellsConvertor(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }




        #endregion //Constructor

        #region descructor

        /// <summary>
        /// components is released only on an explicit Dispose (disposing true), not during
        /// finalization; base.Dispose then runs Component's own cleanup.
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
