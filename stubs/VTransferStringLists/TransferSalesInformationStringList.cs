// Stand-in for the maker's VTransferStringLists sales information list: the texts of SalesInformationEnum,
// in enum order (index 0 = empty), for the representative's sales information combo.
using BaseWrapper;
using TransferWrapper;
using VarCom10;

namespace VTransferStringLists
{
    public class TransferSalesInformationStringList : TTntStringList
    {
        private static readonly SalesInformationEnum[] mEnums = { SalesInformationEnum.Empty, SalesInformationEnum.None, SalesInformationEnum.PerInvoice, SalesInformationEnum.Monthly, SalesInformationEnum.Quarterly };

        public TransferSalesInformationStringList()
        {
            Add("");
            Add("No sales information");
            Add("Per invoice");
            Add("Monthly");
            Add("Quarterly");
        }

        public int GetIndex(SalesInformationEnum value)
        {
            int index = System.Array.IndexOf(mEnums, value);
            if (index < 0)
                throw new InternalException("TransferSalesInformationStringList: no entry for " + value + ".");
            return index;
        }

        public SalesInformationEnum GetEnum(int index)
        {
            if (index < 0 || index >= mEnums.Length)
                throw new InternalException("TransferSalesInformationStringList: no entry at index " + index + ".");
            return mEnums[index];
        }
    }
}
