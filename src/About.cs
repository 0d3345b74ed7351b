/*
 * Shows a fixed-size dialog with the running assembly's name and version and an OK button;
 * InitializeComponent must run first, because the constructor then fills the labels it creates.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Priritia.DesktopSearch.RenbeVio
{
    /// <summary>
    /// The About box: the program's name and version, and an OK button.
    /// </summary>
    public class About : Form
    {
        #region Fields
        private Label lblProductName;
        private Label lblVersion;
        private Button btnOK;
        #endregion

        #region Constructor
        public About()
        {
            InitializeComponent();
            AssemblyName v_AssemblyName = Assembly.GetExecutingAssembly().GetName();
            // The assembly name is both the window title and the product label.
            Text = lblProductName.Text = v_AssemblyName.Name;
            lblVersion.Text = v_AssemblyName.Version.ToString();
        }
        #endregion

        #region Helpers
        private void InitializeComponent()
        {
            this.lblProductName = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblProductName.Location = new Point(12, 15);
            this.lblProductName.Name = "lblProductName";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(12, 45);
            this.lblVersion.Name = "lblVersion";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(207, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // About
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(294, 110);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = BrandingResources.ApplicationIcon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
