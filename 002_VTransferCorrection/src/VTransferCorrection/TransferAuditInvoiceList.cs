/*
 * Column indexes of the invoice audit grid, in the order the comment on the enum gives, from
 * company (0) to exception (7).
 */
namespace VTransferCorrection
{
    public class TransferAuditInvoiceList
    {
        // The columns of TVTransferAuditInvoiceListFrame.Grid, in the frame's order.
        public enum VTransferAuditInvoiceListGridColumns
        {
            CompanyID = 0,
            PersonalAccountID = 1,
            Type = 2,
            ReferenceNumber = 3,
            SequenceNumber = 4,
            DocumentDate = 5,
            TransactionDate = 6,
            Exception = 7
        }
    }
}
