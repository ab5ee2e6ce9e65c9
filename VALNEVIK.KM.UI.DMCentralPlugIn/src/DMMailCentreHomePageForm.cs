/*
 * Shows a mail centre homepage control inside a borderless form and exposes that form to the host
 * shell through ICSSDisplayMainArea. The overridden MyHomePageType and MyHomePageItem tell the
 * base homepage form which page type and item it manages. On Load the form sets its help context
 * and then restores the current view. Restoring the default homepage refreshes the control's grid
 * layout. Register shows the form and returns the common task sidebar group built by the base
 * class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public class DMMailCentreHomePageForm : KMHomepageBaseForm, ICSSDisplayMainArea
    {
        #region <Designer generated code>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelHomepage;
        private DMCentralPlugIn.Controls.DMMailCentreHomePageControl dmMailCentreHomePageControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is assigned in InitializeComponent, so the null check covers disposal
                // before that method has run.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMMailCentreHomePageForm));
            this.panelHomepage = new System.Windows.Forms.Panel();
            this.dmMailCentreHomePageControl1 = new VALNEVIK.KM.UI.DMCentralPlugIn.Controls.DMMailCentreHomePageControl();
            this.panelHomepage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHomepage
            // 
            this.panelHomepage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHomepage.Controls.Add(this.dmMailCentreHomePageControl1);
            this.panelHomepage.Location = new System.Drawing.Point(3, 3);
            this.panelHomepage.Name = "panelHomepage";
            this.panelHomepage.Size = new System.Drawing.Size(860, 411);
            this.panelHomepage.TabIndex = 0;
            // 
            // dmMailCentreHomePageControl1
            // 
            this.dmMailCentreHomePageControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dmMailCentreHomePageControl1.BackColor = System.Drawing.SystemColors.Control;
            this.dmMailCentreHomePageControl1.Customise = false;
            this.dmMailCentreHomePageControl1.Host = null;
            this.dmMailCentreHomePageControl1.IsInHomepageArea = false;
            this.dmMailCentreHomePageControl1.Location = new System.Drawing.Point(0, 0);
            this.dmMailCentreHomePageControl1.MinimumSize = new System.Drawing.Size(600, 300);
            this.dmMailCentreHomePageControl1.Name = "dmMailCentreHomePageControl1";
            this.dmMailCentreHomePageControl1.Size = new System.Drawing.Size(860, 411);
            this.dmMailCentreHomePageControl1.TabIndex = 0;
            this.dmMailCentreHomePageControl1.ToolBoxImage = ((System.Drawing.Bitmap)(resources.GetObject("dmMailCentreHomePageControl1.ToolBoxImage")));
            this.dmMailCentreHomePageControl1.ToolBoxImageTransparentColor = System.Drawing.Color.Yellow;
            this.dmMailCentreHomePageControl1.ToolBoxSequence = 1;
            // 
            // DMMailCentreHomePageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(866, 417);
            this.Controls.Add(this.panelHomepage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DMMailCentreHomePageForm";
            this.Text = "Mail Centre";
            this.Load += new System.EventHandler(this.DMMailCentreHomePageForm_Load);
            this.panelHomepage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Protected variables

        protected override HomePageType MyHomePageType => HomePageType.DMMailCentre;

        protected override HomePageItem MyHomePageItem => dmMailCentreHomePageControl1;

        #endregion
        #region Constructor

        public DMMailCentreHomePageForm()
        {
            InitializeComponent();
        }

        public DMMailCentreHomePageForm(DMMailCentreHomePageFrameworkForm form)
        {
            InitializeComponent();

            // The host reference is read from the shared CssContext singleton when the form is
            // built.
            _objCssContextHost = CssContext.Instance.Host;
        }

        #endregion

        #region ICSSDisplayMainArea

        public void CloseForm(object sender,CSSInterface.CSSCancelEventArgs e)
        {
            Close();
        }

        public int CollectionID { get; set; }

        public SideBarGroups Register()
        {
            Show();

            SideBarGroups commonTaskGroup = AddCommonTasks();

            return commonTaskGroup;
        }

        #endregion
        #region Control Events

        private ICSSHost _objCssContextHost;

        private void DMMailCentreHomePageForm_Load(object sender, EventArgs e)
        {
            _helpContext = Properties.Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMMailCentreHomePageForm;
            RestoreCurrentView();
        }

        #endregion

        protected override void RestoreDefaultHomepage()
        {
            dmMailCentreHomePageControl1.RefreshGridLayout();
        }
    }
}
