// Stand-in for the maker's report printing (VarCom10 print helper and printer): writes the report a state computes to
// the report folder (setting ReportFolder) and, on Archive, a dated copy to the archive folder (setting ArchiveFolder).
// A setting is read from the environment (TRANSFER_REPORT_FOLDER / TRANSFER_ARCHIVE_FOLDER), else from the attribute of the
// same name on the data file's root; by default the folders Reports and Reports/Archive next to the data file.
using System;
using System.IO;
using System.Text;
using Backend;
using BaseWrapper;

namespace VarCom10
{
    public class VPrintHelper
    {
        private Func<VPrintCallback> mGetPrintCallback;
        private ReportExportFormatEnum mFormat = ReportExportFormatEnum.e_format_default;

        public VPrintHelper(Func<VPrintCallback> getPrintCallback)
        {
            mGetPrintCallback = getPrintCallback;
        }

        // The file last written by Print or Archive.
        public string LastFile { get; private set; }

        public ReportExportFormatEnum GetReportExportFormat()
        {
            return mFormat;
        }

        public void ChangeReportExportFormat(ReportExportFormatEnum format)
        {
            mFormat = format;
        }

        public static string ReportFolder
        {
            get { return Setting("TRANSFER_REPORT_FOLDER", "ReportFolder", Path.Combine(DataFolder(), "Reports")); }
        }

        public static string ArchiveFolder
        {
            get { return Setting("TRANSFER_ARCHIVE_FOLDER", "ArchiveFolder", Path.Combine(ReportFolder, "Archive")); }
        }

        public void Print()
        {
            VPrintCallback report = mGetPrintCallback();
            if (report != null)
                LastFile = Write(ReportFolder, report.ReportName, report);
        }

        public void Archive()
        {
            VPrintCallback report = mGetPrintCallback();
            if (report != null)
                LastFile = Write(ArchiveFolder, report.ReportName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"), report);
        }

        private static string Write(string folder, string name, VPrintCallback report)
        {
            Directory.CreateDirectory(folder);
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            string file = Path.Combine(folder, name + ".txt");
            File.WriteAllText(file, report.Text, Encoding.UTF8);
            return file;
        }

        private static string DataFolder()
        {
            return Path.GetDirectoryName(Path.GetFullPath(Store.DataFile));
        }

        private static string Setting(string environmentName, string attribute, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(environmentName);
            if (string.IsNullOrEmpty(value))
                value = (string)Store.Root.Attribute(attribute);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }
    }
}
