/*
 * A home-page panel that shows the logged-in employee's checked-out documents through a hosted
 * grid control. The constructor builds that control, captures its initial grid layout and routes
 * its events to handlers. Those handlers pass IDs on to the CSS host or to the document-version
 * and follow-up-task commands. The grid is initialized on Load, and LoadData refreshes the base
 * before the grid. Customisation round-trips the grid layout as raw XML, and RefreshGridLayout
 * reapplies the layout captured at construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents;
using System.Xml;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
    public sealed class DMMainHomePageControl : DMBaseHomePageControl
    {
        private System.ComponentModel.IContainer components;
        private VALNEVIK.KM.UI.CommonUI.DM.UserControls.MyCheckedOutDocControl myCheckedOutDocControl;
        /// <summary>
        /// Grid layout XML as it stood right after InitializeComponent, before any saved
        /// customisation was applied.
        /// </summary>
        private readonly string _defaultGridLayoutXml;

        public DMMainHomePageControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent creates the grid and before RestoreCustomisation,
            // or RefreshGridLayout would bring back a user's layout instead of the built one.
            _defaultGridLayoutXml = myCheckedOutDocControl.GetMainGridLayoutXml();

            MinimumSize = DMBaseHomePageControl.MinSize;

            ToolBoxImage = VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.HomePageCheckout;
            ToolBoxImageTransparentColor = Color.Yellow;

            // Each grid event is routed to a handler below; the handlers only forward IDs.
            myCheckedOutDocControl.OpenAssignment += new EventHandler<CommonUI.Events.OpenAssignmentEventArgs>(OpenAssignment);
            myCheckedOutDocControl.OpenContact += new EventHandler<CommonUI.Events.OpenContactEventArgs>(OpenContact);
            myCheckedOutDocControl.OpenEmployee += new EventHandler<CommonUI.Events.OpenEmployeeEventArgs>(OpenEmployee);
            myCheckedOutDocControl.OpenDocumentVersion += new EventHandler<CommonUI.Events.OpenDocumentVersionEventArgs>(OpenDocumentVersion);

            myCheckedOutDocControl.ViewTaskList += new EventHandler<CommonUI.Events.ViewTaskListEventArgs>(ViewTaskList);            
        }

        private void InitializeComponent()
        {
            this.myCheckedOutDocControl = new VALNEVIK.KM.UI.CommonUI.DM.UserControls.MyCheckedOutDocControl();
            this.SuspendLayout();
            // 
            // myCheckedOutDocControl
            // 
            this.myCheckedOutDocControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.myCheckedOutDocControl.Location = new System.Drawing.Point(15, 15);
            this.myCheckedOutDocControl.Name = "myCheckedOutDocControl";
            this.myCheckedOutDocControl.Size = new System.Drawing.Size(739, 405);
            this.myCheckedOutDocControl.TabIndex = 2;
            // 
            // DMMainHomePageControl
            // 
            this.Controls.Add(this.myCheckedOutDocControl);
            this.Name = "DMMainHomePageControl";
            this.Size = new System.Drawing.Size(766, 450);
            this.Load += new System.EventHandler(this.DMMainHomePageControl_Load);
            this.Controls.SetChildIndex(this.myCheckedOutDocControl, 0);
            this.ResumeLayout(false);
        }

        private void OpenContact(object sender, CommonUI.Events.OpenContactEventArgs e)
        {
            // A null contact id is ignored, so the host is not asked to open anything.
            if (e.ContactId != null)
            {
                VALNEVIK.CSS.CssContext.Instance.Host.OpenContact(e.ContactId.Value);
            }
        }

        private void OpenEmployee(object sender, CommonUI.Events.OpenEmployeeEventArgs e)
        {
            if (e.EmployeeId != null)
            {
                VALNEVIK.CSS.CssContext.Instance.Host.OpenEmployee(e.EmployeeId.Value);
            }
        }

        private void OpenAssignment(object sender, CommonUI.Events.OpenAssignmentEventArgs e)
        {
            if (e.AssignmentId != null)
            {
                VALNEVIK.CSS.CssContext.Instance.Host.OpenAssignment(e.AssignmentId.Value);
            }
        }

        private void OpenDocumentVersion(object sender, CommonUI.Events.OpenDocumentVersionEventArgs e)
        {
            // The document id goes to the versions command as given.
            Cmd_DocumentVersions.Execute(e.DocumentId);
        }

        private void ViewTaskList(object sender, CommonUI.Events.ViewTaskListEventArgs e)
        {
           Commands.Tasks.Cmd_FollowUpTasList.Execute(e.DocumentId, e.VersionId, e.DocumentTitle);
        }

        public override string DisplayName
        {
            get
            {
                return Properties.Resources.HomePage_MyCheckOutDoc_Title;
            }
        }

        public override void LoadData(bool cache, bool startNewThread)
        {
            // The base panel loads first, then the grid gets the same cache and threading flags.
            base.LoadData(cache, startNewThread);

            myCheckedOutDocControl.LoadData(cache, startNewThread);
        }

        /// <summary>
        /// Restore customised layout
        /// </summary>
        public override void RestoreCustomisation(XmlElement customisation)
        {
            // An element with empty inner XML leaves the grid's current layout untouched; the
            // element itself must not be null.
            string xml = customisation.InnerXml;
            if (!string.IsNullOrEmpty(xml))
            {
                myCheckedOutDocControl.RestoreMainGridLayout(xml);
            }
        }

        /// <summary>
        /// Save customised layout
        /// </summary>
        public override void SaveCustomisation(System.Xml.XmlTextWriter xmlWriter)
        {
            String xml = myCheckedOutDocControl.GetMainGridLayoutXml();
            // WriteRaw emits the layout unescaped, so it is stored as child markup that
            // RestoreCustomisation reads back through InnerXml.
            xmlWriter.WriteRaw(xml);            
        }

        /// <summary>
        /// Puts the grid back to the layout it was built with
        /// </summary>
        public override void RefreshGridLayout()
        {
            myCheckedOutDocControl.RestoreMainGridLayout(_defaultGridLayoutXml);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DMMainHomePageControl_Load(object sender, EventArgs e)
        {
            // Runs on Load rather than in the constructor, so the login employee id is read when
            // the control first loads.
            myCheckedOutDocControl.Initialize(CentralHelper.GetCurrentLoginEmployeeId(), true);
        }
    }
}
