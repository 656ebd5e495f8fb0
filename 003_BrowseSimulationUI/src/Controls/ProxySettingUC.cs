/*
 * Lists up to 500 stored proxy servers in a grid, lets the user tick rows one by one or all at
 * once, deletes the ticked rows through ProxyServerService and then reloads. AutoGenerateColumns
 * is off, so only the designer columns show: a tick column, a hidden Id column, and read-only
 * columns bound by property name. Load and every rebind use the same Search call, so both show the
 * same set.
 */
using BrowseSimulation.Service;
using CCWin.SkinClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BrowseSimulation.UI.Controls
{
	public class ProxySettingUC : UserControl
	{
		private IContainer components;

		private BSSkinButton btnDeleteProxy;

		private CheckBox cbProxyCheckAll;

		private DataGridView dgvProxy;

		private DataGridViewCheckBoxColumn dgvProxyColCheckbox;

		private DataGridViewTextBoxColumn dgvProxyColId;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		private DataGridViewCheckBoxColumn dataGridViewTextBoxColumn3;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;

		private BSSkinButton btnRefresh;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProxySettingUC()
		{
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnDeleteProxy_Click(object sender, EventArgs e)
		{
			ProxyServerService proxyServerService = new ProxyServerService();
			// Walks every row and deletes each one whose tick cell holds exactly true;
			// object.Equals counts a null or unticked cell as not selected. Each delete is a
			// separate service call, and the grid is rebuilt only once at the end, so row indexes
			// stay valid during the loop.
			for (int i = 0; i < this.dgvProxy.Rows.Count; i++)
			{
				if (object.Equals(this.dgvProxy.Rows[i].Cells[btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7038)].Value, true))
				{
					proxyServerService.Delete((int)this.dgvProxy.Rows[i].Cells[btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7080)].Value);
				}
			}
			this.RebindProxies();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnDeleteProxyHistory_Click(object sender, EventArgs e)
		{
			this.RebindProxies();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			this.RebindProxies();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnSaveProxySetting_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cbProxyCheckAll_CheckedChanged(object sender, EventArgs e)
		{
			// Copies the header check box state into every row's tick cell. Rows bound later start
			// unticked, because a rebind discards these unbound cell values.
			for (int i = 0; i < this.dgvProxy.Rows.Count; i++)
			{
				this.dgvProxy.Rows[i].Cells[btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7038)].Value = this.cbProxyCheckAll.Checked;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void dgvProxy_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// Draws a 1-based row number right-aligned in the row header, 4 pixels short of the
			// header's right edge; for example, row index 0 shows 1.
			Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, this.dgvProxy.RowHeadersWidth - 4, e.RowBounds.Height);
			TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), this.dgvProxy.RowHeadersDefaultCellStyle.Font, rectangle, this.dgvProxy.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProxySettingUC_Load(object sender, EventArgs e)
		{
			// DesignMode is checked so the designer does not query the service when it shows the
			// control.
			if (!base.DesignMode)
			{
				this.dgvProxy.AutoGenerateColumns = false;
				ProxyServerService proxyServerService = new ProxyServerService();
				this.dgvProxy.DataSource = proxyServerService.Search(500, 1, null, null, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2012), false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RebindProxies()
		{
			ProxyServerService proxyServerService = new ProxyServerService();
			// Binding an empty list first makes the grid rebuild its rows from scratch when the
			// new result is assigned, which also clears every tick.
			this.dgvProxy.DataSource = new List<BrowseSimulation.Entity.ProxyServer>();
			this.dgvProxy.DataSource = proxyServerService.Search(500, 1, null, null, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2012), false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new Container();
			this.btnDeleteProxy = new BSSkinButton();
			this.cbProxyCheckAll = new CheckBox();
			this.dgvProxy = new DataGridView();
			this.dgvProxyColCheckbox = new DataGridViewCheckBoxColumn();
			this.dgvProxyColId = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new DataGridViewCheckBoxColumn();
			this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
			this.btnRefresh = new BSSkinButton();
			((ISupportInitialize)this.dgvProxy).BeginInit();
			base.SuspendLayout();
			this.btnDeleteProxy.BackColor = Color.Transparent;
			this.btnDeleteProxy.BaseColor = Color.Silver;
			this.btnDeleteProxy.BorderColor = Color.Gray;
			this.btnDeleteProxy.ControlState = ControlState.Normal;
			this.btnDeleteProxy.DownBack = null;
			this.btnDeleteProxy.DownBaseColor = Color.Silver;
			this.btnDeleteProxy.Location = new Point(27, 410);
			this.btnDeleteProxy.MouseBack = null;
			this.btnDeleteProxy.MouseBaseColor = Color.White;
			this.btnDeleteProxy.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7110);
			this.btnDeleteProxy.NormlBack = null;
			this.btnDeleteProxy.Size = new Size(75, 23);
			this.btnDeleteProxy.TabIndex = 14;
			this.btnDeleteProxy.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7142);
			this.btnDeleteProxy.UseVisualStyleBackColor = true;
			this.btnDeleteProxy.Click += new EventHandler(this.btnDeleteProxy_Click);
			this.cbProxyCheckAll.AutoSize = true;
			this.cbProxyCheckAll.Location = new Point(5, 415);
			this.cbProxyCheckAll.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7154);
			this.cbProxyCheckAll.Size = new Size(15, 14);
			this.cbProxyCheckAll.TabIndex = 13;
			this.cbProxyCheckAll.UseVisualStyleBackColor = true;
			this.cbProxyCheckAll.CheckedChanged += new EventHandler(this.cbProxyCheckAll_CheckedChanged);
			this.dgvProxy.AllowUserToAddRows = false;
			this.dgvProxy.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvProxy.Columns.AddRange(new DataGridViewColumn[] { this.dgvProxyColCheckbox, this.dgvProxyColId, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn7, this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn6 });
			this.dgvProxy.Dock = DockStyle.Top;
			this.dgvProxy.Location = new Point(0, 0);
			this.dgvProxy.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7188);
			this.dgvProxy.RowTemplate.Height = 23;
			this.dgvProxy.Size = new Size(972, 404);
			this.dgvProxy.TabIndex = 12;
			this.dgvProxy.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgvProxy_RowPostPaint);
			this.dgvProxyColCheckbox.HeaderText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7208);
			this.dgvProxyColCheckbox.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7038);
			this.dgvProxyColCheckbox.Resizable = DataGridViewTriState.True;
			this.dgvProxyColCheckbox.SortMode = DataGridViewColumnSortMode.Automatic;
			this.dgvProxyColCheckbox.Width = 55;
			this.dgvProxyColId.DataPropertyName = "Id";
			this.dgvProxyColId.HeaderText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(914);
			this.dgvProxyColId.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7080);
			this.dgvProxyColId.ReadOnly = true;
			this.dgvProxyColId.Visible = false;
			this.dataGridViewTextBoxColumn2.DataPropertyName = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7216);
			this.dataGridViewTextBoxColumn2.HeaderText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7226);
			this.dataGridViewTextBoxColumn2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7234);
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Width = 250;
			this.dataGridViewTextBoxColumn3.DataPropertyName = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7290);
			this.dataGridViewTextBoxColumn3.HeaderText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7302);
			this.dataGridViewTextBoxColumn3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7312);
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.Resizable = DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.Automatic;
			this.dataGridViewTextBoxColumn3.Width = 80;
			this.dataGridViewTextBoxColumn7.DataPropertyName = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7368);
			this.dataGridViewTextBoxColumn7.HeaderText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7390);
			this.dataGridViewTextBoxColumn7.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7398);
			this.dataGridViewTextBoxColumn7.ReadOnly = true;
			this.dataGridViewTextBoxColumn7.Width = 150;
			this.dataGridViewTextBoxColumn1.DataPropertyName = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2970);
			this.dataGridViewTextBoxColumn1.HeaderText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(964);
			this.dataGridViewTextBoxColumn1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7454);
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 330;
			this.dataGridViewTextBoxColumn6.DataPropertyName = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3234);
			this.dataGridViewTextBoxColumn6.HeaderText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3262);
			this.dataGridViewTextBoxColumn6.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7510);
			this.dataGridViewTextBoxColumn6.ReadOnly = true;
			this.dataGridViewTextBoxColumn6.Width = 55;
			this.btnRefresh.BackColor = Color.Transparent;
			this.btnRefresh.BaseColor = Color.Silver;
			this.btnRefresh.BorderColor = Color.Gray;
			this.btnRefresh.ControlState = ControlState.Normal;
			this.btnRefresh.DownBack = null;
			this.btnRefresh.DownBaseColor = Color.Silver;
			this.btnRefresh.Location = new Point(118, 410);
			this.btnRefresh.MouseBack = null;
			this.btnRefresh.MouseBaseColor = Color.White;
			this.btnRefresh.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7566);
			this.btnRefresh.NormlBack = null;
			this.btnRefresh.Size = new Size(75, 23);
			this.btnRefresh.TabIndex = 19;
			this.btnRefresh.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7590);
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.btnRefresh);
			base.Controls.Add(this.btnDeleteProxy);
			base.Controls.Add(this.cbProxyCheckAll);
			base.Controls.Add(this.dgvProxy);
			base.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7602);
			base.Size = new Size(972, 571);
			base.Load += new EventHandler(this.ProxySettingUC_Load);
			((ISupportInitialize)this.dgvProxy).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
