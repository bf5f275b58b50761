// Stand-in for the maker's PersonalAccWrapper terms of payment: <TermOfPayment ImportCode Description PaymentCondition
// DueDays Discount1Days Discount1Percent/> rows of the backend store's master data.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;

namespace PersonalAccWrapper
{
    public enum PaymentConditionTypeEnum
    {
        Normal,
        PrePayment,
        CashOnDelivery
    }

    public class TermOfPayment : IDisposable
    {
        private string mImportCode = "";
        private string mDescription = "";
        private PaymentConditionTypeEnum mPaymentCondition = PaymentConditionTypeEnum.Normal;
        private int mDueDays;

        public TermOfPayment()
        {
        }

        public TermOfPayment(TermOfPayment other)
        {
            if (other == null)
                return;
            mImportCode = other.mImportCode;
            mDescription = other.mDescription;
            mPaymentCondition = other.mPaymentCondition;
            mDueDays = other.mDueDays;
        }

        public TermOfPayment(XElement row)
        {
            mImportCode = Store.Get(row, "ImportCode");
            mDescription = Store.Get(row, "Description");
            Enum.TryParse(Store.Get(row, "PaymentCondition"), out mPaymentCondition);
            int.TryParse(Store.Get(row, "DueDays"), NumberStyles.Integer, CultureInfo.InvariantCulture, out mDueDays);
        }

        // The term of payment with this import code; an empty (new) one when the store has none.
        public static TermOfPayment GetTermOfPaymentByImportCode(VString importCode)
        {
            XElement row = Store.FindMaster("TermOfPayment", "ImportCode", importCode == null ? "" : importCode.ToString());
            return row == null ? new TermOfPayment() : new TermOfPayment(row);
        }

        public bool IsNew()
        {
            return mImportCode.Length == 0;
        }

        public VString GetImportCode()
        {
            return new VString(mImportCode);
        }

        public string GetDescription()
        {
            return mDescription;
        }

        public PaymentConditionTypeEnum GetPaymentConditionType()
        {
            return mPaymentCondition;
        }

        public override string ToString()
        {
            return IsNew() ? "" : mImportCode + " - " + mDescription;
        }

        public void Dispose()
        {
        }
    }
}
