// Stand-in for the maker's report server interface (BaseWrapper): the report a backend call computes, and its export formats.
namespace BaseWrapper
{
    public enum ReportExportFormatEnum
    {
        e_format_default,
        REPORT_EXPORT_FORMAT_DIRECTPRINT,
        REPORT_EXPORT_FORMAT_PDF,
        REPORT_EXPORT_FORMAT_TEXT
    }

    // A computed report: its name (used for the file name) and its text.
    public class VPrintCallback
    {
        public VPrintCallback(string reportName, string text)
        {
            ReportName = reportName;
            Text = text;
        }

        public string ReportName { get; private set; }
        public string Text { get; private set; }
    }
}
