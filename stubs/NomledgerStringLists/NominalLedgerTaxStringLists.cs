// Stand-in for the maker's NomledgerStringLists library: the tax codes of a company valid at a date (all, input tax =
// ASSET, output tax = LIABILITY), from the <TaxCode/> master data rows, and the cost-centre choice of the N/L list filter.
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using NomledgerWrapper;
using TransferWrapper;
using VarCom10;

namespace NomledgerStringLists
{
    public class TransactionCostcenterEnumStringList : VEnumStringList<TransactionCostcenterEnum>
    {
        public TransactionCostcenterEnumStringList()
        {
            Add(TransactionCostcenterEnum.ALL, "All");
            Add(TransactionCostcenterEnum.WITH_COSTCENTRE, "With cost centre");
            Add(TransactionCostcenterEnum.WITHOUT_COSTCENTRE, "Without cost centre");
        }
    }

    // The tax codes of a company of one type (NONE: all), valid at the set date (or all of them when not only the active
    // ones), after an empty entry when asked for; Strings are their import codes.
    public class NominalLedgerTaxAccountStringList : TTntStringList
    {
        private string mCompany;
        private TaxTypeEnum mType;
        private DateTime mDate = DateTime.MinValue;
        private List<TaxCode> mTaxCodes = new List<TaxCode>();
        private bool mWithEmpty;
        private bool mOnlyActive = true;

        public NominalLedgerTaxAccountStringList(CompanyShort company, TaxTypeEnum type)
        {
            mCompany = company == null ? "" : company.Code;
            mType = type;
            Reload();
        }

        public NominalLedgerTaxAccountStringList(CompanyShort company, TaxTypeEnum type, VDate date, bool withEmpty, bool onlyActive)
            : this(company, type)
        {
            mWithEmpty = withEmpty;
            mOnlyActive = onlyActive;
            SetDate(date);
        }

        public void SetDate(VDate date)
        {
            mDate = date == null || date.IsEmpty() ? DateTime.MinValue : date.ToDateTime();
            Reload();
        }

        private bool mWithEcPurchase = true;
        private bool mWithEcSale = true;

        // Whether EC (intra-community) purchase / sale tax codes (<TaxCode Ec="PURCHASE|SALE"/>) are listed.
        public void SetWithEcPurchase(bool withEcPurchase)
        {
            mWithEcPurchase = withEcPurchase;
            Reload();
        }

        public void SetWithEcSale(bool withEcSale)
        {
            mWithEcSale = withEcSale;
            Reload();
        }

        public void Reload()
        {
            mTaxCodes = TaxCode.GetTaxCodes(mCompany, mType, mOnlyActive ? mDate : DateTime.MinValue)
                .Where(t => (mWithEcPurchase || t.Ec != "PURCHASE") && (mWithEcSale || t.Ec != "SALE")).ToList();
            Strings.Clear();
            if (mWithEmpty)
                Strings.Add("");
            foreach (TaxCode t in mTaxCodes)
                Strings.Add(t.Code);
        }

        public new int IndexOf(string importCode)
        {
            if (mWithEmpty && string.IsNullOrEmpty(importCode))
                return 0;
            for (int i = 0; i < mTaxCodes.Count; i++)
                if (string.Equals(mTaxCodes[i].Code, importCode ?? "", StringComparison.OrdinalIgnoreCase))
                    return mWithEmpty ? i + 1 : i;
            return -1;
        }

        // The tax code of an entry; the empty entry has none.
        public void GetTaxCodeShort(ref TaxCodeShort taxCode, int index)
        {
            if (mWithEmpty)
                index--;
            if (index < 0 || index >= mTaxCodes.Count)
                throw new InternalException("No tax code at index " + index + ".");
            taxCode = mTaxCodes[index].GetTaxCodeShort();
        }

        public List<TaxCode> GetTaxCodes()
        {
            return mTaxCodes.ToList();
        }
    }
}
