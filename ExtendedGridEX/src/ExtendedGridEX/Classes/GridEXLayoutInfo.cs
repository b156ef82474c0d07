using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExtendedGridEX.Classes
{
    /// <summary>
    /// کلاس اطلاعات نما ها
    /// </summary>

    [Serializable]
    public class GridEXLayoutInfo
    {


        /// <summary>
        /// سازنده کلاس اطلاعات نما ها
        /// </summary>
        public GridEXLayoutInfo()
        {
        }

        /// <summary>
        /// سازنده کلاس اطلاعات نما ها
        /// </summary>
        /// <param name="gridEXLayoutString">نما
        /// (می با شد GridEXLayoutInfo.GridEXLayoutString مقدار دهی شد)</param>
        /// <param name="subject">موضوع
        /// (می با شد GridEXLayoutInfo.Subject مقدار دهی شد)</param>
        /// <param name="description">توضیحات
        /// (می با شد GridEXLayoutInfo.Description مقدار دهی شد)</param>
        /// <param name="gridEXLayoutID">شماره نما
        /// (می با شد GridEXLayoutInfo.GridEXLayoutID مقدار دهی شد)</param>
        public GridEXLayoutInfo(string gridEXLayoutString, string subject, string description, Guid gridEXLayoutID)
        {
            // Values are stored as given with no checks, so null strings or Guid.Empty are
            // accepted.
            this.GridEXLayoutString = gridEXLayoutString;
            this.Subject = subject;
            this.Description = description;
            this.GridEXLayoutID = gridEXLayoutID;
            // Every layout built here starts out as not the default, and callers must set the flag
            // explicitly. The parameterless constructor also leaves it false because that is the
            // default for bool, and leaves the strings null and the ID as Guid.Empty.
            this.ISDefaultItem = false;
        }


        /// <summary>
        /// نمای اتخاذ شده
        /// </summary>
        public string GridEXLayoutString { get; set; }

        /// <summary>
        /// عنوان نمای اتخاذ شده
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// توضیحات مربوط به نمای اتخاذ شده
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// شماره نمای اتخاذ شده
        /// </summary>
        public Guid GridEXLayoutID { get; set; }


        /// <summary>
        /// مقداری که نشان دهد نمای فعال پیش فرض می با شد
        /// </summary>
        public bool ISDefaultItem { get; set; }

    }
}
