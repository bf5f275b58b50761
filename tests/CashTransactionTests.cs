/*
 * Drives the cash-transaction correction screens through the App harness and checks the results in
 * both the list grid and the Store. Each test opens a session, which puts its audit records into a
 * list state. The test then runs list actions such as detail, import, reload, delete and stop, or
 * edits a detail frame and saves. The static helpers wrap the recurring steps: reading the list
 * state and grid cells, reading and changing audit elements in the Store, opening the detail frame
 * of a row, and importing a selected row. Loader.RowDelay is static, so the one test that raises
 * it puts it back to 0 in a finally block.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Loader = VarCom10.NewCallbackListStateBase<TransferWrapper.CashTransactionAudit, TransferWrapper.CashTransactionAuditCallback, VarCom10.EmptyData>;
using Backend;
using BaseWrapper;
using TransferWrapper;
using VarCom10;
using Xunit;

namespace VTransferCorrection.Tests
{
    public class CashTransactionTests
    {
        /// <summary>
        /// Every helper below reaches the rows of the open session through this list state.
        /// </summary>
        static TransferAuditCashTransactionListState List(App app) { return app.Form.mTransferAuditCashTransactionListState; }
        /// <summary>
        /// Returns the audit element behind a record. Attributes set on it are what the next
        /// ReloadAction or import reads, so tests change data here and then reload.
        /// </summary>
        static System.Xml.Linq.XElement A(string id) { return Store.Audit(id); }
        /// <summary>
        /// kv holds name and value pairs in turn and so must have an even length. For example,
        /// Set("CT6", "Currency", "EUR", "Ledger", "PK") sets Currency to EUR and Ledger to PK on
        /// CT6.
        /// </summary>
        static void Set(string id, params string[] kv) { for (int i = 0; i < kv.Length; i += 2) A(id).SetAttributeValue(kv[i], kv[i + 1]); }
        /// <summary>
        /// Finds the CashPosting master whose Audit attribute is the id and returns its BaseAmount.
        /// Single throws on zero or on several matches, so the call also asserts that exactly one
        /// posting exists.
        /// </summary>
        static string Posted(string id) { return Store.Get(Store.Master("CashPosting").Single(p => Store.Get(p, "Audit") == id), "BaseAmount"); }
        /// <summary>
        /// Column comes before row. In these tests column 5 holds the record's exception text,
        /// which is empty when the record has no error.
        /// </summary>
        static string Cell(App app, int col, int row) { return List(app).GetGrid().GetCellValueAsString(col, row); }

        /// <summary>
        /// The assert on the detail state makes a failed switch fail here rather than at a later
        /// field read.
        /// </summary>
        static TVTransferAuditCashTransactionDetailFrame Detail(App app, int row)
        {
            List(app).SetSelected(row);
            app.Run("DetailAction");
            Assert.True(app.Form.mTransferAuditCashTransactionDetailState.IsCurrentState());
            return app.Form.VTransferAuditCashTransactionDetailFrame1;
        }

        /// <summary>
        /// SelectionChangeCommitted is raised only by user changes in WinForms, not by setting
        /// SelectedIndex from code, so it is raised by hand. An item missing from the list gives
        /// IndexOf -1 and clears the selection.
        /// </summary>
        static void Choose(ComboBox combo, string item) { combo.SelectedIndex = combo.Items.IndexOf(item); App.Raise(combo, "OnSelectionChangeCommitted"); }

        /// <summary>
        /// UpdateVActions runs after the selection so that ImportAction.Enabled reflects the new
        /// row. The test fails here if import is not offered for that row, and Pump runs before the
        /// caller reads the dialog text and the grid.
        /// </summary>
        static void Import(App app, int row)
        {
            List(app).SetSelected(row);
            app.Form.UpdateVActions();
            Assert.True(app.Form.VTransferAuditCashTransactionListFrame1.ImportAction.Enabled);
            app.Form.VTransferAuditCashTransactionListFrame1.ImportAction.DoExecute();
            app.Pump();
        }

        // the user clicks a row of a grid on the shown tab; EditCell: and types into a cell
        static void ClickRow(App app, TabPage page, DataGridView grid, int row)
        {
            ((TabControl)page.Parent).SelectedTab = page;
            // The tab is selected first so the grid is shown. Activating and pumping before Focus
            // lets the focus take, and the pump after setting CurrentCell lets the row change
            // refresh the detail fields that tests read next.
            app.Form.Activate();
            app.Pump();
            grid.Focus();
            grid.CurrentCell = grid.Rows[row].Cells[0];
            app.Pump();
        }

        [Fact]
        public void ListShowsTheRecordsLoadedInTheBackgroundAndStopEndsTheLoad()
        {
            using (App app = new App())
            {
                app.OpenSession("CASH-2025-02");
                // The date is formatted through VDate so the expected text uses the same format as
                // the grid.
                string day = new VDate(new DateTime(2025, 4, 1)).ToString();
                // Columns 0 to 5 of the first row, where column 5 is empty because this record has
                // no error.
                Assert.Equal(new[] { "200", "KB-0401-1", "1", day, day, "" }, Enumerable.Range(0, 6).Select(c => Cell(app, c, 0)));
                Assert.Equal("Currency 'XYZ' does not exist.", Cell(app, 5, 1));

                // Back to the session list before the slow load is set up, so that the next
                // DetailAction starts a fresh load.
                app.Run("BackAction");
                // A 300 ms delay per row keeps the load running when Stop is issued. The field is
                // static on the generic list type and is shared by every list of that type, so
                // finally resets it.
                Loader.RowDelay = 300;
                try
                {
                    app.SelectSession("CASH-2025-01");
                    app.Shell.GetAction("DetailAction").DoExecute();
                    // Spins the message loop until the first row arrives, so Stop hits a load that
                    // is still running.
                    while (List(app).GetGrid().RowCount == 0)
                        Application.DoEvents();
                    app.Form.StopAction.DoExecute();
                    // Waits at most 100 × 10 ms, about one second, for the background load to end.
                    for (int i = 0; i < 100 && List(app).IsLoading(); i++) { Application.DoEvents(); Thread.Sleep(10); }
                    Assert.False(List(app).IsLoading());
                    // CASH-2025-01 holds four records (see the reload to 4 rows in
                    // ErroneousRecordsOnlyTakesEffectFromTheNextLoad), so fewer than 4 rows shows
                    // that Stop cut the load short.
                    Assert.True(List(app).GetGrid().RowCount < 4);
                }
                finally
                {
                    Loader.RowDelay = 0;
                }
            }
        }

        [Fact]
        public void ImportPostsAcceptedRecordsAndKeepsTheReasonOfRefusedOnes()
        {
            using (App app = new App())
            {
                app.OpenSession("CASH-2025-01");
                // CT1 is in row 0. After the import its posting carries BaseAmount 1190 and it
                // leaves the grid, so 3 rows remain and BK-0308-1 moves up to row 0.
                Import(app, 0);
                Assert.Equal("Import succeed!", TVMessageDialog.Shown.Last());
                Assert.True(Store.IsImported(A("CT1")));
                Assert.Equal("1190", Posted("CT1"));
                Assert.Equal(3, List(app).GetGrid().RowCount);
                Assert.Equal("BK-0308-1", Cell(app, 1, 0));

                // the personal-account payment: its account must exist in the company
                Import(app, 1);
                Assert.True(Store.IsImported(A("CT3")));
                // CT2 gets an existing bank account, and CT4 gets document type CB and entry
                // account 9999. The reload is needed because the list shows what was read at its
                // last load.
                Set("CT2", "BankAccount", "BANK1");
                Set("CT4", "DocumentType", "CB");
                A("CT4").Element("Entry").SetAttributeValue("NominalAccountID", "9999");
                app.Run("ReloadAction");
                Assert.Equal(2, List(app).GetGrid().RowCount);
                // Row 1 is now CT4. The refused record stays in the grid with its reason in column
                // 5, and the exception number is written back to the audit element.
                Import(app, 1);
                Assert.Equal("Import failed!", TVMessageDialog.Shown.Last());
                Assert.Equal("N/L account '9999' does not exist in company 100.", Cell(app, 5, 1));
                Assert.Equal("7009", Store.Get(A("CT4"), "ExceptionNumber"));
                // Row 0 is CT2, which now imports and posts -250.
                Import(app, 0);
                Assert.Equal("Import succeed!", TVMessageDialog.Shown.Last());
                Assert.Equal("-250", Posted("CT2"));

                app.Run("BackAction");
                app.OpenSession("CASH-2025-02");
                // CT6 becomes a PK payment in EUR for personal account 10001, which CT3 used in
                // company 100. Company 200 has no such account, so the reason names company 200.
                Set("CT6", "Currency", "EUR", "Ledger", "PK", "PersonalAccount", "10001");
                app.Run("ReloadAction");
                Import(app, 1);
                Assert.Equal("Personal account '10001' does not exist in company 200.", Cell(app, 5, 1));
            }
        }

        [Fact]
        public void ErroneousRecordsOnlyTakesEffectFromTheNextLoad()
        {
            using (App app = new App())
            {
                app.OpenSession("CASH-2025-01");
                // The import removes the imported record from the grid, which leaves 3 of the 4
                // rows.
                Import(app, 0);
                TVCheckBox box = app.Form.VTransferAuditCashTransactionListFrame1.ErroneusRecordsOnlyCheckBox;
                // Two clicks bring the box back to unchecked, and the grid still shows 3 rows
                // because no reload has run.
                App.Raise(box, "OnClick");
                App.Raise(box, "OnClick");
                Assert.False(box.Checked);
                Assert.Equal(3, List(app).GetGrid().RowCount);
                // Unchecked, a reload brings the imported record back, which gives 4 rows.
                // Checked, the next reload leaves it out again, which gives 3.
                app.Run("ReloadAction");
                Assert.Equal(4, List(app).GetGrid().RowCount);
                App.Raise(box, "OnClick");
                app.Run("ReloadAction");
                Assert.Equal(3, List(app).GetGrid().RowCount);
            }
        }

        [Fact]
        public void DeleteAsksThenDeletesOneOrSeveralAndLeavesAnEmptiedSession()
        {
            using (App app = new App())
            {
                app.OpenSession("CASH-2025-02");
                DataGridView grid = List(app).GetGrid();
                // app.Reply answers the confirmation. No must leave the record in the Store.
                app.Reply = DialogResult.No;
                app.Run("DeleteAction");
                Assert.NotNull(A("CT5"));
                app.Reply = DialogResult.Yes;
                app.Run("DeleteAction");
                Assert.Null(A("CT5"));
                Assert.Equal(2, grid.RowCount);

                // Both remaining rows are selected, so one confirmed delete removes CT6 and CT7
                // together. An emptied session sends the form back to the session list state.
                grid.Rows[0].Selected = grid.Rows[1].Selected = true;
                app.Run("DeleteAction");
                Assert.Null(A("CT6"));
                Assert.Null(A("CT7"));
                Assert.True(app.Form.mTransferSessionListState.IsCurrentState());
            }
        }

        [Fact]
        public void DetailShowsAnNLPaymentWithItsSplitHidesTheEmptyTabsAndBackReturns()
        {
            using (App app = new App())
            {
                app.OpenSession("CASH-2025-01");
                var f = Detail(app, 0);
                // The expected values are compared in order with the company, type, account,
                // account description, reference, document type, ledger, note and exception
                // controls. The exception text is empty for this valid record.
                Assert.Equal(new[] { "100", "Receipt", "BANK1", "Sparkasse current account", "BK-0307-1", "BK - Bank statement", "Nominal Ledger", "Cash sale deposited", "" },
                    new[] { f.CompanyComboBox.Text, f.TypeComboBox.Text, f.AccountEditPanel.Text, f.AccDescriptionEdit.Text, f.ReferenceNumberEdit.Text,
                        f.DocumentTypeIdComboBox.Text, f.LedgerComboBox.Text, f.NoteMemo.Text, f.ExceptionMemo.Text });
                Assert.Equal(1190m, f.BaseAmountNumberField.GetFixed().ToDecimal());
                Assert.Same(f.SplitTabSheet, f.VPageControlWithoutTabs1.SelectedTab);
                Assert.Equal("4400", f.VTransferEntryListFrame_1.Grid.GetCellValueAsString(0, 0));
                Assert.Equal(new[] { f.Payments }, f.CashTransactionPageControl.TabPages.Cast<TabPage>());
                // Save stays disabled until something is edited.
                Assert.False(app.Enabled("SaveAction"));

                app.Run("BackAction");
                Assert.True(List(app).IsCurrentState());
                f = Detail(app, 1);
                // Row 1 carries an error, which the detail shows in the exception memo.
                Assert.Equal("Bank account 'BANK9' does not exist in company 100.", f.ExceptionMemo.Text);
            }
        }

        [Fact]
        public void DetailShowsAPersonalAccountPaymentWithItsAllocationsRemaindersAndAdjustments()
        {
            using (App app = new App())
            {
                app.OpenSession("CASH-2025-01");
                var f = Detail(app, 2);
                Assert.Same(f.PKTabSheet, f.VPageControlWithoutTabs1.SelectedTab);
                Assert.Equal(new[] { "10001", "TRANSFER", "Payment invoice RE-4711", "Mueller Bau GmbH", "DE", "Settles RE-4711" },
                    new[] { f.PersonalAccountShortField1.Text, f.ModeOfPaymentComboBox.Text, f.DescriptionEdit.Text, f.DataNameMemo.Text, f.DataCountryComboBox.Text, f.AllocationNoteEdit.Text });
                Assert.Equal(new[] { "PRJ-17" }, f.OpenItemAnalysisFilterPanel.GetAnalysisCodesStringList());
                Assert.Equal(new[] { f.Payments, f.Allocations, f.AdjustmentsTabSheet }, f.CashTransactionPageControl.TabPages.Cast<TabPage>());
                // There are two allocated open items. Column 5 shows the amount formatted with two
                // decimals, such as 800.00.
                Assert.Equal(new[] { "RE-4711", "RE-4712" }, f.OpItAllocGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                Assert.Equal("800.00", f.OpItAllocGrid.Rows[0].Cells[5].FormattedValue);
                Assert.Equal(new[] { "RE-4712-R", "30N", "DE02120300000000202051" }, new[] { f.ReferenceEditField.Text, f.TermsOfPaymentField.Text, f.IbanVEdit.Text });
                // The adjustment fields show the first adjustment row until another row is
                // clicked.
                Assert.Equal(new[] { "RE-4711-D", "JV - Journal voucher (adjustments)" }, new[] { f.AdjDetailReferenceNumberEdit.Text, f.AdjDetailDocumentTypeIdComboBox.Text });
                Assert.Equal("4400", f.VTransferEntryAdjustmentListFrame.Grid.GetCellValueAsString(0, 0));

                // Clicking the second adjustment row loads its reference RE-4712-W and its own
                // entry grid, with account 6800 in place of 4400.
                ClickRow(app, f.AdjustmentsTabSheet, f.AdjuGrid, 1);
                Assert.Equal("RE-4712-W", f.AdjDetailReferenceNumberEdit.Text);
                Assert.Equal("6800", f.VTransferEntryAdjustmentListFrame.Grid.GetCellValueAsString(0, 0));
                Assert.False(app.Enabled("SaveAction"));
            }
        }

        [Fact]
        public void CorrectionsOfThePaymentRemainderAndAdjustmentSurviveARestart()
        {
            using (App app = new App())
            {
                app.OpenSession("CASH-2025-01");
                var f = Detail(app, 2);
                f.ReferenceNumberEdit.Text = "BK-0309-9";
                f.DataNameMemo.Text = "Becker Elektro OHG";
                // The helper returns the codes offered by the lookup that the field's button opens
                // and picks D10002. The assert checks both the offered list and, after the
                // restart, the stored choice.
                Assert.Equal(new[] { "10001", "D10001", "D10002" }, App.Lookup("D10002", () => f.PersonalAccountShortField1.Controls.OfType<Button>().First().PerformClick()));
                Choose(f.ModeOfPaymentComboBox, "CHEQUE");
                f.IbanVEdit.Text = "DE44500105175407324931";
                // Row 1's description is edited and then row 0 is clicked before saving. The
                // description is then expected on the last Adjustment element after the restart.
                ClickRow(app, f.AdjustmentsTabSheet, f.AdjuGrid, 1);
                f.AdjDetailDescriptionEdit.Text = "Rounding";
                ClickRow(app, f.AdjustmentsTabSheet, f.AdjuGrid, 0);
                app.Run("SaveAction");
                app.Restart();
                Assert.Equal(new[] { "BK-0309-9", "Becker Elektro OHG", "CHEQUE", "D10002", "PRJ-17" }, new[] { "ReferenceNumber", "Name", "ModeOfPayment", "PersonalAccount", "AnalysisCodes" }.Select(a => Store.Get(A("CT3"), a)));
                Assert.Equal("DE44500105175407324931", Store.Get(A("CT3").Element("Remainder"), "IBAN"));
                Assert.Equal("Rounding", Store.Get(A("CT3").Elements("Adjustment").Last(), "Description"));
                // Each adjustment keeps its own entry account after the save.
                Assert.Equal(new[] { "4400", "6800" }, A("CT3").Elements("Adjustment").Select(a => Store.Get(a.Element("Entry"), "NominalAccountID")));
            }
        }

        [Fact]
        public void ACompanyChangeReloadsTheListsAndTheCorrectedRecordImports()
        {
            using (App app = new App())
            {
                app.OpenSession("CASH-2025-02");
                var f = Detail(app, 2);
                Assert.False(f.AccountEditPanel.Enabled);
                // Choosing company 200 enables the account field and reloads the company-bound
                // lists: the account filter, the document types and the tax codes.
                Choose(f.CompanyComboBox, "200");
                Assert.True(f.AccountEditPanel.Enabled);
                Assert.Equal("200", f.AccountEditPanel.GetFilter().Company.Code);
                Assert.Equal(new[] { "", "BK - Bankauszug" }, f.DocumentTypeIdComboBox.Items.Cast<string>());
                Assert.Contains("U20", f.TaxCodeComboBox.Items.Cast<string>());
                Choose(f.DocumentTypeIdComboBox, "BK - Bankauszug");
                app.Run("SaveAction");
                app.Run("BackAction");
                // The saved record still has entry account 4400, which company 200 does not hold,
                // so the import is refused with that reason in column 5.
                Import(app, 2);
                Assert.Equal("N/L account '4400' does not exist in company 200.", Cell(app, 5, 2));
                f = Detail(app, 2);
                // Column 0 of the first entry row takes the new account 4000.
                App.EditCell(f.VTransferEntryListFrame_1.Grid, 0, 0, "4000");
                // the entry grid's tax codes are the company's
                Assert.Equal(new[] { "U20", "VSt20" }, App.Lookup("U20", () => App.EditCell(f.VTransferEntryListFrame_1.Grid, 16, 0, "X")));
                // After saving, the import succeeds and stores company 200 together with the tax
                // code U20 chosen from the lookup.
                app.Run("SaveAction");
                app.Run("BackAction");
                Import(app, 2);
                Assert.Equal("Import succeed!", TVMessageDialog.Shown.Last());
                Assert.Equal(new[] { "200", "U20" }, new[] { Store.Get(A("CT7"), "Company"), Store.Get(A("CT7").Element("Entry"), "TaxCode") });
            }
        }
    }
}
