// Stand-in for the ERP backend (application server and database): one XML data file holding the
// transfer sessions, their audited records and the master data they refer to. What the program
// saves, imports and deletes is written back to the file.
//
// Common master data (section "common master data (backend)"; the ObjectID of a row is its Code):
//   <Company Code Name Currency(=Currency Code) Country(=Country Code) Jurisdiction(=Jurisdiction Code)
//            Transfer="true|false" (may receive transfer sessions) [SessionTypes="Invoice NLTransaction .."]
//            FinancialYears="2025 2026"/>                  -> BaseWrapper.CompanyShort, NomledgerWrapper.FinanceSetup
//   <Jurisdiction Code Name AllowNegativePostings UsesKsefNumber UsesDeliveryAddress UsesJPKVAT UsesMultipleTaxCodes
//            UsesUseTax (="true|false")/>                  -> BaseWrapper.Jurisdiction
//   <Currency Code ImportCode Name Decimals/>              -> FrameworkWrapper.VCurrency (DecimalPlaces = -Decimals)
//   <Country Code ImportCode Name/>                         -> BaseWrapper.Country
//   <Language Code ImportCode Name/>                        -> BaseWrapper.Language
//   <User Code Name Anonymized="true|false"/>               -> FrameworkWrapper.User
//   <Message Domain Number Text/>                           -> BaseWrapper.VExceptionMgr
// Codes in audits: Company = Company Code; countries, languages and currencies by ImportCode; users by Code.
// DB dates are yyyy-MM-dd (BaseWrapper.DateHelper). Sessions: FrameworkWrapper.TransferSession, TransferWrapper.FATransferSession.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Backend
{
    public static class Store
    {
        private static XDocument mDoc;
        private static string mDataFile;

        // The data file; set from the command line, else the sample next to the program.
        public static string DataFile
        {
            get { return mDataFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "TransferCorrection.xml"); }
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

        public static XElement MasterData { get { return Root.Element("MasterData"); } }
        public static XElement Sessions { get { return Root.Element("Sessions"); } }

        public static void Save()
        {
            if (mDoc != null)
                mDoc.Save(DataFile);
        }

        // Master data rows of one kind, e.g. Master("Company").
        public static IEnumerable<XElement> Master(string kind)
        {
            return MasterData.Elements(kind);
        }

        public static XElement FindMaster(string kind, string attribute, string value)
        {
            return Master(kind).FirstOrDefault(e => string.Equals((string)e.Attribute(attribute), value, StringComparison.OrdinalIgnoreCase));
        }

        public static XElement Session(string sessionId)
        {
            return Sessions.Elements("Session").FirstOrDefault(e => (string)e.Attribute("Id") == sessionId);
        }

        // The audited records of a session; without the imported ones unless withImported.
        public static List<XElement> Audits(string sessionId, bool withImported)
        {
            XElement s = Session(sessionId);
            if (s == null)
                return new List<XElement>();
            return s.Elements().Where(e => withImported || !IsImported(e)).ToList();
        }

        public static XElement Audit(string auditId)
        {
            return Sessions.Descendants().FirstOrDefault(e => e.Parent != null && e.Parent.Name == "Session" && (string)e.Attribute("Id") == auditId);
        }

        public static bool IsImported(XElement audit)
        {
            return (string)audit.Attribute("Imported") == "true";
        }

        public static void SetImported(XElement audit)
        {
            audit.SetAttributeValue("Imported", "true");
            audit.SetAttributeValue("ExceptionNumber", null);
            audit.SetAttributeValue("ExceptionText", null);
        }

        public static void SetException(XElement audit, int number, string text)
        {
            audit.SetAttributeValue("ExceptionNumber", number.ToString(CultureInfo.InvariantCulture));
            audit.SetAttributeValue("ExceptionText", text);
        }

        public static void DeleteAudit(string auditId)
        {
            XElement a = Audit(auditId);
            if (a != null)
                a.Remove();
        }

        public static string NewId(string prefix)
        {
            int max = 0;
            foreach (XAttribute id in Root.Descendants().Select(e => e.Attribute("Id")).Where(a => a != null))
            {
                int n;
                if (id.Value.StartsWith(prefix) && int.TryParse(id.Value.Substring(prefix.Length), out n) && n > max)
                    max = n;
            }
            return prefix + (max + 1).ToString(CultureInfo.InvariantCulture);
        }

        public static string Get(XElement e, string attribute)
        {
            return (string)e.Attribute(attribute) ?? "";
        }

        public static void Set(XElement e, string attribute, string value)
        {
            e.SetAttributeValue(attribute, string.IsNullOrEmpty(value) ? null : value);
        }
    }
}
