// Stand-in for the maker's VarCom10 library: VGrid (the framework's DataGridView) and VStateGrid, the grid a list state fills and reads.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
    public delegate void OnFormatCellEvent(int ACol, int ARow, ref VCellFormatter formatter);
    public delegate void OnCanEditCellEvent(object Sender, int ACol, int ARow, ref bool CanEdit);
    public delegate void OnGetEditorTypeEvent(int ACol, int ARow, ref TEditorType AEditor);
    public delegate void VGridRowChangingEvent(object Sender, int OldRow, int NewRow, ref bool Allow);
    public delegate void VGridGetFormatTypeEvent(int ACol, int ARow, ref VCostCentreBase.VFormatType vFormat, ref int DecimalPlaces);
    public delegate void OnCellLookupEvent(object Sender, int ACol, int ARow);

    public enum TEditorType
    {
        edNormal,
        edLookup,
        edCheckBox,
        edDate,
        edFixed,
        edNone
    }

    /// <summary>A text column of a VStateGrid.</summary>
    public class VDataGridEditColumn : DataGridViewTextBoxColumn
    {
        public VDataGridEditColumn()
        {
            SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }

    /// <summary>
    ///   The framework's grid. Cells hold raw values (strings, VDate, VFixed, DateTime, bool) written
    ///   with SetCellValue and shown through cell formatters (VOnFormatCell, OnGetFormatType, or a
    ///   list state's GridGetCellFormatter/GridGetFormat). Bound to a list state (VStateGrid.SetState),
    ///   row r shows the state's BO r: row changes go to the state (SetSelected), edits are checked
    ///   (GridIsCellEditable, GridEditorExit) and mark it changed (EnableSave). A lookup cell (editor type edLookup,
    ///   a VDetailCellFormatter or the format FORMAT_VLOOKUP) offers its lookup (OnCellLookup) by the "..." button
    ///   of its editing box or by F4.
    /// </summary>
    public class VGrid : DataGridView
    {
        protected VBaseListState mState;
        private int mRowsCount;
        private int mUpdateCount;
        private int mCurrentRow = -1;
        private string mEditValue;
        private Label mLookupButton;

        public event OnFormatCellEvent VOnFormatCell;
        public event OnCanEditCellEvent OnCanEditCell;
        public event OnGetEditorTypeEvent OnGetEditorType;
        public event VGridRowChangingEvent OnRowChanging;
        public event VGridGetFormatTypeEvent OnGetFormatType;
        public event OnCellLookupEvent OnCellLookup;

        public VGrid()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        // ---- designer properties
        public object AdditionalExcelInfo { get; set; }
        public bool AdvanceOnEnter { get; set; }
        public StringCollection ColumnHidden { get; set; }
        public StringCollection ColumnHide { get; set; }
        public bool EditorMode { get; set; }
        public int FixedCols { get; set; }
        public ImageList GridImages { get; set; }
        public bool ShowMaxMinDate { get; set; }
        public bool ShowZero { get; set; }
        public int VFixedColumns { get; set; }
        public bool VRowSelection { get; set; }

        /// <summary>Number of data rows.</summary>
        public int RowsCount
        {
            get { return ColumnCount == 0 ? mRowsCount : Rows.Count; }
            set
            {
                mRowsCount = Math.Max(0, value);
                if (ColumnCount == 0)
                    return;
                BeginUpdate();
                try
                {
                    LeaveRows(mRowsCount, int.MaxValue);
                    while (Rows.Count > mRowsCount)
                        Rows.RemoveAt(Rows.Count - 1);
                    if (Rows.Count < mRowsCount)
                        Rows.Add(mRowsCount - Rows.Count);
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        // ---- updates made by the program don't count as user actions
        public void BeginUpdate()
        {
            mUpdateCount++;
        }

        public void EndUpdate()
        {
            if (mUpdateCount > 0)
                mUpdateCount--;
        }

        private bool IsUpdating()
        {
            return mUpdateCount > 0 || (mState != null && mState.GetController() != null && mState.GetController().IsInUpdate());
        }

        // ---- cells
        public void SetCellValue(int col, int row, object value)
        {
            SetCellValue(col, row, value, false);
        }

        public void SetCellValue(int col, int row, object value, bool redraw)
        {
            if (row < 0 || col < 0 || col >= ColumnCount)
                return;
            BeginUpdate();
            try
            {
                if (row >= Rows.Count)
                    RowsCount = row + 1;
                Rows[row].Cells[col].Value = value;
                if (IsCurrentCellInEditMode && CurrentCell == Rows[row].Cells[col])
                {
                    RefreshEdit();
                    mEditValue = value == null ? "" : value.ToString();
                }
            }
            finally
            {
                EndUpdate();
            }
            if (redraw)
                InvalidateCell(col, row);
        }

        public object GetCellValue(int col, int row)
        {
            if (row < 0 || row >= Rows.Count || col < 0 || col >= ColumnCount)
                return null;
            return Rows[row].Cells[col].Value;
        }

        public string GetCellValueAsString(int col, int row)
        {
            object value = GetCellValue(col, row);
            if (value == null)
                return "";
            VCellFormatter formatter = GetFormatter(col, row);
            if (formatter != null && !(value is string))
                return formatter.Format(value);
            return value.ToString();
        }

        public VFixed GetCellValueAsFixed(int col, int row)
        {
            object value = GetCellValue(col, row);
            VFixed vFixed = value as VFixed;
            if (vFixed != null)
                return vFixed;
            if (value is decimal)
                return new VFixed((decimal)value);
            if (value is int)
                return new VFixed((decimal)(int)value);
            if (value is double)
                return new VFixed((decimal)(double)value);
            return FixedHelper.GetDbFixed(value == null ? "" : value.ToString());
        }

        public VDate GetCellValueAsVDate(int col, int row)
        {
            object value = GetCellValue(col, row);
            VDate vDate = value as VDate;
            if (vDate != null)
                return vDate;
            if (value is DateTime)
                return new VDate((DateTime)value);
            DateTime date;
            if (value != null && DateTime.TryParse(value.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                return new VDate(date);
            return new VDate(DateTime.MinValue);
        }

        public int GetCellValueAsInt(int col, int row)
        {
            object value = GetCellValue(col, row);
            if (value is int)
                return (int)value;
            if (value is VFixed)
                return (int)((VFixed)value).ToDecimal();
            decimal number;
            if (value != null && decimal.TryParse(value.ToString(), NumberStyles.Number, CultureInfo.CurrentCulture, out number))
                return (int)number;
            return 0;
        }

        public bool GetCellValueAsBool(int col, int row)
        {
            object value = GetCellValue(col, row);
            if (value is bool)
                return (bool)value;
            string text = value == null ? "" : value.ToString();
            return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(text, "yes", StringComparison.OrdinalIgnoreCase);
        }

        // ---- rows and columns
        public void Empty()
        {
            BeginUpdate();
            try
            {
                LeaveRows(0, int.MaxValue);
                Rows.Clear();
                mRowsCount = 0;
            }
            finally
            {
                EndUpdate();
            }
        }

        public void RemoveRow(int row)
        {
            if (row < 0 || row >= Rows.Count)
                return;
            BeginUpdate();
            try
            {
                LeaveRows(row, row);
                Rows.RemoveAt(row);
                mRowsCount = Rows.Count;
            }
            finally
            {
                EndUpdate();
            }
        }

        // Leaves a current cell in rows about to be removed, without moving the focus: Mono keeps a current cell
        // whose edit does not end, and its focus events then fail on a cell that no longer belongs to the grid.
        private void LeaveRows(int first, int last)
        {
            if (CurrentCell == null || CurrentCell.RowIndex < first || CurrentCell.RowIndex > last)
                return;
            if (IsCurrentCellInEditMode && !EndEdit(DataGridViewDataErrorContexts.LeaveControl))
                CancelEdit();
            CurrentCell = null;
        }

        public void SelectRow(int row)
        {
            BeginUpdate();
            try
            {
                ClearSelection();
                if (row < 0 || row >= Rows.Count)
                    return;
                int col = CurrentCell != null ? CurrentCell.ColumnIndex : FirstVisibleColumn();
                if (col >= 0)
                    CurrentCell = Rows[row].Cells[col];
                Rows[row].Selected = true;
            }
            catch (InvalidOperationException)
            {
                // the grid cannot move its current cell now (e.g. while it is being edited)
            }
            finally
            {
                EndUpdate();
            }
        }

        public void SelectCellAt(int col, int row)
        {
            if (row < 0 || row >= Rows.Count || col < 0 || col >= ColumnCount)
                return;
            BeginUpdate();
            try
            {
                CurrentCell = Rows[row].Cells[col];
            }
            catch (InvalidOperationException)
            {
                return;
            }
            finally
            {
                EndUpdate();
            }
            // the cell the program selects is that row's selection for the bound state
            if (mState != null)
                mState.SetSelected(ViewToDataRowIndex(row));
        }

        private int FirstVisibleColumn()
        {
            foreach (DataGridViewColumn column in Columns)
            {
                if (column.Visible)
                    return column.Index;
            }
            return -1;
        }

        public List<int> GetSelectedRows()
        {
            List<int> rows = new List<int>();
            foreach (DataGridViewRow row in SelectedRows)
                rows.Add(row.Index);
            if (rows.Count == 0)
            {
                foreach (DataGridViewCell cell in SelectedCells)
                {
                    if (!rows.Contains(cell.RowIndex))
                        rows.Add(cell.RowIndex);
                }
            }
            rows.Sort();
            return rows;
        }

        public int GetSelectedRowIndex()
        {
            return CurrentCell != null ? CurrentCell.RowIndex : -1;
        }

        public int GetColumnCount()
        {
            return ColumnCount;
        }

        public void SetHeaderText(int col, string text)
        {
            if (col >= 0 && col < ColumnCount)
                Columns[col].HeaderText = text;
        }

        public void AppendColumn()
        {
            Columns.Add(new VDataGridEditColumn());
        }

        public void RemoveColumn(int col)
        {
            if (col >= 0 && col < ColumnCount)
                Columns.RemoveAt(col);
        }

        /// <summary>Stored column widths of the user; none are stored here.</summary>
        public void ReadStoredColSetup()
        {
        }

        public void Reformat()
        {
            Invalidate();
        }

        // the grid shows data rows and columns in their own order
        public int DataToCellColumnIndex(int col) { return col; }
        public int CellToDataColumnIndex(int col) { return col; }
        public int ViewToCellColumnIndex(int col) { return col; }
        public int ViewToDataRowIndex(int row) { return row; }
        public int CellToDataRowIndex(int row) { return row; }

        // ---- the state's view
        private VCellFormatter GetFormatter(int col, int row)
        {
            VCellFormatter formatter = mState != null ? mState.GridGetCellFormatter(col, row) : null;
            if (VOnFormatCell != null)
                VOnFormatCell(col, row, ref formatter);
            if (formatter == null && OnGetFormatType != null)
            {
                VCostCentreBase.VFormatType format = VCostCentreBase.VFormatType.FORMAT_VTEXT;
                int decimals = 0;
                OnGetFormatType(col, row, ref format, ref decimals);
                formatter = VCellFormatter.ForFormat((VFormatType)Enum.Parse(typeof(VFormatType), format.ToString()), decimals);
            }
            if (formatter == null && mState != null)
            {
                VFormatType format = VFormatType.FORMAT_VTEXT;
                int decimals = 0;
                mState.GridGetFormat(col, row, ref format, ref decimals);
                formatter = VCellFormatter.ForFormat(format, decimals);
            }
            return formatter;
        }

        // ---- lookup cells
        private bool IsLookupCell(int col, int row)
        {
            TEditorType editor = TEditorType.edNormal;
            if (OnGetEditorType != null)
                OnGetEditorType(col, row, ref editor);
            if (editor == TEditorType.edLookup || GetFormatter(col, row) is VDetailCellFormatter)
                return true;
            VFormatType format = VFormatType.FORMAT_VTEXT;
            int decimals = 0;
            if (mState != null)
                mState.GridGetFormat(col, row, ref format, ref decimals);
            return format == VFormatType.FORMAT_VLOOKUP;
        }

        // Opens the lookup of the current cell, if it is a lookup cell; what was typed in it is its value first.
        private bool Lookup()
        {
            if (CurrentCell == null || OnCellLookup == null || !IsLookupCell(CurrentCell.ColumnIndex, CurrentCell.RowIndex))
                return false;
            if (IsCurrentCellInEditMode && CommitEdit(DataGridViewDataErrorContexts.Commit))
                mEditValue = Convert.ToString(CurrentCell.Value);
            OnCellLookup(this, CurrentCell.ColumnIndex, CurrentCell.RowIndex);
            return true;
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            if (mLookupButton == null || mLookupButton.IsDisposed)
            {
                mLookupButton = new Label();
                mLookupButton.Image = TVEditPanel.DotsImage();
                mLookupButton.Dock = DockStyle.Right;
                mLookupButton.Width = 20;
                mLookupButton.Cursor = Cursors.Default;
                mLookupButton.Click += delegate { Lookup(); };
            }
            bool lookup = OnCellLookup != null && IsLookupCell(CurrentCell.ColumnIndex, CurrentCell.RowIndex);
            mLookupButton.Parent = lookup ? e.Control : null;
            e.Control.KeyDown -= EditingControlKeyDown;
            e.Control.KeyDown += EditingControlKeyDown;
        }

        private void EditingControlKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && EditingControl == sender)
                e.Handled = Lookup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && Lookup())
                e.Handled = true;
            else
                base.OnKeyDown(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Value != null)
            {
                VCellFormatter formatter = GetFormatter(e.ColumnIndex, e.RowIndex);
                if (formatter != null)
                {
                    e.Value = formatter.Format(e.Value, ShowZero, ShowMaxMinDate);
                    e.FormattingApplied = true;
                }
                else if (!(e.Value is string))
                {
                    e.Value = VCellFormatter.Default(e.Value, ShowMaxMinDate);
                    e.FormattingApplied = true;
                }
            }
            base.OnCellFormatting(e);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            bool canEdit = mState == null || mState.GridIsCellEditable(e.ColumnIndex, e.RowIndex);
            if (OnCanEditCell != null)
                OnCanEditCell(this, e.ColumnIndex, e.RowIndex, ref canEdit);
            if (!canEdit)
                e.Cancel = true;
            else
            {
                object before = GetCellValue(e.ColumnIndex, e.RowIndex);
                mEditValue = before == null ? "" : before.ToString();
            }
            base.OnCellBeginEdit(e);
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            base.OnCellEndEdit(e);
            if (mState == null || IsUpdating())
                return;
            object cell = GetCellValue(e.ColumnIndex, e.RowIndex);
            string value = cell == null ? "" : cell.ToString();
            string before = mEditValue;
            mEditValue = null;
            // the cell was only entered, not changed
            if (before == null || before == value)
                return;
            bool valid = true;
            mState.GridEditorExit(e.ColumnIndex, e.RowIndex, ref value, ref valid);
            BeginUpdate();
            try
            {
                Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
            }
            finally
            {
                EndUpdate();
            }
            mState.EnableSave();
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            int newRow = CurrentCell == null ? -1 : CurrentCell.RowIndex;
            int oldRow = mCurrentRow;
            mCurrentRow = newRow;
            if (newRow != oldRow && OnRowChanging != null && !IsUpdating() && ContainsFocus)
            {
                bool allow = true;
                OnRowChanging(this, oldRow, newRow, ref allow);
                if (!allow && oldRow >= 0 && oldRow < Rows.Count)
                {
                    SelectRow(oldRow);
                    mCurrentRow = oldRow;
                    return;
                }
            }
            // only the user's moves count (not the grid placing its current cell when it is shown)
            if (mState == null || IsUpdating() || CurrentCell == null || !ContainsFocus)
                return;
            mState.SetSelected(ViewToDataRowIndex(CurrentCell.RowIndex));
        }

        // a click makes the grid the focused control (Mono does not give it back after a modal box closes)
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!ContainsFocus)
                Focus();
            base.OnMouseDown(e);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (mState == null || IsUpdating() || !ContainsFocus)
                return;
            mState.CheckAndSetState();
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (mState == null || e.RowIndex < 0 || !ReadOnly)
                return;
            VDocumentController controller = mState.GetController();
            if (controller != null && mState.IsCurrentState() && mState.IsStateEnabled(StateNavigation.NEXT_STATE))
                controller.NextPage();
        }
    }

    /// <summary>The grid of a list state (see VGrid).</summary>
    public class VStateGrid : VGrid
    {
        public VStateGrid()
        {
        }

        public void SetState(VBaseListState state)
        {
            mState = state;
        }

        public VBaseListState GetState()
        {
            return mState;
        }
    }
}
