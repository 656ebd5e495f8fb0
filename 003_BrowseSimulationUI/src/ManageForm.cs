/*
 * Skinned base window that sets the application icon, background colour and default client size.
 */
using CCWin;
using System.Drawing;
using System.Windows.Forms;
namespace BrowseSimulation.UI
{
    public class ManageForm : Skin_Metro
    {
        public ManageForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Icon = Properties.Resources.logo;
            this.SuspendLayout();
            // 
            // ManageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ClientSize = new System.Drawing.Size(292, 263);
            this.Name = "ManageForm";
            this.ResumeLayout(false);

        }
    }
}
