// Stand-in for the maker's FrameworkStringLists library: the currency and user lists over the backend store's master data.
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using FrameworkWrapper;

namespace FrameworkStringLists
{
    // The currencies by import code (<Currency ImportCode/>).
    public class CurrencyImportStringList : MasterStringList<VCurrency>
    {
        public CurrencyImportStringList()
            : base(false, null)
        {
            foreach (XElement row in Store.Master("Currency"))
                AddObject(Store.Get(row, "ImportCode"), new VCurrency(row));
        }
    }

    // The users by code (<User Code/>); with an empty entry when withEmpty.
    public class UserStringList : MasterStringList<User>
    {
        public UserStringList(bool withEmpty)
            : this(withEmpty, false)
        {
        }

        protected UserStringList(bool withEmpty, bool notAnonymizedOnly)
            : base(withEmpty, null)
        {
            foreach (XElement row in Store.Master("User"))
            {
                User user = new User(row);
                if (!notAnonymizedOnly || !user.Anonymized)
                    AddObject(user.Code, user);
            }
        }

        public int GetIndex(User user)
        {
            if (user == null)
                throw new InternalException("UserStringList: no user.");
            return GetIndex(user.Code);
        }
    }

    // The users that are not anonymized (<User Anonymized="true"/> left out).
    public class NotAnonymizedUserStringList : UserStringList
    {
        public NotAnonymizedUserStringList(bool withEmpty)
            : base(withEmpty, true)
        {
        }
    }
}
