/*
 * Shows every version of one document in a grid and lets the user act on a selected version
 * through a context menu or through sidebar items registered with the host shell. The constructor
 * takes the document id from the framework form. Load then fills the grid from a typed dataset,
 * sorts it by version id descending, loads the logged-in employee's security for that document
 * and, when the online feature is on, syncs each row's published status with the online service.
 * Most actions map the focused grid row to its typed VersionRow, check a task permission and run a
 * shared command. Afterwards they either reload the whole dataset or refresh only that row's
 * check-out fields, while row formatting picks icons and tooltips from current-version, check-out
 * and online state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using VALNEVIK.CSS;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.CommonUI.DM.WinForm;

using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using Documents = VALNEVIK.KM.UI.CommonUI.DM.Commands.Documents;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
	/// <summary>
	/// Summary description for DMDocVersion.
	/// </summary>
	public class DMDocVersionForm : KMBaseForm, ICSSDisplayMainArea
	{

		#region designer variables
		private System.ComponentModel.IContainer components;
		private VALNEVIK.KM.UI.CommonUI.FlatGrid gridVersion;
		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.Label lbDocTitleText;
		private System.Windows.Forms.Label lbDocIdtext;
		private System.Windows.Forms.Label lbDocId;
		private System.Windows.Forms.ContextMenuStrip gridContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem mItemOpen;
		private System.Windows.Forms.ToolStripMenuItem mItemView;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mItemCheckOut;
		private System.Windows.Forms.ToolStripMenuItem mItemCheckIn;
		private System.Windows.Forms.ToolStripMenuItem mItemUndoCheckout;
		private System.Windows.Forms.ToolStripMenuItem mItemCheckedOutInfo;
		private System.Windows.Forms.ToolStripMenuItem mItemExport;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mItemDeleteVer;
		private System.Windows.Forms.ToolStripMenuItem mItemSetCurrentVersion;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mitemImport;
		private System.Windows.Forms.ToolStripMenuItem mItemNewVersion;
		#endregion designer variables

		#region private varaibles
		/// <summary>
		/// Typed dataset bound to the grid. RefreshVersionGrid replaces it on every successful
		/// fetch, so row objects held from before a reload belong to the old set.
		/// </summary>
		private DocumentVersioningTDSet _dsVersioning;
		/// <summary>
		/// Backing field for CollectionID, which the host sets through the interface property.
		/// </summary>
		public int _collectionID;
		/// <summary>
		/// Stays NULL_PRIMARY_KEY until the constructor copies the id from the framework form. Load
		/// skips all data loading while it is null.
		/// </summary>
		private BePrimaryKey _documentId = BePrimaryKey.NULL_PRIMARY_KEY;
		/// <summary>
		/// Replaced in Load by the security computed for the logged-in employee and this document.
		/// Both menu enabling and sidebar registration read it.
		/// </summary>
		private DMSecurity _docSecurity = new DMSecurity();
		#endregion private varaibles

		#region constructor...
		public DMDocVersionForm(DMDocVersionFrameworkForm form)
		{
			InitializeComponent();
			this._helpContext = Properties.Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMDocVersionForm;
			this._documentId = form.DocumentId;
			// FormattingRow is wired here rather than in InitializeComponent. It sets per-row
			// images, tooltips and styles.
			gridVersion.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(gridVersion_FormattingRow);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMDocVersionForm));
			this.gridVersion = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
			this.gridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mItemSetCurrentVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemView = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemCheckOut = new System.Windows.Forms.ToolStripMenuItem();
			this.mitemImport = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemCheckIn = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemUndoCheckout = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemCheckedOutInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemNewVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemDeleteVer = new System.Windows.Forms.ToolStripMenuItem();
			this.lbTitle = new System.Windows.Forms.Label();
			this.lbDocTitleText = new System.Windows.Forms.Label();
			this.lbDocIdtext = new System.Windows.Forms.Label();
			this.lbDocId = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.gridVersion)).BeginInit();
			this.gridContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridVersion
			// 
			this.gridVersion.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridVersion.AlternatingColors = true;
			this.gridVersion.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.gridVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gridVersion.ColumnAutoResize = true;
			this.gridVersion.ContextMenuStrip = this.gridContextMenuStrip;
			this.gridVersion.Cursor = System.Windows.Forms.Cursors.Default;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.gridVersion.DesignTimeLayout = gridEXLayout1;
			this.gridVersion.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridVersion.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
			this.gridVersion.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.gridVersion.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridVersion.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.gridVersion.GridLineColor = System.Drawing.SystemColors.ScrollBar;
			this.gridVersion.GroupByBoxVisible = false;
			this.gridVersion.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
			this.gridVersion.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridVersion.Location = new System.Drawing.Point(8, 42);
			this.gridVersion.Name = "gridVersion";
			this.gridVersion.SelectedFormatStyle.Blend = 0.5F;
			this.gridVersion.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.gridVersion.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridVersion.Size = new System.Drawing.Size(724, 366);
			this.gridVersion.TabIndex = 5;
			this.gridVersion.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.gridVersion.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
			this.gridVersion.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridVersion_RowDoubleClick);
			// 
			// gridContextMenuStrip
			// 
			this.gridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mItemSetCurrentVersion,
			this.toolStripSeparator1,
			this.mItemOpen,
			this.mItemView,
			this.toolStripSeparator2,
			this.mItemCheckOut,
			this.mitemImport,
			this.mItemCheckIn,
			this.mItemUndoCheckout,
			this.mItemCheckedOutInfo,
			this.mItemNewVersion,
			this.mItemExport,
			this.toolStripSeparator3,
			this.mItemDeleteVer});
			this.gridContextMenuStrip.Name = "gridContextMenuStrip";
			this.gridContextMenuStrip.Size = new System.Drawing.Size(175, 264);
			this.gridContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenuStrip_Opening);
			// 
			// mItemSetCurrentVersion
			// 
			this.mItemSetCurrentVersion.Name = "mItemSetCurrentVersion";
			this.mItemSetCurrentVersion.Size = new System.Drawing.Size(174, 22);
			this.mItemSetCurrentVersion.Text = "Set current version";
			this.mItemSetCurrentVersion.Click += new System.EventHandler(this.mItemSetCurrentVersion_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(171, 6);
			// 
			// mItemOpen
			// 
			this.mItemOpen.Name = "mItemOpen";
			this.mItemOpen.Size = new System.Drawing.Size(174, 22);
			this.mItemOpen.Text = "Edit";
			this.mItemOpen.Click += new System.EventHandler(this.mItemOpen_Click);
			// 
			// mItemView
			// 
			this.mItemView.Name = "mItemView";
			this.mItemView.Size = new System.Drawing.Size(174, 22);
			this.mItemView.Text = "View";
			this.mItemView.Click += new System.EventHandler(this.mItemView_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(171, 6);
			// 
			// mItemCheckOut
			// 
			this.mItemCheckOut.Name = "mItemCheckOut";
			this.mItemCheckOut.Size = new System.Drawing.Size(174, 22);
			this.mItemCheckOut.Text = "Check out...";
			this.mItemCheckOut.Click += new System.EventHandler(this.mItemCheckOut_Click);
			// 
			// mitemImport
			// 
			this.mitemImport.Name = "mitemImport";
			this.mitemImport.Size = new System.Drawing.Size(174, 22);
			this.mitemImport.Text = "Import...";
			this.mitemImport.Click += new System.EventHandler(this.mitemImport_Click);
			// 
			// mItemCheckIn
			// 
			this.mItemCheckIn.Name = "mItemCheckIn";
			this.mItemCheckIn.Size = new System.Drawing.Size(174, 22);
			this.mItemCheckIn.Text = "Check in...";
			this.mItemCheckIn.Click += new System.EventHandler(this.mItemCheckIn_Click);
			// 
			// mItemUndoCheckout
			// 
			this.mItemUndoCheckout.Name = "mItemUndoCheckout";
			this.mItemUndoCheckout.Size = new System.Drawing.Size(174, 22);
			this.mItemUndoCheckout.Text = "Undo checkout...";
			this.mItemUndoCheckout.Click += new System.EventHandler(this.mItemUndoCheckout_Click);
			// 
			// mItemCheckedOutInfo
			// 
			this.mItemCheckedOutInfo.Name = "mItemCheckedOutInfo";
			this.mItemCheckedOutInfo.Size = new System.Drawing.Size(174, 22);
			this.mItemCheckedOutInfo.Text = "Checked out info...";
			this.mItemCheckedOutInfo.Click += new System.EventHandler(this.mItemCheckedOutInfo_Click);
			// 
			// mItemNewVersion
			// 
			this.mItemNewVersion.Name = "mItemNewVersion";
			this.mItemNewVersion.Size = new System.Drawing.Size(174, 22);
			this.mItemNewVersion.Text = "New version";
			this.mItemNewVersion.Click += new System.EventHandler(this.mItemNewVersion_Click);
			// 
			// mItemExport
			// 
			this.mItemExport.Name = "mItemExport";
			this.mItemExport.Size = new System.Drawing.Size(174, 22);
			this.mItemExport.Text = "Export...";
			this.mItemExport.Click += new System.EventHandler(this.mItemExport_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(171, 6);
			// 
			// mItemDeleteVer
			// 
			this.mItemDeleteVer.Name = "mItemDeleteVer";
			this.mItemDeleteVer.Size = new System.Drawing.Size(174, 22);
			this.mItemDeleteVer.Text = "Delete";
			this.mItemDeleteVer.Click += new System.EventHandler(this.mItemDeleteVer_Click);
			// 
			// lbTitle
			// 
			this.lbTitle.AutoSize = true;
			this.lbTitle.Location = new System.Drawing.Point(168, 14);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(30, 13);
			this.lbTitle.TabIndex = 6;
			this.lbTitle.Text = "Title:";
			// 
			// lbDocTitleText
			// 
			this.lbDocTitleText.AutoSize = true;
			this.lbDocTitleText.Location = new System.Drawing.Point(207, 14);
			this.lbDocTitleText.Name = "lbDocTitleText";
			this.lbDocTitleText.Size = new System.Drawing.Size(37, 13);
			this.lbDocTitleText.TabIndex = 7;
			this.lbDocTitleText.Text = "xxxxxx";
			// 
			// lbDocIdtext
			// 
			this.lbDocIdtext.AutoSize = true;
			this.lbDocIdtext.Location = new System.Drawing.Point(82, 14);
			this.lbDocIdtext.Name = "lbDocIdtext";
			this.lbDocIdtext.Size = new System.Drawing.Size(37, 13);
			this.lbDocIdtext.TabIndex = 9;
			this.lbDocIdtext.Text = "xxxxxx";
			// 
			// lbDocId
			// 
			this.lbDocId.AutoSize = true;
			this.lbDocId.Location = new System.Drawing.Point(8, 14);
			this.lbDocId.Name = "lbDocId";
			this.lbDocId.Size = new System.Drawing.Size(71, 13);
			this.lbDocId.TabIndex = 8;
			this.lbDocId.Text = "Document Id:";
			// 
			// DMDocVersionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(744, 420);
			this.Controls.Add(this.lbDocIdtext);
			this.Controls.Add(this.lbDocId);
			this.Controls.Add(this.lbDocTitleText);
			this.Controls.Add(this.lbTitle);
			this.Controls.Add(this.gridVersion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "DMDocVersionForm";
			this.Text = "DMDocVersionForm";
			this.Load += new System.EventHandler(this.DMDocVersionForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridVersion)).EndInit();
			this.gridContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region private method ...
		/// <summary>
		/// Replaces the designer's literal label texts with resource strings. Load calls it first
		/// so the document-specific caption set afterwards is not overwritten.
		/// </summary>
		private void InitialResourceText()
		{
			this.Text = Properties.Resources.Versioning;
			lbTitle.Text = Properties.Resources.Title_Label;
			lbDocId.Text = Properties.Resources.Document_Id_Label;
		}

		#endregion

		#region Implementation of ICSSDisplayMainArea
		/// <summary>
		/// CSS method
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void CloseForm(Object sender, CSSCancelEventArgs e)
		{
			// Host-driven close request; the cancel arguments are not consulted.
			this.Close();
		}

		/// <summary>
		/// CSS Collection ID
		/// </summary>
		public int CollectionID
		{
			get { return _collectionID; }
			set { _collectionID = value; }
		}

		/// <summary>
		/// Register with CSS
		/// </summary>
		/// <returns></returns>
		public SideBarGroups Register()
		{
			// Showing the form raises Load on first display, and Load fills _docSecurity. The
			// CanEdit checks below rely on that having happened first.
			this.Show();

			SideBarGroups sbgroups = new SideBarGroups("DMVersioning");
			// Import, Set current version and New version are added only for users who can edit
			// the document. Export, checked-out info, make a copy and mark as sent are added for
			// everyone.
			SideBarGroup sbgroup = sbgroups.Add(Properties.Resources.Versioning);

			// Import
			if (_docSecurity.CanEdit)
			{
				sbgroup.Add(Properties.Resources.Import, Properties.Resources.IconAddDoc.ToBitmap(),
							true,		// invoke CallBack fn in Active or Not active
							true,		// Finish and not supporting others
							new SideBarCallBack(SideBarCallBack_ImportVersion));
			}
			// Export
			sbgroup.Add(Properties.Resources.Export, null, true, false,
						new SideBarCallBack(SideBarCallBack_Export));

			// Checked out Info
			sbgroup.Add(Properties.Resources.Checked_out_Info, Properties.Resources.IconInfo.ToBitmap(), true, false,
						new SideBarCallBack(SideBarCallBack_CheckoutInfo));

			if (_docSecurity.CanEdit)
			{
				// Check point 1.5 requirement 2.2.5. (there should no Set new Version option for the read -only
				// trustee to apply any locked set in level 6.to Central Profile, and 7.

				// Set Current Version
				sbgroup.Add(Properties.Resources.Set_current_version, Properties.Resources.IconCurrentVersion.ToBitmap(), true, false,
							new SideBarCallBack(SideBarCallBack_SetCurrentVersion));

				// Set a new version
				sbgroup.Add(Properties.Resources.New_Version, Properties.Resources.IconAddDoc.ToBitmap(), true, false,
							new SideBarCallBack(SideBarCallBack_SetNewVersion));
			}

			// Make a copy
			sbgroup.Add(
				Properties.Resources.Make_A_Copy,
				DMCentralDefine.GetAssembyImage("EditCopy.ico"),
				new SideBarCallBack(SideBarCallBack_Tasks_MakeACopy));

			// Mark as Sent
			sbgroup.Add(
				Properties.Resources.Mark_As_Sent,
				DMCommonImages.Image_MarkAsSent,
				new SideBarCallBack(SideBarCallBack_Tasks_MarkAsSent));

			// The host's refresh action reloads the whole dataset from the database.
			sbgroups.RefreshSideBarItem = new SideBarItem(new SideBarCallBack(SideBarCallBack_Refresh));
			return sbgroups;
		}
		#endregion Implementation of ICSSDisplayMainArea

		#region event handler....
		private void DMDocVersionForm_Load(object sender, EventArgs e)
		{
			InitialResourceText();

			// With a null document id the grid stays unbound, and only the PublishedOnline column
			// visibility below is applied.
			if (!this._documentId.IsNull())
			{
				// For example, document 42 gives a caption of the Versioning resource text
				// followed by ": - 42".
				this.Text = String.Format("{0}: - {1}", Properties.Resources.Versioning, this._documentId.ToInt());
				DMDocument doc = new DMDocument(this._documentId);
				lbDocTitleText.Text = doc.Title;
				lbDocIdtext.Text = this._documentId.ToString();

				// Loads the dataset that CheckOnlinePublishedStatus iterates later, so it has to
				// run before that call.
				RefreshVersionGrid();

				// always sort by versionid
				GridEXSortKey sort = new GridEXSortKey(gridVersion.RootTable.Columns["VersionId"], Janus.Windows.GridEX.SortOrder.Descending);
				gridVersion.RootTable.SortKeys.Add(sort);

				// get the doc securiesy
				this._docSecurity =
					DMSecurity.GetDocumentSecurityForEmployee(CentralHelper.GetCurrentLoginEmployeeId(),
					this._documentId);

                // Runs only when a document id is set. It may write status changes back to the
                // database and refetch the grid.
                CheckOnlinePublishedStatus();
			}
            // Hides the online-status column unless both conditions in
            // IsPublishDocumentToPortalEnabled hold.
            gridVersion.RootTable.Columns["PublishedOnline"].Visible = this.IsPublishDocumentToPortalEnabled;
		}

        /// <summary>
        /// Both conditions must hold: the host logged in with MyValnevik, and the configuration
        /// value is exactly "1".
        /// </summary>
        private bool IsPublishDocumentToPortalEnabled
        {
            get
            {
                return
                    CssContext.Instance.Host.LoginWithMyValnevik &&
                    CentralConfiguration.GetConfigurationValue("PracticeOnlineFeatureEnabled") == "1";
            }
        }

        /// <summary>
        /// Typed-row getters throw on a DB null, so the Is...Null check comes first and maps a null
        /// value to a null Guid.
        /// </summary>
        private Guid? GetOnlineStoreFileId(DocumentVersioningTDSet.VersionRow dataRow)
        {
            if (dataRow.IsOnlineStoreFileIdNull())
            {
                return null;
            }
            else
            {
                return dataRow.OnlineStoreFileId;
            }            
        }

        /// <summary>
        /// The same null guard applies to the category text. A null category is passed on to the
        /// signing check as it is.
        /// </summary>
        private string GetOnlineStoreFileCategory(DocumentVersioningTDSet.VersionRow dataRow)
        {
            if (dataRow.IsOnlineStoreFileCategoryNull())
            {
                return null;
            }
            else
            {
                return dataRow.OnlineStoreFileCategory;
            }                        
        }

        /// <summary>
        /// Creates a new online file store service object on each call. A row without file data
        /// passes a null id and a null category.
        /// </summary>
        private bool IsDocumentSignedOnline(DocumentVersioningTDSet.VersionRow dataRow)
        {
            Guid? fileId = GetOnlineStoreFileId(dataRow);
            string category = GetOnlineStoreFileCategory(dataRow);

            return new VALNEVIK.KM.BO.DMBusiness.PracticeOnlineService.OnlineFileStoreService().IsDocumentSignedOnline(fileId, category);
        }

        /// <summary>
        /// A null deleted flag counts as not deleted.
        /// </summary>
        private bool GetIsOnlineStoreFileDeleted(DocumentVersioningTDSet.VersionRow dataRow)
        {
            if (dataRow.IsOnlineStoreFileDeletedNull())
            {
                return false;
            }
            else
            {
                return dataRow.OnlineStoreFileDeleted;
            }            
        }

        private void RefreshVersionGrid()
        {
            try
            {
                // Reloads all versions of the document and rebinds the grid to the Version table.
                // It then focuses the first row, if there is one, so later actions have a
                // selection.
                this._dsVersioning = DocumentVersioningTDSet.GetVersioning(this._documentId);
                this.gridVersion.SetDataBinding(this._dsVersioning, "Version");
                if (this.gridVersion.RowCount > 0)
                    this.gridVersion.MoveFirst();

            }
            catch (Exception ex)
            {
                // Failures are shown and logged but not rethrown. If the fetch itself throws,
                // _dsVersioning keeps its previous value.
                string msg = "Fail to refresh Version Grid.\nReason : " + ex.Message;
                DMMessageBox.ShowErrorMessage(this, msg);
                ValnevikLog.Error(msg);
            }
                   
        }

        private void gridVersion_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Only record rows are styled; group and other row types are left as they are.
            if (e.Row.RowType == RowType.Record)
            {
                // Status
                bool isCurrentVersion = (bool)e.Row.Cells["IsCurrentVersion"].Value;
                if (isCurrentVersion)
                {
                    e.Row.Cells["IsCurrentVersion"].Image = Properties.Resources.IconCurrentVersion.ToBitmap();

                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = Color.Blue;
                    style.FontBold = TriState.True;
                    e.Row.RowStyle = style;
                }
                else
                {
                    // The non-current branch clears the image and row style explicitly, so a row
                    // that stops being current loses the blue bold look.
                    e.Row.Cells["IsCurrentVersion"].ImageIndex = -1;
                    e.Row.RowStyle = null;
                }

                // Checked out
                string strCheckedOutBy = e.Row.Cells["CheckedOutBy"].Value.ToString().Trim();
                // CheckedOutBy holds an employee id, compared as trimmed text with the logged-in
                // id. A DB null prints as empty and means free. For example, "17 " trims to "17",
                // which matches employee 17 and gets the own-checkout icon; any other id gets the
                // other-user icon.
                if (strCheckedOutBy == string.Empty)
                {
                    e.Row.Cells["CheckedOutBy"].ImageIndex = -1;     // No image
                    e.Row.Cells["CheckedOutBy"].ToolTipText = Properties.Resources.Checked_out_status_ToolTip;
                }
                else if (strCheckedOutBy == CentralHelper.GetCurrentLoginEmployeeId().ToString())
                {
                    e.Row.Cells["CheckedOutBy"].Image = DMCommonImages.Image_DocCheckedOut;
                    e.Row.Cells["CheckedOutBy"].ToolTipText =
                        Properties.Resources.CheckedOutByToolTip +
                        e.Row.Cells["CheckedOutByName"].Value.ToString();
                }
                else
                {
                    e.Row.Cells["CheckedOutBy"].Image = DMCommonImages.Image_DocCheckedOutByOther;
                    e.Row.Cells["CheckedOutBy"].ToolTipText =
                        Properties.Resources.CheckedOutByToolTip +
                        e.Row.Cells["CheckedOutByName"].Value.ToString();
                }

                // An empty value, including a DB null, means not published, so the last branch
                // below sets no cloud icon.
                string strPublishedOnline = e.Row.Cells["PublishedOnline"].Value.ToString();
                // The row is looked up through the grid row's bound data row.
                DocumentVersioningTDSet.VersionRow dataRow = this.GetVersionDataRow(e.Row);
                // The checks run in priority order: a deleted online file wins over a signed one,
                // and signed wins over merely published.
                if (GetIsOnlineStoreFileDeleted(dataRow))
                {
                    e.Row.Cells["PublishedOnline"].Image = DMCommonImages.Image_OnlineFileDeleted;
                    e.Row.Cells["PublishedOnline"].ToolTipText = Properties.Resources.CurrentVersionOnlineFileDeletedToolTip;
                } 
                else if (IsDocumentSignedOnline(dataRow))
                {
                    e.Row.Cells["PublishedOnline"].Image = DMCommonImages.Image_Signed;
                    e.Row.Cells["PublishedOnline"].ToolTipText = Properties.Resources.CurrentVersionSignedToolTip;
                }
                else if (!string.IsNullOrEmpty(strPublishedOnline))
                {
                    e.Row.Cells["PublishedOnline"].Image = DMCommonImages.Image_BlackCloud;
                    e.Row.Cells["PublishedOnline"].ToolTipText = Properties.Resources.CurrentVersionPublishedToolTip;
                }
            }
        }

		/// <summary>
		/// Maps a grid row to its typed VersionRow through the DataRowView the grid is bound to. It
		/// returns null for a null row, an index outside 0 to Count-1 (for example a negative
		/// index) or a row not backed by a view.
		/// </summary>
		private DocumentVersioningTDSet.VersionRow GetVersionDataRow(GridEXRow curRow)
		{
			DocumentVersioningTDSet.VersionRow ret = null;

			if ((curRow != null) &&
				(curRow.RowIndex >= 0 && curRow.RowIndex < this._dsVersioning.Version.Count))
			{
				DataRowView rowView = curRow.DataRow as DataRowView;
				if (rowView != null)
				{
					ret = rowView.Row as DocumentVersioningTDSet.VersionRow;
				}
			}

			return ret;
		}
		/// <summary>
		/// Uses the grid's current row, so every action works on the focused version.
		/// </summary>
		private DocumentVersioningTDSet.VersionRow GetSelectedVersionDataRow()
		{
			return GetVersionDataRow(gridVersion.GetRow());
		}

		/// <summary>
		/// Both branches open in the default mode, so current and older versions open the same way.
		/// </summary>
		private void gridVersion_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			DocumentVersioningTDSet.VersionRow versionRow = GetSelectedVersionDataRow();
			if (versionRow != null)
			{
				if (versionRow.IsCurrentVersion)
				{
					OpenSelectedDocument(DMOpenDocController.OpenDocMode.Default);
				}
				else
				{
					OpenSelectedDocument(DMOpenDocController.OpenDocMode.Default);
				}
			}
		}

        /// <summary>
        /// Refresh Check-in status
        /// </summary>
        /// <param name="dataRow"></param>
        protected void RefreshCheckinStatus(DocumentVersioningTDSet.VersionRow dataRow)
        {
            // Re-reads check-out data for one version from the database into the row without
            // reloading the dataset.
            if (dataRow != null)
            {
                BePrimaryKey versionID = new BePrimaryKey(dataRow.VersionId);
                DocumentVersionInfo docVersionInfo =
                    new DocumentVersionInfo(this._documentId, versionID);
                // A null checked-out id means the version is free. All five check-out columns are
                // cleared so formatting shows no icon and the menu treats the version as not
                // checked out.
                if (docVersionInfo.CheckedOutById.IsNull())
                {
                    // clear Checked out by
                    dataRow.SetCheckedOutByNull();
                    dataRow.SetCheckedOutByNameNull();
                    dataRow.SetCheckedOutTimeNull();
                    dataRow.SetCheckedOutMachineNull();
                    dataRow.SetCheckedOutLocationNull();
                }
                else
                {
                    dataRow.CheckedOutBy = docVersionInfo.CheckedOutById.ToInt();
                    // refetch checked out by name
                    CentralEmployee employee = new CentralEmployee(docVersionInfo.CheckedOutById);
                    dataRow.CheckedOutByName = employee.DisplayName;
                    dataRow.CheckedOutLocation = docVersionInfo.CheckedOutLocation;
                    dataRow.CheckedOutMachine = docVersionInfo.CheckedOutMachine;
                    dataRow.CheckedOutTime = docVersionInfo.CheckedOutTime;
                }
                // Accepting the changes marks the re-read values as original, so the row is not
                // left in a modified state.
                dataRow.AcceptChanges();

                this.gridVersion.Refresh();     // refresh grid
            }
        }


		private void gridContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The focused row's check-out fields are re-read before the menu is built. This way
			// the enabled items reflect check-outs made by others since the grid was loaded.
			DocumentVersioningTDSet.VersionRow curVersionRow = GetSelectedVersionDataRow();

			DMSecurity docSecurity = this._docSecurity;
			// general info
			bool bHasSelectedRow = (curVersionRow != null);
			bool bCheckedOutByMySelf = false;
			bool bCheckedOutByOther = false;
			bool bCurrentVersion = false;
			BePrimaryKey curEmployeeId = CentralHelper.GetCurrentLoginEmployeeId();
			// Administrator status is read again every time the menu opens.
			bool bIsAdmin = CentralEmployee.IsDMAdministrator(curEmployeeId);

			if (curVersionRow != null)
			{
				this.RefreshCheckinStatus(curVersionRow);

				if (!curVersionRow.IsCheckedOutByNull())
				{
					// When CheckedOutBy has a value, exactly one of these two flags becomes true.
					// Both stay false when it is null.
					bCheckedOutByMySelf = (curEmployeeId.ToInt() == curVersionRow.CheckedOutBy);
					bCheckedOutByOther = !(curEmployeeId.ToInt() == curVersionRow.CheckedOutBy);
				}
				bCurrentVersion = curVersionRow.IsCurrentVersion;
			}

			this.mItemOpen.Enabled = (bHasSelectedRow && docSecurity.CanEdit);
			this.mItemView.Enabled = (bHasSelectedRow && docSecurity.CanRead);

			// Check in and undo check-out are open to the holder with edit rights, or to a DM
			// administrator when another user holds the check-out.
			this.mItemCheckIn.Enabled = bHasSelectedRow &&
				((bCheckedOutByMySelf && (docSecurity.CanEdit)) ||
				(bCheckedOutByOther && bIsAdmin));
			this.mItemUndoCheckout.Enabled = bHasSelectedRow &&
				((bCheckedOutByMySelf && (docSecurity.CanEdit)) ||
				(bCheckedOutByOther && bIsAdmin));
			// Check out needs a selected, free version and edit rights.
			this.mItemCheckOut.Enabled =
				(
				bHasSelectedRow &&
				!bCheckedOutByOther &&
				!bCheckedOutByMySelf &&
				(docSecurity.CanEdit)
				);
			this.mItemCheckedOutInfo.Enabled = bHasSelectedRow && (bCheckedOutByOther || bCheckedOutByMySelf);

			this.mItemExport.Enabled = bHasSelectedRow && docSecurity.CanRead;

			// Delete starts disabled and is enabled only by one of the two branches below.
			this.mItemDeleteVer.Enabled = false;
		    
			if (docSecurity.CanDelete)
			{
				// The && short-circuit on bHasSelectedRow keeps curVersionRow from being read when
				// nothing is selected. Current and checked-out versions never qualify.
				this.mItemDeleteVer.Enabled = bHasSelectedRow && docSecurity.CanDelete &&
					!bCurrentVersion && curVersionRow.IsCheckedOutByNull();
			}
			else
			{
				if (docSecurity.CreatorCanDeleteIP)
				{
					// Without delete rights, a creator may still delete their own version if it is
					// not current, not checked out and its Status is exactly "In Progress". For
					// example, a free version created by employee 17 with that status is deletable
					// when employee 17 is logged in.
					this.mItemDeleteVer.Enabled = bHasSelectedRow && 
						!bCurrentVersion && curVersionRow.IsCheckedOutByNull() &&
						curVersionRow.CreatedBy == curEmployeeId.ToInt() && 
						curVersionRow.Status == "In Progress";
				}
			}

			this.mItemSetCurrentVersion.Enabled = bHasSelectedRow && docSecurity.CanEdit;

			// import
			if (null != this.mitemImport)
			{
				// Import depends only on edit rights, not on a selection.
				this.mitemImport.Enabled = docSecurity.CanEdit;
			}
		}

		/// <summary>
		/// Like most action handlers here, this one checks its task permission itself, independent
		/// of the document security that enabled the menu item. Sidebar calls that bypass the menu
		/// are therefore still checked.
		/// </summary>
		private void mItemSetCurrentVersion_Click(object sender, System.EventArgs e)
		{
			// Check new task
			if (!DMSecurity.HasPermission(DMTask.ContactSetCurrentVersion))
			{
				DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
				return;
			}

			DocumentVersioningTDSet.VersionRow dataRow = GetSelectedVersionDataRow();
			if (dataRow != null)
			{
				// The version that is already current is skipped. Otherwise the whole grid
				// reloads, because the current flag moves to a different row.
				if (!dataRow.IsCurrentVersion)
				{
					BePrimaryKey versionId = new BePrimaryKey(dataRow.VersionId);
					DocumentVersionInfo.SetCurrentVersion(this._documentId, versionId);

					this.RefreshVersionGrid();
				}
			}
		}


		private void mItemOpen_Click(object sender, System.EventArgs e)
		{
			OpenSelectedDocument(DMOpenDocController.OpenDocMode.Open);
		}

		private void mItemView_Click(object sender, System.EventArgs e)
		{
			OpenSelectedDocument(DMOpenDocController.OpenDocMode.View);
		}

		#region Check Out // in, Undo checkout
		private void mItemCheckOut_Click(object sender, System.EventArgs e)
		{
			// Check new task
			if (!DMSecurity.HasPermission(DMTask.ContactCheckOut))
			{
				DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
				return;
			}

			DocumentVersioningTDSet.VersionRow versionRow = GetSelectedVersionDataRow();
			if (versionRow != null)
			{
				BePrimaryKey versionId = new BePrimaryKey(versionRow.VersionId);

				// On success only this row's check-out fields are re-read.
				if (Documents.Cmd_CheckOutDocument.Execute(this, this._documentId,
					versionId, CentralHelper.GetCurrentLoginEmployeeId(), false))
				{
					// to refresh the work 
					this.RefreshCheckinStatus(versionRow);
				}
			}
		}

		private void mItemCheckIn_Click(object sender, System.EventArgs e)
		{
			// Check new task
			if (!DMSecurity.HasPermission(DMTask.ContactCheckIn))
			{
				DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
				return;
			}

			DocumentVersioningTDSet.VersionRow versionRow = GetSelectedVersionDataRow();
			if (versionRow != null)
			{
				BePrimaryKey versionId = new BePrimaryKey(versionRow.VersionId);

				// Unlike check-out, a successful check-in reloads the whole dataset instead of
				// re-reading one row.
				if (Documents.Cmd_CheckInDocument.Execute(this,
					this._documentId, versionId, CentralHelper.GetCurrentLoginEmployeeId()))
				{
					this.RefreshVersionGrid();
				}
			}
		}

		private void mItemUndoCheckout_Click(object sender, System.EventArgs e)
		{
			// Check new task
			if (!DMSecurity.HasPermission(DMTask.ContactUndoCheckout))
			{
				DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
				return;
			}

			DocumentVersioningTDSet.VersionRow versionRow = GetSelectedVersionDataRow();
			if (versionRow != null)
			{
				BePrimaryKey versionId = new BePrimaryKey(versionRow.VersionId);

				if (Documents.Cmd_UndoCheckOut.Execute(this,
					this._documentId, versionId, CentralHelper.GetCurrentLoginEmployeeId()))
				{
					this.RefreshCheckinStatus(versionRow);
				}
			}
		}

		private void mItemCheckedOutInfo_Click(object sender, System.EventArgs e)
		{
			DocumentVersioningTDSet.VersionRow dataRow = GetSelectedVersionDataRow();
			// The sidebar path reaches here without the menu's enabled check, so a free version or
			// an empty selection is ignored.
			if (dataRow != null && !dataRow.IsCheckedOutByNull())
			{
				BePrimaryKey versionId = new BePrimaryKey(dataRow.VersionId);
				Documents.Cmd_CheckedOutInfo.Execute(_documentId, versionId);
			}
		}
		#endregion Check Out // in, Undo checkout

		private void mItemExport_Click(object sender, System.EventArgs e)
		{
			// Check new task
			if (!DMSecurity.HasPermission(DMTask.ContactExportDocument))
			{
				DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
				return;
			}

			//export this document
			DocumentVersioningTDSet.VersionRow versionRow = GetSelectedVersionDataRow();
			if (versionRow != null)
			{
				// Output File to the Location which user specified.
				BePrimaryKey versionid = new BePrimaryKey(versionRow.VersionId);
				// The version is exported through the shared export command, which handles where
				// the output goes.
				Documents.Cmd_ExportDocument.Execute(this, this._documentId, versionid);
			}
		}

		#region Import version
		private void mitemImport_Click(object sender, EventArgs e)
		{
			// Check new task
			if (!DMSecurity.HasPermission(DMTask.ContactNewVersion))
			{
				DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
				return;
			}

			//Check user has write permission for current document or not
			if (!this._docSecurity.CanEdit)
				return;

			// The dialog receives the document and the employee. Only an OK result reloads the
			// grid.
			ImportDocVersionForm importForm = new ImportDocVersionForm();
			importForm.DocumentId = this._documentId;
			importForm.EmployeeLoginId = CentralHelper.GetCurrentLoginEmployeeId();
			DialogResult drc = importForm.ShowDialog(this);

			if ((drc == DialogResult.OK))
			{
				RefreshVersionGrid();
			}
		}
		#endregion

		#region Delete Version
		private void mItemDeleteVer_Click(object sender, System.EventArgs e)
		{
			// Check new task
			if (!DMSecurity.HasPermission(DMTask.ContactVersions))
			{
				DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
				return;
			}

			DocumentVersioningTDSet.VersionRow versionRow = GetSelectedVersionDataRow();
			// The current version is never deleted, even when this handler is reached without the
			// menu's enabled state.
			if (versionRow != null && !versionRow.IsCurrentVersion)
			{
				BePrimaryKey versionId = new BePrimaryKey(versionRow.VersionId);

				string message = Properties.Resources.MSG_Confirm_Soft_Delete_Version;
                // A version still linked to an online file that is not deleted gets a different
                // confirmation text. A version with no file id, or whose online file is deleted,
                // gets the normal soft-delete text.
                if (GetOnlineStoreFileId(versionRow).HasValue && !GetIsOnlineStoreFileDeleted(versionRow))
                {
                    message = Properties.Resources.MSG_DeleteVersionLinkedOnline;
                }

				if (DMMessageBox.ShowYesNoMessage(this, message) == DialogResult.Yes)
				{
					// This is a soft delete: the version is flagged as trashed, and the grid
					// reloads only when that call reports success.
					if (DocumentVersionInfo.SetDocumentVersionTrashedStatus(
						this._documentId, versionId, true))
					{
						this.RefreshVersionGrid();
					}
				}
			}
		}
		#endregion

		#region Create a Version
        private void mItemNewVersion_Click(object sender, System.EventArgs e)
        {
            // Check new task
            if (!DMSecurity.HasPermission(DMTask.ContactNewVersion))
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
                return;
            }

            DocumentVersioningTDSet.VersionRow versionRow = GetSelectedVersionDataRow();
            if (versionRow != null)
            {
                BePrimaryKey versionId = new BePrimaryKey(versionRow.VersionId);
                if (DMMessageBox.ShowYesNoMessage(this, Properties.Resources.Confirm_Create_New_Version) == DialogResult.Yes)
                {
                    BePrimaryKey employeeId = CentralHelper.GetCurrentLoginEmployeeId();
                    // On success an audit entry is written and the grid reloads. The document is
                    // then re-read so its MaxVersion, taken after the new version exists, is
                    // passed to indexing.
                    if (DocumentManager.Document_Set_NewVersion(this._documentId, versionId, employeeId))
                    {
                        DMAuditTrail.AddAuditTrail(this._documentId, versionId,
                                    "Check In - Create a new version",
                                    employeeId, DateTime.Now);
                        this.RefreshVersionGrid();
                        // Add - to update the indexing
                        DMDocument doc = new DMDocument(this._documentId);
                        IndexingController.Instance.AddDocument(this._documentId.ToInt(), doc.MaxVersion);
                    }
                }
            }
        }
		#endregion

		#region Open and Link Selected Documents
		/// <summary>
		/// Shared by double-click, Edit and View. Errors are shown to the user but not logged.
		/// </summary>
		private void OpenSelectedDocument(DMOpenDocController.OpenDocMode openMode)
		{
			DocumentVersioningTDSet.VersionRow versionRow = GetSelectedVersionDataRow();

			if (versionRow != null)
			{
				try
				{
					BePrimaryKey docVersionId =
						new BePrimaryKey(versionRow.VersionId);

					bool bChkin = Commands.Documents.Cmd_OpenDocument.Execute(this,
						this._documentId, docVersionId, string.Empty, openMode, false);

                    // Only non-view opens that return true re-read the row's check-out state.
                    if (openMode != DMOpenDocController.OpenDocMode.View)
                    {
                        if (bChkin)
                        {
                            this.RefreshCheckinStatus(versionRow);
                        }
                    }
				}
				catch (Exception ex)
				{
					DMMessageBox.ShowErrorMessage(this,
						"Fail to open the document.\nReason :" + ex.Message);
				}
			}
		}
		#endregion 

		
		#region Side bar call back
		private void SideBarCallBack_Refresh(Object sender, SideBarEventArgs e)
		{
			this.RefreshVersionGrid();
		}


		/// <summary>
		/// The sidebar callbacks reuse the menu handlers with a null sender and null args, which
		/// those handlers never read.
		/// </summary>
		private void SideBarCallBack_ImportVersion(Object sender, SideBarEventArgs e)
		{
			mitemImport_Click(null, null);
		}
		private void SideBarCallBack_SetCurrentVersion(Object sender, SideBarEventArgs e)
		{
			mItemSetCurrentVersion_Click(null, null);
		}
		private void SideBarCallBack_SetNewVersion(Object sender, SideBarEventArgs e)
		{
			mItemNewVersion_Click(null, null);
		}
		private void SideBarCallBack_Export(Object sender, SideBarEventArgs e)
		{
			mItemExport_Click(null, null);
		}
		private void SideBarCallBack_CheckoutInfo(Object sender, SideBarEventArgs e)
		{
			mItemCheckedOutInfo_Click(null, null);
		}
		/// <summary>
		/// Copies the selected version through the create-document controller; the grid is not
		/// reloaded afterwards.
		/// </summary>
		private void SideBarCallBack_Tasks_MakeACopy(Object sender, SideBarEventArgs e)
		{
			// Check new task
			if (!DMSecurity.HasPermission(DMTask.ContactMakeACopy))
			{
				DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
				return;
			}

			DocumentVersioningTDSet.VersionRow versionRow = GetSelectedVersionDataRow();
			if (versionRow != null)
			{
				CreateDocumentController.MakeACopy(this._documentId,
					new BePrimaryKey(versionRow.VersionId), true);
			}
		}
		private void SideBarCallBack_Tasks_MarkAsSent(Object sender, SideBarEventArgs e)
		{
			// Check new task
			if (!DMSecurity.HasPermission(DMTask.ContactMarkAsSent))
			{
				DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
				return;
			}

			DocumentVersioningTDSet.VersionRow versionRow = GetSelectedVersionDataRow();
			if (versionRow != null)
			{
				//versioning for mark as send
				MarkAsSentForm markAsSentForm = new MarkAsSentForm(CentralHelper.GetCurrentLoginEmployeeId());
				// The document is loaded to supply its application string to the mark-as-sent
				// form.
				DMDocument doc = new DMDocument(this._documentId);
				markAsSentForm.AddDocumentForMarkAsSent(this._documentId,
					new BePrimaryKey(versionRow.VersionId), doc.Application.ApplicationString);
				// The grid reloads only when the dialog returns OK.
				if (markAsSentForm.ShowDialog(this) == DialogResult.OK)
				{
					RefreshVersionGrid();
				}
			}
		}
		#endregion Side bar call back
		#endregion event handler....

        /// <summary>
        /// Does nothing when the online feature is off. Otherwise it checks every row and refetches
        /// the grid once if any row was updated, which requires _dsVersioning to have been loaded
        /// as Load does.
        /// </summary>
        public void CheckOnlinePublishedStatus()
        {
            if (!this.IsPublishDocumentToPortalEnabled)
            {
                return;
            }

            bool haveRowChanged = false;
            foreach (DocumentVersioningTDSet.VersionRow row in this._dsVersioning.Version)
            {
                if (UpdateDocumentOnlineStatus(row))
                {
                    haveRowChanged = true;
                }
            }

            if (haveRowChanged)
            {
                this.gridVersion.Refetch();
            }
        }

        private bool UpdateDocumentOnlineStatus(DocumentVersioningTDSet.VersionRow versionRow)
        {
            // Only rows with a portal file id and a PublishedOnline flag that is present but false
            // are sent to the service. For example, a row whose flag is true, or that has no
            // portal id, returns false without any service call.
            if (versionRow.IsPortalFileIdNull())
            {
                return false;
            }

            if (versionRow.IsPublishedOnlineNull())
            {
                return false;
            }

            if (versionRow.PublishedOnline)
            {
                return false;
            }

            try
            {
                VALNEVIK.KM.BO.DMBusiness.PracticeOnlineService.PracticeOnlineServiceClient client = new VALNEVIK.KM.BO.DMBusiness.PracticeOnlineService.PracticeOnlineServiceClient();

                FilePublishedStatus publishedStatus = client.IsDocumentPublished(versionRow.PortalFileId);

                // An unknown state changes nothing and counts as unchanged.
                if (publishedStatus == FilePublishedStatus.UnknowState)
                {
                    return false;
                }

                DocumentVersionInfo docVersionInfo;
                docVersionInfo = new DocumentVersionInfo(this._documentId, new BePrimaryKey(versionRow.VersionId));

                // When published, the flag is set true both in the database object and in the
                // dataset row, so later checks skip this row.
                if (publishedStatus == FilePublishedStatus.Published)
                {
                    docVersionInfo.PublishedOnline = true;
                    versionRow.PublishedOnline = true;
                }
                else if (publishedStatus == FilePublishedStatus.NotPublished)
                {
                    // When not published, the flag and the portal id are cleared on both sides, so
                    // this row is no longer checked.
                    docVersionInfo.PublishedOnline = null;
                    docVersionInfo.PortalFileId = null;                    

                    versionRow.SetPublishedOnlineNull();
                    versionRow.SetPortalFileIdNull();
                }

                // Reached for every state except unknown, so the record is written and the row is
                // counted as changed.
                docVersionInfo.UpdateToDB();
                return true;
            }
            catch (Exception)
            {
                // Any service or database failure is swallowed and treated as no change.
                return false;
            }
        }

    }
}
