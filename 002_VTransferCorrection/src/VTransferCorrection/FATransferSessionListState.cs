/*
 * Supplies the FA transfer session list by overriding the base state's session query and sending
 * it to one of two static FATransferSession lookups, picked by the error flag.
 */
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using VWE.Framework.Base.Data;
using TransferWrapper;
using VFrameworkComponents;
using VarCom10;

namespace VTransferCorrection
{
    /// <summary>
    ///   the FA version of Transfer Session List State
    /// </summary>
    public class FATransferSessionListState : TransferSessionListState
    {
        //-----------------------------------------------------------------------------
        /// <summary>
        ///   The class constructor.  It calls the base class constructor and carries
        ///   out nothing else.
        /// </summary>
        public FATransferSessionListState(TTransferSessionListPanel frame,
            VDocumentController controller)
            : base(frame, controller)
        {
        }

        /// <summary>
        /// sessionType is passed by reference straight through to the chosen lookup, so any value
        /// that lookup writes to it reaches the caller.
        /// </summary>
        public override SortableBindingList<TransferSession> GetTransferSessions(ref SessionTypeEnum sessionType,
                     VDate from, VDate until, bool withError, string referenceNumber, string sequenceNumber)
        {
            // Only withError picks the query; both branches get the same date range, reference
            // number and sequence number.
            if (withError) {
                return FATransferSession.GetFATransferSessionsWithErrors(ref sessionType, from,
                    until, referenceNumber, sequenceNumber);
            } else {
                return FATransferSession.GetAllFATransferSessions(ref sessionType, from, until,
                    referenceNumber, sequenceNumber);
            }
        }   
    }
}
