// Stand-in for the payroll module's personnel database: one small XML file (employments, their absence
// time periods, statistical values, value types and accident insurers), read-only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PersonnelBosEEWrapper
{
    public static class PersonnelStore
    {
        private static XDocument mDoc;
        private static string mDataFile;

        // The personnel data file; settable, else Personnel.xml next to the program.
        public static string DataFile
        {
            get { return mDataFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Personnel.xml"); }
            set { mDataFile = value; mDoc = null; }
        }

        public static XElement Root
        {
            get
            {
                if (mDoc == null)
                    mDoc = XDocument.Load(DataFile);
                return mDoc.Root;
            }
        }

        public static IEnumerable<XElement> Rows(string kind)
        {
            return Root.Elements(kind);
        }

        public static XElement Find(string kind, string id)
        {
            return Root.Descendants(kind).FirstOrDefault(e => string.Equals((string)e.Attribute("Id"), id, StringComparison.OrdinalIgnoreCase));
        }

        // (key, text) pairs of a master-data kind, e.g. StatisticalValue -> (Id, Name).
        public static List<KeyValuePair<string, string>> Entries(string kind, string keyAttribute)
        {
            return Rows(kind).Select(e => new KeyValuePair<string, string>((string)e.Attribute(keyAttribute), (string)e.Attribute("Name"))).ToList();
        }

        public static DateTime Date(XElement e, string attribute)
        {
            return DateTime.ParseExact((string)e.Attribute(attribute), "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
