// Stand-in for Microsoft.Reporting.WinForms (a report renderer): the small types the program
// names. There is no renderer; data sources are only kept and listed.
using System;
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }

    public enum ZoomMode { FullPage, PageWidth }

    public enum DisplayMode { Normal, PrintLayout }

    /// <summary>A named set of rows handed to a report.</summary>
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    /// <summary>What a subreport asks for; the program adds its data sources here.</summary>
    public class SubreportProcessingEventArgs : EventArgs
    {
        private readonly ReportDataSourceCollection _dataSources = new ReportDataSourceCollection();

        public ReportDataSourceCollection DataSources
        {
            get { return _dataSources; }
        }
    }

    /// <summary>A rendering warning; this stand-in never gives any.</summary>
    public class Warning
    {
    }
}
