// Stand-in for the maker's VFrameworkDialogs library: postal code and town fields, whose button picks one of the
// postal codes / towns of the country known from the backend store's personal accounts.
using System.Collections.Generic;
using System.Linq;
using Backend;
using BaseWrapper;
using VPersonalAccountDialogs;

namespace VFrameworkDialogs
{
    public class PostalCodeField : TVLookupField
    {
        private CountryShort mCountry;

        public void SetCountryShort(CountryShort country)
        {
            mCountry = country;
        }

        internal static List<string[]> Places(CountryShort country, bool townFirst)
        {
            string code = country == null ? "" : country.ImportCode;
            return Store.Master("PersonalAccount").Where(e => code.Length == 0 || Store.Get(e, "Country") == code)
                .Where(e => Store.Get(e, "PostCode").Length > 0)
                .Select(e => townFirst ? new[] { Store.Get(e, "Town"), Store.Get(e, "PostCode") } : new[] { Store.Get(e, "PostCode"), Store.Get(e, "Town") })
                .GroupBy(r => r[0] + "|" + r[1]).Select(g => g.First()).OrderBy(r => r[0]).ToList();
        }

        protected override string GetTitle()
        {
            return "Select Postcode";
        }

        protected override List<string[]> GetRows()
        {
            return Places(mCountry, false);
        }
    }

    public class TownField : TVLookupField
    {
        private CountryShort mCountry;

        public void SetCountryShort(CountryShort country)
        {
            mCountry = country;
        }

        protected override string GetTitle()
        {
            return "Select Town";
        }

        protected override List<string[]> GetRows()
        {
            return PostalCodeField.Places(mCountry, true);
        }
    }
}
