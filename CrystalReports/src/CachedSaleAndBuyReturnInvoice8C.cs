/*
 * Makes the SaleAndBuyReturnInvoice8C report available to the Crystal Reports cache through
 * ICachedReport. The three settings are fixed: the report is cacheable, does not share database
 * logon info, and uses the shared default timeout. Their setters throw away any value given.
 * CreateReport builds a new SaleAndBuyReturnInvoice8C on each call, and GetCustomizedCacheKey
 * supplies no custom key.
 */
using System;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Resources;

namespace CrystalReports
{
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedSaleAndBuyReturnInvoice8C : Component, ICachedReport
	{
		public CachedSaleAndBuyReturnInvoice8C()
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

		/// <summary>
		/// Each call returns a separate report instance that carries this component's Site, so
		/// every caller gets its own copy.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			SaleAndBuyReturnInvoice8C rpt = new SaleAndBuyReturnInvoice8C();
			rpt.Site = this.Site;

			return rpt;
		}

		// For any details on the members/attributes used above please search for ICachedReport in Crystal Reports help files.
		public virtual System.String GetCustomizedCacheKey(RequestContext request)
		{
			// The request argument is never read, so the key is null for every request.
			String key = null;

			return (key);
		}
	}
}
