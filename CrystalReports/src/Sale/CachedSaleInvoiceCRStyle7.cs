/*
 * Exposes the style 7 sale invoice report as a component for a report cache. CreateReport returns
 * a newly built SaleInvoiceCRStyle7 bearing this component's Site on each call. All cache settings
 * are read-only in effect, as each setter does nothing.
 */
namespace CrystalReports.Sale
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The icon is the report.bmp resource found through ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedSaleInvoiceCRStyle7 : Component, ICachedReport
    {
        // Methods
        public CachedSaleInvoiceCRStyle7()
        {
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // Nothing is stored, so IsCacheable is always true.
            set
            {
            }
        }
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            // Nothing is stored, so ShareDBLogonInfo is always false.
            set
            {
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), ]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // Always the shared default timeout; a new value is never kept.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            SaleInvoiceCRStyle7 rptH = new SaleInvoiceCRStyle7();
            // Passes along the Site, null if this component has no container.
            rptH.Site = Site;
            return rptH;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
        // Ignores the request, so null is the only key this class supplies.
        return null;
        }
    }

}
