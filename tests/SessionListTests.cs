/*
 * Checks the session list screen. Opening a session of each kind makes that kind's record list
 * current on a page other than 0, and BackAction returns to page 0. The reference and with-errors
 * filters narrow the grid, and the First, Last, Next and Previous actions work only when a record
 * list is current.
 */
using System.Linq;
using FrameworkWrapper;
using VarCom10;
using Xunit;

namespace VTransferCorrection.Tests
{
    public class SessionListTests
    {
        /// <summary>
        /// Each case pairs a session reference with a fragment of the expected state's type name;
        /// Contains matches the fragment, so the full class name need not be spelled out.
        /// </summary>
        [Theory]
        [InlineData("PA-2025-001", "Personal")]
        [InlineData("NL-2025-001", "NLTransactionList")]
        [InlineData("INV-2025-01", "InvoiceList")]
        [InlineData("CASH-2025-01", "CashTransactionList")]
        [InlineData("CTRF-2025-01", "CashTransferList")]
        [InlineData("REP-2025-01", "RepresentativeList")]
        public void DetailOpensTheListOfTheSessionsKindAndBackReturns(string reference, string list)
        {
            using (App app = new App())
            {
                app.OpenSession(reference);
                VState current = app.Form.GetDocumentController().GetCurrentState();
                Assert.Contains(list, current.GetType().Name);
                // Page 0 of the tabless page control holds the session list, so any opened record
                // list must be on another page.
                Assert.NotEqual(0, app.Form.VPageControlWithoutTabs1.SelectedIndex);
                app.Run("BackAction");
                Assert.True(app.Form.mTransferSessionListState.IsCurrentState());
                Assert.Equal(0, app.Form.VPageControlWithoutTabs1.SelectedIndex);
            }
        }

        [Fact]
        public void FiltersByReferenceAndErrorsAndMovesThroughTheList()
        {
            using (App app = new App())
            {
                var panel = app.Form.TransferSessionListPanel1;
                var sessions = app.Form.mTransferSessionListState;
                int all = sessions.GetGrid().RowCount;
                panel.ReferenceNumberEdit.Text = "PA-";
                panel.SearchButton.PerformClick();
                app.Pump();
                // The reference filter matches by prefix, and exactly two sessions start with PA-.
                Assert.Equal(2, sessions.GetGrid().RowCount);
                Assert.All(Enumerable.Range(0, 2), i => Assert.StartsWith("PA-", sessions.GetPos(i).ReferenceNumber));

                // Clearing the reference leaves only the error filter. The count must be at least
                // one and no more than the unfiltered count, and every remaining row must report
                // HasErrors.
                panel.ReferenceNumberEdit.Text = "";
                panel.WithErrorsCheckBox.Checked = true;
                panel.SearchButton.PerformClick();
                app.Pump();
                int withErrors = sessions.GetGrid().RowCount;
                Assert.True(withErrors > 0 && withErrors <= all);
                for (int i = 0; i < withErrors; i++)
                    Assert.True(sessions.GetPos(i).HasErrors);

                // the session list itself has no item navigation; a record list has
                Assert.False(app.Enabled("FirstAction"));
                panel.WithErrorsCheckBox.Checked = false;
                panel.SearchButton.PerformClick();
                app.Pump();
                app.OpenSession("PA-2025-001");
                var records = app.Form.mTransferAuditPersonalAccountListState;
                records.SetSelected(0);
                app.Form.UpdateVActions();
                // On the first item FirstAction is disabled; after LastAction, NextAction is
                // disabled, and PreviousAction and then FirstAction walk back to the start.
                Assert.False(app.Enabled("FirstAction"));
                app.Run("LastAction");
                Assert.True(records.IsLastItem());
                Assert.False(app.Enabled("NextAction"));
                app.Run("PreviousAction");
                Assert.False(records.IsLastItem());
                app.Run("FirstAction");
                Assert.True(records.IsFirstItem());
            }
        }
    }
}
