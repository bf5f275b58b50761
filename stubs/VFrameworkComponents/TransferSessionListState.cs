// Stand-in for the maker's VFrameworkComponents library: TransferSessionListState, the list of transfer sessions.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using VarCom10;
using VWE.Framework.Base.Data;

namespace VFrameworkComponents
{
    /// <summary>
    ///   Lists the transfer sessions the filter of its TTransferSessionListPanel selects
    ///   (GetTransferSessions, overridden per application). Detail opens the list of the selected
    ///   session's kind: the state registered with AddState for that kind.
    /// </summary>
    public class TransferSessionListState : DBListState<TransferSession, EmptyData>
    {
        /// <summary>Notification: all records of the selected session were deleted.</summary>
        public static int BoDeletedInBatch = 1;

        public const int COL_REFERENCE = 0;
        public const int COL_SEQUENCE = 1;
        public const int COL_DATE = 2;
        public const int COL_KIND = 3;
        public const int COL_STATE = 4;
        public const int COL_ITEMS = 5;
        public const int COL_OPEN = 6;
        public const int COL_ERRORS = 7;
        public const int COL_USER = 8;

        protected TTransferSessionListPanel mFrame;
        private ApplicationEnum mApplication;

        public TransferSessionListState(TTransferSessionListPanel frame, VDocumentController controller)
            : base(controller, frame.Grid)
        {
            mFrame = frame;
        }

        public void SetApplication(ApplicationEnum application)
        {
            mApplication = application;
        }

        public virtual SortableBindingList<TransferSession> GetTransferSessions(ref SessionTypeEnum sessionType,
            VDate from, VDate until, bool withError, string referenceNumber, string sequenceNumber)
        {
            return new SortableBindingList<TransferSession>();
        }

        public override List<TransferSession> GetBos()
        {
            SessionTypeEnum sessionType = default(SessionTypeEnum);
            DateTime? from = mFrame.GetDateFrom();
            DateTime? until = mFrame.GetDateUntil();
            SortableBindingList<TransferSession> sessions = GetTransferSessions(ref sessionType,
                from.HasValue ? new VDate(from.Value) : null, until.HasValue ? new VDate(until.Value) : null,
                mFrame.WithErrorsCheckBox.Checked, mFrame.ReferenceNumberEdit.Text.Trim(), mFrame.SequenceNumberEdit.Text.Trim());
            return sessions == null ? new List<TransferSession>() : new List<TransferSession>(sessions);
        }

        public override TVTranslator GetTranslator()
        {
            return mFrame.Translator;
        }

        public override void Initialize()
        {
            mFrame.SetState(this);
            mGrid.SetState(this);
            string selected = IsValid() ? GetSelected().ObjectID : null;
            Load();
            if (selected != null)
            {
                for (int i = 0; i < mBos.Count; i++)
                {
                    if (mBos[i].ObjectID == selected)
                    {
                        mPos = i;
                        mGrid.SelectRow(i);
                        break;
                    }
                }
            }
            mDocumentController.SetBoInterface(IsValid() ? GetSelected() as IBoInterface : new EmptyBoInterface());
            mDocumentController.UpdateActions();
        }

        public override void FillData()
        {
            if (!IsValid())
                return;
            TransferSession session = GetSelected();
            mGrid.SetCellValue(COL_REFERENCE, mPos, session.ReferenceNumber);
            mGrid.SetCellValue(COL_SEQUENCE, mPos, session.SequenceNumber);
            mGrid.SetCellValue(COL_DATE, mPos, session.Date);
            mGrid.SetCellValue(COL_KIND, mPos, KindText(session.SessionType));
            mGrid.SetCellValue(COL_STATE, mPos, session.SessionState.ToString());
            mGrid.SetCellValue(COL_ITEMS, mPos, session.ItemsContained);
            mGrid.SetCellValue(COL_OPEN, mPos, session.ItemsNotImported);
            mGrid.SetCellValue(COL_ERRORS, mPos, session.ItemsWithErrors);
            mGrid.SetCellValue(COL_USER, mPos, session.User);
        }

        public static string KindText(SessionTypeEnum kind)
        {
            switch (kind)
            {
                case SessionTypeEnum.PersonalAccount: return "Personal accounts";
                case SessionTypeEnum.NLTransaction: return "N/L transactions";
                case SessionTypeEnum.Invoice: return "Invoices";
                case SessionTypeEnum.CashTransaction: return "Cash transactions";
                case SessionTypeEnum.CashTransfer: return "Cash transfers";
                case SessionTypeEnum.Representative: return "Representatives";
                default: return kind.ToString();
            }
        }

        /// <summary>The navigation id of the list that shows a session of this kind.</summary>
        public static int NavigationForKind(SessionTypeEnum kind)
        {
            switch (kind)
            {
                case SessionTypeEnum.PersonalAccount: return StateNavigation.NEXT_STATE;
                case SessionTypeEnum.NLTransaction: return StateNavigation.TRANSACTION_STATE;
                case SessionTypeEnum.Invoice: return StateNavigation.INVOICE_STATE;
                case SessionTypeEnum.CashTransaction: return StateNavigation.CASH_STATE;
                case SessionTypeEnum.CashTransfer: return StateNavigation.CASHTRANSFER_STATE;
                case SessionTypeEnum.Representative: return StateNavigation.REPRESENTATIVE_STATE;
                default: return -1;
            }
        }

        /// <summary>
        ///   A session can be opened when one is selected that still has records to correct
        ///   (records not imported: the erroneous ones and those not yet imported).
        /// </summary>
        public bool IsValidForDetail()
        {
            return IsValid() && GetSelected().ItemsNotImported > 0;
        }

        public override VState GetNextState()
        {
            if (!IsValidForDetail())
                return null;
            return GetState(NavigationForKind(GetSelected().SessionType));
        }

        public override VCellFormatter GridGetCellFormatter(int col, int row)
        {
            if (col == COL_DATE)
                return new VDateCellFormatter();
            return null;
        }

        public override bool IsDeleteable()
        {
            return false;
        }

        public override bool IsSaveable()
        {
            return false;
        }

        public override void NotifyState(int notification)
        {
            if (notification != BoDeletedInBatch)
                return;
            // the session has no records left: show the session list again
            if (IsCurrentState())
                Reload();
            else
                mDocumentController.SetState(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mFrame.SetState(null);
            base.Dispose(disposing);
        }
    }
}
