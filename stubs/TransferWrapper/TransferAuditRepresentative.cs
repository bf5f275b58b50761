// Stand-in for the maker's TransferWrapper representative audit: a representative record of a transfer session
// (<Representative> child of a Representative session in the backend store), its import into the master data
// (<Representative> rows) and its supplier address.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using FrameworkWrapper;
using PersonalAccWrapper;

namespace TransferWrapper
{
    // The sales information a representative gets.
    public enum SalesInformationEnum
    {
        Empty,
        None,
        PerInvoice,
        Monthly,
        Quarterly
    }

    // A free supplier address of a representative audit (<SupplierAddress> child element).
    public class Address
    {
        public Address()
        {
            LanguageID = Country = ShortName = Fax = Email = Phone = Name = AddressString = Town = Homepage = PostCode = County = "";
        }

        public Address(Address other)
        {
            LanguageID = other.LanguageID;
            Country = other.Country;
            ShortName = other.ShortName;
            Fax = other.Fax;
            Email = other.Email;
            Phone = other.Phone;
            Name = other.Name;
            AddressString = other.AddressString;
            Town = other.Town;
            Homepage = other.Homepage;
            PostCode = other.PostCode;
            County = other.County;
        }

        public Address(XElement e)
        {
            LanguageID = Store.Get(e, "Language");
            Country = Store.Get(e, "Country");
            ShortName = Store.Get(e, "ShortName");
            Fax = Store.Get(e, "Fax");
            Email = Store.Get(e, "Email");
            Phone = Store.Get(e, "Phone");
            Name = Store.Get(e, "Name");
            AddressString = Store.Get(e, "Address");
            Town = Store.Get(e, "Town");
            Homepage = Store.Get(e, "Homepage");
            PostCode = Store.Get(e, "PostCode");
            County = Store.Get(e, "County");
        }

        public string LanguageID { get; set; }
        public string Country { get; set; }
        public string ShortName { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Name { get; set; }
        public string AddressString { get; set; }
        public string Town { get; set; }
        public string Homepage { get; set; }
        public string PostCode { get; set; }
        public string County { get; set; }

        public XElement ToXml()
        {
            XElement e = new XElement("SupplierAddress");
            Store.Set(e, "ShortName", ShortName);
            Store.Set(e, "Name", Name);
            Store.Set(e, "Address", AddressString);
            Store.Set(e, "Town", Town);
            Store.Set(e, "County", County);
            Store.Set(e, "PostCode", PostCode);
            Store.Set(e, "Country", Country);
            Store.Set(e, "Language", LanguageID);
            Store.Set(e, "Phone", Phone);
            Store.Set(e, "Fax", Fax);
            Store.Set(e, "Email", Email);
            Store.Set(e, "Homepage", Homepage);
            return e;
        }
    }

    // The representatives of a session, read one by one while the list loads (Stop ends the enumeration).
    public class TransferAuditRepresentativeCallback : IEnumerable<TransferAuditRepresentative>
    {
        private readonly List<XElement> mAudits;

        public TransferAuditRepresentativeCallback(List<XElement> audits)
        {
            mAudits = audits;
        }

