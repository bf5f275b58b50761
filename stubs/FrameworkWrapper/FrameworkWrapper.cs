// Stand-in for the maker's FrameworkWrapper library: transfer sessions, users, currencies and the framework enums,
// read from the backend store.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;

namespace FrameworkWrapper
{
    // The kind of a transfer session. TRANSFER stands for all transfer sessions; the tree spells it in four more ways.
    public enum SessionTypeEnum
    {
        TRANSFER,
        PersonalAccount,
        NLTransaction,
        Invoice,
        CashTransaction,
        CashTransfer,
        Representative,
        ACCOUNTING = TRANSFER,
        SessionTypeTransferCorrection = TRANSFER,
        TransferCorrectionSession = TRANSFER,
        cSessionTypeUseCompany = TRANSFER
    }

    public enum SessionStateEnum
    {
        OPEN,
        TRANSFERRED
    }

    public enum ApplicationEnum
    {
        FA
    }

    public enum BooleanTypeEnum
    {
        Empty,
        Yes,
        No
    }

    // A transfer session of the store (<Session Id Kind ReferenceNumber SequenceNumber Date State User>).
    public class TransferSession : BWObjectStruct
    {
        public TransferSession(string objectID)
        {
            ObjectID = objectID;
            Reload();
        }

        public TransferSession(XElement session)
            : this(Store.Get(session, "Id"))
        {
        }

        // the Kind attribute: PersonalAccount|NLTransaction|Invoice|CashTransaction|CashTransfer|Representative
        public string Kind { get; private set; }
        public SessionTypeEnum SessionType { get; private set; }
        public SessionStateEnum SessionState { get; private set; }
        public string ReferenceNumber { get; private set; }
        public string SequenceNumber { get; private set; }
        public DateTime Date { get; private set; }
        public string User { get; private set; }
        // the number of records the session holds (imported ones included)
        public int ItemsContained { get; private set; }
        // records not imported
        public int ItemsNotImported { get; private set; }
        // records not imported that keep an exception
        public int ItemsWithErrors { get; private set; }

        public bool HasErrors
        {
            get { return ItemsWithErrors > 0; }
        }

        public bool Exists { get; private set; }

        // Re-reads the session from the store.
        public void Reload()
        {
            XElement s = Store.Session(ObjectID);
            Exists = s != null;
            if (s == null)
            {
                ItemsContained = ItemsNotImported = ItemsWithErrors = 0;
                return;
            }
            Kind = Store.Get(s, "Kind");
            SessionType = (SessionTypeEnum)Enum.Parse(typeof(SessionTypeEnum), Kind);
            ReferenceNumber = Store.Get(s, "ReferenceNumber");
            SequenceNumber = Store.Get(s, "SequenceNumber");
            DateTime d;
            Date = DateTime.TryParseExact(Store.Get(s, "Date"), DateHelper.DbFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
            User = Store.Get(s, "User");
            ItemsContained = s.Elements().Count();
            var open = Store.Audits(ObjectID, false);
            ItemsNotImported = open.Count;
            ItemsWithErrors = open.Count(a => !string.IsNullOrEmpty(Store.Get(a, "ExceptionNumber")));
            // a session is transferred once all its records are imported
            SessionState = Store.Get(s, "State") == "TRANSFERRED" || (ItemsContained > 0 && ItemsNotImported == 0)
                ? SessionStateEnum.TRANSFERRED : SessionStateEnum.OPEN;
        }

        public override string ToString()
        {
            return ReferenceNumber + "/" + SequenceNumber;
        }
    }

    // A user of the master data (<User Code Name Anonymized/>).
    public class User : BWObjectStruct
    {
        public User(XElement row)
        {
            ObjectID = Code = Store.Get(row, "Code");
            Name = Store.Get(row, "Name");
            Anonymized = Store.Get(row, "Anonymized") == "true";
        }

        public string Code { get; private set; }
        public string Name { get; private set; }
        public bool Anonymized { get; private set; }

        public static User GetUserByCode(string code)
        {
            XElement row = Store.FindMaster("User", "Code", code);
            if (row == null)
                throw new InternalException("User '" + code + "' does not exist.");
            return new User(row);
        }

        public override bool Equals(object obj)
        {
            User other = obj as User;
            return other != null && other.Code == Code;
        }

        public override int GetHashCode()
        {
            return Code.GetHashCode();
        }
    }

    // A currency of the master data (<Currency Code ImportCode Name Decimals/>). DecimalPlaces is the backend's
    // scale: minus the number of decimals (EUR: -2).
    public class VCurrency : MasterCodeRow, IDisposable
    {
        public VCurrency()
        {
        }

        public VCurrency(VCurrency other)
            : this()
        {
            if (other != null)
            {
                ObjectID = other.ObjectID;
                Code = other.Code;
                ImportCode = other.ImportCode;
                Name = other.Name;
                DecimalPlaces = other.DecimalPlaces;
            }
        }

        public VCurrency(XElement row) : base(row)
        {
            DecimalPlaces = -int.Parse(Store.Get(row, "Decimals"), CultureInfo.InvariantCulture);
        }

        public int DecimalPlaces { get; set; }

        public bool IsNew()
        {
            return string.IsNullOrEmpty(Code);
        }

        public static VCurrency GetCurrencyByCode(string code)
        {
            XElement row = Store.FindMaster("Currency", "Code", code);
            if (row == null)
                throw new VException("Currency", 1, "Currency '" + code + "' does not exist.");
            return new VCurrency(row);
        }

        public override string ToString()
        {
            return ImportCode;
        }

        public void Dispose()
        {
        }
    }
}
