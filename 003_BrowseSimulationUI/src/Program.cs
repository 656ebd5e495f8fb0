/*
 * Starts the program: a window built on ManageForm with the four panels on tabs.
 */
using BrowseSimulation.UI.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrowseSimulation.UI
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var form = new ManageForm { Text = "BrowseSimulation", ClientSize = new Size(1100, 700) };
            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(Page("搜索引擎", new SearchEngineUC()));
            tabs.TabPages.Add(Page("搜索引擎条目", new SearchEngineEntryUC()));
            tabs.TabPages.Add(Page("代理服务器", new ProxySettingUC()));
            tabs.TabPages.Add(Page("代理提取网址", new KDLSettingUC()));
            form.Controls.Add(tabs);
            Application.Run(form);
        }

        static TabPage Page(string title, Control panel)
        {
            var page = new TabPage(title) { AutoScroll = true };
            page.Controls.Add(panel);
            return page;
        }
    }
}
