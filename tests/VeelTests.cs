/*
 * Exercises the specifications panel outside the program by hosting it in a plain form on sample
 * personnel data, which is copied next to the test binaries. Each test builds the panel for one
 * reason-of-delivery preset and one employment and checks which rows are visible. It then changes
 * a control and reads the result back through the panel's fields or GetEelPreset. Show hands its
 * form out to the caller, which disposes it through using. The last test covers the Escape key in
 * the example window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PReportsWrapper;
using VEEL;
using Xunit;

namespace VTransferCorrection.Tests
{
    public class VeelTests
    {
        // Hosts the panel as the example's window does, on the personnel stand-in's sample data.
        static TVEELSpecificationsPanel3 Show(string reason, string employment, out Form form)
        {
            EEEmployment ee = Employment(employment);
            EEAbsentTimeTP absent = ee.GetAbsentTimes()[0];
            form = new Form();
            form.ClientSize = new Size(640, 560);
            TVEELSpecificationsPanel3 panel = new TVEELSpecificationsPanel3();
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            form.Controls.Add(panel);
            // The preset enum value is built by name from the two-digit reason, so an unknown code
            // throws in Enum.Parse; the panel gets the first absence's begin date and then that
            // absence's Oid.
            panel.InitPanel((EELReasonOfDeliveryPresetEnum)Enum.Parse(typeof(EELReasonOfDeliveryPresetEnum), "EELRODP_" + reason), ee, absent.GetDateFrom());
            panel.SetOidAbsentTimeTP(absent.GetOid());
            // The form is shown and events are pumped because Visible reads false on a form that
            // was never shown, which would make every row look hidden.
            form.Show();
            Application.DoEvents();
            return panel;
        }

        // An employment of the example's personnel data.
        static EEEmployment Employment(string employment)
        {
            // The sample file is found two directories above the one holding App.SampleFile and is
            // copied over any earlier copy in the base directory before the employment is loaded.
            string data = Path.Combine(new FileInfo(App.SampleFile()).Directory.Parent.Parent.FullName, "001_VEEL", "example", "Personnel.xml");
            File.Copy(data, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Personnel.xml"), true);
            return EEEmployment.GetEEEmployment(employment);
        }

        /// <summary>
        /// A row counts as shown only if it is not null, is a direct child of the panel, and is
        /// Visible.
        /// </summary>
        static bool Shown(TVEELSpecificationsPanel3 panel, Control row) { return row != null && panel.Controls.Contains(row) && row.Visible; }

        /// <summary>
        /// Formats the first day of a month as VDate text, so that expected month fields compare in
        /// the form the panel shows them.
        /// </summary>
        static string Month(int year, int month) { return new VDate(new DateTime(year, month, 1)).ToString(); }

        static void AssertNoOverlap(TVEELSpecificationsPanel3 panel)
        {
            // Sorts the tops of all the panel's direct children, hidden ones included, and
            // requires every gap to be at least 20 pixels; for example, tops 0, 24, 48 pass, while
            // 0, 24, 40 fail at the 16-pixel gap.
            var tops = panel.Controls.Cast<Control>().Select(c => c.Top).OrderBy(t => t).ToList();
            Assert.All(tops.Skip(1).Zip(tops, (b, a) => b - a), d => Assert.True(d >= 20, "rows overlap"));
        }

        [Fact]
        public void InitPanelLaysOutTheRowsTheReasonCallsFor()
        {
            Form form;
            TVEELSpecificationsPanel3 p = Show("02", "E1002", out form);
            using (form)
            {
                // Reason 02 shows the exemption and response rows and hides the wage and
                // absence-period rows.
                Assert.True(Shown(p, p.KeineFreiSt) && Shown(p, p.BegrzFreiSt) && Shown(p, p.ResponseEel));
                Assert.False(Shown(p, p.Entgeltart) || Shown(p, p.AbwZeitraumAel) || Shown(p, p.DauEntgErh));
            }
            p = Show("03", "E1001", out form);
            using (form)
            {
                // Reason 03 shows the absence-period and three-month rows, and the first month
                // field starts disabled.
                Assert.True(Shown(p, p.AbwZeitraumAel) && Shown(p, p.DauEntgErh) && Shown(p, p.DreiMonate) && Shown(p, p.Entgeltart) && Shown(p, p.StatisticalValue6));
                Assert.False(Shown(p, p.StatisticalValue0) || Shown(p, p.KeineFreiSt) || Shown(p, p.AnrVorErk));
                Assert.False(p.DreiMonate.VDateField1.Enabled);
            }
            p = Show("11", "E1002", out form);
            using (form)
            {
                Assert.True(Shown(p, p.Wertart) && Shown(p, p.BruttoAbw) && Shown(p, p.AnrVorErk));
                // For E1002 under reason 11, VereinbBrutto is prefilled with 3450.50.
                Assert.Equal(3450.50m, p.VereinbBrutto.VNumberField.GetFixed().ToDecimal());
                Assert.False(Shown(p, p.StatisticalValue0) || Shown(p, p.DauEntgErh));
                AssertNoOverlap(p);
            }
        }

        [Fact]
        public void AnspruchBegrenztAufTageShowsTheDays()
        {
            Form form;
            TVEELSpecificationsPanel3 p = Show("23", "E1001", out form);
            using (form)
            {
                // Index 2 hides BegrzFreiSt and index 1 shows it; the preset then holds the
                // selected index and the typed days as text, "1" and "14".
                p.KeineFreiSt.VComboBox.SelectedIndex = 2;
                Assert.False(p.BegrzFreiSt.Visible);
                p.KeineFreiSt.VComboBox.SelectedIndex = 1;
                Assert.True(p.BegrzFreiSt.Visible);
                p.BegrzFreiSt.VNumberField.Text = "14";
                EelPreset preset = p.GetEelPreset();
                Assert.Equal(new[] { "1", "14" }, new[] { preset.Get("KeineFreiSt"), preset.Get("BegrzFreiSt") });
            }
        }

        [Fact]
        public void ANewEntgeltartSwapsTheHourWageAndPieceRateRows()
        {
            Form form;
            TVEELSpecificationsPanel3 p = Show("11", "E1001", out form);
            using (form)
            {
                // For E1001 under reason 11, index 1 of Entgeltart swaps the two statistical rows
                // for the gross rows and prefills 2890; the preset carries the index and the
                // amount with two decimals.
                Assert.True(Shown(p, p.StatisticalValue0) && Shown(p, p.StatisticalValue1));
                p.Entgeltart.VComboBox.SelectedIndex = 1;
                Assert.False(Shown(p, p.StatisticalValue0) || Shown(p, p.StatisticalValue1));
                Assert.True(Shown(p, p.BruttoAbw) && Shown(p, p.VereinbBrutto));
                Assert.Equal(2890m, p.VereinbBrutto.VNumberField.GetFixed().ToDecimal());
                AssertNoOverlap(p);
                Assert.Equal(new[] { "2", "2890.00" }, new[] { "Entgeltart", "VereinbBrutto" }.Select(n => p.GetEelPreset().Get(n)));

                // Index 2 keeps BruttoAbw but hides VereinbBrutto, whose preset value falls back
                // to 0.00; index 0 restores the statistical rows, and the layout must still have
                // no overlaps.
                p.Entgeltart.VComboBox.SelectedIndex = 2;
                Assert.False(Shown(p, p.VereinbBrutto));
                Assert.True(Shown(p, p.BruttoAbw));
                Assert.Equal("0.00", p.GetEelPreset().Get("VereinbBrutto"));
                p.Entgeltart.VComboBox.SelectedIndex = 0;
                Assert.False(Shown(p, p.BruttoAbw));
                Assert.True(Shown(p, p.StatisticalValue0) && Shown(p, p.StatisticalValue1));
                AssertNoOverlap(p);
            }
        }

        [Fact]
        public void ImBescheinigungszeitraumTakesTheMonthsOfTheAbsencePeriodUntilTheBeginChanges()
        {
            Form form;
            TVEELSpecificationsPanel3 p = Show("03", "E1001", out form);
            using (form)
            {
                CheckBox box = p.DauEntgErh.VCheckBox;
                // Ticking DauEntgErh fills three consecutive months and enables all three month
                // and gross fields.
                box.Checked = true;
                Assert.Equal(new[] { Month(2023, 12), Month(2024, 1), Month(2024, 2) }, new[] { p.DreiMonate.VDateField1.Text, p.DreiMonate.VDateField2.Text, p.DreiMonate.VDateField3.Text });
                Assert.True(p.DreiMonate.VDateField3.Enabled && p.DreiBrutto.VNumberField3.Enabled);

                // Moving the begin of the absence period unticks the box and clears and disables
                // the month fields.
                p.AbwZeitraumAel.VDateField.SetDate(new DateTime(2024, 1, 15));
                Assert.False(box.Checked);
                Assert.Equal("", p.DreiMonate.VDateField1.Text);
                Assert.False(p.DreiMonate.VDateField1.Enabled || p.DreiBrutto.VNumberField1.Enabled);

                // Ticked again with a begin in the middle of a month, only two months are filled;
                // the third stays empty and its gross field stays disabled.
                box.Checked = true;
                Assert.Equal(new[] { Month(2024, 1), Month(2024, 2), "" }, new[] { p.DreiMonate.VDateField1.Text, p.DreiMonate.VDateField2.Text, p.DreiMonate.VDateField3.Text });
                Assert.False(p.DreiBrutto.VNumberField3.Enabled);
                p.DreiBrutto.VNumberField1.Text = "3100";
                // The preset writes the box as lowercase true and the begin as the first day of
                // its month, and it writes Brutto1 in the invariant culture, so it is parsed in
                // that culture.
                EelPreset preset = p.GetEelPreset();
                Assert.Equal(new[] { "true", Month(2024, 1), Month(2024, 1), Month(2024, 2) },
                    new[] { "DauEntgErh", "AbwZeitraumAel", "Monat1", "Monat2" }.Select(n => preset.Get(n)));
                Assert.Equal(3100m, decimal.Parse(preset.Get("Brutto1"), System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Fact]
        public void TheExampleWindowClosesOnEscape()
        {
            EEEmployment ee = Employment("E1001");
            using (VEELExample.EelExampleForm form = new VEELExample.EelExampleForm(EELReasonOfDeliveryPresetEnum.EELRODP_03, ee, ee.GetAbsentTimes()[0]))
            {
                form.Show();
                Application.DoEvents();
                // ProcessDialogKey is protected, so reflection calls it to deliver Escape as if it
                // were pressed; the form must then report Cancel and be hidden.
                typeof(Form).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { Keys.Escape });
                Application.DoEvents();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                Assert.False(form.Visible);
            }
        }
    }
}
