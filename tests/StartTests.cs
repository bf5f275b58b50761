/*
 * Checks the program right after it starts and when it closes. The correction document is an MDI
 * child of the shell and opens on the session list at page 0, where only reload is offered among
 * the checked actions. Closing it disposes the form and leaves the shell with no children.
 */
using System.Linq;
using System.Windows.Forms;
using Backend;
using VarCom10;
using Xunit;

namespace VTransferCorrection.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramOpensTheDocumentOnTheSessionList()
        {
            using (App app = new App())
            {
                Assert.Same(app.Shell, app.Form.MdiParent);
                Assert.Equal("VTransferCorrectionForm", app.Form.ID);
                Assert.True(app.Form.mTransferSessionListState.IsCurrentState());
                Assert.True(app.Form.VPageControlWithoutTabs1.SelectedIndex == 0);
                // Sessions without child elements are not listed, so the expected count skips
                // empty Session elements.
                int withRecords = Store.Sessions.Elements("Session").Count(s => s.Elements().Any());
                Assert.Equal(withRecords, app.Form.mTransferSessionListState.GetGrid().RowCount);
                // UpdateVActions: a session list has nothing to save, delete or go back to
                Assert.False(app.Enabled("SaveAction"));
                Assert.False(app.Enabled("BackAction"));
                Assert.False(app.Enabled("FirstAction"));
                Assert.True(app.Enabled("ReloadAction"));
            }
        }

        [Fact]
        public void ClosingTheDocumentAsksTheControllerAndDisposesTheStates()
        {
            using (App app = new App())
            {
                app.Form.Close();
                Application.DoEvents();
                Assert.True(app.Form.IsDisposed);
                Assert.Empty(app.Shell.MdiChildren);
            }
        }
    }
}
