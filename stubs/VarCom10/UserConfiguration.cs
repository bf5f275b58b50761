// Stand-in for the ERP shell's user session (Priravio: the logged-in user) and per-user configuration (the company the
// user works in). The user is the store's <User Code/> row named by the environment variable TRANSFER_USER or the
// system user name, else the first user of the master data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;

namespace VarCom10
{
    public class Priravio
    {
        private static Priravio mInstance;

        public static Priravio Instance()
        {
            return mInstance ?? (mInstance = new Priravio());
        }

        public ObjectID GetUserID()
        {
            string name = Environment.GetEnvironmentVariable("TRANSFER_USER");
            if (string.IsNullOrEmpty(name))
                name = Environment.UserName;
            XElement row = Store.FindMaster("User", "Code", name) ?? Store.Master("User").FirstOrDefault();
            return new ObjectID(row == null ? name : Store.Get(row, "Code"));
        }
    }

    public class UserConfiguration
    {
        private static Dictionary<string, UserConfiguration> mInstances = new Dictionary<string, UserConfiguration>();
        private string mCompany = "";

        public static UserConfiguration Instance(string userId)
        {
            UserConfiguration configuration;
            if (!mInstances.TryGetValue(userId ?? "", out configuration))
                mInstances[userId ?? ""] = configuration = new UserConfiguration();
            return configuration;
        }

        public void SetCompany(string companyId)
        {
            mCompany = companyId ?? "";
        }

        public string GetCompany()
        {
            return mCompany;
        }
    }
}
