/*
 * Supplies the GoodTag2A424In1 report to the Crystal Reports caching layer through ICachedReport.
 * Every caching property returns a fixed value and ignores assignments. CreateReport yields a new
 * report that carries this component's Site.
 */
using System.ComponentModel;
using System;
namespace CrystalReports.GoodTag
{
	[global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedGoodTag2A424In1 : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
	{
		#region Constructors

		public CachedGoodTag2A424In1()
		{
		}

		#endregion
		#region Properties
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual global::System.Boolean IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual global::System.Boolean ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual global::System.TimeSpan CacheTimeOut
		{
			get
			{
				// The timeout comes from the library's default constant, so it cannot be changed
				// per instance through the setter.
				return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}
		#endregion
		#region Methods
		public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			return new GoodTag2A424In1 { Site = this.Site };
		}
		/// <summary>
		/// Returns null for every request, and the request argument is never read.
		/// </summary>
		public virtual global::System.String GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
		{
			// Only care report type here
			// Note: do not call base.GetCustomizedCacheKey here, since it will cause infinite loop.
			string key = null;
			return key;
		}
		#endregion
	}
}
