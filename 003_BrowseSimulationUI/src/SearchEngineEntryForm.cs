/*
 * Dialog that adds a search engine entry or edits the one it is given. The engine is chosen from
 * the stored ones. Saving refuses a missing engine or an empty field with a message; otherwise it
 * inserts or updates the entry through SearchEngineEntryService and leaves the saved entry in
 * SearchEngineEntryItem. Closing without saving leaves SearchEngineEntryItem as it was given.
 */
using BrowseSimulation.Entity;
using BrowseSimulation.Service;
using System;
using System.Windows.Forms;

namespace BrowseSimulation.UI
{
    public partial class SearchEngineEntryForm : ManageForm
    {
        public SearchEngineEntryForm()
        {
            InitializeComponent();
        }

        public SearchEngineEntryForm(SearchEngineEntry searchEngineEntry) : this()
        {
            SearchEngineEntryItem = searchEngineEntry;
            txtMatchIdentifier.Text = searchEngineEntry.MatchIdentifier;
            txtKeyword.Text = searchEngineEntry.Keyword;
            numPages.Value = searchEngineEntry.Pages;
            numPageTo.Value = searchEngineEntry.PageTo;
        }

        public SearchEngineEntry SearchEngineEntryItem { get; private set; }

        private void SearchEngineEntryForm_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            cbSearchEngine.DisplayMember = "Name";
            cbSearchEngine.ValueMember = "Id";
            cbSearchEngine.DataSource = new SearchEngineService().Search(int.MaxValue, 1, null, null, null, false);
            if (SearchEngineEntryItem != null)
            {
                cbSearchEngine.SelectedValue = SearchEngineEntryItem.SearchEngineId;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cbSearchEngine.SelectedValue == null || String.IsNullOrWhiteSpace(txtMatchIdentifier.Text)
                || String.IsNullOrWhiteSpace(txtKeyword.Text))
            {
                MessageBox.Show("搜索引擎、匹配标识和关键词都不能为空。", "提示");
                return;
            }

            SearchEngineEntry searchEngineEntry = new SearchEngineEntry();
            searchEngineEntry.SearchEngineId = (int)cbSearchEngine.SelectedValue;
            searchEngineEntry.MatchIdentifier = txtMatchIdentifier.Text.Trim();
            searchEngineEntry.Keyword = txtKeyword.Text.Trim();
            searchEngineEntry.Pages = (int)numPages.Value;
            searchEngineEntry.PageTo = (int)numPageTo.Value;
            SearchEngineEntryService service = new SearchEngineEntryService();
            if (SearchEngineEntryItem == null)
            {
                service.Insert(searchEngineEntry);
            }
            else
            {
                searchEngineEntry.Id = SearchEngineEntryItem.Id;
                service.Update(searchEngineEntry);
            }
            SearchEngineEntryItem = searchEngineEntry;
            Close();
        }
    }
}
