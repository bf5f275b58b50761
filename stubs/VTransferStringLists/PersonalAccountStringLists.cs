// Stand-in for the maker's VTransferStringLists library: the texts of the personal account audit enums, in list order.
using TransferWrapper;
using VarCom10;

namespace VTransferStringLists
{
    // The type of a personal account
    public class TransferPersonalAccountTypeStringList : VEnumStringList<PersonalAccountTypeEnum>
    {
        public TransferPersonalAccountTypeStringList()
        {
            Add(PersonalAccountTypeEnum.CUSTOMER, "Customer");
            Add(PersonalAccountTypeEnum.SUPPLIER, "Supplier");
        }
    }

    // The payment types of a customer
    public class TransferPACustomerPaymentTypeStringList : VEnumStringList<PaymentTypeEnum>
    {
        public TransferPACustomerPaymentTypeStringList()
        {
            Add(PaymentTypeEnum.NONE, "");
            Add(PaymentTypeEnum.DIRECT_DEBIT, "Direct debit");
            Add(PaymentTypeEnum.CHEQUE, "Cheque");
            Add(PaymentTypeEnum.BILL_OF_EXCHANGE, "Bill of exchange");
        }
    }

    // The payment types of a supplier
    public class TransferPASupplierPaymentTypeStringList : VEnumStringList<PaymentTypeEnum>
    {
        public TransferPASupplierPaymentTypeStringList()
        {
            Add(PaymentTypeEnum.NONE, "");
            Add(PaymentTypeEnum.TRANSFER, "Bank transfer");
            Add(PaymentTypeEnum.CHEQUE, "Cheque");
            Add(PaymentTypeEnum.BILL_OF_EXCHANGE, "Bill of exchange");
        }
    }

    // Factoring types
    public class FactoringTypeEnumStringList : VEnumStringList<FactoringTypeEnum>
    {
        public FactoringTypeEnumStringList()
        {
            Add(FactoringTypeEnum.NONE, "");
            Add(FactoringTypeEnum.ASSIGN, "Assignment");
            Add(FactoringTypeEnum.RESERVE, "Reservation");
        }
    }

    // Genders
    public class TSexEnumStringList : VEnumStringList<SexEnum>
    {
        public TSexEnumStringList()
        {
            Add(SexEnum.MALE, "Male");
            Add(SexEnum.FEMALE, "Female");
        }
    }

    // Ritenuta types
    public class RitenutaTypeEnumStringList : VEnumStringList<RitenutaTypeEnum>
    {
        public RitenutaTypeEnumStringList()
        {
            Add(RitenutaTypeEnum.NONE, "");
            Add(RitenutaTypeEnum.RITENUTA_ACCONTO, "Ritenuta d'acconto");
            Add(RitenutaTypeEnum.ENASARCO, "Enasarco");
        }
    }

    // Agreement payment types
    public class AgreementPaymentTypeEnumStringList : VEnumStringList<AgreementPaymentTypeEnum>
    {
        public AgreementPaymentTypeEnumStringList()
        {
            Add(AgreementPaymentTypeEnum.NONE, "");
            Add(AgreementPaymentTypeEnum.CASH, "Cash");
            Add(AgreementPaymentTypeEnum.TRANSFER, "Bank transfer");
            Add(AgreementPaymentTypeEnum.CHEQUE, "Cheque");
            Add(AgreementPaymentTypeEnum.DIRECT_DEBIT, "Direct debit");
        }
    }

    // Agreement states
    public class AgreementStateEnumStringList : VEnumStringList<AgreementStateEnum>
    {
        public AgreementStateEnumStringList()
        {
            Add(AgreementStateEnum.NONE, "");
            Add(AgreementStateEnum.OPEN, "Open");
            Add(AgreementStateEnum.KEPT, "Kept");
            Add(AgreementStateEnum.BROKEN, "Broken");
        }
    }

    // Credit limit types
    public class CreditLimitTypeEnumStringList : VEnumStringList<CreditLimitTypeEnum>
    {
        public CreditLimitTypeEnumStringList()
        {
            Add(CreditLimitTypeEnum.NONE, "");
            Add(CreditLimitTypeEnum.INTERNAL, "Internal");
            Add(CreditLimitTypeEnum.INSURED, "Insured");
        }
    }

    // Months
    public class MonthEnumTransferStringList : VEnumStringList<MonthEnum>
    {
        public MonthEnumTransferStringList()
        {
            Add(MonthEnum.NONE, "");
            Add(MonthEnum.JANUARY, "January");
            Add(MonthEnum.FEBRUARY, "February");
            Add(MonthEnum.MARCH, "March");
            Add(MonthEnum.APRIL, "April");
            Add(MonthEnum.MAY, "May");
            Add(MonthEnum.JUNE, "June");
            Add(MonthEnum.JULY, "July");
            Add(MonthEnum.AUGUST, "August");
            Add(MonthEnum.SEPTEMBER, "September");
            Add(MonthEnum.OCTOBER, "October");
            Add(MonthEnum.NOVEMBER, "November");
            Add(MonthEnum.DECEMBER, "December");
        }
    }

