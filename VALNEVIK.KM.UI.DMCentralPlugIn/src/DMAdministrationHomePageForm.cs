/*
 * Borderless form that hosts the DM administration homepage control inside an anchored panel and
 * plugs into a homepage base form through overrides that name its homepage type and item. Register
 * shows the form and returns sidebar task groups only when the logged-in employee is a DM
 * administrator. Loading sets the help context and restores the current view.
 */
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.UI.DMCentralPlugIn.Controls;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public class DMAdministrationHomePageForm : KMHomepageBaseForm, ICSSDisplayMainArea
    {
        private ICSSHost _objCssContextHost;
        private IContainer components;
        private Panel panelHomepage;
        private DMAdministrationHomePageControl dmAdministrationHomePageControl1;

        protected override HomePageType MyHomePageType
        {
            get { return HomePageType.DM_ADMINISTRATION; }
        }

        /// <summary>
        /// Returns the control created in InitializeComponent, which both constructors call before
        /// anything else.
        /// </summary>
        protected override HomePageItem MyHomePageItem
        {
            get { return dmAdministrationHomePageControl1; }
        }

        public DMAdministrationHomePageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form argument is not used; only this constructor captures the CSS context host, so
        /// the parameterless one leaves it null.
        /// </summary>
        public DMAdministrationHomePageForm(DMAdministrationHomePageFrameworkForm form)
        {
            InitializeComponent();
            _objCssContextHost = CSS.CssContext.Instance.Host;
        }

        #region ICSSDisplayMainArea Members
        public void CloseForm(object sender, CSSCancelEventArgs e)
        {
            this.Close();
        }

        public int CollectionID
        {
            get;
            set;
        }
        #endregion

        public SideBarGroups Register()
        {
            SideBarGroups group = null;

            // For non-administrators nothing is shown and null is returned, so callers must allow
            // a null group.
            if (CentralEmployee.IsDMAdministrator(CentralHelper.GetCurrentLoginEmployeeId()))
            {
                Show();
                group = AddCommonTasks();
            }
            return group;
        }
        
        private void DMAdministrationHomePageForm_Load(object sender, EventArgs e)
        {
            _helpContext = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMAdministrationHomePageForm;
            RestoreCurrentView();
        }

        protected override void RestoreDefaultHomepage()
        {
            // The grid layout is refreshed first, then the checked-out-all grid is made current.
            dmAdministrationHomePageControl1.RefreshGridLayout();
            dmAdministrationHomePageControl1.SetCheckedOutAllAsCurrentGrid();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, never from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DMAdministrationHomePageForm));
            this.panelHomepage = new Panel();
            this.dmAdministrationHomePageControl1 = new DMAdministrationHomePageControl();
            this.panelHomepage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHomepage
            // 
            this.panelHomepage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelHomepage.Controls.Add(this.dmAdministrationHomePageControl1);
            this.panelHomepage.Location = new Point(3, 3);
            this.panelHomepage.Name = "panelHomepage";
            this.panelHomepage.Size = new Size(860, 411);
            this.panelHomepage.TabIndex = 0;
            // 
            // dmAdministrationHomePageControl1
            // 
            this.dmAdministrationHomePageControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dmAdministrationHomePageControl1.BackColor = SystemColors.Control;
            this.dmAdministrationHomePageControl1.Customise = false;
            this.dmAdministrationHomePageControl1.Host = null;
            this.dmAdministrationHomePageControl1.IsInHomepageArea = false;
            this.dmAdministrationHomePageControl1.Location = new Point(0, 0);
            this.dmAdministrationHomePageControl1.MinimumSize = new Size(600, 300);
            this.dmAdministrationHomePageControl1.Name = "dmAdministrationHomePageControl1";
            this.dmAdministrationHomePageControl1.Size = new Size(860, 411);
            this.dmAdministrationHomePageControl1.TabIndex = 0;
            this.dmAdministrationHomePageControl1.ToolBoxImage = (Bitmap)resources.GetObject("dmAdministrationHomePageControl1.ToolBoxImage");
            this.dmAdministrationHomePageControl1.ToolBoxImageTransparentColor = Color.Yellow;
            this.dmAdministrationHomePageControl1.ToolBoxSequence = 1;
            // 
            // DMAdministrationHomePageForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(866, 417);
            this.Controls.Add(this.panelHomepage);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DMAdministrationHomePageForm";
            this.Text = "Administration";
            this.Load += new EventHandler(this.DMAdministrationHomePageForm_Load);
            this.panelHomepage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
