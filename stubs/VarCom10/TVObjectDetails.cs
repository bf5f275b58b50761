// Stand-in for the ERP shell's object-details link (VarCom10 TVObjectDetails), which opens an object in the window of
// another module: here the shell's stand-in of the Invoice module, a window showing the invoice ObjectID from the
// backend store's <Invoice/> master data rows (the invoices an import created).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Backend;

namespace VarCom10
{
    public enum EnumModuleType
    {
        emtFramework,
        emtFinancials,
        emtPersonnel
    }

    public class TVObjectDetails : UserControl
    {
        public string ObjectID { get; set; }
        public string FormClassName { get; set; }
        public string Parameter { get; set; }
        public string PackageName { get; set; }
        public EnumModuleType ModuleType { get; set; }
        public string OIDCompany { get; set; }
        public string ListStateGridName { get; set; }
        public string SlaveComponentName { get; set; }
        public bool SwitchToDetail { get; set; }
        public bool UseExisting { get; set; }

        // The module window last opened (null before the first ShowObjectDetails).
        public Form DetailsForm { get; private set; }

        public TVObjectDetails()
        {
            Visible = false;
        }

        public void ShowObjectDetails()
        {
            XElement invoice = Store.Master("Invoice").FirstOrDefault(e => Store.Get(e, "Id") == ObjectID);
            if (invoice == null)
                throw new BaseWrapper.InternalException("TVObjectDetails: object '" + ObjectID + "' does not exist.");
            if (DetailsForm != null && !DetailsForm.IsDisposed && UseExisting)
                DetailsForm.Close();
            Form form = new Form();
            form.Name = FormClassName;
            form.Text = (FormClassName == "TVInvoicePayableForm" ? "Invoice Payable" : "Invoice Receivable") + " " + Store.Get(invoice, "ReferenceNumber")
                + (string.IsNullOrEmpty(Parameter) ? "" : " (" + Parameter + ")");
            form.Size = new Size(460, 340);
            form.StartPosition = FormStartPosition.CenterScreen;
            ListView list = new ListView();
            list.Name = "InvoiceListView";
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            list.Columns.Add("Field", 150);
            list.Columns.Add("Value", 280);
            string company = UserConfiguration.Instance(Priravio.Instance().GetUserID().ToString()).GetCompany();
            foreach (XAttribute a in invoice.Attributes())
                list.Items.Add(new ListViewItem(new[] { a.Name.LocalName, a.Value }));
            if (!string.IsNullOrEmpty(company))
                list.Items.Add(new ListViewItem(new[] { "User company", company }));
            form.Controls.Add(list);
            DetailsForm = form;
            form.Show(FindForm());
        }
    }
}
