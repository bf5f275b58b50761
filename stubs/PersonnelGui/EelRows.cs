// Stand-in for the payroll module's PersonnelGui row controls: one labelled input per row (UserControls the
// EEL specifications panels stack); the choice rows list the personnel stand-in's master data.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelWrapper;
using VarCom10;

namespace PersonnelGui
{
    // Common layout: the caption at x=185 (the panel shifts rows 180 px left), the input at x=440.
    public class EelRow : UserControl
    {
        protected const int InputLeft = 440;
        public TVLabel VLabel;

        public EelRow(string text, bool bold)
        {
            Size = new Size(700, 26);
            VLabel = new TVLabel();
            VLabel.Text = text;
            VLabel.AutoSize = false;
            VLabel.Location = new Point(185, 5);
            VLabel.Size = new Size(InputLeft - 190, 18);
            if (bold)
                VLabel.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(VLabel);
        }

        protected T Place<T>(T control, int left, int width, bool enabled) where T : Control
        {
            control.Location = new Point(left, 2);
            control.Size = new Size(width, 22);
            control.Enabled = enabled;
            Controls.Add(control);
            return control;
        }

        // A drop-down list of (key, text) entries, the first one empty.
        protected TVComboBox Choice(List<KeyValuePair<string, string>> entries, List<string> keys, int width, bool enabled)
        {
            TVComboBox combo = Place(new TVComboBox(), InputLeft, width, enabled);
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            keys.Add("");
            combo.Items.Add("");
            foreach (KeyValuePair<string, string> e in entries)
            {
                keys.Add(e.Key);
                combo.Items.Add(e.Value);
            }
            combo.SelectedIndex = 0;
            return combo;
        }
    }

    public class LabelRow : EelRow
    {
        public LabelRow(string text) : base(text, false)
        {
            VLabel.Width = 500;
        }
    }

    public class HeadlineRow : EelRow
    {
        public HeadlineRow(string text) : base(text, true)
        {
            VLabel.Width = 400;
        }
    }

    public class BooleanRow : EelRow
    {
        public TVCheckBox VCheckBox;

        public BooleanRow(string text, bool enabled) : base(text, false)
        {
            VCheckBox = Place(new TVCheckBox(), InputLeft, 24, enabled);
        }

        public void AddChangedListener(EventHandler handler)
        {
            VCheckBox.CheckedChanged += handler;
        }
    }

    public class IntRow : EelRow
    {
        public TVNumberField VNumberField;

        public IntRow(string text, int digits, bool enabled) : base(text, false)
        {
            VNumberField = Place(new TVNumberField(), InputLeft, 20 + 10 * digits, enabled);
            VNumberField.IntegerOnly = true;
            VNumberField.MaxLength = digits;
            VNumberField.SetInt(0);
        }
    }

    public class TextRow : EelRow
    {
        public TVEdit VEdit;

        public TextRow(string text, int maxLength, bool enabled) : base(text, false)
        {
            VEdit = Place(new TVEdit(), InputLeft, 200, enabled);
            VEdit.MaxLength = maxLength;
        }
    }

    public class DateRow : EelRow
    {
        public TVDateField VDateField;

        public DateRow(string text, bool enabled) : base(text, false)
        {
            VDateField = Place(new TVDateField(), InputLeft, 100, enabled);
        }

        public void AddChangedListener(EventHandler handler)
        {
            VDateField.TextChanged += handler;
        }
    }

    public class AmountRow : EelRow
    {
        public TVNumberField VNumberField;

        public AmountRow(string text, bool enabled) : base(text, false)
        {
            VNumberField = Place(new TVNumberField(), InputLeft, 100, enabled);
            VNumberField.SetFixed(new VFixed(0, 2));
        }
    }

    // Choice of a statistical value (Statistikwert) of the payroll; GetObjectId is its oid or "".
    public class StatisticalValueRow : EelRow
    {
        private readonly List<string> mKeys = new List<string>();
        public TVComboBox VComboBox;

        public StatisticalValueRow(string text, bool enabled) : base(text, false)
        {
            VComboBox = Choice(PersonnelStore.Entries("StatisticalValue", "Id"), mKeys, 230, enabled);
        }

        public string GetObjectId()
        {
            return VComboBox.SelectedIndex < 0 ? "" : mKeys[VComboBox.SelectedIndex];
        }
    }

