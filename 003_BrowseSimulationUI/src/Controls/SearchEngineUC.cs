/*
 * Shows every search engine from SearchEngineService in a grid and keeps the grid's bound
 * List<SearchEngine> in step with the add, edit and delete actions, so the list is not reloaded.
 * The Load handler fills the grid once. The add button and the grid's button columns open
 * SearchEngineForm or a confirmation prompt, then change the in-memory list. After each change the
 * list is rebound.
 */
using BrowseSimulation.Entity;
using BrowseSimulation.Service;
using BrowseSimulation.UI.Controls;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrowseSimulation.UI.Controls
{
    /// <summary>
    /// 搜索引擎用户控件
    /// </summary>
    public partial class SearchEngineUC : UserControl
    {
        public SearchEngineUC()
        {
            InitializeComponent();
        }
        #region 事件处理
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The FormClosed handler runs before ShowDialog returns. It reads the item the dialog
            // leaves in SearchEngineItem.
            SearchEngineForm form = new SearchEngineForm();
            form.FormClosed += (s, fe) =>
            {
                // A null item or an Id of 0 or less leaves the grid untouched.
                if (form.SearchEngineItem != null && form.SearchEngineItem.Id > 0)
                {
                    var datasource = (List<SearchEngine>)this.dgvSearchEngine.DataSource;
                    if (datasource == null) { datasource = new List<SearchEngine>(); }
                    // Index 0 puts the new entry at the top of the grid.
                    datasource.Insert(0, form.SearchEngineItem);
                    // Assigning the same list object again would not refresh the grid, so a
                    // throwaway empty list is bound first to force a rebind.
                    this.dgvSearchEngine.DataSource = new List<Keyword>();
                    this.dgvSearchEngine.DataSource = datasource;
                }
            };
            form.ShowDialog(this);
            form.Dispose();
        }
        private void BindDGV()
        {
            // With auto-generation off, only the designer columns show, each mapped by its
            // DataPropertyName.
            this.dgvSearchEngine.AutoGenerateColumns = false;
            this.dgvSearchEngine.DataSource = new List<SearchEngine>();
            SearchEngineService service = new SearchEngineService();
            this.dgvSearchEngine.DataSource = service.Search(int.MaxValue, 1, null, null, null, false);
        }

        private void dgvSearchEngine_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                DataGridViewColumn column = dgvSearchEngine.Columns[e.ColumnIndex];
                SearchEngine item = dgvSearchEngine.Rows[e.RowIndex].DataBoundItem as SearchEngine;
                // Compares against the column Name values set in the designer.
                if (column.Name == "colEdit")
                {
                    SearchEngineForm form = new SearchEngineForm(item);
                    form.FormClosed += (s, fe) =>
                    {
                        var datasource = (List<SearchEngine>)this.dgvSearchEngine.DataSource;
                        // Assumes the clicked row index is still the item's position in the bound
                        // list.
                        datasource[e.RowIndex] = form.SearchEngineItem;
                        this.dgvSearchEngine.DataSource = new List<Keyword>();
                        this.dgvSearchEngine.DataSource = datasource;
                    };
                    form.ShowDialog(this);
                    form.Dispose();
                }
                else if (column.Name == "colDelete")
                {
                    if (MessageBox.Show("确认要删除该记录吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        SearchEngineService service = new SearchEngineService();
                        // The record is deleted through the service before the row leaves the
                        // list.
                        service.Delete(item.Id);
                        var datasource = (List<SearchEngine>)this.dgvSearchEngine.DataSource;
                        datasource.RemoveAt(e.RowIndex);
                        ((CurrencyManager)this.dgvSearchEngine.BindingContext[datasource]).Refresh();
                        this.dgvSearchEngine.DataSource = new List<Keyword>();
                        this.dgvSearchEngine.DataSource = datasource;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Handles the Load event of the SearchEngineUC control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SearchEngineUC_Load(object sender, EventArgs e)
        {
            // Skips the service query when the control is hosted in the designer.
            if (!this.DesignMode)
            {
                BindDGV();
            }
        }
    }
}
