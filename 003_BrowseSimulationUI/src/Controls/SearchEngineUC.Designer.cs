using CCWin.SkinControl;

namespace BrowseSimulation.UI.Controls
{
    partial class SearchEngineUC
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvSearchEngine = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemSelector = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLinkSelector = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnAdd = new BSSkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchEngine)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSearchEngine
            // 
            this.dgvSearchEngine.AllowUserToAddRows = false;
            this.dgvSearchEngine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchEngine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colUrl,
            this.colItemSelector,
            this.colLinkSelector,
            this.colEdit,
            this.colDelete});
            this.dgvSearchEngine.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvSearchEngine.Location = new System.Drawing.Point(0, 0);
            this.dgvSearchEngine.Name = "dgvSearchEngine";
            this.dgvSearchEngine.ReadOnly = true;
            this.dgvSearchEngine.RowTemplate.Height = 23;
            this.dgvSearchEngine.Size = new System.Drawing.Size(972, 512);
            this.dgvSearchEngine.TabIndex = 7;
            this.dgvSearchEngine.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchEngine_CellContentClick);
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 180;
            // 
            // colUrl
            // 
            this.colUrl.DataPropertyName = "Url";
            this.colUrl.HeaderText = "网址";
            this.colUrl.Name = "colUrl";
            this.colUrl.ReadOnly = true;
            this.colUrl.Width = 175;
            // 
            // colItemSelector
            // 
            this.colItemSelector.DataPropertyName = "ItemSeletor";
            this.colItemSelector.HeaderText = "结果项选择器";
            this.colItemSelector.Name = "colItemSelector";
            this.colItemSelector.ReadOnly = true;
            this.colItemSelector.Width = 210;
            // 
            // colLinkSelector
            // 
            this.colLinkSelector.DataPropertyName = "LinkSelector";
            this.colLinkSelector.HeaderText = "链接选择器";
            this.colLinkSelector.Name = "colLinkSelector";
            this.colLinkSelector.ReadOnly = true;
            this.colLinkSelector.Width = 252;
            // 
            // colEdit
            // 
            this.colEdit.HeaderText = "修改";
            this.colEdit.Name = "colEdit";
            this.colEdit.ReadOnly = true;
            this.colEdit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEdit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colEdit.Text = "修改";
            this.colEdit.UseColumnTextForButtonValue = true;
            this.colEdit.Width = 55;
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "删除";
            this.colDelete.Name = "colDelete";
            this.colDelete.ReadOnly = true;
            this.colDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDelete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDelete.Text = "删除";
            this.colDelete.ToolTipText = "删除";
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
            this.btnAdd.Location = new System.Drawing.Point(0, 517);
            this.btnAdd.MouseBack = null;
            this.btnAdd.MouseBaseColor = System.Drawing.Color.White;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormlBack = null;
            this.btnAdd.Size = new System.Drawing.Size(88, 23);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "新      增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // SearchEngineUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvSearchEngine);
            this.Name = "SearchEngineUC";
            this.Size = new System.Drawing.Size(972, 545);
            this.Load += new System.EventHandler(this.SearchEngineUC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchEngine)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView dgvSearchEngine;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemSelector;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLinkSelector;
        private System.Windows.Forms.DataGridViewButtonColumn colEdit;
        private System.Windows.Forms.DataGridViewButtonColumn colDelete;
        private BSSkinButton btnAdd;
    }
}
