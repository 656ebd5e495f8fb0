/*
 * Shows stored search-engine entries in a read-only grid and keeps it in step with add, edit and
 * delete actions. On load, BindDgvSearchEngineEntry fetches every entry through
 * SearchEngineEntryService and binds the list. Edit and delete buttons in each row go to the
 * cell-click handler. Edits and deletes change the bound list in place at the clicked row index,
 * then re-bind it, so the row index must match the list position. Adding re-fetches the whole list
 * once the dialog closes.
 */
using BrowseSimulation.Entity;
using BrowseSimulation.Service;
using BrowseSimulation.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrowseSimulation.UI.Controls
{
    public partial class SearchEngineEntryUC : UserControl
    {
        public SearchEngineEntryUC()
        {
            InitializeComponent();
        }

        private void SearchEngineEntry_Load(object sender, EventArgs e)
        {
            // Skips the service call while the control is hosted by the designer.
            if (this.DesignMode)
                return;

            this.BindDgvSearchEngineEntry();
        }

        private void dgvSearchEngineEntry_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks come with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                DataGridViewColumn column = this.dgvSearchEngineEntry.Columns[e.ColumnIndex];
                SearchEngineEntry searchEngineEntry = this.dgvSearchEngineEntry.Rows[e.RowIndex].DataBoundItem as SearchEngineEntry;
                if (column.Name == "colEdit")
                {
                    SearchEngineEntryForm searchEngineEntryForm = new SearchEngineEntryForm(searchEngineEntry);
                    // The closure captures this row index, so the edited entry replaces the list
                    // item at the same position once the dialog closes.
                    searchEngineEntryForm.FormClosed += (s, fe) => RefreshGridView(e.RowIndex, searchEngineEntryForm.SearchEngineEntryItem);
                    searchEngineEntryForm.ShowDialog(this);
                    searchEngineEntryForm.Dispose();
                }
                else if (column.Name == "colDelete")
                {
                    if(MessageBox.Show("确定删除此搜索引擎条目?","删除确认",MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Deletes from storage by Id first, then removes the same position from
                        // the bound list rather than re-querying.
                        new SearchEngineEntryService().Delete(searchEngineEntry.Id);

                        // 局部刷新当前dataGridView
                        List<SearchEngineEntry> searchEngineEntries = this.dgvSearchEngineEntry.DataSource as List<SearchEngineEntry>;
                        searchEngineEntries.RemoveAt(e.RowIndex);
                        ((CurrencyManager)this.dgvSearchEngineEntry.BindingContext[searchEngineEntries]).Refresh();
                        // List<T> raises no change notifications, so the grid is switched to an
                        // empty list and back to make it re-read the edited list.
                        this.dgvSearchEngineEntry.DataSource = new List<SearchEngineEntry>();
                        this.dgvSearchEngineEntry.DataSource = searchEngineEntries;
                    }
                }
            }
        }

        private void dgvSearchEngineEntry_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Leaves 4 pixels of the header width free and draws the 1-based row number
            // right-aligned, e.g. row index 0 shows "1".
            Rectangle rHeader = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, 
                this.dgvSearchEngineEntry.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                this.dgvSearchEngineEntry.RowHeadersDefaultCellStyle.Font, rHeader,
                this.dgvSearchEngineEntry.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// 刷新某一行
        /// </summary>
        /// <param name="rowIndex">需要刷新的行索引</param>
        /// <param name="updatedSearchEngineEntry">更新后的实体</param>
        private void RefreshGridView(int rowIndex, SearchEngineEntry updatedSearchEngineEntry)
        {
            // 局部刷新当前dataGridView
            List<SearchEngineEntry> searchEngineEntries = this.dgvSearchEngineEntry.DataSource as List<SearchEngineEntry>;
            searchEngineEntries[rowIndex] = updatedSearchEngineEntry;
            this.dgvSearchEngineEntry.DataSource = new List<SearchEngineEntry>();
            this.dgvSearchEngineEntry.DataSource = searchEngineEntries;
        }

        /// <summary>
        /// 更新整个DataGridView
        /// </summary>
        private void BindDgvSearchEngineEntry()
        {
            // Turned off so only the designer-defined columns appear.
            this.dgvSearchEngineEntry.AutoGenerateColumns = false;
            this.dgvSearchEngineEntry.DataSource = new List<SearchEngineEntry>();
            SearchEngineEntryService searchEngineEntryService = new SearchEngineEntryService();
            this.dgvSearchEngineEntry.DataSource = searchEngineEntryService.Search(int.MaxValue, 1, null, null, "Id", false);
        }

        /// <summary>
        /// 添加搜索引擎条目
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Form form = new SearchEngineEntryForm();
            // Re-binds on every close, whatever the dialog result.
            form.FormClosing += (s, fe) => BindDgvSearchEngineEntry();
            form.ShowDialog();
            form.Dispose();
        }
    }
}
