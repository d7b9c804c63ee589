/*
 * Hosts a Windows Forms DataGridView inside this WPF UserControl and adds context-menu,
 * row-tracking and numeric-edit highlighting to it. The constructor wires the grid's events.
 * Key-up and mouse clicks record the hit row in HitRowIndex. A right-click on a cell also records
 * the column's DataPropertyName and shows contextMenuStrip1, whose item visibility depends on how
 * many items callers added through ContextMenuItems. Editing a double or int text cell turns it
 * light green and saves its prior value in olddata, and ending the edit restores white. The
 * editing text box is meanwhile coloured by whether its text parses as a double.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using System.Windows.Markup;
using System.CodeDom.Compiler;



using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace CommonControls
{
    /// <summary>
    /// DataGridView 封装类
    /// </summary>
    public partial class DataGridForms : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// 内部DataGridView 控件
        /// </summary>
        private DataGridView dataGrid;
        /// <summary>
        /// WinForm ContextMenu
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// 编辑前单元格的原始数值
        /// </summary>
        private double olddata;

        #region 属性
        /// <summary>
        /// 内部Form 上面添加的菜单项
        /// </summary>
        public ToolStripItemCollection ContextMenuItems
        {
            get
            {
                // Returns the menu's live collection, so items added here appear in the menu;
                // grid_MouseClick only shows the menu when it holds exactly four items or exactly
                // one.
                return this.contextMenuStrip1.Items;
            }
        }

        /// <summary>
        /// 菜单点击对应的列索引
        /// </summary>
        public int HitColumnIndex
        {
            get; set;
        }

        /// <summary>
        /// 菜单点击对应的行索引
        /// </summary>
        public int HitRowIndex
        {
            // Updated by grid_KeyUp and by left and right clicks. A click on a header or blank
            // area stores -1, because HitTest reports no row there.
            get; private set;
        }

        /// <summary>
        /// 列宽
        /// </summary>
        public double SectionWidthVaule
        {
            get; set;
        }

        /// <summary>
        /// 获取ContextMenu
        /// </summary>
        public ContextMenuStrip ContextMenu
        {
            get
            {
                return this.contextMenuStrip1;
            }
        }

        /// <summary>
        /// 菜单点击列的属性名
        /// </summary>
        public string HitColumnPropertyName
        {
            // Filled only by a right-click that lands on a cell, so it can hold the column of an
            // earlier click.
            get; set;
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataGridForms()
        {
            this.dataGrid = new DataGridView();
            this.contextMenuStrip1 = new ContextMenuStrip();
            this.InitializeComponent();
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            this.dataGrid.KeyUp += new KeyEventHandler(grid_KeyUp);
            this.dataGrid.MouseClick += new MouseEventHandler(grid_MouseClick);
            this.dataGrid.CellBeginEdit += new DataGridViewCellCancelEventHandler(grid_CellBeginEdit);
            this.dataGrid.DataError += new DataGridViewDataErrorEventHandler(grid_DataError);
            this.dataGrid.CellEndEdit += new DataGridViewCellEventHandler(grid_CellEndEdit);
            this.dataGrid.EditingControlShowing +=
                new DataGridViewEditingControlShowingEventHandler(InnerDataGrid_EditingControlShowing);
            // formHost is only available after InitializeComponent has run, so the grid is
            // attached here rather than before that call.
            this.formHost.Child = this.dataGrid;
        }

        #region 事件
        #region DataGrid 选中 Row 事件
        /// <summary>
        /// DataGrid 选中 Row 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grid_KeyUp(object sender, KeyEventArgs e)
        {
            // CurrentRow is null when the grid has no rows or no current cell, and HitRowIndex
            // then keeps its old value.
            if (this.dataGrid.CurrentRow != null)
            {
                this.HitRowIndex = this.dataGrid.CurrentRow.Index;
            }
        }
        #endregion

        #region 单元格 结束编辑
        /// <summary>
        /// 单元格 结束编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grid_CellEndEdit(object sender,
            DataGridViewCellEventArgs e)
        {
            // Only text box cells can carry the edit highlight, so checkbox, combo and other cell
            // types are skipped.
            DataGridViewTextBoxCell cell = this.InnerDataGrid[e.ColumnIndex, e.RowIndex]
                as DataGridViewTextBoxCell;
            // Matches the exact green set in grid_CellBeginEdit, so a cell given any other
            // background elsewhere keeps it.
            if (cell != null && cell.Style != null
                && cell.Style.BackColor == System.Drawing.Color.FromArgb(153, 255, 153))
            {
                cell.Style.BackColor =
                    System.Drawing.Color.FromArgb(255, 255, 255);
            }
            // Repaints the grid so the restored white background shows at once.
            this.InnerDataGrid.Refresh();
        }
        #endregion

        #region 数据错误
        /// <summary>
        /// 数据错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Swallows the grid's conversion and commit errors so no exception is thrown and the
            // default error dialog is not shown.
            e.ThrowException = false;
        }
        #endregion

        #region ContextMenu
        /// <summary>
        /// ContextMenu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grid_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView dg = sender as DataGridView;

            if (e.Button == MouseButtons.Right && dg != null)
            {
                // e.X and e.Y are relative to the grid, which is the coordinate space HitTest
                // expects.
                DataGridView.HitTestInfo info = dg.HitTest(e.X, e.Y);
                this.HitRowIndex = info.RowIndex;
                // A right-click on a header or empty area gives a negative row or column index, so
                // no menu is shown and HitColumnPropertyName keeps its previous value.
                if (info.RowIndex < 0 || info.ColumnIndex < 0 || this.contextMenuStrip1.Items == null)
                {
                    return;
                }

                this.HitColumnPropertyName = dg.Columns[info.ColumnIndex].DataPropertyName;
                // The grid-relative mouse position is treated as relative to this WPF control and
                // converted to screen pixels; the casts below truncate any fractional part.
                Point p = this.PointToScreen(new Point(e.X, e.Y));
                // With four items the first is hidden and the other three are shown. With one item
                // that item is hidden, yet the strip is still opened. Any other count opens no
                // menu.
                if (this.contextMenuStrip1.Items.Count == 4)
                {
                    this.contextMenuStrip1.Items[0].Visible = false;
                    this.contextMenuStrip1.Items[1].Visible = true;
                    this.contextMenuStrip1.Items[2].Visible = true;
                    this.contextMenuStrip1.Items[3].Visible = true;
                    this.contextMenuStrip1.Show(new System.Drawing.Point((int)p.X, (int)p.Y));
                }
                else if (this.contextMenuStrip1.Items.Count == 1)
                {
                    this.contextMenuStrip1.Items[0].Visible = false;
                    this.contextMenuStrip1.Show(new System.Drawing.Point((int)p.X, (int)p.Y));
                }

                return;
            }

            // A left click only updates the row, so HitColumnPropertyName is unchanged.
            if (e.Button == MouseButtons.Left && dg != null)
            {
                this.HitRowIndex = dg.HitTest(e.X, e.Y).RowIndex;
            }
        }
        #endregion
        #endregion

        #region 内部DataGridview 的事件
        #region 单元格 开始编辑
        /// <summary>
        /// 单元格 开始编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grid_CellBeginEdit(
                object sender,
                DataGridViewCellCancelEventArgs e)
        {
            // The indexer throws for out-of-range indices, but the grid raises this event with the
            // indices of the cell entering edit mode.
            DataGridViewTextBoxCell cell = this.InnerDataGrid[e.ColumnIndex, e.RowIndex]
                as DataGridViewTextBoxCell;
            if (cell == null)
            {
                return;
            }

            // Only numeric values are highlighted. Strings, nulls and other types return without
            // changing the colour or olddata, so olddata then still holds the value from an
            // earlier edit.
            if (cell.Value is double)
            {
                if (cell.Style != null)
                {

                    cell.Style.BackColor =
                        System.Drawing.Color.FromArgb(153, 255, 153);

                    // olddata is written only when the style is present, so it stays paired with
                    // the green highlight.
                    this.olddata = (double)cell.Value;
                }
                return;
            }

            if (cell.Value is int)
            {
                if (cell.Style != null)
                {
                    cell.Style.BackColor =
                         System.Drawing.Color.FromArgb(153, 255, 153);
                    // The int goes through its string form into a double, so 42 becomes "42" and
                    // then 42.0. Both steps use the current culture, so the text round-trips.
                    this.olddata = double.Parse(cell.Value.ToString());

                }
                return;
            }
            return;
        }
        #endregion

        #region DataGrid 可编辑控件 显示事件
        /// <summary>
        /// DataGrid 可编辑控件 显示事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void InnerDataGrid_EditingControlShowing(
                object sender,
                DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors are hooked; other editing controls, such as combo boxes, get
            // no live validation.
            DataGridViewTextBoxEditingControl editor
                    = e.Control as DataGridViewTextBoxEditingControl;
            if (editor != null)
            {
                editor.TextChanged += new EventHandler(editor_TextChanged);
                editor.KeyDown += new KeyEventHandler(editor_KeyDown);
            }
        }
        #endregion

        #region 文本框正在编辑事件
        /// <summary>
        /// 文本框正在编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void editor_KeyDown(
                object sender,
                KeyEventArgs e)
        {
            // Enter is left unhandled so the grid still processes it.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = false;
            }
        }
        #endregion

        #region text 改变事件
        /// <summary>
        /// text 改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void editor_TextChanged(
                object sender,
                EventArgs e)
        {
            DataGridViewTextBoxEditingControl editor
                = sender as DataGridViewTextBoxEditingControl;
            if (editor == null)
            {
                return;
            }
            double newValue;
            // TryParse uses the current culture. Empty text or "abc" fails and turns the editor
            // light red, while "12.5" succeeds and turns it green.
            if (!double.TryParse(editor.Text, out newValue))
            {
                editor.BackColor = System.Drawing.Color.FromArgb(240, 128, 128);
                return;
            }
            // This is the same green used for a cell being edited, so valid input matches the
            // cell's highlight.
            editor.BackColor = System.Drawing.Color.FromArgb(153, 255, 153);
        }
        #endregion
        #endregion

        #region 内部对象
        /// <summary>
        /// 内部DataGridView 控件
        /// </summary>
        public DataGridView InnerDataGrid
        {
            get
            {
                // Gives callers direct access to the hosted grid for data binding and column
                // setup, and the edit handlers in this class read cells through it as well.
                return this.dataGrid;
            }
        }
        #endregion

    }
}
