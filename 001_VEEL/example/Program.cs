// Short example of the VEEL library: one window, the host's part of an EEL dialog, showing
// TVEELSpecificationsPanel3 for a reason of delivery and an employment of the personnel stand-in.
// usage: VEELExample.exe <reason 00|01|02|03|04|11|12|21|22|23|31|41|42|51|99> <employment id or personnel number> [<absence time period id>] [--ok]
// OK prints the EelPreset the panel reads from its rows (--ok presses OK once the window is shown).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PersonnelBosEEWrapper;
using PReportsWrapper;
using VEEL;

namespace VEELExample
{
    public class EelExampleForm : Form
    {
        public TVEELSpecificationsPanel3 Panel;
        public Button OkButton;

        public EelExampleForm(EELReasonOfDeliveryPresetEnum reason, EEEmployment employment, EEAbsentTimeTP absentTime)
        {
            Text = "EEL-Angaben";
            ClientSize = new Size(640, 560);
            Label header = new Label();
            header.Dock = DockStyle.Top;
            header.Height = 24;
            // Substring(8) strips the "EELRODP_" prefix that Main adds, so EELRODP_03 shows as
            // "03".
            header.Text = "Abgabegrund " + reason.ToString().Substring(8) + " - " + employment.GetEmployment().GetName() + ", Fehlzeit ab " + absentTime.GetDateFrom();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 34;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            Button cancel = new Button();
            cancel.Text = "Abbrechen";
            cancel.DialogResult = DialogResult.Cancel;
            // Cancel closes the window without setting an OK result, so Main returns 1.
            cancel.Click += (s, e) => Close();
            OkButton = new Button();
            OkButton.Text = "OK";
            OkButton.Click += OkClick;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(OkButton);
            Panel = new TVEELSpecificationsPanel3();
            Panel.Dock = DockStyle.Fill;
            Panel.AutoScroll = true;
            // The Fill panel is added before the docked bars because WinForms lays out the
            // controls added last first, so the panel gets the space the header and buttons leave.
            Controls.Add(Panel);
            Controls.Add(buttons);
            Controls.Add(header);
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = OkButton;
            CancelButton = cancel;
            // The panel gets the reason, the employment and the absence's start date, then the
            // absence's oid.
            Panel.InitPanel(reason, employment, absentTime.GetDateFrom());
            Panel.SetOidAbsentTimeTP(absentTime.GetOid());
        }

        private void OkClick(object sender, EventArgs e)
        {
            // The preset read from the panel's rows goes to standard output before the result is
            // set to OK.
            Console.Write(Panel.GetEelPreset().ToString());
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            List<string> rest = new List<string>(args);
            // Remove takes out the first "--ok" wherever it stands and returns whether it was
            // found, so the flag can come before or after the positional arguments.
            bool autoOk = rest.Remove("--ok");
            // Fewer than two positional arguments exit with code 2.
            if (rest.Count < 2)
            {
                Console.Error.WriteLine("usage: VEELExample.exe <reason e.g. 03> <employment e.g. E1001> [<absence time period>] [--ok]");
                return 2;
            }
            // The reason argument is prefixed with "EELRODP_", so "03" becomes EELRODP_03. An
            // unknown value makes Enum.Parse throw.
            EELReasonOfDeliveryPresetEnum reason = (EELReasonOfDeliveryPresetEnum)Enum.Parse(typeof(EELReasonOfDeliveryPresetEnum), "EELRODP_" + rest[0]);
            EEEmployment employment = EEEmployment.GetEEEmployment(rest[1]);
            // Without an explicit absence period, the employment must have at least one absence
            // time.
            if (rest.Count < 3 && employment.GetAbsentTimes().Count == 0)
            {
                Console.Error.WriteLine("usage: VEELExample.exe <reason e.g. 03> <employment e.g. E1001> <absence time period> [--ok]: " + rest[1] + " has no absence times");
                return 2;
            }
            // Takes the given absence period, or else the first absence time of the employment.
            EEAbsentTimeTP absentTime = rest.Count > 2 ? EEAbsentTimeTP.GetEEAbsentTimeTP(rest[2]) : employment.GetAbsentTimes()[0];
            Application.EnableVisualStyles();
            using (EelExampleForm form = new EelExampleForm(reason, employment, absentTime))
            {
                if (autoOk)
                    form.Shown += (s, e) => form.OkButton.PerformClick();
                Application.Run(form);
                // The exit code is 0 after OK and 1 after Cancel or closing the window.
                return form.DialogResult == DialogResult.OK ? 0 : 1;
            }
        }
    }
}
