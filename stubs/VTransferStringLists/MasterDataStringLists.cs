// Stand-in for the maker's VTransferStringLists library: the lists of the transfer screens over the backend
// store's master data (languages, countries, companies allowed for transfer sessions) and the yes/no list.
using System;
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using FrameworkWrapper;
using VarCom10;

namespace VTransferStringLists
{
    // Master data rows by import code (<Language|Country ImportCode/>); with an empty entry unless told otherwise.
    public class ImportCodeStringList<T> : MasterStringList<T> where T : MasterCodeRow, new()
    {
        protected ImportCodeStringList(bool withEmpty, string element, Func<XElement, T> create)
            : base(withEmpty, new T())
        {
            foreach (XElement row in Store.Master(element))
                AddObject(Store.Get(row, "ImportCode"), create(row));
        }

        public int GetIndex(T value)
        {
            return GetIndex(value == null ? "" : value.ImportCode);
        }
    }

    public class LanguageCodeStringList : ImportCodeStringList<Language>
    {
        public LanguageCodeStringList()
            : this(true)
        {
        }

        public LanguageCodeStringList(bool withEmpty)
            : base(withEmpty, "Language", row => new Language(row))
        {
        }
    }

    public class CountryCodeStringList : ImportCodeStringList<Country>
    {
        public CountryCodeStringList()
            : this(true)
        {
        }

        public CountryCodeStringList(bool withEmpty)
            : base(withEmpty, "Country", row => new Country(row))
        {
        }
    }

    // The codes of the companies that may receive transfer sessions of the type (<Company Transfer="true"/>;
    // SessionTypes, when present, lists the session kinds the company accepts).
    public class AllowedCompaniesForSessionTypeStringList : MasterStringList<CompanyShort>
    {
        public AllowedCompaniesForSessionTypeStringList(SessionTypeEnum sessionType)
            : base(false, null)
        {
            foreach (XElement row in Store.Master("Company"))
            {
                string kinds = Store.Get(row, "SessionTypes");
                if (Store.Get(row, "Transfer") == "true"
                    && (sessionType == SessionTypeEnum.TRANSFER || kinds.Length == 0 || kinds.Split(' ').Contains(sessionType.ToString())))
                    AddObject(Store.Get(row, "Code"), new CompanyShort(row));
            }
        }
    }

    // Empty / Yes / No.
    public class TransferBooleanTypeStringList : TTntStringList
    {
        private static readonly BooleanTypeEnum[] mEnums = { BooleanTypeEnum.Empty, BooleanTypeEnum.Yes, BooleanTypeEnum.No };

        public TransferBooleanTypeStringList()
        {
            Add("");
            Add("Yes");
            Add("No");
        }

        public int GetIndex(BooleanTypeEnum value)
        {
            int index = System.Array.IndexOf(mEnums, value);
            if (index < 0)
                throw new InternalException("TransferBooleanTypeStringList: no entry for " + value + ".");
            return index;
        }

        public BooleanTypeEnum GetEnum(int index)
        {
            if (index < 0 || index >= mEnums.Length)
                throw new InternalException("TransferBooleanTypeStringList: no entry at index " + index + ".");
            return mEnums[index];
        }

        public string GetString(BooleanTypeEnum value)
        {
            return Strings[GetIndex(value)];
        }
    }
}
