// Stand-in for the maker's VTransferStringLists library: the lists of the invoice screens (transaction type, invoice type,
// invoice tax type, KSeF number type: enum lists) and the terms of payment of the backend store by import code.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using PersonalAccWrapper;
using TransferWrapper;
using VarCom10;

namespace VTransferStringLists
{
    // The texts of the members of an enum, in the order given.
    public abstract class TransferEnumStringList<TEnum> : TTntStringList where TEnum : struct
    {
        private List<TEnum> mEnums = new List<TEnum>();

        protected void AddEnum(TEnum value, string text)
        {
            mEnums.Add(value);
            Add(text);
        }

        public int GetIndex(TEnum value)
        {
            int index = mEnums.IndexOf(value);
            if (index < 0)
                throw new InternalException(GetType().Name + ": " + value + " is not in the list.");
            return index;
        }

        // The enum of an index; the first member for no selection (-1).
        public TEnum GetEnum(int index)
        {
            if (index < 0 || index >= mEnums.Count)
                return mEnums.Count > 0 ? mEnums[0] : default(TEnum);
            return mEnums[index];
        }

        public TEnum GetEnum(string text)
        {
            return GetEnum(Strings.IndexOf(text ?? ""));
        }

        public string GetString(TEnum value)
        {
            return Strings[GetIndex(value)];
        }
    }

    public class TransferTransactionTypeStringList : TransferEnumStringList<TransactionTypeEnum>
    {
        public TransferTransactionTypeStringList()
        {
            AddEnum(TransactionTypeEnum.TRANSACTIONTYPE_RECEIVABLE, "Receivable");
            AddEnum(TransactionTypeEnum.TRANSACTIONTYPE_PAYABLE, "Payable");
        }
    }

    public class InvoiceTypeStringList : TransferEnumStringList<InvoiceTypeEnum>
    {
        public InvoiceTypeStringList()
        {
            AddEnum(InvoiceTypeEnum.INVOICE, "Invoice");
            AddEnum(InvoiceTypeEnum.CREDIT_NOTE, "Credit Note");
            AddEnum(InvoiceTypeEnum.DOWNPAYMENT_INITIAL, "Down Payment Request");
            AddEnum(InvoiceTypeEnum.DOWNPAYMENT_REDUCE, "Down Payment Reduction");
            AddEnum(InvoiceTypeEnum.DOWNPAYMENT_FINAL_DEBIT, "Final Invoice with Down Payments");
        }
    }

    public class InvoiceTaxTypeEnumStringList : TransferEnumStringList<InvoiceTaxTypeEnum>
    {
        public InvoiceTaxTypeEnumStringList()
        {
            AddEnum(InvoiceTaxTypeEnum.STANDARD, "Standard");
            AddEnum(InvoiceTaxTypeEnum.INTRA_COMMUNITY, "Intra-Community");
            AddEnum(InvoiceTaxTypeEnum.EXPORT, "Export");
            AddEnum(InvoiceTaxTypeEnum.REVERSE_CHARGE, "Reverse Charge");
        }
    }

    public class KSeFNumberTypeStringList : TransferEnumStringList<KsefNumberTypeEnum>
    {
        public KSeFNumberTypeStringList()
        {
            AddEnum(KsefNumberTypeEnum.NONE, "");
            AddEnum(KsefNumberTypeEnum.KSEF_NUMBER, "KSeF Number");
            AddEnum(KsefNumberTypeEnum.OUTSIDE_KSEF, "Outside KSeF");
        }
    }

    // The terms of payment by import code (<TermOfPayment ImportCode/>); withEmpty: index 0 is an empty term.
    public class TermOfPaymentImportStringList : MasterStringList<TermOfPayment>
    {
        public TermOfPaymentImportStringList(bool withEmpty)
            : base(withEmpty, new TermOfPayment())
        {
            foreach (XElement row in Store.Master("TermOfPayment"))
                AddObject(Store.Get(row, "ImportCode"), new TermOfPayment(row));
        }
    }
}
