/*
 * Designer part of SearchEngineForm: its fields and their layout.
 */
namespace BrowseSimulation.UI
{
    partial class SearchEngineForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblItemSeletor = new System.Windows.Forms.Label();
            this.txtItemSeletor = new System.Windows.Forms.TextBox();
            this.lblLinkSelector = new System.Windows.Forms.Label();
            this.txtLinkSelector = new System.Windows.Forms.TextBox();
            this.cbInjectJquery = new System.Windows.Forms.CheckBox();
            this.btnSave = new BrowseSimulation.UI.Controls.BSSkinButton();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "名称";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(100, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(380, 21);
            this.txtName.TabIndex = 0;
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(12, 45);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Text = "网址";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(100, 42);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(380, 21);
            this.txtUrl.TabIndex = 1;
            // 
            // lblItemSeletor
            // 
            this.lblItemSeletor.AutoSize = true;
            this.lblItemSeletor.Location = new System.Drawing.Point(12, 75);
            this.lblItemSeletor.Name = "lblItemSeletor";
            this.lblItemSeletor.Text = "结果项选择器";
            // 
            // txtItemSeletor
            // 
            this.txtItemSeletor.Location = new System.Drawing.Point(100, 72);
            this.txtItemSeletor.Name = "txtItemSeletor";
            this.txtItemSeletor.Size = new System.Drawing.Size(380, 21);
            this.txtItemSeletor.TabIndex = 2;
            // 
            // lblLinkSelector
            // 
            this.lblLinkSelector.AutoSize = true;
            this.lblLinkSelector.Location = new System.Drawing.Point(12, 105);
            this.lblLinkSelector.Name = "lblLinkSelector";
            this.lblLinkSelector.Text = "链接选择器";
            // 
            // txtLinkSelector
            // 
            this.txtLinkSelector.Location = new System.Drawing.Point(100, 102);
            this.txtLinkSelector.Name = "txtLinkSelector";
            this.txtLinkSelector.Size = new System.Drawing.Size(380, 21);
            this.txtLinkSelector.TabIndex = 3;
            // 
            // cbInjectJquery
            // 
            this.cbInjectJquery.AutoSize = true;
            this.cbInjectJquery.Location = new System.Drawing.Point(100, 132);
            this.cbInjectJquery.Name = "cbInjectJquery";
            this.cbInjectJquery.TabIndex = 4;
            this.cbInjectJquery.Text = "注入jQuery";
            this.cbInjectJquery.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(405, 160);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SearchEngineForm
            // 
            this.ClientSize = new System.Drawing.Size(495, 195);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.lblItemSeletor);
            this.Controls.Add(this.txtItemSeletor);
            this.Controls.Add(this.lblLinkSelector);
            this.Controls.Add(this.txtLinkSelector);
            this.Controls.Add(this.cbInjectJquery);
            this.Controls.Add(this.btnSave);
            this.Name = "SearchEngineForm";
            this.Text = "搜索引擎";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblItemSeletor;
        private System.Windows.Forms.TextBox txtItemSeletor;
        private System.Windows.Forms.Label lblLinkSelector;
        private System.Windows.Forms.TextBox txtLinkSelector;
        private System.Windows.Forms.CheckBox cbInjectJquery;
        private BrowseSimulation.UI.Controls.BSSkinButton btnSave;
    }
}
