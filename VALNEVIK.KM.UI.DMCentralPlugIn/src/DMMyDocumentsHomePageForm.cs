/*
 * A borderless homepage form that places one approval homepage control in an anchored panel and
 * hands it to the base form as its homepage item. Calling Register shows the form, so Load sets
 * the help context and restores the saved view, and then it returns the common task groups. When
 * the default homepage is restored, the control's grid layout is refreshed.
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
    public class DMMyDocumentsHomePageForm : KMHomepageBaseForm, ICSSDisplayMainArea
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelHomepage;
        private DMApprovalHomePageControl dmApprovalHomePageControl1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMMyDocumentsHomePageForm));
            this.panelHomepage = new System.Windows.Forms.Panel();
            this.dmApprovalHomePageControl1 = new VALNEVIK.KM.UI.DMCentralPlugIn.Controls.DMApprovalHomePageControl();
            this.panelHomepage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHomepage
            // 
            this.panelHomepage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHomepage.Controls.Add(this.dmApprovalHomePageControl1);
            this.panelHomepage.Location = new System.Drawing.Point(3, 3);
            this.panelHomepage.Name = "panelHomepage";
            this.panelHomepage.Size = new System.Drawing.Size(860, 411);
            this.panelHomepage.TabIndex = 0;
            // 
            // dmApprovalHomePageControl1
            // 
            this.dmApprovalHomePageControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dmApprovalHomePageControl1.BackColor = System.Drawing.SystemColors.Control;
            this.dmApprovalHomePageControl1.Customise = false;
            this.dmApprovalHomePageControl1.Host = null;
            this.dmApprovalHomePageControl1.IsInHomepageArea = false;
            this.dmApprovalHomePageControl1.Location = new System.Drawing.Point(0, 0);
            this.dmApprovalHomePageControl1.MinimumSize = new System.Drawing.Size(600, 300);
            this.dmApprovalHomePageControl1.Name = "dmApprovalHomePageControl1";
            this.dmApprovalHomePageControl1.Size = new System.Drawing.Size(860, 411);
            this.dmApprovalHomePageControl1.TabIndex = 0;
            this.dmApprovalHomePageControl1.ToolBoxImage = ((System.Drawing.Bitmap)(resources.GetObject("dmApprovalHomePageControl1.ToolBoxImage")));
            this.dmApprovalHomePageControl1.ToolBoxImageTransparentColor = System.Drawing.Color.Yellow;
            this.dmApprovalHomePageControl1.ToolBoxSequence = 1;
            // 
            // DMMyDocumentsHomePageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(866, 417);
            this.Controls.Add(this.panelHomepage);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DMMyDocumentsHomePageForm";
            this.Text = Resources.HomePageName_My_Documents;
            this.Load += new System.EventHandler(this.DMMyDocumentsHomePageForm_Load);
            this.panelHomepage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected override KMHomepageBaseForm.HomePageType MyHomePageType
        {
            get { return HomePageType.Homepage; }
        }

        protected override HomePageItem MyHomePageItem
        {
            // The base form's view restore and default-homepage logic act through this item, so
            // both reach this one approval control.
            get { return dmApprovalHomePageControl1; }
        }

        public DMMyDocumentsHomePageForm()
        {
            InitializeComponent();
        }

        public DMMyDocumentsHomePageForm(DMMyDocumentsHomePageFrameworkForm form)
        {
            InitializeComponent();
            // Only this constructor stores the host. The parameterless one leaves the field null,
            // and the form argument is ignored.
            this._objCssContextHost = CssContext.Instance.Host;
        }


        /// <summary>
        /// This only closes the form and never sets a cancel flag on e.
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

        public SideBarGroups Register()
        {
            // Show comes first so that the Load handler has run before the task groups are built.
            this.Show();
            SideBarGroups commonTasks = this.AddCommonTasks();
            return commonTasks;
        }

        private void DMMyDocumentsHomePageForm_Load(object sender, EventArgs e)
        {
            this._helpContext = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMMyDocumentsHomePageForm;
            this.RestoreCurrentView();
        }

        protected override void RestoreDefaultHomepage()
        {
            dmApprovalHomePageControl1.RefreshGridLayout();
        }

        #region Fields

        private ICSSHost _objCssContextHost;

        #endregion
    }
}
