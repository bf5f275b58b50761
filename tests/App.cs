// Test helper: starts the document in the shell stand-in on a copy of the sample data, as Program.Main does,
// and drives it through the shell's actions.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Backend;
using FrameworkWrapper;
using Shell;
using VarCom10;
using VTransferCorrection;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VTransferCorrection.Tests
{
    /// <summary>
    /// Each App works on its own temporary copy of the sample data. Tests run one at a time because
    /// Store.DataFile and TVMessageDialog are static and every App changes them.
    /// </summary>
    public sealed class App : IDisposable
    {
        public readonly string DataFile;
        public readonly ShellForm Shell;
        public TVTransferCorrectionForm Form;
        public DialogResult Reply = DialogResult.OK;

        public App()
        {
            // A new GUID name per instance keeps this copy apart from files left by earlier runs.
            DataFile = Path.Combine(Path.GetTempPath(), "tc-" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(SampleFile(), DataFile);
            // This is set before Program.Start so the document loads this copy and saves to it,
            // not to the sample.
            Store.DataFile = DataFile;
            // Shown is static, so messages from earlier tests are cleared here; otherwise
            // Shown.Last() could return one of them.
            TVMessageDialog.Shown.Clear();
            // Every message box answers with the current Reply, so a test sets Reply before
            // running an action that asks.
            TVMessageDialog.Answer = (text, icon, buttons) => Reply;
            Shell = new ShellForm();
            Shell.Show();
            Form = Program.Start(Shell);
            Pump();
        }

        public static string SampleFile()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // This walks up from the test output folder. If no ancestor holds the sample, dir
            // becomes null at the root and the loop throws.
            while (!File.Exists(Path.Combine(dir.FullName, "002_VTransferCorrection", "data", "TransferCorrection.xml")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "002_VTransferCorrection", "data", "TransferCorrection.xml");
        }

        /// <summary>Lets the window process its messages until no list is loading any more.</summary>
        public void Pump()
        {
            // The loop is capped at 500 rounds of about 10 ms, roughly 5 s. A load that never ends
            // then fails the next assert instead of hanging the run.
            for (int i = 0; i < 500; i++)
            {
                Application.DoEvents();
                if (!Form.mTransferAuditPersonalAccountListState.IsLoading() && !Form.mTransferAuditNLTransactionListState.IsLoading()
                    && !Form.mTransferAuditInvoiceListState.IsLoading() && !Form.mTransferAuditCashTransactionListState.IsLoading()
                    && !Form.mTransferAuditCashTransferListState.IsLoading() && !Form.mTransferAuditRepresentativeListState.IsLoading())
                    break;
                Thread.Sleep(10);
            }
            // One more round handles messages queued by the step that ended the last load.
            Application.DoEvents();
        }

        public bool Enabled(string action)
        {
            return Shell.GetAction(action).Enabled;
        }

        /// <summary>Runs one of the shell's actions (Save, Back, Detail, ...) as its toolbar button does.</summary>
        public void Run(string action)
        {
            // Checking first reports a disabled action by name instead of executing it anyway.
            Assert.True(Enabled(action), action + " is disabled");
            Shell.GetAction(action).DoExecute();
            Pump();
        }

        /// <summary>Selects the session with this reference number in the session list.</summary>
        public void SelectSession(string reference)
        {
            FATransferSessionListState sessions = Form.mTransferSessionListState;
            // IsValid ends the scan. An unknown reference throws rather than leaving the previous
            // selection in place.
            for (int i = 0; sessions.IsValid(i); i++)
            {
                if (sessions.GetPos(i).ReferenceNumber == reference)
                {
                    sessions.SetSelected(i);
                    Pump();
                    return;
                }
            }
            throw new InvalidOperationException("no session " + reference);
        }

        /// <summary>Opens the list of a session's records from the session list.</summary>
        public void OpenSession(string reference)
        {
            SelectSession(reference);
            Run("DetailAction");
        }

        /// <summary>Closes the document and starts it again on the same data file.</summary>
        public void Restart()
        {
            Form.Close();
            // This is set again, as in the constructor, so the restarted document reads the file
            // the closed one saved to.
            Store.DataFile = DataFile;
            Form = Program.Start(Shell);
            Pump();
        }

        /// <summary>Raises a control's event as the user's input does, through its protected On... method.</summary>
        public static void Raise(Control c, string method, EventArgs e = null)
        {
            // The method is looked up by the argument's runtime type, so e must be exactly the
            // type the On... method takes (KeyEventArgs for OnKeyDown). A null e passes
            // EventArgs.Empty.
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { (e ?? EventArgs.Empty).GetType() }, null)
                .Invoke(c, new object[] { e ?? EventArgs.Empty });
        }

        /// <summary>Types text into a grid cell and leaves it.</summary>
        public static void EditCell(DataGridView grid, int col, int row, string text)
        {
            grid.Focus();
            grid.CurrentCell = grid.Rows[row].Cells[col];
            // BeginEdit(true) selects the cell's text, so the new text replaces it. EndEdit
            // commits it as leaving the cell does.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>F4 in the editing box of a grid cell: its lookup.</summary>
        public static void F4(VGrid grid, int col, int row)
        {
            grid.Focus();
            grid.CurrentCell = grid.Rows[row].Cells[col];
            grid.BeginEdit(true);
            // The lookup opens from the editing control's key handler, not from the grid's.
            Raise(grid.EditingControl, "OnKeyDown", new KeyEventArgs(Keys.F4));
        }

        /// <summary>A lookup dialog the action opens picks the row of code (else cancels); returns the codes it offered.</summary>
        public static string[] Lookup(string code, Action action)
        {
            // A modal dialog runs its own message loop inside action(). The timer ticks in that
            // loop and closes the dialog. offered stays null if no modal dialog appeared.
            string[] offered = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(d => d.Modal).ToArray())
                    {
                        // The dialog must have a control named "Grid" whose first column holds the
                        // codes.
                        DataGridView grid = (DataGridView)dialog.Controls["Grid"];
                        offered = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
                        int row = Array.IndexOf(offered, code);
                        if (row >= 0)
                            grid.CurrentCell = grid.Rows[row].Cells[0];
                        // When the code is not offered, the dialog is cancelled so action() still
                        // returns.
                        dialog.DialogResult = row >= 0 ? DialogResult.OK : DialogResult.Cancel;
                    }
                };
                timer.Start();
                action();
            }
            return offered;
        }

        public void Dispose()
        {
            // The document closes before the shell that hosts it. The static answer is reset so no
            // later code sees this test's Reply.
            Form.Close();
            Shell.Close();
            Shell.Dispose();
            TVMessageDialog.Answer = null;
            File.Delete(DataFile);
        }
    }
}
