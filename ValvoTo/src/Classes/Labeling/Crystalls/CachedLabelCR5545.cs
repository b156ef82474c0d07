/*
 * Crystal Reports ICachedReport component that creates new LabelCR5545 report instances on
 * request. Each is cacheable for CachedReportConstants.DEFAULT_TIMEOUT and does not share database
 * logon info, and these settings are kept out of the property grid and designer-generated code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace ValvoTo.Classes.Labeling.Crystalls
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedLabelCR5545 : Component, ICachedReport
	{
		public CachedLabelCR5545()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
			}						
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
			}						
		}

		/// <summary>
		/// The setter is empty, so the timeout stays at CachedReportConstants.DEFAULT_TIMEOUT
		/// whatever a caller assigns.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		public virtual ReportDocument CreateReport()
		{
			LabelCR5545 rpt = new LabelCR5545();
			// Copies this component's site onto the report, so the report belongs to the same
			// container.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// No customized cache key, default key will be used (default
			// key is culled from the request)
			return null;
		}
	}
}
