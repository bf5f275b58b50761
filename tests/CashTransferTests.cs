/*
 * Drives the cash-transfer correction screens through the App harness, in the same way as the
 * cash-transaction tests. A session is opened, its audit records appear in a list state, and list
 * actions and detail edits are run. Each test then checks the grid, the message dialogs and the
 * Store. The helpers read the list state and its cells, open a row's detail frame, import a
 * selected row and type an account code into a bank account field. The static RowDelay on the
 * transfer list type is raised for one test and reset in finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Backend;
using BaseWrapper;
using TransferWrapper;
using VarCom10;
using Xunit;

namespace VTransferCorrection.Tests
{
    public class CashTransferTests
    {
        static TransferAuditCashTransferListState List(App app) { return app.Form.mTransferAuditCashTransferListState; }

        static TVTransferAuditCashTransferDetailFrame Detail(App app, int row)
        {
            List(app).SetSelected(row);
            app.Run("DetailAction");
            Assert.True(app.Form.mTransferAuditCashTransferDetailState.IsCurrentState());
            return app.Form.VTransferAuditCashTransferDetailFrame1;
        }

        static string Cell(App app, int col, int row) { return List(app).GetGrid().GetCellValueAsString(col, row); }

        /// <summary>
        /// The selection is made before UpdateVActions so that ImportAction.Enabled matches the
        /// chosen row. Pump runs before the caller's assertions read the dialog and grid.
        /// </summary>
        static void Import(App app, int row)
        {
            List(app).SetSelected(row);
            app.Form.UpdateVActions();
            Assert.True(app.Form.VTransferAuditCashTransferListFrame1.ImportAction.Enabled);
            app.Form.VTransferAuditCashTransferListFrame1.ImportAction.DoExecute();
            app.Pump();
        }

        // the user types a code into a bank account field and leaves it
        static void EnterAccount(VPersonalAccountDialogs.BankAccountField field, string code)
        {
            // The field's first TextBox is the typed part of the composite control.
            TextBox edit = field.Controls.OfType<TextBox>().First();
            edit.Text = code;
            // Assigning Text from code resets Modified to false, so it is set afterwards to match
            // a user's typing before the leave is raised.
            edit.Modified = true;
            App.Raise(edit, "OnLeave");
        }

        [Fact]
        public void ListLoadsTheRecordsInTheBackgroundAndStopEndsTheLoad()
        {
            using (App app = new App())
            {
                app.OpenSession("CTRF-2025-02");
                Assert.Equal(3, List(app).GetGrid().RowCount);
                // Columns 0 to 5 of row 0 except column 4, with an empty exception text.
                Assert.Equal(new[] { "200", "KB-0404-1", "1", new VDate(new DateTime(2025, 4, 4)).ToString(), "" },
                    Enumerable.Range(0, 6).Where(c => c != 4).Select(c => Cell(app, c, 0)));
                Assert.Equal("Company '250' does not exist.", Cell(app, 5, 1));

                app.Run("BackAction");
                // Each row takes 300 ms, so the load is still running when Stop is issued. The
                // value is shared by every list of this generic type and is reset in finally.
                NewCallbackListStateBase<CashTransferAudit, CashTransferAuditCallback, EmptyData>.RowDelay = 300;
                try
                {
                    app.SelectSession("CTRF-2025-01");
                    app.Shell.GetAction("DetailAction").DoExecute();
                    while (List(app).GetGrid().RowCount == 0)
                        Application.DoEvents();
                    // The first row has arrived but loading continues, and while it does
                    // StopAction must be enabled.
                    Assert.True(List(app).IsLoading());
                    app.Form.UpdateVActions();
                    Assert.True(app.Form.StopAction.Enabled);
                    app.Form.StopAction.DoExecute();
                    // Waits at most about one second (100 × 10 ms) for the load to end.
                    for (int i = 0; i < 100 && List(app).IsLoading(); i++) { Application.DoEvents(); Thread.Sleep(10); }
                    Assert.False(List(app).IsLoading());
                    // CTRF-2025-01 has 3 records, so fewer rows shows the load was cut short.
                    Assert.True(List(app).GetGrid().RowCount < 3);
                }
                finally
                {
                    NewCallbackListStateBase<CashTransferAudit, CashTransferAuditCallback, EmptyData>.RowDelay = 0;
                }
            }
        }

        [Fact]
        public void ImportPostsAnAcceptedTransferAndKeepsTheReasonOfARefusedOne()
        {
            using (App app = new App())
            {
                app.OpenSession("CTRF-2025-01");
                Import(app, 0);
                Assert.Equal("Import succeed!", TVMessageDialog.Shown.Last());
                Assert.True(Store.IsImported(Store.Audit("CX1")));
                Assert.Equal(new[] { "-5000", "5000" }, Store.Master("CashPosting").Where(p => Store.Get(p, "Audit") == "CX1").Select(p => Store.Get(p, "BaseAmount")));
                Assert.Equal(2, List(app).GetGrid().RowCount);
                Assert.Equal("BT-0311-2", Cell(app, 1, 0));

                // Clearing CX2's stored error and reloading shows an empty column 5. The refusal
                // that follows therefore writes its reason and the number 7103 fresh from the
                // import.
                Store.Audit("CX2").SetAttributeValue("ExceptionText", null);
                Store.Audit("CX2").SetAttributeValue("ExceptionNumber", null);
                app.Run("ReloadAction");
                Assert.Equal("", Cell(app, 5, 0));
                Import(app, 0);
                Assert.Equal("Import failed!", TVMessageDialog.Shown.Last());
                Assert.Equal(2, List(app).GetGrid().RowCount);
                Assert.Equal("Bank account 'BANK7' does not exist in company 100.", Cell(app, 5, 0));
                Assert.Equal("7103", Store.Get(Store.Audit("CX2"), "ExceptionNumber"));
            }
        }

        [Fact]
        public void ErroneousRecordsOnlyTakesEffectFromTheNextLoad()
        {
            using (App app = new App())
            {
                app.OpenSession("CTRF-2025-01");
                Import(app, 0);
                TVCheckBox box = app.Form.VTransferAuditCashTransferListFrame1.ErroneusRecordsOnlyCheckBox;
                // Two clicks bring the box back to unchecked while the grid keeps the 2 rows left
                // by the import. An unchecked reload shows all 3 records, and a checked reload
                // hides the imported CX1 again.
                App.Raise(box, "OnClick");
                App.Raise(box, "OnClick");
                Assert.False(box.Checked);
                Assert.Equal(2, List(app).GetGrid().RowCount);
                app.Run("ReloadAction");
                Assert.Equal(3, List(app).GetGrid().RowCount);
                App.Raise(box, "OnClick");
                Assert.True(box.Checked);
                app.Run("ReloadAction");
                Assert.Equal(2, List(app).GetGrid().RowCount);
            }
        }

        [Fact]
        public void DeleteAsksThenDeletesOneOrSeveralAndLeavesAnEmptiedSession()
        {
            using (App app = new App())
            {
                app.OpenSession("CTRF-2025-01");
                DataGridView grid = List(app).GetGrid();
                // Two rows are selected, so one confirmed delete removes both CX1 and CX2.
                grid.Rows[0].Selected = grid.Rows[1].Selected = true;
                // Answering No keeps all 3 rows and the records in the Store.
                app.Reply = DialogResult.No;
                app.Run("DeleteAction");
                Assert.Equal(3, grid.RowCount);
                Assert.NotNull(Store.Audit("CX1"));

                app.Reply = DialogResult.Yes;
                // The selection is set again before the confirmed delete.
                grid.Rows[0].Selected = grid.Rows[1].Selected = true;
                app.Run("DeleteAction");
                Assert.Null(Store.Audit("CX1"));
                Assert.Null(Store.Audit("CX2"));
                Assert.True(List(app).IsCurrentState());
                Assert.Equal(1, grid.RowCount);

                // CX3 is the only row left and is selected, so deleting it empties the session.
                app.Run("DeleteAction");
                Assert.Null(Store.Audit("CX3"));
                Assert.True(app.Form.mTransferSessionListState.IsCurrentState());
            }
        }

        [Fact]
        public void DetailShowsTheRecordAndItsErrorAndBackReturns()
        {
            using (App app = new App())
            {
                app.OpenSession("CTRF-2025-01");
                var f = Detail(app, 0);
                // The expected values are compared in order with the company, from and to
                // accounts, reference, sequence, currency, base currency, description, note and
                // exception controls.
                Assert.Equal(new[] { "100", "BANK1", "BANK2", "BT-0311-1", "1", "EUR", "EUR", "Transfer to savings", "Monthly saving", "" },
                    new[] { f.CompanyComboBox.Text, f.AccountEditPanel.Text, f.ToBankAccountField.Text, f.ReferenceNumberEdit.Text, f.SequenceNumberEdit.Text,
                        f.CurrencyComboBox.Text, f.BaseCurrencyEdit.Text, f.DescriptionEdit.Text, f.NoteMemo.Text, f.ExceptionMemo.Text });
                Assert.Equal(new DateTime(2025, 3, 11), f.TransactionDateDateField.GetDate());
                Assert.Equal(new DateTime(2025, 3, 11), f.DocumentDateDateField.GetDate());
                // The document type is compared by its import code, BT, rather than by its display
                // text.
                Assert.Equal("BT", f.DocumentTypeComboBox.GetDocumentType().GetImportCode());
                Assert.Equal(5000m, f.AmountNumberField.GetFixed().ToDecimal());
                Assert.Equal(5000m, f.BaseCurrencyNumberField.GetFixed().ToDecimal());
                Assert.False(app.Enabled("SaveAction"));

                app.Run("BackAction");
                Assert.True(List(app).IsCurrentState());
                f = Detail(app, 2);
                Assert.Equal("Document type 'CB' is not a BANK document type of company 100.", f.ExceptionMemo.Text);
                // The combo shows the stored code CB as text even though CB is not a bank document
                // type of company 100.
                Assert.Equal("CB", f.DocumentTypeComboBox.Text);
            }
        }

        [Fact]
        public void CompanyAndAccountChangesReloadTheListsAndSaveSurvivesARestart()
        {
            using (App app = new App())
            {
                app.OpenSession("CTRF-2025-01");
                var f = Detail(app, 0);
                f.CompanyComboBox.SelectedIndex = f.CompanyComboBox.Items.IndexOf("200");
                App.Raise(f.CompanyComboBox, "OnSelectionChangeCommitted");
                Assert.True(app.Enabled("SaveAction"));
                Assert.Equal(new[] { "", "BK - Bankauszug" }, f.DocumentTypeComboBox.Items.Cast<string>());
                Assert.Equal("200", f.AccountEditPanel.GetFilter().Company.Code);
                Assert.Equal("200", f.ToBankAccountField.GetFilter().Company.Code);

                // Entering cash account CASH1 as the source reloads the document types, so CB -
                // Kassabuch replaces BK - Bankauszug and index 1 selects it.
                EnterAccount(f.AccountEditPanel, "CASH1");
                Assert.Equal(new[] { "", "CB - Kassabuch" }, f.DocumentTypeComboBox.Items.Cast<string>());
                f.DocumentTypeComboBox.SelectedIndex = 1;
                EnterAccount(f.ToBankAccountField, "BANK1");
                app.Run("SaveAction");

                // After the restart, the session is reopened and the saved company, accounts and
                // document type are read back. The untouched description is unchanged in the
                // Store.
                app.Restart();
                app.OpenSession("CTRF-2025-01");
                f = Detail(app, 0);
                Assert.Equal(new[] { "200", "CASH1", "BANK1", "CB" }, new[] { f.CompanyComboBox.Text, f.AccountEditPanel.Text, f.ToBankAccountField.Text,
                    f.DocumentTypeComboBox.GetDocumentType().GetImportCode() });
                Assert.Equal("Transfer to savings", Store.Get(Store.Audit("CX1"), "Description"));
            }
        }

        [Fact]
        public void SaveWithoutCompanyOrAccountChangeKeepsWhatTheListsDoNotHoldAndTheCorrectionImports()
        {
            using (App app = new App())
            {
                app.OpenSession("CTRF-2025-02");
                var f = Detail(app, 1);
                Assert.Equal("250", f.CompanyComboBox.Text);
                f.NoteMemo.Text = "company to be created";
                app.Run("SaveAction");
                Assert.Equal(new[] { "250", "CB", "company to be created" }, new[] { "Company", "DocumentType", "Note" }.Select(a => Store.Get(Store.Audit("CX5"), a)));

                // Two BackActions lead from the detail to the list and from the list to the
                // session list.
                app.Run("BackAction");
                app.Run("BackAction");
                app.OpenSession("CTRF-2025-01");
                f = Detail(app, 2);
                // Saving only the note keeps CX3's document type CB. It is replaced only after BT
                // is chosen in the combo and the choice is committed.
                f.NoteMemo.Text = "checked";
                app.Run("SaveAction");
                Assert.Equal("CB", Store.Get(Store.Audit("CX3"), "DocumentType"));
                f.DocumentTypeComboBox.SelectedIndex = f.DocumentTypeComboBox.Items.IndexOf("BT - Bank transfer");
                App.Raise(f.DocumentTypeComboBox, "OnSelectionChangeCommitted");
                app.Run("SaveAction");
                app.Run("BackAction");
                // With BT saved, CX3 now imports and keeps BT in the Store.
                Import(app, 2);
                Assert.Equal("Import succeed!", TVMessageDialog.Shown.Last());
                Assert.Equal("BT", Store.Get(Store.Audit("CX3"), "DocumentType"));
                Assert.True(Store.IsImported(Store.Audit("CX3")));
            }
        }
    }
}
