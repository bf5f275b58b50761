// Stand-in for the maker's TransferWrapper library: the FA transfer sessions of the backend store, filtered as the
// transfer session list asks.
using System;
using System.Linq;
using Backend;
using BaseWrapper;
using FrameworkWrapper;
using VWE.Framework.Base.Data;

namespace TransferWrapper
{
    public static class FATransferSession
    {
        // The sessions holding records that still keep an exception.
        public static SortableBindingList<TransferSession> GetFATransferSessionsWithErrors(ref SessionTypeEnum sessionType,
            VDate from, VDate until, string referenceNumber, string sequenceNumber)
        {
            return GetSessions(sessionType, from, until, referenceNumber, sequenceNumber, true);
        }

        public static SortableBindingList<TransferSession> GetAllFATransferSessions(ref SessionTypeEnum sessionType,
            VDate from, VDate until, string referenceNumber, string sequenceNumber)
        {
            return GetSessions(sessionType, from, until, referenceNumber, sequenceNumber, false);
        }

        // Sessions of the type (TRANSFER: all kinds) dated from..until (each bound optional), whose reference and
        // sequence numbers start with the given ones (empty or "*": any), that hold records; ordered by date and reference.
        private static SortableBindingList<TransferSession> GetSessions(SessionTypeEnum sessionType, VDate from, VDate until,
            string referenceNumber, string sequenceNumber, bool withErrorsOnly)
        {
            var result = new SortableBindingList<TransferSession>();
            var sessions = Store.Sessions.Elements("Session")
                .Select(e => new TransferSession(Store.Get(e, "Id")))
                .Where(s => s.ItemsContained > 0)
                .Where(s => sessionType == SessionTypeEnum.TRANSFER || s.SessionType == sessionType)
                .Where(s => from == null || from.IsEmpty() || s.Date >= from.ToDateTime())
                .Where(s => until == null || until.IsEmpty() || s.Date <= until.ToDateTime())
                .Where(s => Matches(s.ReferenceNumber, referenceNumber) && Matches(s.SequenceNumber, sequenceNumber))
                .Where(s => !withErrorsOnly || s.HasErrors)
                .OrderBy(s => s.Date).ThenBy(s => s.ReferenceNumber, StringComparer.OrdinalIgnoreCase);
            foreach (TransferSession s in sessions)
                result.Add(s);
            return result;
        }

        private static bool Matches(string value, string filter)
        {
            if (string.IsNullOrEmpty(filter) || filter.Trim() == "*")
                return true;
            return (value ?? "").StartsWith(filter.Trim().TrimEnd('*'), StringComparison.OrdinalIgnoreCase);
        }
    }
}
