/*
 * Dialog that adds a search engine or edits the one it is given. Saving refuses an empty field
 * with a message; otherwise it inserts or updates the engine through SearchEngineService and
 * leaves the saved engine in SearchEngineItem. Closing without saving leaves SearchEngineItem as
 * it was given, null for a new engine.
 */
using BrowseSimulation.Entity;
using BrowseSimulation.Service;
using System;
using System.Windows.Forms;

namespace BrowseSimulation.UI
{
    public partial class SearchEngineForm : ManageForm
    {
        public SearchEngineForm()
        {
            InitializeComponent();
        }

        public SearchEngineForm(SearchEngine searchEngine) : this()
        {
            SearchEngineItem = searchEngine;
            txtName.Text = searchEngine.Name;
            txtUrl.Text = searchEngine.Url;
            txtItemSeletor.Text = searchEngine.ItemSeletor;
            txtLinkSelector.Text = searchEngine.LinkSelector;
            cbInjectJquery.Checked = searchEngine.InjectJquery;
        }

        public SearchEngine SearchEngineItem { get; private set; }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(txtName.Text) || String.IsNullOrWhiteSpace(txtUrl.Text)
                || String.IsNullOrWhiteSpace(txtItemSeletor.Text) || String.IsNullOrWhiteSpace(txtLinkSelector.Text))
            {
                MessageBox.Show("名称、网址和选择器都不能为空。", "提示");
                return;
            }

            SearchEngine searchEngine = new SearchEngine();
            searchEngine.Name = txtName.Text.Trim();
            searchEngine.Url = txtUrl.Text.Trim();
            searchEngine.ItemSeletor = txtItemSeletor.Text.Trim();
            searchEngine.LinkSelector = txtLinkSelector.Text.Trim();
            searchEngine.InjectJquery = cbInjectJquery.Checked;
            SearchEngineService service = new SearchEngineService();
            if (SearchEngineItem == null)
            {
                service.Insert(searchEngine);
            }
            else
            {
                // Update copies only the fields above; the rest keep their stored values.
                searchEngine.Id = SearchEngineItem.Id;
                searchEngine.NextPageSelector = SearchEngineItem.NextPageSelector;
                service.Update(searchEngine);
            }
            SearchEngineItem = searchEngine;
            Close();
        }
    }
}
