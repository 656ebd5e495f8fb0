/*
 * Designer part of SearchEngineEntryForm: its fields and their layout.
 */
namespace BrowseSimulation.UI
{
    partial class SearchEngineEntryForm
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
            this.lblSearchEngine = new System.Windows.Forms.Label();
            this.cbSearchEngine = new System.Windows.Forms.ComboBox();
            this.lblMatchIdentifier = new System.Windows.Forms.Label();
            this.txtMatchIdentifier = new System.Windows.Forms.TextBox();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.lblPages = new System.Windows.Forms.Label();
            this.numPages = new System.Windows.Forms.NumericUpDown();
            this.lblPageTo = new System.Windows.Forms.Label();
            this.numPageTo = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new BrowseSimulation.UI.Controls.BSSkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.numPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPageTo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSearchEngine
            // 
            this.lblSearchEngine.AutoSize = true;
            this.lblSearchEngine.Location = new System.Drawing.Point(12, 15);
            this.lblSearchEngine.Name = "lblSearchEngine";
            this.lblSearchEngine.Text = "搜索引擎";
            // 
            // cbSearchEngine
            // 
            this.cbSearchEngine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSearchEngine.Location = new System.Drawing.Point(100, 12);
            this.cbSearchEngine.Name = "cbSearchEngine";
            this.cbSearchEngine.Size = new System.Drawing.Size(380, 20);
            this.cbSearchEngine.TabIndex = 0;
            // 
            // lblMatchIdentifier
            // 
            this.lblMatchIdentifier.AutoSize = true;
            this.lblMatchIdentifier.Location = new System.Drawing.Point(12, 45);
            this.lblMatchIdentifier.Name = "lblMatchIdentifier";
            this.lblMatchIdentifier.Text = "匹配标识";
            // 
            // txtMatchIdentifier
            // 
            this.txtMatchIdentifier.Location = new System.Drawing.Point(100, 42);
            this.txtMatchIdentifier.Name = "txtMatchIdentifier";
            this.txtMatchIdentifier.Size = new System.Drawing.Size(380, 21);
            this.txtMatchIdentifier.TabIndex = 1;
            // 
            // lblKeyword
            // 
            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Location = new System.Drawing.Point(12, 75);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Text = "关键词";
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(100, 72);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(380, 21);
            this.txtKeyword.TabIndex = 2;
            // 
            // lblPages
            // 
            this.lblPages.AutoSize = true;
            this.lblPages.Location = new System.Drawing.Point(12, 105);
            this.lblPages.Name = "lblPages";
            this.lblPages.Text = "页数";
            // 
            // numPages
            // 
            this.numPages.Location = new System.Drawing.Point(100, 102);
            this.numPages.Maximum = int.MaxValue;
            this.numPages.Name = "numPages";
            this.numPages.Size = new System.Drawing.Size(120, 21);
            this.numPages.TabIndex = 3;
            // 
            // lblPageTo
            // 
            this.lblPageTo.AutoSize = true;
            this.lblPageTo.Location = new System.Drawing.Point(12, 135);
            this.lblPageTo.Name = "lblPageTo";
            this.lblPageTo.Text = "翻页至";
            // 
            // numPageTo
            // 
            this.numPageTo.Location = new System.Drawing.Point(100, 132);
            this.numPageTo.Maximum = int.MaxValue;
            this.numPageTo.Name = "numPageTo";
            this.numPageTo.Size = new System.Drawing.Size(120, 21);
            this.numPageTo.TabIndex = 4;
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
            // SearchEngineEntryForm
            // 
            this.ClientSize = new System.Drawing.Size(495, 195);
            this.Controls.Add(this.lblSearchEngine);
            this.Controls.Add(this.cbSearchEngine);
            this.Controls.Add(this.lblMatchIdentifier);
            this.Controls.Add(this.txtMatchIdentifier);
            this.Controls.Add(this.lblKeyword);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.lblPages);
            this.Controls.Add(this.numPages);
            this.Controls.Add(this.lblPageTo);
            this.Controls.Add(this.numPageTo);
            this.Controls.Add(this.btnSave);
            this.Name = "SearchEngineEntryForm";
            this.Text = "搜索引擎条目";
            this.Load += new System.EventHandler(this.SearchEngineEntryForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPageTo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSearchEngine;
        private System.Windows.Forms.ComboBox cbSearchEngine;
        private System.Windows.Forms.Label lblMatchIdentifier;
        private System.Windows.Forms.TextBox txtMatchIdentifier;
        private System.Windows.Forms.Label lblKeyword;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.Label lblPages;
        private System.Windows.Forms.NumericUpDown numPages;
        private System.Windows.Forms.Label lblPageTo;
        private System.Windows.Forms.NumericUpDown numPageTo;
        private BrowseSimulation.UI.Controls.BSSkinButton btnSave;
    }
}