    // Priorities
    public class PriorityTypeEnumStringList : VEnumStringList<PriorityTypeEnum>
    {
        public PriorityTypeEnumStringList()
        {
            Add(PriorityTypeEnum.NONE, "");
            Add(PriorityTypeEnum.LOW, "Low");
            Add(PriorityTypeEnum.NORMAL, "Normal");
            Add(PriorityTypeEnum.HIGH, "High");
        }
    }

    // Recipient events
    public class RecipientEventEnumStringList : VEnumStringList<RecipientEventEnum>
    {
        public RecipientEventEnumStringList()
        {
            Add(RecipientEventEnum.NONE, "");
            Add(RecipientEventEnum.REMINDER, "Reminder");
            Add(RecipientEventEnum.INVOICE, "Invoice");
            Add(RecipientEventEnum.STATEMENT, "Statement");
        }
    }

    // Dispatch types
    public class DispatchTypeEnumStringList : VEnumStringList<DispatchTypeEnum>
    {
        public DispatchTypeEnumStringList()
        {
            Add(DispatchTypeEnum.NONE, "");
            Add(DispatchTypeEnum.LETTER, "Letter");
            Add(DispatchTypeEnum.FAX, "Fax");
            Add(DispatchTypeEnum.EMAIL, "Email");
        }
    }

    // Business reference types
    public class ReferenceTypeEnumStringList : VEnumStringList<ReferenceTypeEnum>
    {
        public ReferenceTypeEnumStringList()
        {
            Add(ReferenceTypeEnum.NONE, "");
            Add(ReferenceTypeEnum.BANK, "Bank");
            Add(ReferenceTypeEnum.SUPPLIER, "Supplier");
            Add(ReferenceTypeEnum.CREDIT_AGENCY, "Credit agency");
        }
    }

    // Expense arrangements of foreign payments
    public class ExpenseArrangementTypeEnumStringList : VEnumStringList<ExpenseArrangementTypeEnum>
    {
        public ExpenseArrangementTypeEnumStringList()
        {
            Add(ExpenseArrangementTypeEnum.NONE, "");
            Add(ExpenseArrangementTypeEnum.OUR, "Our (all charges)");
            Add(ExpenseArrangementTypeEnum.BEN, "Beneficiary (all charges)");
            Add(ExpenseArrangementTypeEnum.SHA, "Shared");
        }
    }

    // Declaration types of foreign payments
    public class DeclarationTypeEnumStringList : VEnumStringList<DeclarationTypeEnum>
    {
        public DeclarationTypeEnumStringList()
        {
            Add(DeclarationTypeEnum.NONE, "");
            Add(DeclarationTypeEnum.NO_DECLARATION, "No declaration");
            Add(DeclarationTypeEnum.DECLARATION, "Declaration");
        }
    }

    // Credit limit states
    public class LimitStatusEnumStringList : VEnumStringList<LimitStatusEnum>
    {
        public LimitStatusEnumStringList()
        {
            Add(LimitStatusEnum.NONE, "");
            Add(LimitStatusEnum.REQUESTED, "Requested");
            Add(LimitStatusEnum.GRANTED, "Granted");
            Add(LimitStatusEnum.REFUSED, "Refused");
        }
    }

    // SEPA direct debit types
    public class DirectDebitTypeEnumStringList : VEnumStringList<DirectDebitTypeEnum>
    {
        public DirectDebitTypeEnumStringList()
        {
            Add(DirectDebitTypeEnum.NONE, "");
            Add(DirectDebitTypeEnum.CORE, "Core");
            Add(DirectDebitTypeEnum.B2B, "B2B");
        }
    }

    // Send types of remittances and balance statements
    public class RemittanceTypeEnumStringList : VEnumStringList<RemittanceTypeEnum>
    {
        public RemittanceTypeEnumStringList()
        {
            Add(RemittanceTypeEnum.NONE, "");
            Add(RemittanceTypeEnum.LETTER, "Letter");
            Add(RemittanceTypeEnum.FAX, "Fax");
            Add(RemittanceTypeEnum.EMAIL, "Email");
        }
    }

    // JPK document types
    public class JPKDocTypeEnumStringList : VEnumStringList<JPKDocTypeEnum>
    {
        public JPKDocTypeEnumStringList()
        {
            Add(JPKDocTypeEnum.INV, "Invoice");
            Add(JPKDocTypeEnum.RO, "Cash register (RO)");
            Add(JPKDocTypeEnum.WEW, "Internal (WEW)");
            Add(JPKDocTypeEnum.FP, "Receipt invoice (FP)");
        }
    }
}
