namespace VTransferCorrection
{
	partial class TransferAuditPersonalAccountDetailState
	{
    }
}
