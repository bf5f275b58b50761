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

            DateFromLabel.Text = "Date from";
            DateFromLabel.Location = new Point(8, 10);
            DateFromLabel.Size = new Size(70, 16);
            DateFromPicker.Name = "DateFromPicker";
            DateFromPicker.Format = DateTimePickerFormat.Short;
            DateFromPicker.ShowCheckBox = true;
            DateFromPicker.Checked = false;
            DateFromPicker.Location = new Point(80, 6);
            DateFromPicker.Size = new Size(120, 20);
            DateFromPicker.TabIndex = 0;
            DateFromPicker.ValueChanged += FilterChanged;
            DateUntilLabel.Text = "until";
            DateUntilLabel.Location = new Point(210, 10);
            DateUntilLabel.Size = new Size(40, 16);
            DateUntilPicker.Name = "DateUntilPicker";
            DateUntilPicker.Format = DateTimePickerFormat.Short;
            DateUntilPicker.ShowCheckBox = true;
            DateUntilPicker.Checked = false;
            DateUntilPicker.Location = new Point(252, 6);
            DateUntilPicker.Size = new Size(120, 20);
            DateUntilPicker.TabIndex = 1;
            DateUntilPicker.ValueChanged += FilterChanged;
            WithErrorsCheckBox.Name = "WithErrorsCheckBox";
            WithErrorsCheckBox.Text = "With errors only";
            WithErrorsCheckBox.Location = new Point(390, 6);
            WithErrorsCheckBox.Size = new Size(140, 20);
            WithErrorsCheckBox.TabIndex = 2;
            WithErrorsCheckBox.CheckedChanged += FilterChanged;
            ReferenceNumberLabel.Text = "Reference number";
            ReferenceNumberLabel.Location = new Point(8, 38);
            ReferenceNumberLabel.Size = new Size(100, 16);
            ReferenceNumberEdit.Name = "ReferenceNumberEdit";
            ReferenceNumberEdit.Location = new Point(110, 34);
            ReferenceNumberEdit.Size = new Size(120, 20);
            ReferenceNumberEdit.TabIndex = 3;
            ReferenceNumberEdit.KeyDown += FilterKeyDown;
            SequenceNumberLabel.Text = "Sequence number";
            SequenceNumberLabel.Location = new Point(240, 38);
            SequenceNumberLabel.Size = new Size(100, 16);
            SequenceNumberEdit.Name = "SequenceNumberEdit";
            SequenceNumberEdit.Location = new Point(342, 34);
            SequenceNumberEdit.Size = new Size(120, 20);
            SequenceNumberEdit.TabIndex = 4;
            SequenceNumberEdit.KeyDown += FilterKeyDown;
            SearchButton.Name = "SearchButton";
            SearchButton.Text = "Search";
            SearchButton.Location = new Point(474, 32);
            SearchButton.Size = new Size(80, 23);
            SearchButton.TabIndex = 5;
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
