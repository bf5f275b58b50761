/*
 * Drives the representative transfer-correction screens end to end through the App harness. Each
 * test opens a transfer session by its reference and works the representative list and detail
 * frames through their named actions. It then checks both the grid and the backing Store. The
 * private helpers wrap the steps that repeat: selecting a grid row, switching to the detail state,
 * and running an import. Dialog text is read back from TVMessageDialog.Shown, and delete
 * confirmations are answered through app.Reply. Tests that call Restart reopen the session
 * afterwards to check that saved changes persist.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Backend;
using TransferWrapper;
using VarCom10;
using Xunit;

namespace VTransferCorrection.Tests
{
    public class RepresentativeTests
    {
        /// <summary>
        /// Returns the form's representative list state, through which every test reads the grid
        /// and moves the selection.
        /// </summary>
        static TransferAuditRepresentativeListState List(App app) { return app.Form.mTransferAuditRepresentativeListState; }

        /// <summary>
        /// Reads a cell as text, column first and then row; as the asserts show, column 1 holds the
        /// representative number and column 5 the error text, empty when there is none.
        /// </summary>
        static string Cell(App app, int col, int row) { return List(app).GetGrid().GetCellValueAsString(col, row); }

        static TVTransferAuditRepresentativeDetailFrame Detail(App app, int row)
        {
            // Selects the row and runs DetailAction, then asserts that the detail state became
            // current before returning the frame, so a failed switch fails here and not in a later
            // field check.
            List(app).SetSelected(row);
            app.Run("DetailAction");
            Assert.True(app.Form.mTransferAuditRepresentativeDetailState.IsCurrentState());
            return app.Form.VTransferAuditRepresentativeDetailFrame1;
        }

        static void Import(App app, int row)
        {
            List(app).SetSelected(row);
            // UpdateVActions runs after the selection so that ImportAction.Enabled reflects the
            // new row; the assert makes an import on a disabled row, such as one already imported,
            // fail at once.
            app.Form.UpdateVActions();
            Assert.True(app.Form.VTransferAuditRepresentativeListFrame1.ImportAction.Enabled);
            app.Form.VTransferAuditRepresentativeListFrame1.ImportAction.DoExecute();
            // The app is pumped after DoExecute so that callers read the dialog list and the grid
            // only after the import's work has run.
            app.Pump();
        }

        [Fact]
        public void ListShowsTheRecordsLoadedInTheBackgroundAndStopEndsTheLoad()
        {
            using (App app = new App())
            {
                app.OpenSession("REP-2025-02");
                // REP-2025-02 first shows four rows; the second test shows that a fifth, imported
                // record appears only after the filter box is toggled and the list reloaded.
                Assert.Equal(4, List(app).GetGrid().RowCount);
                // Dates are compared through ToShortDateString, so the expected text follows the
                // machine's culture; an empty sixth column means the record has no error.
                Assert.Equal(new[] { "200", "1201", "AM-WEST", new DateTime(2025, 5, 1).ToShortDateString(), new DateTime(2025, 6, 30).ToShortDateString(), "" },
                    Enumerable.Range(0, 6).Select(c => Cell(app, c, 0)));
                Assert.Equal("Supplier '99999' does not exist in company '200'.", Cell(app, 5, 2));

                // Going back first makes the next DetailAction start a new load.
                app.Run("BackAction");
                // RowDelay slows the background load per row, so that Stop can be pressed while
                // rows are still arriving.
                TransferAuditRepresentativeListState.RowDelay = 300;
                try
                {
                    app.SelectSession("REP-2025-01");
                    app.Shell.GetAction("DetailAction").DoExecute();
                    // Waits on the message loop until the first row arrives; there is no timeout,
                    // so a load that never yields a row hangs the test.
                    while (List(app).GetGrid().RowCount == 0)
                        Application.DoEvents();
                    app.Form.UpdateVActions();
                    Assert.True(app.Form.StopAction.Enabled);
                    app.Form.StopAction.DoExecute();
                    // Polls up to 100 times at 10 ms each, about one second, for the load to end.
                    for (int i = 0; i < 100 && List(app).IsLoading(); i++) { Application.DoEvents(); Thread.Sleep(10); }
                    Assert.False(List(app).IsLoading());
                    // REP-2025-01 holds five records in the other tests, so fewer than five rows
                    // shows that Stop ended the load early.
                    Assert.True(List(app).GetGrid().RowCount < 5);
                }
                finally
                {
                    // RowDelay is static, so it is reset in finally to keep it from slowing every
                    // later test.
                    TransferAuditRepresentativeListState.RowDelay = 0;
                }
            }
        }

        [Fact]
        public void ErroneousRecordsOnlyTakesEffectFromTheNextLoadAndImportedRecordsCannotBeImportedAgain()
        {
            using (App app = new App())
            {
                app.OpenSession("REP-2025-02");
                TVCheckBox box = app.Form.VTransferAuditRepresentativeListFrame1.ErroneusRecordsOnlyCheckBox;
                App.Raise(box, "OnClick");
                App.Raise(box, "OnClick");
                Assert.False(box.Checked);
                // After the two clicks the grid still shows four rows; only ReloadAction applies
                // the changed filter and brings the count to five.
                Assert.Equal(4, List(app).GetGrid().RowCount);
                app.Run("ReloadAction");
                Assert.Equal(5, List(app).GetGrid().RowCount);
                // Single requires exactly one imported record among the five, and the import
                // action must be disabled for that record.
                int imported = Enumerable.Range(0, 5).Single(r => List(app).GetPos(r).Imported);
                List(app).SetSelected(imported);
                app.Form.UpdateVActions();
                Assert.False(app.Form.VTransferAuditRepresentativeListFrame1.ImportAction.Enabled);

                // with imported records shown, an accepted record stays in the list
                Import(app, 0);
                Assert.Equal("Import succeed!", TVMessageDialog.Shown.Last());
                Assert.Equal(5, List(app).GetGrid().RowCount);
                // One more click followed by a reload shows three rows, two fewer than before,
                // which matches the two records that are now imported.
                App.Raise(box, "OnClick");
                app.Run("ReloadAction");
                Assert.Equal(3, List(app).GetGrid().RowCount);
            }
        }

        [Fact]
        public void ImportWritesAnAcceptedRepresentativeAndShowsWhyARefusedOneFailed()
        {
            using (App app = new App())
            {
                app.OpenSession("REP-2025-01");
                Import(app, 0);
                Assert.Equal("Import succeed!", TVMessageDialog.Shown.Last());
                // Importing row 0 marks audit RA101 as imported and writes a Representative master
                // record that carries the audit's number.
                Assert.True(Store.IsImported(Store.Audit("RA101")));
                Assert.Equal("1101", Store.Get(Store.Master("Representative").Single(r => Store.Get(r, "Code") == "V-MEYER"), "RepresentativeNumber"));
                // The imported row leaves the list, so four rows remain and the row numbered 1000
                // moves to the top.
                Assert.Equal(4, List(app).GetGrid().RowCount);
                Assert.Equal("1000", Cell(app, 1, 0));

                // Clearing the stored exception fields and reloading empties the error column, so
                // the error checked after the failed import below must have been written by that
                // import.
                Store.Audit("RA103").SetAttributeValue("ExceptionText", null);
                Store.Audit("RA103").SetAttributeValue("ExceptionNumber", null);
                app.Run("ReloadAction");
                Assert.Equal("", Cell(app, 5, 1));
                Import(app, 1);
                // A refused import keeps its row, stores exception number 605 with its text on the
                // audit, and creates no master record.
                Assert.Equal("Import failed!", TVMessageDialog.Shown.Last());
                Assert.Equal(4, List(app).GetGrid().RowCount);
                Assert.Equal("Area manager 'AM-OST' is no representative of company '100'.", Cell(app, 5, 1));
                Assert.Equal("605", Store.Get(Store.Audit("RA103"), "ExceptionNumber"));
                Assert.Null(Store.Master("Representative").FirstOrDefault(r => Store.Get(r, "Code") == "V-OSTER"));
            }
        }

        [Fact]
        public void DeleteAsksThenDeletesOneOrSeveralAndAnEmptiedSessionLeavesTheSessionList()
        {
            using (App app = new App())
            {
                app.OpenSession("REP-2025-01");
                DataGridView grid = List(app).GetGrid();
                grid.Rows[0].Selected = grid.Rows[1].Selected = true;
                // Two rows are selected and the confirmation is answered No, so the grid and the
                // store stay unchanged.
                app.Reply = DialogResult.No;
                app.Run("DeleteAction");
                Assert.Equal(5, grid.RowCount);
                Assert.NotNull(Store.Audit("RA101"));

                app.Reply = DialogResult.Yes;
                grid.Rows[0].Selected = grid.Rows[1].Selected = true;
                // With Yes, both selected records leave the store and the remaining rows move up
                // in their original order.
                app.Run("DeleteAction");
                Assert.Null(Store.Audit("RA101"));
                Assert.Null(Store.Audit("RA102"));
                Assert.Equal(new[] { "1103", "1104", "1105" }, Enumerable.Range(0, 3).Select(r => Cell(app, 1, r)));

                List(app).SetSelected(1);
                // With the grid selection cleared, DeleteAction falls back to the list's current
                // item, here the middle row of three.
                grid.ClearSelection();
                app.Run("DeleteAction");
                Assert.Null(Store.Audit("RA104"));
                Assert.Equal(new[] { "1103", "1105" }, Enumerable.Range(0, 2).Select(r => Cell(app, 1, r)));

                // After a restart the two remaining records are deleted together; emptying the
                // session returns to the session list and removes the session from it, so
                // selecting it throws.
                app.Restart();
                app.OpenSession("REP-2025-01");
                grid = List(app).GetGrid();
                Assert.Equal(2, grid.RowCount);
                grid.Rows[0].Selected = grid.Rows[1].Selected = true;
                app.Run("DeleteAction");
                Assert.True(app.Form.mTransferSessionListState.IsCurrentState());
                Assert.Throws<InvalidOperationException>(() => app.SelectSession("REP-2025-01"));
            }
        }

        [Fact]
        public void DetailShowsTheRecordWithItsSupplierAndErrorAndBackReturns()
        {
            using (App app = new App())
            {
                app.OpenSession("REP-2025-01");
                TVTransferAuditRepresentativeDetailFrame f = Detail(app, 4);
                // Row 4 has a supplier code, so the check box is on and the name memo is filled
                // from the supplier and read-only; SaveAction is disabled right after the frame
                // opens.
                Assert.Equal(new[] { "100", "V-PAPIER", "1105", "AM-NORD", "*", "MMUELLER" },
                    new[] { f.CompanyComboBox.Text, f.ReferenceCodeEditField.Text, f.RepresentativeNumberEditField.Text, f.AreaManagerCodeEditField.Text, f.BlockFromDateField.Text, f.UserComboBox.Text });
                Assert.True(f.SupplierCodeCheckBox.Checked);
                Assert.Equal("K70002", f.SupplierCodeFieldPanel.Text);
                Assert.Equal("Papier Nord GmbH", f.DataNameMemo.Text);
                Assert.False(f.DataNameMemo.Enabled);
                Assert.Equal("", f.ExceptionMemo.Text);
                Assert.False(app.Enabled("SaveAction"));
                app.Run("BackAction");
                Assert.True(List(app).IsCurrentState());

                f = Detail(app, 1);
                // Row 1 has no supplier code, so the name memo holds a free, editable name, and
                // the stored error text appears in the exception memo.
                Assert.False(f.SupplierCodeCheckBox.Checked);
                Assert.Equal("Vertretung Lang", f.DataNameMemo.Text);
                Assert.True(f.DataNameMemo.Enabled);
                Assert.Contains("Representative number '1000' is already used in company '100'.", f.ExceptionMemo.Text);
            }
        }

        [Fact]
        public void ACorrectedRecordIsSavedSurvivesARestartAndImports()
        {
            using (App app = new App())
            {
                app.OpenSession("REP-2025-01");
                TVTransferAuditRepresentativeDetailFrame f = Detail(app, 1);
                f.RepresentativeNumberEditField.Text = "1102";
                f.NoteMemo.Text = "renumbered";
                app.Run("SaveAction");
                // SaveAction writes the edited number to the audit at once, and the list shows it
                // after BackAction.
                Assert.Equal("1102", Store.Get(Store.Audit("RA102"), "RepresentativeNumber"));
                app.Run("BackAction");
                Assert.Equal("1102", Cell(app, 1, 1));

                app.Restart();
                app.OpenSession("REP-2025-01");
                f = Detail(app, 1);
                // After a restart the detail frame reads the number, the note and the name back
                // from the store.
                Assert.Equal("1102", f.RepresentativeNumberEditField.Text);
                Assert.Equal("renumbered", f.NoteMemo.Text);
                Assert.Equal("Vertretung Lang", f.DataNameMemo.Text);
                app.Run("BackAction");
                // Moving the number away from the one already in use lets this previously refused
                // record import.
                Import(app, 1);
                Assert.Equal("Import succeed!", TVMessageDialog.Shown.Last());
            }
        }

        [Fact]
        public void TheSupplierIsLookedUpInTheChosenCompanyOrGivenAsAnAddressAndAnEmptyCodeIsRefused()
        {
            using (App app = new App())
            {
                app.OpenSession("REP-2025-01");
                TVTransferAuditRepresentativeDetailFrame f = Detail(app, 4);
                // The company is chosen by the prefix of the item text, and the commit event is
                // raised by hand, because setting SelectedIndex in code does not raise
                // SelectionChangeCommitted.
                f.CompanyComboBox.SelectedIndex = f.CompanyComboBox.Items.IndexOf(f.CompanyComboBox.Items.Cast<object>().First(i => i.ToString().StartsWith("200")));
                App.Raise(f.CompanyComboBox, "OnSelectionChangeCommitted");
                Assert.Equal("200", app.Form.mTransferAuditRepresentativeDetailState.GetStateHelper().GetCompanyShort().Code);
                // The code is typed into the panel's text box and OnLeave is raised to start the
                // lookup, which must find the supplier in the newly chosen company and fill the
                // name.
                f.SupplierCodeFieldPanel.Controls.OfType<TextBox>().First().Text = "K20001";
                App.Raise(f.SupplierCodeFieldPanel, "OnLeave");
                Assert.Equal("Tiroler Stahl AG", f.DataNameMemo.Text);
                app.Run("SaveAction");
                Assert.Equal(new[] { "200", "K20001" }, new[] { "Company", "SupplierCode" }.Select(a => Store.Get(Store.Audit("RA105"), a)));

                // unchecked: a free address; checked again: the code is required
                App.Raise(f.SupplierCodeCheckBox, "OnClick");
                Assert.False(f.SupplierCodeFieldPanel.Enabled);
                Assert.True(f.DataNameMemo.Enabled);
                Assert.Equal("", f.DataNameMemo.Text);
                // Checking the box again leaves the code empty, so the save is refused with a
                // message and the stored code keeps its earlier value.
                App.Raise(f.SupplierCodeCheckBox, "OnClick");
                Assert.Equal("", f.SupplierCodeFieldPanel.Text);
                app.Run("SaveAction");
                Assert.Equal("If checked Supplier Code - Fill out the Supplier!", TVMessageDialog.Shown.Last());
                Assert.Equal("K20001", Store.Get(Store.Audit("RA105"), "SupplierCode"));

                // Unchecked once more and saved with a typed name and a country, the record loses
                // its stored supplier code and keeps the name under the SupplierAddress element.
                App.Raise(f.SupplierCodeCheckBox, "OnClick");
                f.DataNameMemo.Text = "Agentur Papier";
                f.DataCountryComboBox.SelectedIndex = 0;
                app.Run("SaveAction");
                Assert.Equal("", Store.Get(Store.Audit("RA105"), "SupplierCode"));
                Assert.Equal("Agentur Papier", Store.Get(Store.Audit("RA105").Element("SupplierAddress"), "Name"));
            }
        }
    }
}