        public IEnumerator<TransferAuditRepresentative> GetEnumerator()
        {
            foreach (XElement a in mAudits)
                yield return new TransferAuditRepresentative(a);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    // One audited representative. Block dates are DB dates (yyyy-MM-dd), "*" for the default, or empty.
    public class TransferAuditRepresentative : BWObjectStruct, IBoInterface, IDisposable
    {
        public TransferAuditRepresentative()
        {
            ObjectID = "";
            CompanyID = Code = RepresentativeNumber = BlockFromDate = BlockUntilDate = AreaManagerCode = BlockReason = UserID = SupplierCode = Note = "";
            HasSupplierCode = true;
        }

        public TransferAuditRepresentative(TransferAuditRepresentative other)
        {
            ObjectID = other.ObjectID;
            CompanyID = other.CompanyID;
            Code = other.Code;
            RepresentativeNumber = other.RepresentativeNumber;
            BlockFromDate = other.BlockFromDate;
            BlockUntilDate = other.BlockUntilDate;
            AreaManagerCode = other.AreaManagerCode;
            BlockReason = other.BlockReason;
            UserID = other.UserID;
            SupplierCode = other.SupplierCode;
            Note = other.Note;
            BlockEnum = other.BlockEnum;
            SalesEnum = other.SalesEnum;
            HasSupplierCode = other.HasSupplierCode;
            HasSupplierAddress = other.HasSupplierAddress;
            SupplierAddress = other.SupplierAddress == null ? null : new Address(other.SupplierAddress);
            Imported = other.Imported;
            ExceptionTransfer = other.ExceptionTransfer;
        }

        public TransferAuditRepresentative(XElement e)
        {
            ObjectID = Store.Get(e, "Id");
            CompanyID = Store.Get(e, "Company");
            Code = Store.Get(e, "Code");
            RepresentativeNumber = Store.Get(e, "RepresentativeNumber");
            BlockFromDate = Store.Get(e, "BlockFromDate");
            BlockUntilDate = Store.Get(e, "BlockUntilDate");
            AreaManagerCode = Store.Get(e, "AreaManagerCode");
            BlockReason = Store.Get(e, "BlockReason");
            UserID = Store.Get(e, "User");
            SupplierCode = Store.Get(e, "SupplierCode");
            Note = Store.Get(e, "Note");
            BlockEnum = Store.Get(e, "BlockType").Length == 0 ? BooleanTypeEnum.Empty : (BooleanTypeEnum)Enum.Parse(typeof(BooleanTypeEnum), Store.Get(e, "BlockType"));
            SalesEnum = Store.Get(e, "SalesInformation").Length == 0 ? SalesInformationEnum.Empty : (SalesInformationEnum)Enum.Parse(typeof(SalesInformationEnum), Store.Get(e, "SalesInformation"));
            XElement address = e.Element("SupplierAddress");
            SupplierAddress = address == null ? null : new Address(address);
            HasSupplierAddress = address != null;
            HasSupplierCode = address == null;
            Imported = Store.IsImported(e);
            ExceptionTransfer = VException.FromAudit(e);
        }

        public string CompanyID { get; set; }
        public string Code { get; set; }
        public string RepresentativeNumber { get; set; }
        public string BlockFromDate { get; set; }
        public string BlockUntilDate { get; set; }
        public string AreaManagerCode { get; set; }
        public string BlockReason { get; set; }
        public string UserID { get; set; }
        public string SupplierCode { get; set; }
        public string Note { get; set; }
        public BooleanTypeEnum BlockEnum { get; set; }
        public SalesInformationEnum SalesEnum { get; set; }
        public bool HasSupplierCode { get; set; }
        public bool HasSupplierAddress { get; set; }
        public Address SupplierAddress { get; set; }
        public bool Imported { get; private set; }
        public VException ExceptionTransfer { get; private set; }

        public bool HasException
        {
            get { return ExceptionTransfer != null; }
        }

        public static TransferAuditRepresentativeCallback GetRepresentativesForSession(string sessionID)
        {
            return new TransferAuditRepresentativeCallback(Store.Audits(sessionID, true));
        }

        public static TransferAuditRepresentativeCallback GetRepresentativesNotImported(string sessionID)
        {
            return new TransferAuditRepresentativeCallback(Store.Audits(sessionID, false));
        }

        public static void DeleteRepresentatives(List<TransferAuditRepresentative> representatives)
        {
            foreach (TransferAuditRepresentative r in representatives)
                Store.DeleteAudit(r.ObjectID);
            Store.Save();
        }

        private void WriteTo(XElement e)
        {
            Store.Set(e, "Company", CompanyID);
            Store.Set(e, "Code", Code);
            Store.Set(e, "RepresentativeNumber", RepresentativeNumber);
            Store.Set(e, "BlockType", BlockEnum == BooleanTypeEnum.Empty ? "" : BlockEnum.ToString());
            Store.Set(e, "BlockFromDate", BlockFromDate);
            Store.Set(e, "BlockUntilDate", BlockUntilDate);
            Store.Set(e, "BlockReason", BlockReason);
            Store.Set(e, "AreaManagerCode", AreaManagerCode);
            Store.Set(e, "User", UserID);
            Store.Set(e, "SalesInformation", SalesEnum == SalesInformationEnum.Empty ? "" : SalesEnum.ToString());
            Store.Set(e, "SupplierCode", SupplierCode);
            Store.Set(e, "Note", Note);
            e.Elements("SupplierAddress").Remove();
            if (!HasSupplierCode && SupplierAddress != null)
                e.Add(SupplierAddress.ToXml());
        }

        // Writes the corrected record back into its session.
        public void Save()
        {
            XElement e = Store.Audit(ObjectID);
            if (e == null)
                throw new InternalException("The representative audit " + ObjectID + " does not exist any more.");
            WriteTo(e);
            Store.Save();
        }

        public void Delete()
        {
            Store.DeleteAudit(ObjectID);
            Store.Save();
        }

        // Checks the record against the master data: accepted, it becomes (or updates) the company's
        // representative and is marked imported; refused, it keeps the exception.
        public void Import()
        {
            XElement e = Store.Audit(ObjectID);
            if (e == null)
                throw new InternalException("The representative audit " + ObjectID + " does not exist any more.");
            WriteTo(e);
            VException error = Check();
            if (error != null)
            {
                Store.SetException(e, error.ErrorNumber(), error.Message);
                ExceptionTransfer = error;
            }
            else
            {
                XElement row = Store.Master("Representative").FirstOrDefault(r => Store.Get(r, "Company") == CompanyID && Store.Get(r, "Code") == Code);
                if (row == null)
                {
                    row = new XElement("Representative");
                    XElement last = Store.Master("Representative").LastOrDefault();
                    if (last != null)
                        last.AddAfterSelf(row);
                    else
                        Store.MasterData.Add(row);
                }
                WriteTo(row);
                row.SetAttributeValue("Company", CompanyID);
                row.SetAttributeValue("Code", Code);
                Store.SetImported(e);
                Imported = true;
                ExceptionTransfer = null;
            }
            Store.Save();
        }

        private VException Refused(int number, string text)
        {
            return new VException("Transfer", number, text);
        }

        private static bool IsDate(string value)
        {
            DateTime d;
            return string.IsNullOrEmpty(value) || value == "*"
                || DateTime.TryParseExact(value, DateHelper.DbFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        private VException Check()
        {
            if (Store.FindMaster("Company", "Code", CompanyID) == null)
                return Refused(601, "Company '" + CompanyID + "' does not exist.");
            if (string.IsNullOrEmpty(Code))
                return Refused(602, "The representative code is missing.");
            if (string.IsNullOrEmpty(RepresentativeNumber))
                return Refused(603, "The representative number is missing.");
            if (Store.Master("Representative").Any(r => Store.Get(r, "Company") == CompanyID && Store.Get(r, "Code") != Code && Store.Get(r, "RepresentativeNumber") == RepresentativeNumber))
                return Refused(604, "Representative number '" + RepresentativeNumber + "' is already used in company '" + CompanyID + "'.");
            if (!string.IsNullOrEmpty(AreaManagerCode) && !Store.Master("Representative").Any(r => Store.Get(r, "Company") == CompanyID && Store.Get(r, "Code") == AreaManagerCode))
                return Refused(605, "Area manager '" + AreaManagerCode + "' is no representative of company '" + CompanyID + "'.");
            if (!IsDate(BlockFromDate) || !IsDate(BlockUntilDate))
                return Refused(606, "Invalid block date.");
            if (BlockFromDate.Length == 10 && BlockUntilDate.Length == 10 && string.CompareOrdinal(BlockFromDate, BlockUntilDate) > 0)
                return Refused(607, "The block period ends before it begins.");
            if (!string.IsNullOrEmpty(UserID) && Store.FindMaster("User", "Code", UserID) == null)
                return Refused(608, "User '" + UserID + "' does not exist.");
            if (HasSupplierCode)
            {
                if (string.IsNullOrEmpty(SupplierCode))
                    return Refused(609, "The supplier is missing.");
                try
                {
                    using (ObjectID company = new ObjectID(CompanyID))
                    using (VString code = new VString(SupplierCode))
                        PersonalAccountShort.GetPersonalAccountShortByCode(company, false, code);
                }
                catch (VException)
                {
                    return Refused(610, "Supplier '" + SupplierCode + "' does not exist in company '" + CompanyID + "'.");
                }
            }
            else
            {
                if (SupplierAddress == null || string.IsNullOrEmpty(SupplierAddress.Name))
                    return Refused(611, "The supplier address has no name.");
                if (Store.FindMaster("Country", "ImportCode", SupplierAddress.Country) == null)
                    return Refused(612, "Country '" + SupplierAddress.Country + "' does not exist.");
                if (!string.IsNullOrEmpty(SupplierAddress.LanguageID) && Store.FindMaster("Language", "ImportCode", SupplierAddress.LanguageID) == null)
                    return Refused(613, "Language '" + SupplierAddress.LanguageID + "' does not exist.");
            }
            return null;
        }

        public void Dispose()
        {
        }
    }
}
