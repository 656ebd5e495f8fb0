using BrowseSimulation.UI;

namespace BrowseSimulation.UI.Controls
{
    partial class SearchEngineEntryUC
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
            this.components = new System.ComponentModel.Container();
            this.dgvSearchEngineEntry = new System.Windows.Forms.DataGridView();
            this.colMatchIdentifier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPages = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPageTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnAdd = new BSSkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchEngineEntry)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSearchEngineEntry
            // 
            this.dgvSearchEngineEntry.AllowUserToAddRows = false;
            this.dgvSearchEngineEntry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchEngineEntry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMatchIdentifier,
            this.colKeyword,
            this.colPages,
            this.colPageTo,
            this.colEdit,
            this.colDelete});
            this.dgvSearchEngineEntry.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvSearchEngineEntry.Location = new System.Drawing.Point(0, 0);
            this.dgvSearchEngineEntry.Name = "dgvSearchEngineEntry";
            this.dgvSearchEngineEntry.ReadOnly = true;
            this.dgvSearchEngineEntry.RowTemplate.Height = 23;
            this.dgvSearchEngineEntry.Size = new System.Drawing.Size(972, 513);
            this.dgvSearchEngineEntry.TabIndex = 6;
            this.dgvSearchEngineEntry.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchEngineEntry_CellContentClick);
            this.dgvSearchEngineEntry.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvSearchEngineEntry_RowPostPaint);
            // 
            // colMatchIdentifier
            // 
            this.colMatchIdentifier.DataPropertyName = "MatchIdentifier";
            this.colMatchIdentifier.HeaderText = "匹配标识";
            this.colMatchIdentifier.Name = "colMatchIdentifier";
            this.colMatchIdentifier.ReadOnly = true;
            this.colMatchIdentifier.Width = 180;
            // 
            // colKeyword
            // 
            this.colKeyword.DataPropertyName = "Keyword";
            this.colKeyword.HeaderText = "关键词";
            this.colKeyword.Name = "colKeyword";
            this.colKeyword.ReadOnly = true;
            this.colKeyword.Width = 175;
            // 
            // colPages
            // 
            this.colPages.DataPropertyName = "Pages";
            this.colPages.HeaderText = "页数";
            this.colPages.Name = "colPages";
            this.colPages.ReadOnly = true;
            this.colPages.Width = 210;
            // 
            // colPageTo
            // 
            this.colPageTo.DataPropertyName = "PageTo";
            this.colPageTo.HeaderText = "翻页至";
            this.colPageTo.Name = "colPageTo";
            this.colPageTo.ReadOnly = true;
            this.colPageTo.Width = 252;
            // 
            // colEdit
            // 
            this.colEdit.HeaderText = "编辑";
            this.colEdit.Name = "colEdit";
            this.colEdit.ReadOnly = true;
            this.colEdit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEdit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colEdit.Text = "编辑";
            this.colEdit.UseColumnTextForButtonValue = true;
            this.colEdit.Width = 55;
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "删除确认";
            this.colDelete.Name = "colDelete";
            this.colDelete.ReadOnly = true;
            this.colDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDelete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDelete.Text = "删除确认";
            this.colDelete.ToolTipText = "删除确认";
            this.colDelete.UseColumnTextForButtonValue = true;
            this.colDelete.Width = 55;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BaseColor = System.Drawing.Color.Silver;
            this.btnAdd.BorderColor = System.Drawing.Color.Gray;
            this.btnAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAdd.DownBack = null;
            this.btnAdd.DownBaseColor = System.Drawing.Color.Silver;
            this.btnAdd.Location = new System.Drawing.Point(0, 519);
            this.btnAdd.MouseBack = null;
            this.btnAdd.MouseBaseColor = System.Drawing.Color.White;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormlBack = null;
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // SearchEngineEntryUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvSearchEngineEntry);
            this.Name = "SearchEngineEntryUC";
            this.Size = new System.Drawing.Size(972, 545);
            this.Load += new System.EventHandler(this.SearchEngineEntry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchEngineEntry)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvSearchEngineEntry;
        private BSSkinButton btnAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMatchIdentifier;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyword;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPages;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPageTo;
        private System.Windows.Forms.DataGridViewButtonColumn colEdit;
        private System.Windows.Forms.DataGridViewButtonColumn colDelete;
    }
}
