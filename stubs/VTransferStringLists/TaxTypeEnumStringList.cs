// Stand-in for the maker's VTransferStringLists library: the tax types an N/L transaction can have.
using NomledgerWrapper;
using VarCom10;

namespace VTransferStringLists
{
    public class TaxTypeEnumStringList : VEnumStringList<TaxTypeEnum>
    {
        public TaxTypeEnumStringList()
        {
            Add(TaxTypeEnum.NONE, "");
            Add(TaxTypeEnum.ASSET, "Output tax");
            Add(TaxTypeEnum.LIABILITY, "Input tax");
        }
    }
}
