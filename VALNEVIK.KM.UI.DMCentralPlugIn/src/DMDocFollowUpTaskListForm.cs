/*
 * Hosts a follow-up task list for one document version inside a borderless form that the CSS shell
 * shows in its main area. The constructor copies the document id, version id and title from the
 * framework form, then builds a FollowUpTaskListForDocForm from them and docks it into a full-size
 * panel. Register shows this form and returns a side bar with a Follow_Up group holding a delete
 * entry, plus a refresh hook. Both side bar callbacks pass straight through to the embedded task
 * list form, which the constructor has already created by the time Register hands them out.
 */
using System;
using System.Windows.Forms;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public class DMDocFollowUpTaskListForm : VALNEVIK.KM.UI.CommonUI.Common.KMBaseForm, VALNEVIK.CSSInterface.ICSSDisplayMainArea
    {
        private System.ComponentModel.IContainer components;

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private System.Windows.Forms.Panel pnlFollowUpTaskList;
        private void InitializeComponent()
        {
            this.pnlFollowUpTaskList = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlFollowUpTaskList
            // 
            this.pnlFollowUpTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFollowUpTaskList.Location = new System.Drawing.Point(0, 0);
            this.pnlFollowUpTaskList.Name = "pnlFollowUpTaskList";
            this.pnlFollowUpTaskList.Size = new System.Drawing.Size(687, 426);
            this.pnlFollowUpTaskList.TabIndex = 0;
            // 
            // DMDocFollowUpTaskList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(687, 426);
            this.Controls.Add(this.pnlFollowUpTaskList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DMDocFollowUpTaskList";
            this.Load += new System.EventHandler(this.DMDocFollowUpTaskList_Load);
            this.ResumeLayout(false);

        }
        #endregion
        #region CSS Process
        VALNEVIK.KM.UI.CommonUI.DM.WinForm.FollowUpTaskListForDocForm frmFollowUpTaskList;
        public int _collectionID;
        /// <summary>
        /// Both keys start as NULL_PRIMARY_KEY and are overwritten by the constructor before the
        /// child form is built from them.
        /// </summary>
        VALNEVIK.KM.Lib.Core.BePrimaryKey _docId = VALNEVIK.KM.Lib.Core.BePrimaryKey.NULL_PRIMARY_KEY;
        VALNEVIK.KM.Lib.Core.BePrimaryKey _verId = VALNEVIK.KM.Lib.Core.BePrimaryKey.NULL_PRIMARY_KEY;
        string _sDocTitle = string.Empty;
        #endregion CSS Process

        public DMDocFollowUpTaskListForm(FormsFactory.DMDocFollowUpTaskListFrameworkForm form)
        {
            // Must run first, because it creates pnlFollowUpTaskList, which
            // LoadFollowUpTaskListControl adds the child form to.
            InitializeComponent();
            this._helpContext = Properties.Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMDocFollowUpTaskListForm;
            this._docId = form.DocumentId;
            this._verId = form.VersionId;
            this._sDocTitle = form.DocumentTitle;
            LoadFollowUpTaskListControl();
        }
        private void LoadFollowUpTaskListControl()
        {
            this.frmFollowUpTaskList = new VALNEVIK.KM.UI.CommonUI.DM.WinForm.FollowUpTaskListForDocForm(this._docId, this._verId, this._sDocTitle);
            // WinForms will not add a top-level form as a child control, so TopLevel is cleared
            // before the form goes into the panel.
            this.frmFollowUpTaskList.TopLevel = false;
            this.frmFollowUpTaskList.AutoSizeMode = AutoSizeMode.GrowOnly;
            this.frmFollowUpTaskList.AutoSize = true;
            this.frmFollowUpTaskList.Dock = DockStyle.Fill;
            this.frmFollowUpTaskList.FormBorderStyle = FormBorderStyle.None;
            this.frmFollowUpTaskList.Visible = true;
            this.pnlFollowUpTaskList.Controls.Add(frmFollowUpTaskList);
        }

        #region CSS Functions
        public void CloseForm(object sender, VALNEVIK.CSSInterface.CSSCancelEventArgs e)
        {
            // Closes without reading e, so the shell cannot cancel the close through these
            // arguments.
            base.Close();
        }

        public int CollectionID
        {
            set { _collectionID = value; }
            get { return _collectionID; }
        }

        public VALNEVIK.CSSInterface.SideBarGroups Register()
        {
            base.Show();
            VALNEVIK.CSSInterface.SideBarGroups mySB;
            mySB = new VALNEVIK.CSSInterface.SideBarGroups("DMFollowUpTaskList");
            VALNEVIK.CSSInterface.SideBarGroup groupSBG;

            groupSBG = mySB.Add(Properties.Resources.Follow_Up);
            groupSBG.Add(VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.Follow_Up_Delete, (System.Drawing.Image)VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.IconDeleteItem.ToBitmap(), new VALNEVIK.CSSInterface.SideBarCallBack(SideBarCallBack_DeleteToDo));

            // Refresh is set as the side bar's refresh hook instead of being added as an entry in
            // the Follow_Up group.
            mySB.RefreshSideBarItem = new VALNEVIK.CSSInterface.SideBarItem(new VALNEVIK.CSSInterface.SideBarCallBack(SideBarCallBack_Refresh));

            return mySB;

        }
        #endregion
        #region Callback Functions
        private void SideBarCallBack_Refresh(System.Object sender, VALNEVIK.CSSInterface.SideBarEventArgs e)
        {
            frmFollowUpTaskList.RefreshFollowUpTaskList();
        }
        private void SideBarCallBack_DeleteToDo(System.Object sender, VALNEVIK.CSSInterface.SideBarEventArgs e)
        {
            frmFollowUpTaskList.DeleteSelectedFollowUpTask();
        }
        #endregion

        private void DMDocFollowUpTaskList_Load(object sender, EventArgs e)
        {
            // Runs on Load, after the constructor has set _docId, so the caption shows the string
            // form of that key.
            this.Text = string.Format("To Do - {0}", this._docId);
        }
    }

}
