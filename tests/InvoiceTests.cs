/*
 * Drives the invoice correction screens through the App harness. Invoice records are found by
 * reference number rather than by grid row, because the row order is not assumed. Helpers look up
 * the row of a reference, select one or several rows, open a detail, import, and switch the list
 * to erroneous records only. Tests then check grid cells, message dialogs, the Store and the files
 * written by printing. Select must run before an action, because it sets both the list position
 * and the grid selection and then refreshes which actions are enabled.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Backend;
using TransferWrapper;
using VarCom10;
using Xunit;

namespace VTransferCorrection.Tests
{
    public class InvoiceTests
    {
        static TransferAuditInvoiceListState List(App app) { return app.Form.mTransferAuditInvoiceListState; }
        static TVTransferAuditInvoiceListFrame ListFrame(App app) { return app.Form.VTransferAuditInvoiceListFrame1; }
        static TVTransferAuditInvoiceDetailFrame Frame(App app) { return app.Form.VTransferAuditInvoiceDetailFrame1; }
        /// <summary>
        /// Returns the stored attribute values in the same order as names.
        /// </summary>
        static string[] Stored(string id, params string[] names) { return names.Select(n => Store.Get(Store.Audit(id), n)).ToArray(); }
        static string[] Items(ComboBox c) { return c.Items.Cast<object>().Select(o => o.ToString()).ToArray(); }

        /// <summary>
        /// Walks positions while IsValid holds and returns the first position whose ReferenceNumber
        /// matches, or -1 if none does.
        /// </summary>
        static int Row(App app, string reference)
        {
            for (int i = 0; List(app).IsValid(i); i++)
                if (List(app).GetPos(i).ReferenceNumber == reference)
                    return i;
            return -1;
        }

        static void Select(App app, params string[] references)
        {
            // The list position is set from the first reference, and then the grid selection is
            // rebuilt from every reference so multi-row actions see all of them. A reference not
            // in the list gives -1, and Rows[-1] throws.
            List(app).SetSelected(Row(app, references[0]));
            ListFrame(app).Grid.ClearSelection();
            foreach (string r in references)
                ListFrame(app).Grid.Rows[Row(app, r)].Selected = true;
            app.Form.UpdateVActions();
        }

        static void Open(App app, string session, string reference)
        {
            app.OpenSession(session);
            Select(app, reference);
            app.Run("DetailAction");
        }

        static void Import(App app, string reference)
        {
            Select(app, reference);
            Assert.True(ListFrame(app).ImportAction.Enabled);
            ListFrame(app).ImportAction.DoExecute();
            app.Pump();
        }

        /// <summary>
        /// The box is forced unchecked before the raised click. That click toggles it, so the list
        /// always ends up filtering, whatever the box held before. The filter applies from the next
        /// ReloadAction on.
        /// </summary>
        static void ErroneousOnly(App app)
        {
            ListFrame(app).ErroneusRecordsOnlyCheckBox.Checked = false;
            App.Raise(ListFrame(app).ErroneusRecordsOnlyCheckBox, "OnClick");
        }

        [Fact]
        public void ListLoadsInTheBackgroundUntilStoppedAndErroneousOnlyFromTheNextLoad()
        {
            using (App app = new App())
            {
                // Each row takes 300 ms here, so after one DoEvents the load is still running and
                // Stop is enabled. The delay is reset before Pump so the rest of the test loads at
                // full speed.
                NewCallbackListState<InvoiceAudit, InvoiceAuditCallback, EmptyData>.RowDelay = 300;
                app.SelectSession("INV-2025-01");
                app.Shell.GetAction("DetailAction").DoExecute();
                Application.DoEvents();
                app.Form.UpdateVActions();
                Assert.True(app.Form.StopAction.Enabled);
                app.Form.StopAction.DoExecute();
                NewCallbackListState<InvoiceAudit, InvoiceAuditCallback, EmptyData>.RowDelay = 0;
                app.Pump();
                var grid = ListFrame(app).Grid;
                Assert.False(List(app).IsLoading());
                // A stopped load may have shown anywhere from 0 to 6 of the session's 7 rows.
                Assert.InRange(grid.RowCount, 0, 6);
                app.Run("ReloadAction");
                Assert.Equal(7, grid.RowCount);
                int r = Row(app, "GS-2025-0007");
                // Columns 0 to 4 and 7 of the credit note row are read as text. Column 7 holds the
                // message, and column 5 is read as a DateTime value.
                Assert.Equal(new[] { "100", "D10001", "Credit Note", "GS-2025-0007", "5", "This invoice cancels invoice 'RE-2025-0101'." },
                    new[] { 0, 1, 2, 3, 4, 7 }.Select(c => grid.GetCellValueAsString(c, r)));
                Assert.Equal(new DateTime(2025, 3, 8), grid.GetCellValue(5, r));
                ErroneousOnly(app);
                Assert.Equal(7, grid.RowCount);
                app.Run("ReloadAction");
                // With the filter on, the reload leaves out the one imported record, so 6 rows
                // remain and none of them is imported.
                Assert.Equal(6, grid.RowCount);
                Assert.All(Enumerable.Range(0, 6), i => Assert.False(List(app).GetPos(i).Imported));
            }
        }

        [Fact]
        public void DeletesSeveralRecordsOnlyWhenConfirmedAndTheLastOnesRemoveTheSession()
        {
            using (App app = new App())
            {
                app.OpenSession("INV-2025-01");
                // The two references belong to IA103 and IA104. After a refused and then a
                // confirmed delete, only those two are gone and IA105 stays, which leaves 5 of the
                // 7 rows.
                Select(app, "RE-2025-0202", "RE-2025-0100");
                app.Reply = DialogResult.No;
                app.Run("DeleteAction");
                Assert.NotNull(Store.Audit("IA103"));
                app.Reply = DialogResult.Yes;
                app.Run("DeleteAction");
                Assert.True(Store.Audit("IA103") == null && Store.Audit("IA104") == null && Store.Audit("IA105") != null);
                Assert.Equal(5, ListFrame(app).Grid.RowCount);
                app.Run("BackAction");
                app.OpenSession("INV-2025-03");
                // The second record of INV-2025-03 has an empty reference number. Deleting both
                // records empties the session, which can then no longer be selected.
                Select(app, "AT-2025-0031", "");
                app.Run("DeleteAction");
                Assert.Empty(Store.Session("SINV3").Elements());
                Assert.Throws<InvalidOperationException>(() => app.SelectSession("INV-2025-03"));
            }
        }

        [Fact]
        public void ImportsAcceptedRecordsAndKeepsTheErrorOfRefusedOnes()
        {
            using (App app = new App())
            {
                app.OpenSession("INV-2025-01");
                Import(app, "RE-2025-0201");
                Assert.Equal("Import succeed!", TVMessageDialog.Shown.Last());
                // The audit's ImportedInvoice attribute holds the Id of the created Invoice
                // master, and that master carries the same reference number.
                Assert.Equal("RE-2025-0201", Store.Get(Store.FindMaster("Invoice", "Id", Stored("IA101", "ImportedInvoice")[0]), "ReferenceNumber"));

                // An unknown payment term makes the next import of RE-2025-0203 fail, with the
                // reason in column 7. The reload makes the list read the changed term.
                Store.Audit("IA106").SetAttributeValue("TermsOfPaymentID", "60Y");
                app.Run("ReloadAction");
                Import(app, "RE-2025-0203");
                Assert.Equal("Import failed!", TVMessageDialog.Shown.Last());
                Assert.Equal("Term of payment '60Y' does not exist.", ListFrame(app).Grid.GetCellValueAsString(7, Row(app, "RE-2025-0203")));

                ErroneousOnly(app);
                app.Run("ReloadAction");
                // With the filter on, a successful import drops ER-4711 from the grid, and Row
                // then returns -1.
                Import(app, "ER-4711");
                Assert.Equal(-1, Row(app, "ER-4711"));
                Assert.Equal(4, ListFrame(app).Grid.RowCount);
            }
        }

        [Theory]
        [InlineData("GS-2025-0007", "IA105", "This invoice cancels an imported invoice.")]
        [InlineData("RE-2025-0100", "IA104", "The reference number is already used.")]
        public void HintsAskFirstAndImportAfterYes(string reference, string id, string question)
        {
            using (App app = new App())
            {
                app.OpenSession("INV-2025-01");
                app.Reply = DialogResult.No;
                Import(app, reference);
                Assert.StartsWith(question, TVMessageDialog.Shown[0]);
                Assert.Equal("false", Stored(id, "Imported")[0]);
                app.Reply = DialogResult.Yes;
                Import(app, reference);
                Assert.Equal("Import succeed!", TVMessageDialog.Shown.Last());
                Assert.Equal("true", Stored(id, "Imported")[0]);
            }
        }

        [Fact]
        public void AnImportedPrePaymentInvoiceOpensInTheInvoiceModule()
        {
            using (App app = new App())
            {
                app.OpenSession("INV-2025-02");
                var details = ListFrame(app).InvoiceObjectDetails;
                Import(app, "FV/2025/04/001");
                Assert.Null(details.DetailsForm);
                Import(app, "AZ-2025-0001");
                Assert.Equal(Stored("IA201", "ImportedInvoice")[0], details.ObjectID);
                Assert.Equal("TVInvoiceReceivableForm", details.DetailsForm.Name);
                // The opened form is closed so it does not outlive the test.
                details.DetailsForm.Close();
            }
        }

        [Fact]
        public void PrintWritesTheReportAndArchiveKeepsItButNotForATransferredSession()
        {
            using (App app = new App())
            {
                app.OpenSession("INV-2025-01");
                app.Run("PrintAction");
                string report = List(app).GetPrintHelper().LastFile;
                Assert.Equal(VPrintHelper.ReportFolder, Path.GetDirectoryName(report));
                Assert.Contains("GS-2025-0007", File.ReadAllText(report));
                Assert.True(app.Form.ArchiveAction.Enabled);
                app.Form.ArchiveAction.DoExecute();
                Assert.Equal(VPrintHelper.ArchiveFolder, Path.GetDirectoryName(List(app).GetPrintHelper().LastFile));
                app.Run("BackAction");
                app.OpenSession("INV-2025-03");
                Assert.False(app.Form.ArchiveAction.Enabled);
            }
        }

        [Fact]
        public void DetailSavesEditsOfItsTabsInstalmentsAndEntriesAcrossARestart()
        {
            using (App app = new App())
            {
                // The first visit makes no edits, so Save is disabled and leaving the detail shows
                // no message dialog.
                Open(app, "INV-2025-01", "RE-2025-0201");
                var f = Frame(app);
                Assert.Equal("RE-2025-0201", f.ReferenceEdit.Text);
                Assert.Equal("8400", f.VTransferEntryListFrame_1.Grid.GetCellValueAsString(0, 0));
                Assert.Equal(2, f.InstalmentGrid.RowCount);
                Assert.False(app.Enabled("SaveAction"));
                app.Run("BackAction");
                Assert.Empty(TVMessageDialog.Shown);

                Select(app, "RE-2025-0201");
                app.Run("DetailAction");
                f.NoteMemo.Text = "Checked by phone";
                f.DeliveryNameMemo.Text = "Hansen Werk 3";
                // The instalment tab is selected first so its grid is shown. Then column 0 of the
                // second instalment row is set to 600.
                f.PageControl2.SelectedTab = f.InstalmentTabSheet;
                App.EditCell(f.InstalmentGrid, 0, 1, "600");
                // The entry grid's last column is the description.
                App.EditCell(f.VTransferEntryListFrame_1.Grid, f.VTransferEntryListFrame_1.Grid.ColumnCount - 1, 0, "Spare parts, corrected");
                app.Run("SaveAction");
                app.Restart();
                Open(app, "INV-2025-01", "RE-2025-0201");
                Assert.Equal("Checked by phone", Frame(app).NoteMemo.Text);
                Assert.Equal("Hansen Werk 3", Frame(app).DeliveryNameMemo.Text);
                // The second Instalment element stores the edited 600, parsed with the invariant
                // culture to match the stored text. The entry keeps its account 8400 and tax code
                // V19.
                Assert.Equal(600m, decimal.Parse(Store.Get(Store.Audit("IA101").Elements("Instalment").ElementAt(1), "AmountBaseCurrency"), System.Globalization.CultureInfo.InvariantCulture));
                var entry = Store.Audit("IA101").Element("Entry");
                Assert.Equal(new[] { "Spare parts, corrected", "8400", "V19" }, new[] { "Description", "NominalAccountID", "TaxCode" }.Select(a => Store.Get(entry, a)));
                app.Run("BackAction");
                Assert.True(List(app).IsCurrentState());
            }
        }

        [Fact]
        public void ACorrectedSalesEntryKeepsItsOutputTaxCodeWhereOneCodePerEntryApplies()
        {
            using (App app = new App())
            {
                Open(app, "INV-2025-03", "AT-2025-0031");
                var grid = Frame(app).VTransferEntryListFrame_1.Grid;
                App.EditCell(grid, grid.ColumnCount - 1, 0, "Beratung, korrigiert");
                app.Run("SaveAction");
                var entry = Store.Audit("IA301").Element("Entry");
                Assert.Equal(new[] { "Beratung, korrigiert", "U20" }, new[] { "Description", "TaxCode" }.Select(a => Store.Get(entry, a)));
            }
        }

        [Fact]
        public void CompanyAccountTypeInvoiceTypeDateAndCurrencyChangesUpdateTheDependentFields()
        {
            using (App app = new App())
            {
                Open(app, "INV-2025-01", "RE-2025-0201");
                var f = Frame(app);
                // Company 100 has no JpkVat tab. Switching to company 400 adds it and clears the
                // down-payment tax codes.
                Assert.False(f.PageControl2.TabPages.Contains(f.JpkVatTabSheet));
                Assert.Equal(new[] { "V19", "V7" }, Items(f.DownpaymentTaxCodeComboBox));
                // The down-payment tax codes follow the account type: index 0 offers V19 and V7,
                // index 1 offers VSt19 and VSt7.
                f.AccountTypeComboBox.SelectedIndex = 1;
                App.Raise(f.AccountTypeComboBox, "OnLeave");
                Assert.Equal(new[] { "VSt19", "VSt7" }, Items(f.DownpaymentTaxCodeComboBox));

                f.TaxDateDateField.Text = "2025-03-05";
                App.Raise(f.TaxDateDateField, "OnLeave");
                // The down-payment final invoice type disables the transaction date and shows the
                // down-payment tax code combo.
                f.TransactionTypeComboBox.SelectedIndex = (int)InvoiceTypeEnum.DOWNPAYMENT_FINAL_DEBIT;
                Assert.False(f.TransactionDateField.Enabled);
                Assert.True(f.DownpaymentTaxCodeComboBox.Visible);

                f.CompanyComboBox.SelectedIndex = Array.FindIndex(Items(f.CompanyComboBox), o => o.StartsWith("400"));
                App.Raise(f.CompanyComboBox, "OnSelectionChangeCommitted");
                Assert.True(f.PageControl2.TabPages.Contains(f.JpkVatTabSheet));
                Assert.Empty(f.DownpaymentTaxCodeComboBox.Items);
                f.ForeignCurrencyComboBox.SelectedIndex = Array.FindIndex(Items(f.ForeignCurrencyComboBox), o => o.StartsWith("GBP"));
                App.Raise(f.ForeignCurrencyComboBox, "OnLeave");
                app.Run("SaveAction");
                // The save stores all the changes made above: company 400, the payable type from
                // account type index 1, the invoice type, GBP and the tax date.
                Assert.Equal(new[] { "400", "TRANSACTIONTYPE_PAYABLE", "DOWNPAYMENT_FINAL_DEBIT", "GBP", "2025-03-05" },
                    Stored("IA101", "Company", "Type", "InvoiceType", "CurrencyID", "TaxDate"));
            }
        }

        [Fact]
        public void PersonalAccountLookupOffersTheCompanysAccountsOfTheAccountType()
        {
            using (App app = new App())
            {
                Open(app, "INV-2025-01", "ER-4711");
                var f = Frame(app);
                string[] offered = null;
                // The lookup button opens a modal dialog that blocks PerformClick until it closes.
                // A Forms timer ticks on the UI thread inside the dialog's message loop and closes
                // the dialog from there.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    // If no modal form is open yet, the tick returns and the next tick 50 ms later
                    // tries again.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Modal);
                    if (dialog == null)
                        return;
                    DataGridView grid = (DataGridView)dialog.Controls["Grid"];
                    // The tick records every offered code, picks the last row and closes the
                    // dialog with OK.
                    offered = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
                    grid.CurrentCell = grid.Rows[grid.RowCount - 1].Cells[0];
                    dialog.DialogResult = DialogResult.OK;
                };
                timer.Start();
                f.PersonalAccountEditPanel.Controls.OfType<Button>().First().PerformClick();
                timer.Stop();
                // The lookup offers exactly the SUPPLIER accounts of company 100, in the Store's
                // order. The picked code fills the field, and the short address is filled as well.
                Assert.Equal(Store.Master("PersonalAccount").Where(p => Store.Get(p, "Company") == "100" && Store.Get(p, "Type") == "SUPPLIER").Select(p => Store.Get(p, "Code")), offered);
                Assert.Equal(offered.Last(), f.PersonalAccountEditPanel.Text);
                Assert.NotEqual("", f.PersonalAccountShortAddressEdit.Text);
            }
        }
    }
}
