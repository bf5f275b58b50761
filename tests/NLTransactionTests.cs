/*
 * Drives the nominal ledger transaction audit screens end to end through an App harness and checks
 * the grids, the dialogs and the Store data afterwards. Each test opens a transfer session,
 * selects rows in the list state and runs named actions. The helpers build on one another: Refs
 * reads the shown references, Select turns a reference into a row index, and Open, Import and
 * Filter are made from those two. Dispose resets the static row delay of the loading base, so a
 * slowed background load cannot carry into a later test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Backend;
using BaseWrapper;
using TransferWrapper;
using VarCom10;
using Xunit;
using Loading = VarCom10.NewCallbackListStateBase<TransferWrapper.NominalLedgerTransactionAudit, TransferWrapper.NominalLedgerTransactionAuditCallback, VarCom10.EmptyData>;

namespace VTransferCorrection.Tests
{
    public class NLTransactionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own App, which Dispose
        /// tears down.
        /// </summary>
        readonly App app = new App();

        public void Dispose()
        {
            // The delay is reset here because Dispose also runs when a test fails while the delay
            // is still raised.
            Loading.RowDelay = 0;
            app.Dispose();
        }

        TransferAuditNLTransactionListState List() => app.Form.mTransferAuditNLTransactionListState;
        static NominalLedgerTransactionAudit Audit(string id) => new NominalLedgerTransactionAudit(Store.Audit(id));
        /// <summary>
        /// Walks row indexes 0 to RowCount-1 and asks the list state for each row's record, so the
        /// array follows the displayed order the assertions compare against.
        /// </summary>
        string[] Refs() => Enumerable.Range(0, List().GetGrid().RowCount).Select(i => List().GetPos(i).ReferenceNumber).ToArray();

        /// <summary>
        /// A reference that is not shown gives index -1, which is passed on unchanged;
        /// UpdateVActions makes action enablement follow the new selection before any action runs.
        /// </summary>
        void Select(string reference) { List().SetSelected(Array.IndexOf(Refs(), reference)); app.Form.UpdateVActions(); }

        /// <summary>
        /// Returns the form's single detail frame, which later records reuse; the last test relies
        /// on that when it opens a second record.
        /// </summary>
        TVTransferAuditNLTransactionDetailFrame Open(string session, string reference) { app.OpenSession(session); Select(reference); app.Run("DetailAction"); return app.Form.VTransferAuditNLTransactionDetailFrame1; }

        /// <summary>
        /// Runs ImportAction on the frame itself and then pumps messages, so the result dialog is
        /// recorded before its text is compared.
        /// </summary>
        void Import(string reference, string reply) { Select(reference); app.Form.VTransferAuditNLTransactionListFrame1.ImportAction.DoExecute(); app.Pump(); Assert.Equal(reply, TVMessageDialog.Shown.Last()); }

        /// <summary>
        /// Field changes count only after ReloadAction, so every filter step reloads and then
        /// compares the full ordered list of references.
        /// </summary>
        void Filter(Action setFields, params string[] expected) { setFields(); app.Run("ReloadAction"); Assert.Equal(expected, Refs()); }

        static string Cell(VGrid grid, int col, int row) => grid.GetCellValueAsString(col, row);

        /// <summary>
        /// Finds the first non-public instance method with that name and argument count and invokes
        /// it, which raises protected handlers such as OnClick the way user input does.
        /// </summary>
        static void Call(object o, string method, params object[] args) =>
            o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);

        [Fact]
        public void ListLoadsInTheBackgroundStopsAndFiltersByItsFieldsOnReload()
        {
            // A nonzero delay slows the background load, so Stop can still find it running.
            Loading.RowDelay = 300;
            app.SelectSession("NL-2025-001");
            app.Shell.GetAction("DetailAction").DoExecute();
            // Spins the message loop until the first row arrives; unlike the personal account
            // test, this wait has no upper bound.
            while (Refs().Length == 0)
                Application.DoEvents();
            app.Form.UpdateVActions();
            app.Form.StopAction.DoExecute();
            // The delay is cleared before pumping so the remaining messages go through quickly;
            // with fewer than four rows, the load stopped before the full set that the next reload
            // shows.
            Loading.RowDelay = 0;
            app.Pump();
            Assert.True(Refs().Length < 4);
            VStateGrid grid = List().GetGrid();
            var f = app.Form.VTransferAuditNLTransactionListFrame1;
            Filter(() => { }, "ER-4711", "AR-0815", "UM-0042", "UM-0043");
            // Columns 0 to 5 of the first row: company, reference, sequence number, the two dates,
            // and an empty error cell.
            Assert.Equal(new[] { "100", "ER-4711", "1", new VDate(new DateTime(2025, 3, 12)).ToString(), new VDate(new DateTime(2025, 3, 14)).ToString(), "" },
                Enumerable.Range(0, 6).Select(c => Cell(grid, c, 0)));
            // Column 5 holds the error number and text of a refused record; the third row is one
            // of them.
            Assert.Equal("6005: N/L account '4999' does not exist in company 100.", Cell(grid, 5, 2));
            Filter(() => f.ReferenceNumberEdit.Text = "UM", "UM-0042", "UM-0043");
            // The amount bounds are inclusive inputs here; the range 150 to 300 leaves only
            // ER-4711.
            Filter(() => { f.ReferenceNumberEdit.Text = ""; f.FromAmountNumberField.Text = "150"; f.ToAmountNumberField.Text = "300"; }, "ER-4711");
            // Cost centre index 1 matches two records; the later reset to index 0 no longer limits
            // by cost centre.
            Filter(() => { f.FromAmountNumberField.Text = f.ToAmountNumberField.Text = ""; f.CostcenterComboBox.SelectedIndex = 1; }, "ER-4711", "UM-0043");
            Filter(() => { f.CostcenterComboBox.SelectedIndex = 2; f.DescriptionEdit.Text = "reclass"; }, "UM-0042");
            Filter(() => { f.CostcenterComboBox.SelectedIndex = 0; f.DescriptionEdit.Text = ""; f.UserComboBox.Text = "JSMITH"; }, "UM-0043");
            // Transaction date and document date bounds filter independently; only ER-4711 passes
            // both together.
            Filter(() => { f.UserComboBox.Text = ""; f.FromTransactionDateField.SetDate(new DateTime(2025, 3, 14)); f.ToDocumentDateField.SetDate(new DateTime(2025, 3, 13)); }, "ER-4711");
            Filter(() =>
            {
                // Setting DateTime.MinValue empties the date fields, so they no longer restrict
                // the reload.
                f.FromTransactionDateField.SetDate(DateTime.MinValue);
                f.ToDocumentDateField.SetDate(DateTime.MinValue);
                // After these two clicks the reload also returns UM-0040, which the first
                // unchanged reload did not show.
                Call(f.ErroneusRecordsOnlyCheckBox, "OnClick", EventArgs.Empty);
                Call(f.ErroneusRecordsOnlyCheckBox, "OnClick", EventArgs.Empty);
            }, "ER-4711", "AR-0815", "UM-0042", "UM-0043", "UM-0040");
        }

        [Fact]
        public void ImportPostsAnAcceptedRecordAndKeepsTheReasonOfARefusedOne()
        {
            app.OpenSession("NL-2025-001");
            // An accepted import removes the record from the list and marks its audit as imported.
            Import("AR-0815", "Import succeed!");
            Assert.Equal(new[] { "ER-4711", "UM-0042", "UM-0043" }, Refs());
            Assert.True(Audit("NL2").IsImported);
            // The postings linked to audit NL2 balance: 1190 - 1000 - 190 = 0.
            Assert.Equal(new[] { "1200 1190", "8400 -1000", "1776 -190" }, Store.Master("NominalLedgerPosting")
                .Where(p => (string)p.Attribute("Audit") == "NL2").Select(p => Store.Get(p, "Account") + " " + Store.Get(p, "Amount")));

            app.Run("BackAction");
            // Clears the stored error number before opening the session, so the reason checked
            // below has to come from this failed import.
            Store.Audit("NL13").SetAttributeValue("ExceptionNumber", null);
            app.OpenSession("NL-2025-002");
            Import("ER-2025-33", "Import failed!");
            // The refused record stays in the list with its new reason in column 5 and is not
            // marked imported.
            Assert.Equal("6006: Tax code 'VSt99' does not exist in company 200.", List().GetGrid().GetCellValueAsString(5, 2));
            Assert.False(Audit("NL13").IsImported);
        }

        [Fact]
        public void DeleteRemovesOneOrSeveralRecordsOnlyWhenConfirmed()
        {
            app.OpenSession("NL-2025-001");
            Select("UM-0042");
            // The answer to the delete question comes from app.Reply; No must leave all four rows.
            app.Reply = DialogResult.No;
            app.Run("DeleteAction");
            Assert.Equal(4, Refs().Length);
            app.Reply = DialogResult.Yes;
            app.Run("DeleteAction");
            Assert.Equal(new[] { "ER-4711", "AR-0815", "UM-0043" }, Refs());

            VStateGrid grid = List().GetGrid();
            // Selects rows 0 and 2 together, so one delete removes ER-4711 and UM-0043 at once.
            grid.Rows[0].Selected = grid.Rows[2].Selected = true;
            app.Form.UpdateVActions();
            app.Run("DeleteAction");
            Assert.Equal(new[] { "AR-0815" }, Refs());
            // Restart reloads from the Store, which proves the three deleted audits were removed
            // from storage and not only from the grid.
            app.Restart();
            Assert.All(new[] { "NL1", "NL3", "NL4" }, id => Assert.Null(Store.Audit(id)));
        }

        [Fact]
        public void PrintWritesTheReportAndArchiveKeepsItButNotForATransferredSession()
        {
            app.OpenSession("NL-2025-001");
            app.Run("PrintAction");
            string report = List().GetPrintHelper().LastFile;
            Assert.Equal(VPrintHelper.ReportFolder, Path.GetDirectoryName(report));
            string text = File.ReadAllText(report);
            // The summary counts five transactions although the list showed four rows; 2,065.00 is
            // the total of all five.
            Assert.Contains("5 transactions, 2 with errors, total 2,065.00", text);
            // Archive writes the same text again, this time into the archive folder.
            app.Form.ArchiveAction.DoExecute();
            string archived = List().GetPrintHelper().LastFile;
            Assert.Equal(VPrintHelper.ArchiveFolder, Path.GetDirectoryName(archived));
            Assert.Equal(text, File.ReadAllText(archived));

            app.Run("BackAction");
            // For this session Print stays enabled while Archive is disabled.
            app.OpenSession("NL-2025-000");
            Assert.True(app.Enabled("PrintAction"));
            Assert.False(app.Form.ArchiveAction.Enabled);
        }

        [Fact]
        public void DetailShowsTheHeaderEntriesTaxesCostingAndErrorAndBackReturns()
        {
            var f = Open("NL-2025-001", "ER-4711");
            // The detail opens on page 3 of the page control without tabs.
            Assert.Equal(3, app.Form.VPageControlWithoutTabs1.SelectedIndex);
            Assert.Equal(new[] { "100", "ER-4711", "1", "Input tax", "JV", "EUR" }, new Control[] { f.CompanyComboBox, f.NominalLedgerDetailReferenceEdit,
                f.NominalLedgerDetailSequenceNumberEdit, f.TaxTypeComboBox, f.VTaxRegisterAndDocumentTypePanel1.DocumentTypeComboBox, f.CurrencyIDComboBox }.Select(c => c.Text));
            Assert.Equal(new[] { new DateTime(2025, 3, 14), new DateTime(2025, 3, 12) }, new[] { f.TransactionDateDateField.GetDate(), f.NominalLedgerDetailDocumentDateField.GetDate() });
            Assert.True(f.PostedInCostingCheckBox.Checked);

            var grid = f.VTransferEntryListFrame_1.Grid;
            // Column indexes pick account, two cost fields, amount, tax code, quantity, unit and
            // description from the first entry.
            Assert.Equal(new[] { "4930", "NORTH", "OFFICE", "200.00", "VSt19", "4.000", "pcs", "Printer cartridges" },
                new[] { 0, 1, 2, 11, 16, 19, 20, 21 }.Select(c => Cell(grid, c, 0)));
            // The second entry books the gross amount: 200.00 net plus 38.00 tax at VSt19 gives
            // 238.00 on account 1200.
            Assert.Equal(new[] { "1200", "238.00" }, new[] { 0, 14 }.Select(c => Cell(grid, c, 1)));
            Assert.Equal(new[] { "VSt19", "38.00" }, new[] { 16, 13 }.Select(c => Cell(f.VTransferEntryListFrame_1.TaxGrid, c, 0)));
            Assert.Equal("4930 - Office supplies", f.VTransferEntryListFrame_1.NLAccountInfoPanel.Text);

            // Switching to the costing tab and pumping loads the splits of the current entry.
            f.PageControl1.SelectedTab = f.CostingTabSheet;
            app.Pump();
            VStateGrid splits = f.VTransferAuditCostingSplitListFrame1.Grid;
            Assert.Equal(new[] { "MAT", "100", "P-ALPHA", "120.00", "Administration" }, new[] { 0, 1, 2, 6, 7 }.Select(c => Cell(splits, c, 0)));
            Assert.Contains("Office supplies", f.VTransferAuditCostingSplitListFrame1.CostingAccountInfoPanel.Text);
            // another row of the costing tab's entries brings up its splits and its account
            VStateGrid entries = f.VTransferCostingEntryListFrame_1.Grid;
            entries.Focus();
            // Moving to entry row 1 on the costing tab also moves the main entry grid to row 1;
            // that entry has no splits, and both info panels show its account.
            entries.CurrentCell = entries.Rows[1].Cells[0];
            app.Pump();
            Assert.Equal(0, splits.RowCount);
            Assert.Equal(new[] { "1200 - Bank", "1200 - Bank" }, new[] { f.VTransferAuditCostingSplitListFrame1.CostingAccountInfoPanel.Text, f.VTransferCostingEntryListFrame_1.NLAccountInfoPanel.Text });
            Assert.Equal(1, grid.CurrentCell.RowIndex);
            Assert.Equal("", f.ExceptionMemo.Text);
            // Nothing has been edited yet, so Save stays disabled.
            Assert.False(app.Enabled("SaveAction"));

            // in the account cell on Back; the next record's untouched cell is left as it is
            grid.Focus();
            grid.CurrentCell = grid.Rows[0].Cells[0];
            // Leaves the account cell in edit mode on Back; no dialog may come up for it.
            grid.BeginEdit(true);
            app.Run("BackAction");
            Assert.Empty(TVMessageDialog.Shown);
            // The next record reuses the same frame and grid, so the cell is still in edit mode
            // there.
            Select("UM-0042");
            app.Run("DetailAction");
            Assert.Contains("N/L account '4999' does not exist in company 100.", f.ExceptionMemo.Text);
            Assert.True(grid.IsCurrentCellInEditMode);
            // A null result means that ending the edit and switching tabs brought up no lookup,
            // and the cell keeps 4999.
            Assert.Null(App.Lookup(null, () => { grid.EndEdit(); f.PageControl1.SelectedTab = f.CostingTabSheet; app.Pump(); }));
            Assert.Equal("4999", Cell(grid, 0, 0));
            Assert.False(app.Enabled("SaveAction"));
        }

        [Fact]
        public void SaveWritesTheHeaderEntriesAndTaxesBackAcrossARestart()
        {
            var f = Open("NL-2025-002", "ER-2025-33");
            // Any header change enables Save.
            f.ReferenceNumberCancelEdit.Text = "ER-2025-30";
            Assert.True(app.Enabled("SaveAction"));
            f.NominalLedgerDetailReferenceEdit.Text = "ER-2025-33K";
            var grid = f.VTransferEntryListFrame_1.Grid;
            VGrid tax = f.VTransferEntryListFrame_1.TaxGrid;
            // Typing an unknown tax code brings up a lookup that offers only VSt20, which is
            // taken.
            Assert.Equal(new[] { "VSt20" }, App.Lookup("VSt20", () => App.EditCell(grid, 16, 0, "VSt9")));
            App.EditCell(grid, 21, 0, "Hotel Messe");
            App.EditCell(grid, 19, 0, "2");
            // Columns 14 and 12 of entry row 1 both get 119, the base currency amount and the
            // entry amount.
            App.EditCell(grid, 14, 1, "119");
            App.EditCell(grid, 12, 1, "119");
            Assert.Equal(new[] { "VSt20" }, App.Lookup("VSt20", () => App.F4(tax, 16, 0)));
            // Reads the frame's private state field to call GetTaxCodesString directly; an empty
            // code list gives an empty string.
            var entries = (TransferEntryListState)typeof(TVTransferEntryListFrame).GetField("mState", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f.VTransferEntryListFrame_1);
            Assert.Equal("", entries.GetTaxCodesString(new System.Collections.Generic.List<NomledgerWrapper.TaxCode>()));
            App.EditCell(tax, 13, 0, "19");
            App.EditCell(tax, 11, 0, "19");
            app.Run("SaveAction");
            // Restart reads the audit back from the Store, so the asserted values were really
            // written by Save.
            app.Restart();
            var a = Audit("NL13");
            Assert.Equal(new object[] { "ER-2025-33K", "ER-2025-30", "Hotel Messe", 2m, "VSt20", 119m, "VSt20", 19m },
                new object[] { a.ReferenceNumber, a.ReferenceNumberCancel, a.Entries[0].Description, a.Entries[0].Quantity, a.Entries[0].TaxCodes.Single(), a.Entries[1].AmountBaseCurrency,
                    a.TaxEntries[0].TaxCodeID, a.TaxEntries[0].TaxAmountBaseCurrency });
            f = Open("NL-2025-002", "ER-2025-33K");
            Assert.Equal("Hotel Messe", Cell(f.VTransferEntryListFrame_1.Grid, 21, 0));
            app.Run("BackAction");
            // Under its corrected reference the record now imports.
            Import("ER-2025-33K", "Import succeed!");
        }

        [Fact]
        public void AccountLookupOffersTheCompanysAccountsAndFollowsACompanyChange()
        {
            var f = Open("NL-2025-001", "UM-0042");
            var grid = f.VTransferEntryListFrame_1.Grid;
            // A partial account code brings up the lookup; the offer holds company 100's accounts,
            // with 4930 but not 2800.
            string[] offered = App.Lookup("6800", () => App.EditCell(grid, 0, 0, "99"));
            Assert.True(offered.Contains("4930") && !offered.Contains("2800"));
            Assert.Equal("6800 - Postage and office costs", f.VTransferEntryListFrame_1.NLAccountInfoPanel.Text);
            Assert.True(grid.Columns[1].Visible);
            f.CompanyComboBox.SelectedIndex = f.CompanyComboBox.Items.IndexOf("200");
            // SelectedIndex alone does not trigger the company change, so the commit handler is
            // raised as the user's choice would.
            Call(f.CompanyComboBox, "OnSelectionChangeCommitted", EventArgs.Empty);
            // For company 200, entry column 1 is hidden.
            Assert.False(grid.Columns[1].Visible);
            offered = App.Lookup("2800", () => App.EditCell(grid, 0, 1, "9999"));
            // After the change the lookup offers exactly company 200's five accounts.
            Assert.Equal(new[] { "2500", "2800", "3500", "4000", "6800" }, offered.OrderBy(c => c));
            app.Run("SaveAction");
            Assert.Equal(new[] { "200", "6800", "2800" }, new[] { Audit("NL3").CompanyID }.Concat(Audit("NL3").Entries.Select(e => e.NominalAccountID)));
        }

        [Fact]
        public void CostingSplitsAreAddedLookedUpAndDeleted()
        {
            var f = Open("NL-2025-001", "ER-4711");
            f.PageControl1.SelectedTab = f.CostingTabSheet;
            app.Pump();
            var frame = f.VTransferAuditCostingSplitListFrame1;
            VStateGrid splits = frame.Grid;
            // NewAction appends a split, so there are now three rows and the new one is row index
            // 2.
            frame.NewAction.DoExecute();
            Assert.Equal(3, splits.RowCount);
            // F4 on column 1 offers the cost centres; choosing 300 shows its account text in the
            // info panel.
            Assert.Equal(new[] { "100", "200", "300" }, App.Lookup("300", () => App.F4(splits, 1, 2)));
            Assert.Contains("Warehouse", frame.CostingAccountInfoPanel.Text);
            Assert.Equal(new[] { "P-ALPHA", "P-BETA" }, App.Lookup("P-BETA", () => App.F4(splits, 2, 2)));

            splits.Focus();
            splits.CurrentCell = splits.Rows[0].Cells[0];
            app.Pump();
            // The split delete also asks; Yes confirms it for the first split, cost centre 100.
            app.Reply = DialogResult.Yes;
            frame.DeleteAction.DoExecute();
            app.Run("SaveAction");
            var split = Audit("NL1").Entries[0].CostingSplitAudits;
            // After deleting, the split with P-BETA moves from row 2 to index 1.
            Assert.Equal(new[] { "200", "300" }, split.Select(s => s.CostCentreID));
            Assert.Equal("P-BETA", split[1].CostUnitID);
        }
    }
}
