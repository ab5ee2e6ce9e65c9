/*
 * Hosts a single homepage control in a borderless form, inside a panel anchored on all four sides
 * so the control grows with the form. The form plugs into the homepage base form by overriding the
 * homepage type and the homepage item it exposes. Register shows the form and then returns the
 * common-task sidebar groups built by the base form. The Load handler restores the current view.
 * Resetting the page refreshes the control's grid layout.
 */
using System;
using System.Windows.Forms;
using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using VALNEVIK.KM.UI.DMCentralPlugIn.Controls;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    /// <summary>
    /// Documents main area (Analyse Documents), built on the main home page control.
    /// </summary>
    public class DMMainAreaForm : KMHomepageBaseForm, ICSSDisplayMainArea
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelHomepage;
        private DMMainHomePageControl dmMainHomePageControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelHomepage = new System.Windows.Forms.Panel();
            this.dmMainHomePageControl1 = new VALNEVIK.KM.UI.DMCentralPlugIn.Controls.DMMainHomePageControl();
            this.panelHomepage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHomepage
            // 
            this.panelHomepage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHomepage.Controls.Add(this.dmMainHomePageControl1);
            this.panelHomepage.Location = new System.Drawing.Point(3, 3);
            this.panelHomepage.Name = "panelHomepage";
            this.panelHomepage.Size = new System.Drawing.Size(860, 411);
            this.panelHomepage.TabIndex = 0;
            // 
            // dmMainHomePageControl1
            // 
            this.dmMainHomePageControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dmMainHomePageControl1.BackColor = System.Drawing.SystemColors.Control;
            this.dmMainHomePageControl1.Customise = false;
            this.dmMainHomePageControl1.Host = null;
            this.dmMainHomePageControl1.IsInHomepageArea = false;
            this.dmMainHomePageControl1.Location = new System.Drawing.Point(0, 0);
            this.dmMainHomePageControl1.MinimumSize = new System.Drawing.Size(600, 300);
            this.dmMainHomePageControl1.Name = "dmMainHomePageControl1";
            this.dmMainHomePageControl1.Size = new System.Drawing.Size(860, 411);
            this.dmMainHomePageControl1.TabIndex = 0;
            this.dmMainHomePageControl1.ToolBoxSequence = 1;
            // 
            // DMMainAreaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(866, 417);
            this.Controls.Add(this.panelHomepage);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DMMainAreaForm";
            this.Text = Resources.strAnalyseDocs;
            this.Load += new System.EventHandler(this.DMMainAreaForm_Load);
            this.panelHomepage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// This value tells the base form which kind of homepage this is, and so which view it
        /// restores. Subclasses such as DMMyCheckedOutDocsHomePageForm override it to reuse the
        /// same control under another kind.
        /// </summary>
        protected override KMHomepageBaseForm.HomePageType MyHomePageType
        {
            get { return HomePageType.DMMainArea; }
        }

        /// <summary>
        /// The checked-out documents control is the single homepage item the base form works with.
        /// </summary>
        protected override HomePageItem MyHomePageItem
        {
            get { return dmMainHomePageControl1; }
        }

        public DMMainAreaForm()
        {
            InitializeComponent();
        }

        public DMMainAreaForm(DMMainFrameworkForm form)
        {
            InitializeComponent();
            // The passed framework form is ignored; only the host from the CssContext singleton is
            // kept.
            this._objCssContextHost = CssContext.Instance.Host;
        }


        /// <summary>
        /// The event args are not inspected, so the form closes whatever the event carries.
        /// </summary>
        public void CloseForm(object sender, CSSCancelEventArgs e)
        {
            this.Close();
        }

        public int CollectionID
        {
            get;
            set;
        }

        /// <summary>
        /// Show runs first, so on a first call the Load handler has already restored the view
        /// before the common tasks are added.
        /// </summary>
        public SideBarGroups Register()
        {
            this.Show();
            SideBarGroups commonTasks = this.AddCommonTasks();
            return commonTasks;
        }

        /// <summary>
        /// Restores the saved view, which loads the current employee's checked-out documents.
        /// </summary>
        private void DMMainAreaForm_Load(object sender, EventArgs e)
        {
            this.RestoreCurrentView();
        }

        /// <summary>
        /// Resetting the page puts the checked-out documents grid back to its default layout.
        /// </summary>
        protected override void RestoreDefaultHomepage()
        {
            dmMainHomePageControl1.RefreshGridLayout();
        }

        #region Fields

        private ICSSHost _objCssContextHost;

        #endregion
    }
}
