/*
 * Lets the user view and save the provider fetch URL kept in the KDLProxySetting configuration. On
 * Load, the stored Url is copied into the URL box. The save button writes the trimmed box text
 * back and then shows a message. The order id, fetch quantity and check box fields are created
 * hidden and are never read.
 */
using BrowseSimulation.Config;
using CCWin.SkinClass;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TzhTechUcLibrary;

namespace BrowseSimulation.UI.Controls
{
	public class KDLSettingUC : UserControl
	{
		private IContainer components;

		private CheckBox checkBox1;

		private Label label5;

		private RegexTextBox txtProxyOrderId;

		private RegexTextBox txtProxyApiUrl;

		private NumericUpDown txtProxyFetchQuantity;

		private Label label4;

		private Label label3;

		private Label label2;

		private BSSkinButton btnSaveProxySetting;

		private Label label1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KDLSettingUC()
		{
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnSaveProxySetting_Click(object sender, EventArgs e)
		{
			// Loading the stored configuration first, rather than building a new one, keeps every
			// field other than Url at its saved value.
			KDLProxySetting kDLProxySetting = ConfigHelper.LoadConfig<KDLProxySetting>();
			kDLProxySetting.Url = this.txtProxyApiUrl.Text.Trim();
			ConfigHelper.SaveConfig<KDLProxySetting>(kDLProxySetting);
			MessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(936));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void KDLSettingUC_Load(object sender, EventArgs e)
		{
			KDLProxySetting kDLProxySetting = ConfigHelper.LoadConfig<KDLProxySetting>();
			this.txtProxyApiUrl.Text = kDLProxySetting.Url;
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(KDLSettingUC));
			this.checkBox1 = new CheckBox();
			this.label5 = new Label();
			this.txtProxyOrderId = new RegexTextBox(this.components);
			this.txtProxyApiUrl = new RegexTextBox(this.components);
			this.txtProxyFetchQuantity = new NumericUpDown();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.btnSaveProxySetting = new BSSkinButton();
			this.label1 = new Label();
			((ISupportInitialize)this.txtProxyFetchQuantity).BeginInit();
			base.SuspendLayout();
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(322, 72);
			this.checkBox1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6648);
			this.checkBox1.Size = new Size(15, 14);
			this.checkBox1.TabIndex = 20;
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.Visible = false;
			this.label5.AutoSize = true;
			this.label5.Location = new Point(263, 75);
			this.label5.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1102);
			this.label5.Size = new Size(53, 12);
			this.label5.TabIndex = 19;
			this.label5.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6670);
			this.label5.Visible = false;
			this.txtProxyOrderId.EmptyMessage = null;
			this.txtProxyOrderId.ErrorIcon = (Icon)resources.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6682));
			this.txtProxyOrderId.ErrorMessage = null;
			this.txtProxyOrderId.Location = new Point(77, 42);
			this.txtProxyOrderId.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6736);
			this.txtProxyOrderId.RegexExpression = null;
			this.txtProxyOrderId.Size = new Size(318, 21);
			this.txtProxyOrderId.TabIndex = 18;
			this.txtProxyOrderId.Visible = false;
			this.txtProxyApiUrl.EmptyMessage = null;
			this.txtProxyApiUrl.ErrorIcon = (Icon)resources.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6770));
			this.txtProxyApiUrl.ErrorMessage = null;
			this.txtProxyApiUrl.Location = new Point(77, 12);
			this.txtProxyApiUrl.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6822);
			this.txtProxyApiUrl.RegexExpression = null;
			this.txtProxyApiUrl.Size = new Size(318, 21);
			this.txtProxyApiUrl.TabIndex = 17;
			this.txtProxyFetchQuantity.Location = new Point(77, 73);
			this.txtProxyFetchQuantity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtProxyFetchQuantity.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6854);
			this.txtProxyFetchQuantity.Size = new Size(120, 21);
			this.txtProxyFetchQuantity.TabIndex = 16;
			this.txtProxyFetchQuantity.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtProxyFetchQuantity.Visible = false;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(18, 75);
			this.label4.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1032);
			this.label4.Size = new Size(53, 12);
			this.label4.TabIndex = 15;
			this.label4.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6900);
			this.label4.Visible = false;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(18, 45);
			this.label3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1004);
			this.label3.Size = new Size(41, 12);
			this.label3.TabIndex = 14;
			this.label3.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6912);
			this.label3.Visible = false;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(18, 15);
			this.label2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(974);
			this.label2.Size = new Size(53, 12);
			this.label2.TabIndex = 13;
			this.label2.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6924);
			this.btnSaveProxySetting.BackColor = Color.Transparent;
			this.btnSaveProxySetting.BaseColor = Color.Silver;
			this.btnSaveProxySetting.BorderColor = Color.Gray;
			this.btnSaveProxySetting.ControlState = ControlState.Normal;
			this.btnSaveProxySetting.DownBack = null;
			this.btnSaveProxySetting.DownBaseColor = Color.Silver;
			this.btnSaveProxySetting.Location = new Point(602, 10);
			this.btnSaveProxySetting.MouseBack = null;
			this.btnSaveProxySetting.MouseBaseColor = Color.White;
			this.btnSaveProxySetting.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6936);
			this.btnSaveProxySetting.NormlBack = null;
			this.btnSaveProxySetting.Size = new Size(75, 23);
			this.btnSaveProxySetting.TabIndex = 21;
			this.btnSaveProxySetting.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1324);
			this.btnSaveProxySetting.UseVisualStyleBackColor = true;
			this.btnSaveProxySetting.Click += new EventHandler(this.btnSaveProxySetting_Click);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(414, 15);
			this.label1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(948);
			this.label1.Size = new Size(173, 12);
			this.label1.TabIndex = 22;
			this.label1.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6978);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.label1);
			base.Controls.Add(this.btnSaveProxySetting);
			base.Controls.Add(this.checkBox1);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.txtProxyOrderId);
			base.Controls.Add(this.txtProxyApiUrl);
			base.Controls.Add(this.txtProxyFetchQuantity);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7010);
			base.Size = new Size(952, 113);
			base.Load += new EventHandler(this.KDLSettingUC_Load);
			((ISupportInitialize)this.txtProxyFetchQuantity).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
