// Stand-in for the Crystal Reports renderer (CrystalDecisions.Shared, .ReportSource), which cannot be had here.
using System;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Shared
{
    /// <summary>
    /// Declares only the parameter, export and cached-report types the program uses, as data
    /// holders with no behaviour of their own.
    /// </summary>
    public interface IParameterField
    {
        string Name { get; }
        ParameterValues CurrentValues { get; }
    }

    public abstract class ParameterValue { }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : List<ParameterValue> { }

    public enum ExportFormatType { NoFormat, PortableDocFormat = 5 }

    public enum ExportDestinationType { NoDestination, DiskFile }

    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        public object DestinationOptions { get; set; }
        public object FormatOptions { get; set; }
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class PdfRtfWordFormatOptions { }

    public class RequestContext { }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}
