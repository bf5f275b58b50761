// Stand-in for the maker's VFrameworkComponents library: TTransferSessionListPanel, the frame of the transfer session list.
using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace VFrameworkComponents
{
    /// <summary>
    ///   A filter (date from/until, with errors only, reference number, sequence number) above a grid
    ///   of transfer sessions. Changing the filter reloads the list.
    /// </summary>
    public class TTransferSessionListPanel : UserControl
    {
        public Panel FilterPanel;
        public Label DateFromLabel;
        public DateTimePicker DateFromPicker;
        public Label DateUntilLabel;
        public DateTimePicker DateUntilPicker;
        public CheckBox WithErrorsCheckBox;
        public Label ReferenceNumberLabel;
        public TextBox ReferenceNumberEdit;
        public Label SequenceNumberLabel;
        public TextBox SequenceNumberEdit;
        public Button SearchButton;
        public VStateGrid Grid;
        public TVTranslator Translator;

        protected TransferSessionListState mState;

        public TTransferSessionListPanel()
        {
            InitializeComponent();
        }

        private static void Place(Control c, string name, string text, int x, int y, int width, int height, int tabIndex)
        {
            if (name != null)
                c.Name = name;
            if (text != null)
                c.Text = text;
            c.Location = new Point(x, y);
            c.Size = new Size(width, height);
            if (tabIndex >= 0)
                c.TabIndex = tabIndex;
        }

        private void InitializeComponent()
        {
            FilterPanel = new Panel();
            DateFromLabel = new Label();
            DateFromPicker = new DateTimePicker();
            DateUntilLabel = new Label();
            DateUntilPicker = new DateTimePicker();
            WithErrorsCheckBox = new CheckBox();
            ReferenceNumberLabel = new Label();
            ReferenceNumberEdit = new TextBox();
            SequenceNumberLabel = new Label();
            SequenceNumberEdit = new TextBox();
            SearchButton = new Button();
            Grid = new VStateGrid();
            Translator = new TVTranslator();
            FilterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
            SuspendLayout();

            Place(DateFromLabel, null, "Date from", 8, 10, 70, 16, -1);
            Place(DateFromPicker, "DateFromPicker", null, 80, 6, 120, 20, 0);
            Place(DateUntilLabel, null, "until", 210, 10, 40, 16, -1);
            Place(DateUntilPicker, "DateUntilPicker", null, 252, 6, 120, 20, 1);
            foreach (DateTimePicker picker in new[] { DateFromPicker, DateUntilPicker })
            {
                picker.Format = DateTimePickerFormat.Short;
                picker.ShowCheckBox = true;
                picker.Checked = false;
                picker.ValueChanged += FilterChanged;
            }
            Place(WithErrorsCheckBox, "WithErrorsCheckBox", "With errors only", 390, 6, 140, 20, 2);
            WithErrorsCheckBox.CheckedChanged += FilterChanged;
            Place(ReferenceNumberLabel, null, "Reference number", 8, 38, 100, 16, -1);
            Place(ReferenceNumberEdit, "ReferenceNumberEdit", null, 110, 34, 120, 20, 3);
            ReferenceNumberEdit.KeyDown += FilterKeyDown;
            Place(SequenceNumberLabel, null, "Sequence number", 240, 38, 100, 16, -1);
            Place(SequenceNumberEdit, "SequenceNumberEdit", null, 342, 34, 120, 20, 4);
            SequenceNumberEdit.KeyDown += FilterKeyDown;
            Place(SearchButton, "SearchButton", "Search", 474, 32, 80, 23, 5);
            SearchButton.Click += FilterChanged;
            FilterPanel.Name = "FilterPanel";
            FilterPanel.Dock = DockStyle.Top;
            FilterPanel.Height = 62;
            FilterPanel.Controls.AddRange(new Control[] { DateFromLabel, DateFromPicker, DateUntilLabel, DateUntilPicker,
                WithErrorsCheckBox, ReferenceNumberLabel, ReferenceNumberEdit, SequenceNumberLabel, SequenceNumberEdit, SearchButton });

            Grid.Name = "Grid";
            Grid.Dock = DockStyle.Fill;
            Grid.ReadOnly = true;
            Grid.MultiSelect = false;
            Grid.BackgroundColor = SystemColors.Control;
            Grid.TabIndex = 6;
            Grid.Columns.AddRange(new DataGridViewColumn[] {
                Column("Grid_ReferenceNumber", "Reference Number", 110),
                Column("Grid_SequenceNumber", "Sequence Number", 100),
                Column("Grid_Date", "Date", 80),
                Column("Grid_Kind", "Kind", 120),
                Column("Grid_State", "State", 90),
                Column("Grid_Items", "Records", 60),
                Column("Grid_Open", "Not Imported", 80),
                Column("Grid_Errors", "Errors", 60),
                Column("Grid_User", "User", 80) });
            Grid.Columns[Grid.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            Translator.Name = "Translator";
            Translator.Module = "base";
            Translator.ParentControl = this;

            Controls.Add(Grid);
            Controls.Add(FilterPanel);
            Controls.Add(Translator);
            Name = "TTransferSessionListPanel";
            Size = new Size(600, 400);
            FilterPanel.ResumeLayout(false);
            FilterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)Grid).EndInit();
            ResumeLayout(false);
        }

        private static VDataGridEditColumn Column(string name, string header, int width)
        {
            VDataGridEditColumn column = new VDataGridEditColumn();
            column.Name = name;
            column.HeaderText = header;
            column.Width = width;
            return column;
        }

        public void SetState(TransferSessionListState state)
        {
            mState = state;
        }

        public TransferSessionListState GetState()
        {
            return mState;
        }

        public DateTime? GetDateFrom()
        {
            return DateFromPicker.Checked ? DateFromPicker.Value.Date : (DateTime?)null;
        }

        public DateTime? GetDateUntil()
        {
            return DateUntilPicker.Checked ? DateUntilPicker.Value.Date : (DateTime?)null;
        }

        private void FilterChanged(object sender, EventArgs e)
        {
            if (mState != null && mState.IsCurrentState())
                mState.GetController().Reload();
        }

        private void FilterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                FilterChanged(sender, e);
            }
        }
    }
}
