// Stand-in for the maker's NomledgerWrapper library: what a refusal reason is for.
namespace NomledgerWrapper
{
    public enum RefusalTypeEnum
    {
        DELIVERY_STOP,
        CREDIT_LIMIT
    }
}