    // Choice of a value type (Anwenderwertart) of the payroll; GetOidValueType is its oid or "".
    public class ValueTypeRow : EelRow
    {
        private readonly List<string> mKeys = new List<string>();
        public TVComboBox VComboBox;

        public ValueTypeRow(string text, bool enabled) : base(text, false)
        {
            VComboBox = Choice(PersonnelStore.Entries("ValueType", "Id"), mKeys, 230, enabled);
        }

        public string GetOidValueType()
        {
            return VComboBox.SelectedIndex < 0 ? "" : mKeys[VComboBox.SelectedIndex];
        }
    }

    // Choice of the accident insurer (Unfallversicherungsträger); GetIKNr is its Institutionskennzeichen or "".
    public class IkuvRow : EelRow
    {
        private readonly List<string> mKeys = new List<string>();
        public TVComboBox VComboBox;

        public IkuvRow(string text, bool enabled) : base(text, false)
        {
            List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> e in PersonnelStore.Entries("AccidentInsurer", "IKNr"))
                entries.Add(new KeyValuePair<string, string>(e.Key, e.Key + " " + e.Value));
            VComboBox = Choice(entries, mKeys, 230, enabled);
        }

        public string GetIKNr()
        {
            return VComboBox.SelectedIndex < 0 ? "" : mKeys[VComboBox.SelectedIndex];
        }
    }

    public class EnumsRow<T> : EelRow where T : struct
    {
        private readonly EnumStringList<T> mStringList;
        public TVComboBox VComboBox;

        public EnumsRow(string text, EnumStringList<T> stringList, int width, bool enabled)
            : this(text, stringList, stringList.GetEnum(0), width, enabled)
        {
        }

        public EnumsRow(string text, EnumStringList<T> stringList, T defaultValue, int width, bool enabled) : base(text, false)
        {
            mStringList = stringList;
            VComboBox = Place(new TVComboBox(), InputLeft, width, enabled);
            VComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            VComboBox.Items.AddRange(stringList.Strings.ToArray());
            VComboBox.SelectedIndex = Math.Max(0, stringList.GetIndex(defaultValue));
        }

        public T GetEnum()
        {
            return VComboBox.SelectedIndex < 0 ? default(T) : mStringList.GetEnum(VComboBox.SelectedIndex);
        }

        public int GetInt()
        {
            return Convert.ToInt32(GetEnum());
        }

        public void AddChangedListener(EventHandler handler)
        {
            VComboBox.SelectedIndexChanged += handler;
        }
    }

    public class ThreeDatesRow : EelRow
    {
        public TVDateField VDateField1;
        public TVDateField VDateField2;
        public TVDateField VDateField3;

        public ThreeDatesRow(string text, bool enabled) : base(text, false)
        {
            VDateField1 = Place(new TVDateField(), InputLeft, 90, enabled);
            VDateField2 = Place(new TVDateField(), InputLeft + 95, 90, enabled);
            VDateField3 = Place(new TVDateField(), InputLeft + 190, 90, enabled);
        }

        public VDate GetDate1() { return VDateField1.GetVDate(); }
        public VDate GetDate2() { return VDateField2.GetVDate(); }
        public VDate GetDate3() { return VDateField3.GetVDate(); }
    }

    public class ThreeAmountsRow : EelRow
    {
        public TVNumberField VNumberField1;
        public TVNumberField VNumberField2;
        public TVNumberField VNumberField3;

        public ThreeAmountsRow(string text, int digits, int decimals, bool enabled) : base(text, false)
        {
            VNumberField1 = Place(new TVNumberField(), InputLeft, 90, enabled);
            VNumberField2 = Place(new TVNumberField(), InputLeft + 95, 90, enabled);
            VNumberField3 = Place(new TVNumberField(), InputLeft + 190, 90, enabled);
            foreach (TVNumberField field in new[] { VNumberField1, VNumberField2, VNumberField3 })
            {
                field.MaxLength = digits + decimals + 1;
                field.SetFixed(new VFixed(0, decimals));
            }
        }

        public VFixed GetValue1() { return VNumberField1.GetFixed(); }
        public VFixed GetValue2() { return VNumberField2.GetFixed(); }
        public VFixed GetValue3() { return VNumberField3.GetFixed(); }
    }
}
