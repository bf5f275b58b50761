/*
 * Drives the personal account audit screens end to end, with each test owning an App in a using
 * block or created by OpenDetail. Rows are found by the code in grid column 2: Row maps a code to
 * its index, and Cell and Pick build on that. Answering runs an action while a Windows Forms timer
 * watches for the select dialogs and closes them with a chosen answer and, if needed, a chosen
 * row. Type and Lookup use it to tell typing, where no dialog may appear, from clicking the
 * panel's button, where one must. Audit reads named attributes of a stored audit for checks after
 * Save or Restart.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Backend;
using VarCom10;
using VFrameworkComponents;
using Xunit;
using Loader = VarCom10.NewCallbackListStateBase<TransferWrapper.PersonalAccountAudit, TransferWrapper.PersonalAccountAuditCallback, VarCom10.EmptyData>;

namespace VTransferCorrection.Tests
{
    public class PersonalAccountTests
    {
        static TransferAuditPersonalAccountListState List(App app) { return app.Form.mTransferAuditPersonalAccountListState; }
        static VStateGrid Grid(App app) { return app.Form.VTransferAuditPersonalAccountListFrame1.Grid; }
        /// <summary>
        /// Column 2 holds the account code; Row returns -1 for a code that is not shown.
        /// </summary>
        static string[] Codes(App app) { return Enumerable.Range(0, Grid(app).RowCount).Select(r => Grid(app).GetCellValueAsString(2, r)).ToArray(); }
        static int Row(App app, string code) { return Array.IndexOf(Codes(app), code); }
        static string Cell(App app, int col, string code) { return Grid(app).GetCellValueAsString(col, Row(app, code)); }
        /// <summary>
        /// Returns the named attribute values in the order the names are given.
        /// </summary>
        static string[] Audit(string id, params string[] names) { return names.Select(n => Store.Get(Store.Audit(id), n)).ToArray(); }

        // Selects the rows of these codes in the list, as the user's clicks do.
        static void Pick(App app, params string[] codes)
        {
            // Clearing first keeps earlier picks from staying selected next to the new ones.
            Grid(app).ClearSelection();
            foreach (string c in codes)
                Grid(app).Rows[Row(app, c)].Selected = true;
            // The grid's selected rows and the state's current record are set separately; the
            // first code becomes the current record, and an empty codes array would fail here.
            List(app).SetSelected(Row(app, codes[0]));
            // Pumping lets the selection events run before the next action.
            app.Pump();
        }

        static App OpenDetail(string reference, string code, out TVTransferAuditPersonalAccountDetailFrame frame)
        {
            // The caller owns the returned App and must dispose it, as the tests do with using.
            App app = new App();
            app.OpenSession(reference);
            Pick(app, code);
            app.Run("DetailAction");
            frame = app.Form.VTransferAuditPersonalAccountDetailFrame1;
            return app;
        }

        // Raises a control's protected On... method as the user's action does.

        // Types into an edit panel and leaves it; its lookup takes the code without a dialog.
        static void Type(TVEditPanel panel, string text)
        {
            // Typing must not open a dialog; Answering returns false only when no select form
            // appeared during the action.
            Assert.False(Answering(DialogResult.Cancel, -1, () => { panel.Controls.OfType<TextBox>().First().Text = text; App.Raise(panel, "OnLeave"); }));
        }

        // Clicks an edit panel's button and answers its dialog (OK with row pick).
        static void Lookup(TVEditPanel panel, DialogResult answer, int pick)
        {
            // Selects each enclosing TabPage up the parent chain, so the panel's page is showing
            // before its button is clicked.
            for (Control c = panel; c.Parent != null; c = c.Parent)
                if (c is TabPage)
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            // Clicking the button must bring up a dialog, which gets the given answer.
            Assert.True(Answering(answer, pick, () => panel.Controls.OfType<Button>().First().PerformClick()));
        }

        static bool Answering(DialogResult answer, int pick, Action action)
        {
            bool shown = false;
            // A Windows Forms timer ticks on the UI thread through the message loop that a modal
            // dialog runs, so it can reach the dialog while action is still blocked inside it.
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 })
            {
                t.Tick += delegate
                {
                    // Collects the open select forms into a list first, because setting
                    // DialogResult closes a form and changes OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is VPersonalAccountDialogs.TVSelectCodeForm || f is VNomledgerDialogs.TVSelectListForm).ToList())
                    {
                        // A negative pick leaves the dialog's current row as it is; otherwise the
                        // row at that index becomes current before the answer.
                        if (pick >= 0)
                            ((DataGridView)f.Controls.Find("Grid", true)[0]).CurrentCell = ((DataGridView)f.Controls.Find("Grid", true)[0]).Rows[pick].Cells[0];
                        shown = true;
                        // Setting DialogResult on a modal form closes it and makes ShowDialog
                        // return this answer.
                        f.DialogResult = answer;
                    }
                };
                t.Start();
                action();
            }
            return shown;
        }

        [Fact]
        public void ListShowsTheRecordsNotImportedAndErroneousOnlyTakesEffectOnReload()
        {
            using (App app = new App())
            {
                app.OpenSession("PA-2025-002");
                // The session lists only its records not yet imported, in this order.
                Assert.Equal(new[] { "K20010", "D99001", "D20010" }, Codes(app));
                Assert.Equal(new[] { "Supplier", "200", "K20010", "Zillertaler Bau GmbH", "Dorfplatz 1", "Zell am Ziller", "AT" },
                    Enumerable.Range(0, 7).Select(c => Cell(app, c, "K20010")));
                // Column 8 holds the error text of a refused record.
                Assert.Equal("Company '999' does not exist.", Cell(app, 8, "D99001"));

                CheckBox erroneousOnly = app.Form.VTransferAuditPersonalAccountListFrame1.ErroneusRecordsOnlyCheckBox;
                // Two clicks leave the box unchecked, and the grid keeps its three rows until a
                // reload.
                App.Raise(erroneousOnly, "OnClick");
                App.Raise(erroneousOnly, "OnClick");
                Assert.False(erroneousOnly.Checked);
                Assert.Equal(3, Grid(app).RowCount);
                app.Run("ReloadAction");
                // Unchecked, the reload also brings back records without an error, such as D20001.
                Assert.Contains("D20001", Codes(app));
                App.Raise(erroneousOnly, "OnClick");
                app.Run("ReloadAction");
                Assert.DoesNotContain("D20001", Codes(app));

                app.Run("BackAction");
                app.OpenSession("PA-2025-001");
                // Column 7 is a boolean cell, so GetCellValue returns true rather than text.
                Assert.Equal(true, Grid(app).GetCellValue(7, Row(app, "D19000")));
            }
        }

        [Fact]
        public void StopEndsTheBackgroundLoad()
        {
            using (App app = new App())
            {
                Loader.RowDelay = 300;
                app.SelectSession("PA-2025-001");
                app.Shell.GetAction("DetailAction").DoExecute();
                // Waits at most 100 rounds of 10 milliseconds for the first row, so a load that
                // never starts fails on the range check below.
                for (int i = 0; i < 100 && Grid(app).RowCount == 0; i++, Thread.Sleep(10))
                    Application.DoEvents();
                Loader.RowDelay = 0;
                // DoExecute returns true when Stop ran; afterwards Stop is disabled because no
                // load is left to end.
                Assert.True(app.Form.StopAction.DoExecute());
                app.Pump();
                Assert.False(app.Form.StopAction.Enabled);
                // The full session has five rows, so at most four means the load stopped early.
                Assert.InRange(Grid(app).RowCount, 1, 4);
            }
        }

        [Fact]
        public void DeleteRemovesOneOrSeveralRecordsAfterTheQuestionAndAnEmptiedSessionLeavesTheSessionList()
        {
            using (App app = new App())
            {
                Action<DialogResult> delete = reply => { app.Reply = reply; app.Run("DeleteAction"); };
                app.OpenSession("PA-2025-001");
                Pick(app, "D10011");
                // With No the five rows stay.
                delete(DialogResult.No);
                Assert.Equal(5, Grid(app).RowCount);
                delete(DialogResult.Yes);
                Assert.Equal(new[] { "D10010", "K70010", "D10001", "D19000" }, Codes(app));

                // Two selected rows are removed by one delete, again only after Yes.
                Pick(app, "K70010", "D10001");
                delete(DialogResult.No);
                Assert.Equal(4, Grid(app).RowCount);
                delete(DialogResult.Yes);
                Assert.Equal(new[] { "D10010", "D19000" }, Codes(app));
                // Deleting every remaining row empties the session, which returns to the session
                // list and can no longer be selected there.
                Pick(app, Codes(app));
                delete(DialogResult.Yes);
                Assert.True(app.Form.mTransferSessionListState.IsCurrentState());
                Assert.Throws<InvalidOperationException>(() => app.SelectSession("PA-2025-001"));
                app.Restart();
                // After Restart the first deleted audit is also gone from the Store.
                Assert.Null(Store.Audit("PAA1"));
            }
        }

        [Fact]
        public void ImportAcceptsOrKeepsTheReasonTheDetailCorrectsAndForcesAnExistingAccountAfterOK()
        {
            using (App app = new App())
            {
                // Checks that ImportAction ran and compares the last dialog text.
                Action<string> import = said => { Assert.True(app.Form.VTransferAuditPersonalAccountListFrame1.ImportAction.DoExecute()); Assert.Equal(said, TVMessageDialog.Shown.Last()); };
                app.OpenSession("PA-2025-001");
                Pick(app, "D10010");
                import("Import succeed!");
                Assert.DoesNotContain("D10010", Codes(app));
                // An accepted import creates the personal account master record with the audit's
                // company.
                Assert.Equal("100", Store.Get(Store.FindMaster("PersonalAccount", "Code", "D10010"), "Company"));

                Pick(app, "D10011");
                import("Import failed!");
                Assert.Equal("Country 'XX' does not exist.", Cell(app, 8, "D10011"));
                app.Run("DetailAction");
                var d = app.Form.VTransferAuditPersonalAccountDetailFrame1;
                Assert.Equal("Country 'XX' does not exist.", d.ExceptionMemo.Text);
                // Save refuses text that is not a number and leaves the record unchanged.
                d.CreditLimitNumberField.Text = "abc";
                app.Run("SaveAction");
                Assert.Equal("Please enter a valid amount.", TVMessageDialog.Shown.Last());
                // An empty credit limit passes, and the country is set to one that exists before
                // saving again.
                d.CreditLimitNumberField.Text = "";
                d.CountryComboBox.SelectedIndex = d.CountryComboBox.FindStringExact("AT");
                app.Run("SaveAction");
                app.Run("BackAction");
                import("Import succeed!");

                Pick(app, "D10001");
                // D10001 needs a confirmation; with Cancel the import fails and keeps error number
                // 1245 on PAA4.
                app.Reply = DialogResult.Cancel;
                import("Import failed!");
                Assert.Equal("1245", Audit("PAA4", "ExceptionNumber")[0]);
                app.Reply = DialogResult.OK;
                import("Import succeed!");
                // With OK the import overwrites the existing account's address.
                Assert.Equal("Hafenstr. 14", Store.Get(Store.FindMaster("PersonalAccount", "Code", "D10001"), "Address"));
                app.Restart();
                Assert.Equal("true", Audit("PAA4", "Imported")[0]);
            }
        }

        [Fact]
        public void DetailShowsTheRecordAndSaveWritesTheCorrectionsBack()
        {
            TVTransferAuditPersonalAccountDetailFrame d;
            using (App app = OpenDetail("PA-2025-001", "D10010", out d))
            {
                // The personal account detail is page 1 of the page control without tabs.
                Assert.Equal(1, app.Form.VPageControlWithoutTabs1.SelectedIndex);
                Assert.Equal(new[] { "D10010", "Nordlicht Handel GmbH", "100", "DE", "EUR", "30N", "DE02210501700012345678", "Jens Petersen", "DG1", "Kick-off", "" },
                    new Control[] { d.CodeEdit, d.NameMemo, d.CompanyComboBox, d.CountryComboBox, d.CurrencyComboBox, d.TermsOfPaymentField,
                        d.OtherReferenceEdit, d.ContactNameEdit, d.DunningGroupEditPanel, d.NoteNameEdit, d.ExceptionMemo }.Select(c => c.Text));
                Assert.Equal("GRP-NORD", d.CorporateAccountsStateGrid.GetCellValueAsString(0, 0));
                // The indexes stand for the bool combo states, where 0, 1 and 2 differ; the
                // constants NO and EMPTY are used below.
                Assert.Equal(new[] { 0, 1, 2, 1 }, new[] { d.ReminderByPhoneBoolComboBox, d.ReminderByLetterBoolComboBox, d.DeliveryStopBoolComboBox, d.BankDefaultBoolComboBox }.Select(c => c.SelectedIndex));
                Assert.False(app.Enabled("SaveAction"));

                d.NameMemo.Text = "Nordlicht Handel AG";
                d.ReminderByFaxBoolComboBox.SelectedIndex = BoolComboBox.NO;
                d.ReminderByLetterBoolComboBox.SelectedIndex = BoolComboBox.EMPTY;
                // Clearing the index and setting free text stores a country that is not in the
                // list; the commit handler is raised as a user's choice would be.
                d.DeviatingCountryComboBox.SelectedIndex = -1;
                d.DeviatingCountryComboBox.Text = "Atlantis";
                App.Raise(d.DeviatingCountryComboBox, "OnSelectionChangeCommitted");
                app.Run("SaveAction");
                // Back by the tool button: the list keeps its rows, so Save must have refreshed it
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, app.Form.BackToolButton.Bounds.X + 2, app.Form.BackToolButton.Bounds.Y + 2, 0);
                // The mouse down, click and up are sent at a point two pixels inside the Back
                // button's bounds.
                App.Raise(app.Form.ClientToolBar, "OnMouseDown", e);
                app.Form.BackToolButton.PerformClick();
                App.Raise(app.Form.ClientToolBar, "OnMouseUp", e);
                app.Pump();
                Assert.True(List(app).IsCurrentState());
                Assert.Equal("Nordlicht Handel AG", Cell(app, 3, "D10010"));

                app.Restart();
                // Fields not edited, such as ReminderByEmail and the bank name, keep their stored
                // values.
                Assert.Equal(new[] { "Nordlicht Handel AG", "No", "", "Yes" }, Audit("PAA1", "Name", "ReminderByFax", "ReminderByLetter", "ReminderByEmail"));
                Assert.Equal("Foerde Sparkasse", Store.Get(Store.Audit("PAA1").Element("BankAddress"), "Name"));
                Assert.Equal("Atlantis", Store.Get(Store.Audit("PAA1").Element("CorrespondenceAddress"), "Country"));
            }
        }

        [Fact]
        public void OneOffBlanksTheAddressAndACompanyChangeReloadsTheCompanyLists()
        {
            TVTransferAuditPersonalAccountDetailFrame d;
            using (App app = OpenDetail("PA-2025-002", "D20010", out d))
            {
                // Takes the first word of each reason item, which is its code.
                Func<string[]> reasons = () => d.DeliveryRefusalReasonComboBox.Items.Cast<object>().Select(o => o.ToString().Split(' ')[0]).ToArray();
                Assert.Equal(new[] { "", "DS1" }, reasons());
                d.CompanyComboBox.SelectedIndex = d.CompanyComboBox.FindStringExact("100");
                // A company change reloads the company's lists: reason DS2 and preset EXP appear,
                // and the change enables Save.
                App.Raise(d.CompanyComboBox, "OnSelectionChangeCommitted");
                Assert.Equal(new[] { "", "DS1", "DS2" }, reasons());
                Assert.Contains("EXP", d.PresetComboBox.Items.Cast<object>());
                Assert.True(app.Enabled("SaveAction"));

                // One-off disables the address fields, and Save stores them blank with
                // SundryAccount true.
                App.Raise(d.OneOffAccountCheckBox, "OnClick");
                Assert.False(d.AddressMemo.Enabled || d.TownEdit.Enabled || d.CountryComboBox.Enabled || d.DataPhoneEdit.Enabled);
                app.Run("SaveAction");
                Assert.Equal(new[] { "100", "true", "", "", "" }, Audit("PAA8", "Company", "SundryAccount", "Address", "Town", "Country"));
            }
        }

        [Fact]
        public void LookupsTakeAnExactCodeOrTheDialogsChoiceAndCorporateAccountsAreAddedAndRemoved()
        {
            TVTransferAuditPersonalAccountDetailFrame d;
            using (App app = OpenDetail("PA-2025-001", "D10010", out d))
            {
                // Typing 14 completes to account 1400 without a dialog.
                Type(d.ControlAccountIDEditPanel, "14");
                Assert.Equal("1400", d.ControlAccountIDEditPanel.Text);
                Type(d.DunningGroupEditPanel, "DG2");
                Assert.Equal("DG2", d.DunningGroupEditPanel.Text);
                app.Run("SaveAction");
                // Cancel in the dialog leaves the panel empty; OK on row 0 takes account 1400.
                Lookup(d.ControlAccountIDEditPanel, DialogResult.Cancel, -1);
                Assert.Equal("", d.ControlAccountIDEditPanel.Text);
                Lookup(d.ControlAccountIDEditPanel, DialogResult.OK, 0);
                Assert.Equal("1400", d.ControlAccountIDEditPanel.Text);
                Lookup(d.DunningGroupEditPanel, DialogResult.OK, 0);
                // Row 1 of the advisor dialog is ADV02.
                Lookup(d.AdvisorField1, DialogResult.OK, 1);
                Assert.Equal(new[] { "DG1", "ADV02" }, new[] { d.DunningGroupEditPanel.Text, d.AdvisorField1.Text });
                // Adding an association appends an empty second row to the corporate accounts
                // grid.
                Assert.True(d.AddToAssociationAction.DoExecute());
                var grid = d.CorporateAccountsStateGrid;
                Assert.Equal(2, grid.RowCount);
                grid.CurrentCell = grid.Rows[1].Cells[0];
                grid.BeginEdit(false);
                grid.EditingControl.Text = "GRP-HANSEN";
                // Committing the code fills the group's name in column 1 of that row.
                grid.EndEdit();
                Assert.Equal("Hansen group", grid.GetCellValueAsString(1, 1));
                // Removing row 0 leaves only the newly added group, which Save stores as the one
                // corporate account.
                grid.GetState().SetSelected(0);
                Assert.True(d.RemoveFromCorporateAccountAction.DoExecute());
                app.Run("SaveAction");
                Assert.Equal(new[] { "1400", "DG1", "ADV02" }, Audit("PAA1", "ControlAccountID", "DunningGroupID", "AdvisorID"));
                Assert.Equal(new[] { "GRP-HANSEN" }, Store.Audit("PAA1").Elements("CorporateAccount").Select(e => Store.Get(e, "Code")));
            }
        }
    }
}
