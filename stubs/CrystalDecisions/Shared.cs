// Stand-in for Crystal Reports' CrystalDecisions.Shared and .ReportSource types (not the maker's code): written from this program's callers.
using System;

namespace CrystalDecisions.Shared
{
    public struct PageMargins
    {
        public PageMargins(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        // Twips (1/1440 inch), as the callers' positions are.
        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }

    public enum PaperSize { DefaultPaperSize }

    public enum PaperSource { Manual }

    public enum Alignment { LeftAlign, HorizontalCenterAlign, RightAlign }

    // Named only as the owner of the toolbox bitmap of the Cached* report wrappers.
    public class ExportOptions
    {
    }

    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}
