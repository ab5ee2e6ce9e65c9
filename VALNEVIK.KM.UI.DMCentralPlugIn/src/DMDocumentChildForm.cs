/*
 * Shows the documents tied to one contact, client, employee, assignment or job as a child tab in a
 * host window, and lets the user act on them. The host first calls PropertyBag to set the area,
 * then LoadClient to turn the entity id it passes into contact, client and assignment ids, then
 * RefreshForm. RefreshForm calls RefreshDocumentsGrid, which queries DMContactDocumentsTDSet,
 * binds the result to gridDocument and sets up the extra-field columns. Sidebar items and
 * context-menu entries find the current row or the ticked rows, map each one back to its typed
 * DocumentRow, check a DMTask permission and run a command or dialog. After that they refresh the
 * check-out fields, one row or the whole grid. The area, the resolved ids, the host and the bound
 * dataset are shared by all of these paths.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;

using VALNEVIK.CSSInterface;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Tasks;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents;
using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Intranet;
using VALNEVIK.KM.UI.DMCentralPlugIn.Commands;
using VALNEVIK.KM.BO.DMBusiness.PracticeOnlineService;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.UI.CommonUI.DM.Commands.Documents;
using KeyId = VALNEVIK.KM.Lib.Core.BePrimaryKey;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    /// <summary>
    /// The area flags list the host areas where this tab can appear. CheckSecurityPermission then
    /// decides, area by area, whether the current user gets the tab.
    /// </summary>
    [AvailableAreaAttribute(AvailableArea.Contact |
                            AvailableArea.Client |
                            AvailableArea.Employee |
                            AvailableArea.Assignment |
                            AvailableArea.Job)]
    public class DMDocumentChildForm : KMBaseForm, ICSSClientFormPlugIn, ICSSPropertyBag
                                                                        , ICSSChildSideBarItems
    {
        #region Constants and Private Member Variables

        /// <summary>
        /// Key under which the grid layout is restored in FormatScreen and saved in FormClosing.
        /// Both calls must use the same key, or saved column choices stop being found.
        /// </summary>
        private const string Personal_Setting_Name = "VALNEVIK.KM.UI.DMCentralPlugIn.DMDocumentChildForm";
        /// <summary>
        /// Key of the grid column whose cell image gridDocument_FormattingRow sets from the
        /// document's application type.
        /// </summary>
        private const string COL_ICON = "Icon";

        /// <summary>
        /// Set by PropertyBag before LoadClient runs. It chooses how LoadClient reads its id, which
        /// check boxes Load shows, and whether searches and refreshes pass the contact id or the
        /// null key. It stays NotDefined when there is no DM licence.
        /// </summary>
        private AvailableArea _currentAvailableArea;
        /// <summary>
        /// Assigned only in the constructor, and only when the DM licence is acquired. Otherwise it
        /// stays null, which FormClosing checks for.
        /// </summary>
        private ICSSHost _centralHost;

        /// <summary>
        /// Contact id used by every grid refresh. LoadClient derives it from the client, employee
        /// or assignment when the area is not Contact or Job.
        /// </summary>
        protected KeyId _currentContactId = KeyId.NULL_PRIMARY_KEY;
        /// <summary>
        /// Filled only in the Client and Assignment areas. It is passed to the publish-to-portal
        /// command.
        /// </summary>
        protected KeyId _currentClientId = KeyId.NULL_PRIMARY_KEY;
        protected KeyId _currentEmployeeId = KeyId.NULL_PRIMARY_KEY;
        /// <summary>
        /// Set only in the Assignment area. Every GetDocuments call passes it, including refreshes
        /// that pass the null key as the contact.
        /// </summary>
        protected KeyId _currentAssignmentId = KeyId.NULL_PRIMARY_KEY;

        /// <summary>
        /// Data source of gridDocument. RefreshDocumentsGrid replaces the whole dataset, while
        /// TrashItems removes single rows from its Document table.
        /// </summary>
        protected DMContactDocumentsTDSet _dsDocuments = new DMContactDocumentsTDSet();
        private bool _bInitialised = false;
        /// <summary>
        /// Extra-field view id. ShowExtraFieldColumns fills it (Load calls it before any refresh
        /// can run), and every GetDocuments call passes it on.
        /// </summary>
        private KeyId _curExtraFieldViewId = KeyId.NULL_PRIMARY_KEY;
        #endregion 

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private VALNEVIK.KM.UI.CommonUI.FlatGrid gridDocument;
        private System.Windows.Forms.ContextMenuStrip gridContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mItemFieldChosser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mItemOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mItemCheckOut;
        private System.Windows.Forms.ToolStripMenuItem mItemCheckIn;
        private System.Windows.Forms.ToolStripMenuItem mItemCheckedOutInfo;
        private System.Windows.Forms.ToolStripMenuItem mItemExport;
        private System.Windows.Forms.ToolStripMenuItem mItemUndoCheckout;
        private System.Windows.Forms.ToolStripMenuItem mItemView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mItemDocProperties;
        private System.Windows.Forms.ToolStripMenuItem mItemVersions;
        private System.Windows.Forms.ToolStripMenuItem mItemShowListBy;
        private System.Windows.Forms.ToolStripMenuItem firstRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lastRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mItemAuditTrail;
        private System.Windows.Forms.GroupBox gbSearchFor;
        private System.Windows.Forms.RadioButton radSearchRefNum;
        private System.Windows.Forms.RadioButton radSearchText;
        private System.Windows.Forms.Label lbOr;
        private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox txtDocumentID;
        private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox txtSearch;
        private Janus.Windows.EditControls.UIButton btnSearch;
        private System.Windows.Forms.CheckBox chkShowAllDocForClient;
        private System.Windows.Forms.Label lbDisplayDate;
        private System.Windows.Forms.CheckBox chkArchived;
        private Janus.Windows.CalendarCombo.CalendarCombo calDisplayDate;
        private System.Windows.Forms.CheckBox chDisplayAssocContactDoc;
        private System.Windows.Forms.ToolStripMenuItem mItemRefreshRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mItemViewTaskList;
        private System.Windows.Forms.CheckBox chkIncludeExtraFields;

        /// <summary>
        /// Disposing the components container also releases the context menu strip and the grid,
        /// because both were created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the context menu, search box, filter check boxes and grid. The grid's columns
        /// come from a layout string in the form's resources, so every column key this class looks
        /// up by name, such as "Client", "PublishedOnlineStatus" or "ExtraValue_n", must exist in
        /// that layout. A missing key would throw at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMDocumentChildForm));
            this.gridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mItemFieldChosser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemRefreshRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemViewTaskList = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemShowListBy = new System.Windows.Forms.ToolStripMenuItem();
            this.firstRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemCheckOut = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemCheckIn = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemUndoCheckout = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemCheckedOutInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemVersions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemAuditTrail = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemDocProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.gbSearchFor = new System.Windows.Forms.GroupBox();
            this.radSearchRefNum = new System.Windows.Forms.RadioButton();
            this.radSearchText = new System.Windows.Forms.RadioButton();
            this.lbOr = new System.Windows.Forms.Label();
            this.btnSearch = new Janus.Windows.EditControls.UIButton();
            this.txtDocumentID = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.txtSearch = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.chkShowAllDocForClient = new System.Windows.Forms.CheckBox();
            this.lbDisplayDate = new System.Windows.Forms.Label();
            this.chkArchived = new System.Windows.Forms.CheckBox();
            this.calDisplayDate = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.chDisplayAssocContactDoc = new System.Windows.Forms.CheckBox();
            this.chkIncludeExtraFields = new System.Windows.Forms.CheckBox();
            this.gridDocument = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.gridContextMenuStrip.SuspendLayout();
            this.gbSearchFor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocument)).BeginInit();
            this.SuspendLayout();
            // 
            // gridContextMenuStrip
            // 
            this.gridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemFieldChosser,
            this.toolStripSeparator1,
            this.mItemRefreshRow,
            this.toolStripSeparator4,
            this.mItemOpen,
            this.mItemView,
            this.mItemViewTaskList,
            this.mItemShowListBy,
            this.toolStripSeparator2,
            this.mItemCheckOut,
            this.mItemCheckIn,
            this.mItemUndoCheckout,
            this.mItemCheckedOutInfo,
            this.mItemExport,
            this.mItemVersions,
            this.toolStripSeparator3,
            this.mItemAuditTrail,
            this.mItemDocProperties});
            this.gridContextMenuStrip.Name = "gridContextMenuStrip";
            this.gridContextMenuStrip.Size = new System.Drawing.Size(175, 336);
            this.gridContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenuStrip_Opening);
            // 
            // mItemFieldChosser
            // 
            this.mItemFieldChosser.Name = "mItemFieldChosser";
            this.mItemFieldChosser.Size = new System.Drawing.Size(174, 22);
            this.mItemFieldChosser.Text = "Field Chooser";
            this.mItemFieldChosser.Click += new System.EventHandler(this.mItemFieldChosser_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(171, 6);
            // 
            // mItemRefreshRow
            // 
            this.mItemRefreshRow.Name = "mItemRefreshRow";
            this.mItemRefreshRow.Size = new System.Drawing.Size(174, 22);
            this.mItemRefreshRow.Text = "Refresh row";
            this.mItemRefreshRow.Click += new System.EventHandler(this.mItemRefreshRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(171, 6);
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
            // mItemViewTaskList
            // 
            this.mItemViewTaskList.Name = "mItemViewTaskList";
            this.mItemViewTaskList.Size = new System.Drawing.Size(174, 22);
            this.mItemViewTaskList.Text = "View To Do";
            this.mItemViewTaskList.Click += new System.EventHandler(this.mItemViewTaskList_Click);
            // 
            // mItemShowListBy
            // 
            this.mItemShowListBy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstRecordToolStripMenuItem,
            this.lastRecordToolStripMenuItem});
            this.mItemShowListBy.Name = "mItemShowListBy";
            this.mItemShowListBy.Size = new System.Drawing.Size(174, 22);
            this.mItemShowListBy.Text = "Show List By";
            // 
            // firstRecordToolStripMenuItem
            // 
            this.firstRecordToolStripMenuItem.Name = "firstRecordToolStripMenuItem";
            this.firstRecordToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.firstRecordToolStripMenuItem.Text = "First record";
            this.firstRecordToolStripMenuItem.Click += new System.EventHandler(this.firstRecordToolStripMenuItem_Click);
            // 
            // lastRecordToolStripMenuItem
            // 
            this.lastRecordToolStripMenuItem.Name = "lastRecordToolStripMenuItem";
            this.lastRecordToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.lastRecordToolStripMenuItem.Text = "Last record";
            this.lastRecordToolStripMenuItem.Click += new System.EventHandler(this.lastRecordToolStripMenuItem_Click);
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
            // mItemExport
            // 
            this.mItemExport.Name = "mItemExport";
            this.mItemExport.Size = new System.Drawing.Size(174, 22);
            this.mItemExport.Text = "Export...";
            this.mItemExport.Click += new System.EventHandler(this.mItemExport_Click);
            // 
            // mItemVersions
            // 
            this.mItemVersions.Name = "mItemVersions";
            this.mItemVersions.Size = new System.Drawing.Size(174, 22);
            this.mItemVersions.Text = "Versions";
            this.mItemVersions.Click += new System.EventHandler(this.mItemVersions_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(171, 6);
            // 
            // mItemAuditTrail
            // 
            this.mItemAuditTrail.Name = "mItemAuditTrail";
            this.mItemAuditTrail.Size = new System.Drawing.Size(174, 22);
            this.mItemAuditTrail.Text = "Audit Trail";
            this.mItemAuditTrail.Click += new System.EventHandler(this.mItemAuditTrail_Click);
            // 
            // mItemDocProperties
            // 
            this.mItemDocProperties.Name = "mItemDocProperties";
            this.mItemDocProperties.Size = new System.Drawing.Size(174, 22);
            this.mItemDocProperties.Text = "Properties";
            this.mItemDocProperties.Click += new System.EventHandler(this.mItemDocProperties_Click);
            // 
            // gbSearchFor
            // 
            this.gbSearchFor.Controls.Add(this.radSearchRefNum);
            this.gbSearchFor.Controls.Add(this.radSearchText);
            this.gbSearchFor.Controls.Add(this.lbOr);
            this.gbSearchFor.Controls.Add(this.btnSearch);
            this.gbSearchFor.Controls.Add(this.txtDocumentID);
            this.gbSearchFor.Controls.Add(this.txtSearch);
            this.gbSearchFor.Location = new System.Drawing.Point(5, 7);
            this.gbSearchFor.Name = "gbSearchFor";
            this.gbSearchFor.Size = new System.Drawing.Size(830, 53);
            this.gbSearchFor.TabIndex = 13;
            this.gbSearchFor.TabStop = false;
            this.gbSearchFor.Text = "Search for :";
            // 
            // radSearchRefNum
            // 
            this.radSearchRefNum.AutoSize = true;
            this.radSearchRefNum.Location = new System.Drawing.Point(436, 23);
            this.radSearchRefNum.Name = "radSearchRefNum";
            this.radSearchRefNum.Size = new System.Drawing.Size(93, 17);
            this.radSearchRefNum.TabIndex = 3;
            this.radSearchRefNum.Text = "Reference no:";
            this.radSearchRefNum.UseVisualStyleBackColor = true;
            // 
            // radSearchText
            // 
            this.radSearchText.AutoSize = true;
            this.radSearchText.Checked = true;
            this.radSearchText.Location = new System.Drawing.Point(13, 23);
            this.radSearchText.Name = "radSearchText";
            this.radSearchText.Size = new System.Drawing.Size(49, 17);
            this.radSearchText.TabIndex = 0;
            this.radSearchText.TabStop = true;
            this.radSearchText.Text = "Text:";
            this.radSearchText.UseVisualStyleBackColor = true;
            // 
            // lbOr
            // 
            this.lbOr.AutoSize = true;
            this.lbOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOr.Location = new System.Drawing.Point(399, 25);
            this.lbOr.Name = "lbOr";
            this.lbOr.Size = new System.Drawing.Size(25, 13);
            this.lbOr.TabIndex = 22;
            this.lbOr.Text = "OR";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(732, 19);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 25);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "S&earch";
            this.btnSearch.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtDocumentID
            // 
            this.txtDocumentID.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtDocumentID.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtDocumentID.Location = new System.Drawing.Point(532, 21);
            this.txtDocumentID.Name = "txtDocumentID";
            this.txtDocumentID.Size = new System.Drawing.Size(123, 20);
            this.txtDocumentID.TabIndex = 1;
            this.txtDocumentID.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtDocumentID.Click += new System.EventHandler(this.txtDocumentID_Click);
            this.txtDocumentID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDocumentID_KeyDown);
            // 
            // txtSearch
            // 
            this.txtSearch.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtSearch.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtSearch.Location = new System.Drawing.Point(62, 21);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(318, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtSearch.Click += new System.EventHandler(this.txtSearch_Click);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // chkShowAllDocForClient
            // 
            this.chkShowAllDocForClient.AutoSize = true;
            this.chkShowAllDocForClient.Location = new System.Drawing.Point(605, 70);
            this.chkShowAllDocForClient.Name = "chkShowAllDocForClient";
            this.chkShowAllDocForClient.Size = new System.Drawing.Size(166, 17);
            this.chkShowAllDocForClient.TabIndex = 5;
            this.chkShowAllDocForClient.Text = "Show All documents for Client";
            this.chkShowAllDocForClient.UseVisualStyleBackColor = true;
            // 
            // lbDisplayDate
            // 
            this.lbDisplayDate.AutoSize = true;
            this.lbDisplayDate.Location = new System.Drawing.Point(18, 72);
            this.lbDisplayDate.Name = "lbDisplayDate";
            this.lbDisplayDate.Size = new System.Drawing.Size(122, 13);
            this.lbDisplayDate.TabIndex = 17;
            this.lbDisplayDate.Text = "Display documents from:";
            this.lbDisplayDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkArchived
            // 
            this.chkArchived.AutoSize = true;
            this.chkArchived.Location = new System.Drawing.Point(441, 70);
            this.chkArchived.Name = "chkArchived";
            this.chkArchived.Size = new System.Drawing.Size(133, 17);
            this.chkArchived.TabIndex = 4;
            this.chkArchived.Text = "&Include Archived items";
            this.chkArchived.UseVisualStyleBackColor = true;
            // 
            // calDisplayDate
            // 
            this.calDisplayDate.DropDownCalendar.FirstMonth = new System.DateTime(2007, 6, 1, 0, 0, 0, 0);
            this.calDisplayDate.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.calDisplayDate.DropDownCalendar.Name = "";
            this.calDisplayDate.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
            this.calDisplayDate.DropDownCalendar.TabIndex = 0;
            this.calDisplayDate.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.calDisplayDate.Location = new System.Drawing.Point(152, 70);
            this.calDisplayDate.Name = "calDisplayDate";
            this.calDisplayDate.Size = new System.Drawing.Size(110, 20);
            this.calDisplayDate.TabIndex = 3;
            this.calDisplayDate.Value = new System.DateTime(2007, 6, 15, 0, 0, 0, 0);
            // 
            // chDisplayAssocContactDoc
            // 
            this.chDisplayAssocContactDoc.AutoSize = true;
            this.chDisplayAssocContactDoc.Location = new System.Drawing.Point(665, 70);
            this.chDisplayAssocContactDoc.Name = "chDisplayAssocContactDoc";
            this.chDisplayAssocContactDoc.Size = new System.Drawing.Size(178, 17);
            this.chDisplayAssocContactDoc.TabIndex = 6;
            this.chDisplayAssocContactDoc.Text = "&Display related entity documents";
            this.chDisplayAssocContactDoc.UseVisualStyleBackColor = true;
            // 
            // chkIncludeExtraFields
            // 
            this.chkIncludeExtraFields.AutoSize = true;
            this.chkIncludeExtraFields.Checked = true;
            this.chkIncludeExtraFields.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeExtraFields.Location = new System.Drawing.Point(296, 70);
            this.chkIncludeExtraFields.Name = "chkIncludeExtraFields";
            this.chkIncludeExtraFields.Size = new System.Drawing.Size(114, 17);
            this.chkIncludeExtraFields.TabIndex = 18;
            this.chkIncludeExtraFields.Text = "Include &extra fields";
            this.chkIncludeExtraFields.UseVisualStyleBackColor = true;
            // 
            // gridDocument
            // 
            this.gridDocument.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridDocument.AlternatingColors = true;
            this.gridDocument.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDocument.ColumnAutoResize = true;
            this.gridDocument.ContextMenuStrip = this.gridContextMenuStrip;
            this.gridDocument.Cursor = System.Windows.Forms.Cursors.Default;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.gridDocument.DesignTimeLayout = gridEXLayout1;
            this.gridDocument.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridDocument.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridDocument.FilterRowInfoText = "Click here to enter filter criteria";
            this.gridDocument.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridDocument.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridDocument.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridDocument.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridDocument.GridLineColor = System.Drawing.SystemColors.ScrollBar;
            this.gridDocument.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.gridDocument.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridDocument.Location = new System.Drawing.Point(1, 105);
            this.gridDocument.Name = "gridDocument";
            this.gridDocument.SelectedFormatStyle.Blend = 0.5F;
            this.gridDocument.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridDocument.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridDocument.Size = new System.Drawing.Size(836, 478);
            this.gridDocument.TabIndex = 7;
            this.gridDocument.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gridDocument.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocument.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocument.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridDocument_MouseUp);
            this.gridDocument.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridDocument_FormattingRow);
            this.gridDocument.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridDocument_LinkClicked);
            this.gridDocument.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridDocument_RowDoubleClick);
            // 
            // DMDocumentChildForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(100, 100);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(841, 629);
            this.Controls.Add(this.chDisplayAssocContactDoc);
            this.Controls.Add(this.chkShowAllDocForClient);
            this.Controls.Add(this.gbSearchFor);
            this.Controls.Add(this.chkIncludeExtraFields);
            this.Controls.Add(this.lbDisplayDate);
            this.Controls.Add(this.gridDocument);
            this.Controls.Add(this.chkArchived);
            this.Controls.Add(this.calDisplayDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "DMDocumentChildForm";
            this.Text = "DMDocumenstChildForm";
            this.Load += new System.EventHandler(this.DMDocumentChildForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DMDocumentChildForm_FormClosing);
            this.gridContextMenuStrip.ResumeLayout(false);
            this.gbSearchFor.ResumeLayout(false);
            this.gbSearchFor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocument)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Without a DM licence the constructor stops after InitializeComponent. The host stays
        /// null and FormatScreen is skipped, so the grid keeps its design layout and
        /// GetCurrentLoginEmployeeId has no host to read.
        /// </summary>
        public DMDocumentChildForm()
        {
            InitializeComponent();

            if (
                    //Supported only if
                    LicenceController.IsDmLicenceAcquired
                )
            {
                // Must be assigned before FormatScreen, because FormatScreen restores the grid
                // layout through the host's personalisation service.
                _centralHost = VALNEVIK.CSS.CssContext.Instance.Host;                
                FormatScreen();
                _helpContext = Properties.Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMDocumentChildForm;
            }
        }
        #region Initial Form

        /// <summary>
        /// Replaces the design-time captions of the form, the related-documents check box, the
        /// archived check box and the date label with resource text. All other controls keep their
        /// design captions.
        /// </summary>
        private void InitialResourceText()
        {
            this.Text = Properties.Resources.Documents;
            chDisplayAssocContactDoc.Text = Properties.Resources.Display_associated_contact_documents;
            chkArchived.Text = Properties.Resources.Include_Archived_items;
            lbDisplayDate.Text = Properties.Resources.Display_documents_from;
        }

        /// <summary>
        /// In AO mode the approval and assignment columns are hidden and also removed from the
        /// field chooser, so the user cannot add them back. The "View To Do" menu item is hidden
        /// too. This runs after the saved layout is restored, so a saved layout cannot show these
        /// columns again.
        /// </summary>
        private void InitialSegmentation()
        {
            if (CentralDBInfo.IsAoMode)
            {
                gridDocument.RootTable.Columns["IsApprovalRequired"].Visible = false;
                gridDocument.RootTable.Columns["IsApprovalRequired"].ShowInFieldChooser = false;
                gridDocument.RootTable.Columns["IsApprovalRequired_Status"].Visible = false;
                gridDocument.RootTable.Columns["IsApprovalRequired_Status"].ShowInFieldChooser = false;

                gridDocument.RootTable.Columns["Assignment Code"].Visible = false;
                gridDocument.RootTable.Columns["Assignment Code"].ShowInFieldChooser = false;
                gridDocument.RootTable.Columns["AssignmentNameRight"].Visible = false;
                gridDocument.RootTable.Columns["AssignmentNameRight"].ShowInFieldChooser = false;

                mItemViewTaskList.Visible = false;
            }
        }

        /// <summary>
        /// The order of steps matters. The restored layout is applied first, then the link and
        /// filter settings and the AO-mode hiding are laid over it. Done the other way round, the
        /// saved layout would undo them.
        /// </summary>
        private void FormatScreen()
        {
            InitialResourceText();

            // The default start date is the configured number of months before today. For example,
            // a value of 6 sets the date to six months ago. A value that is not a whole number
            // makes Convert.ToInt32 throw here, inside the constructor.
            calDisplayDate.Value = DateTime.Now.AddMonths(-Convert.ToInt32(DMConfiguration.GetConfigurationValue("DM_DOCUMENTS_DEFAULT_MONTHS")));
            this.gridDocument.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;

            _centralHost.Personalisation.RestoreGridLayout(Personal_Setting_Name, gridDocument);
            PrepareLinkColumns();

            InitialSegmentation();
        }

        /// <summary>
        /// Gives every column a combo-box filter editor and turns six columns into links.
        /// gridDocument_LinkClicked handles clicks on them by column key, so any key added here
        /// needs a branch there as well.
        /// </summary>
        private void PrepareLinkColumns()
        {
            foreach (Janus.Windows.GridEX.GridEXColumn column in gridDocument.RootTable.Columns)
            {
                column.FilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
                if (column.Key == "Client" || column.Key == "Assignment Code" || column.Key == "AssignmentNameRight" ||
                    column.Key == "Author" || column.Key == "CreatedByName" || column.Key == "Document Title")
                {
                    column.ColumnType = Janus.Windows.GridEX.ColumnType.Link;
                }
            }
        }

        #endregion 

        #region ICSSClientFormPlugin members
        /// <summary>
        /// Without a DM licence no area gets the tab. Job is checked with the Assignment tab
        /// permission. Areas that match no case fall through and are allowed.
        /// </summary>
        public bool CheckSecurityPermission(AvailableArea origin)
        {
            if (!LicenceController.IsDmLicenceAcquired)
            {
                return false;
            }
            bool isAvailable = true;
            switch (origin)
            {
                case AvailableArea.Contact:
                    isAvailable = DMSecurity.HasPermission(DMTask.ContactDocumentTab);
                    break;
                case AvailableArea.Client:
                    isAvailable = DMSecurity.HasPermission(DMTask.ClientDocumentTab);
                    break;
                case AvailableArea.Employee:
                    isAvailable = DMSecurity.HasPermission(DMTask.EmployeeDocumentTab);
                    break;
                case AvailableArea.Assignment:
                    isAvailable = DMSecurity.HasPermission(DMTask.AssignmentDocumentTab);
                    break;
                case AvailableArea.Job:
                    isAvailable = DMSecurity.HasPermission(DMTask.AssignmentDocumentTab);
                    break;
                default:
                    break;
            }

            return isAvailable;
        }

        public void CloseForm(object sender, CSSChildEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The id means a different entity in each area, and every branch reduces it to a contact
        /// id for the grid query. Contact and Job take it as the contact id itself. Client looks
        /// the contact up. Employee reads it from the employee record. For Assignment, id 42
        /// becomes the assignment id, its client is looked up, and that client's contact is used
        /// only if a client was found; otherwise the contact id keeps its earlier value. An area of
        /// NotDefined sets no ids.
        /// </summary>
        public void LoadClient(int clientId, ICSSHost host)
        {
            if (_currentAvailableArea == AvailableArea.Contact || _currentAvailableArea == AvailableArea.Job)
            {
                _currentContactId = new KeyId(clientId);
            }
            else if (_currentAvailableArea == AvailableArea.Client)
            {
                _currentClientId = new KeyId(clientId);
                _currentContactId = CentralClient.GetContactId(_currentClientId);
            }
            else if (_currentAvailableArea == AvailableArea.Employee)
            {
                _currentEmployeeId = new KeyId(clientId);
                CentralEmployee centralEmployee = new CentralEmployee(_currentEmployeeId);
                _currentContactId = centralEmployee.CentralContactId;
            }
            else if (_currentAvailableArea == AvailableArea.Assignment)
            {
                _currentAssignmentId = new KeyId(clientId);

                _currentClientId = CentralAssignment.GetClientId(_currentAssignmentId);

                if (!_currentClientId.IsNull())
                {
                    _currentContactId = CentralClient.GetContactId(_currentClientId);
                }
            }

            // Show the published status column only when publishing to the client portal is enabled.
            bool IsEnble = IsPublishDocumentToPortalEnaled;
            
            // Visibility and the field chooser are kept in step, so when portal publishing is off
            // the user cannot show the column from the chooser either.
            gridDocument.RootTable.Columns["PublishedOnlineStatus"].Visible = IsEnble;
            gridDocument.RootTable.Columns["PublishedOnlineStatus"].ShowInFieldChooser = IsEnble;
        }

        public int Position
        {
            get
            {
                // Constant value the plug-in interface asks the host for. It does not depend on
                // the area or the data.
                return 10;
            }
        }

        /// <summary>
        /// In the Assignment area, "Show All documents for Client" chooses between the client's
        /// contact id and the null key. With the null key, the assignment id is the only entity id
        /// in the query. All other areas always use the contact id.
        /// </summary>
        public void RefreshForm()
        {
            if (_currentAvailableArea == AvailableArea.Assignment)
            {
                if (chkShowAllDocForClient.Checked)
                {
                    RefreshDocumentsGrid(_currentContactId);
                }
                else
                {
                    RefreshDocumentsGrid(KeyId.NULL_PRIMARY_KEY);
                }
            }
            else
            {
                RefreshDocumentsGrid(_currentContactId);
            }
        }

        /// <summary>
        /// Left empty, so a save request from the host changes nothing in this form.
        /// </summary>
        public void SaveChanges(object sender, CSSChildSaveEventArgs e)
        {
            //Intentionally left blank
        }

        /// <summary>
        /// Without a licence the area is forced to NotDefined. LoadClient then sets no ids, and
        /// later refreshes run with null keys.
        /// </summary>
        public void PropertyBag(PropertyBag propertyBag)
        {
            if (LicenceController.IsDmLicenceAcquired)
            {
                _currentAvailableArea = propertyBag.AvailableArea;
            }
            else
            {
                _currentAvailableArea = AvailableArea.NotDefined;
            }
        }

        #endregion

        #region ICSSChildSideBarItems member

        /// <summary>
        /// Builds four groups in fixed slots: add documents, actions on the current row, actions on
        /// the ticked rows, and approval status. Items that exist only for portal publishing or
        /// outside AO mode are added on those conditions, so each group's item count changes with
        /// them.
        /// </summary>
        public SideBarGroup[] GetSideBarItems()
        {
            SideBarGroup[] groups = new SideBarGroup[4];

            SideBarGroup sideBarGroup = null;
            sideBarGroup = new
                SideBarGroup(Properties.Resources.Add_Documents, this);
            groups[0] = sideBarGroup;
            DMDocTypeApplicationTDSet appTypeTD =
                DMDocTypeApplicationTDSet.GetDocTypeApplication();
            // One "Add" item is offered per document type that is marked visible and whose
            // application name matches one of the cases below. Visible types with any other
            // application name get no item.
            foreach (DMDocTypeApplicationTDSet.ApplicationTypeRow row in appTypeTD.ApplicationType)
            {
                if (row.DMVisible)
                {
                    Image appImage = null;
                    // Upper-casing makes the match ignore case, so an application stored in mixed
                    // case still selects its image.
                    string appType = row.Application.ToUpper();
                    bool displayItemOnSideBar = true;
                    switch (appType)
                    {
                        case "EXCEL":
                            appImage = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Excel;
                            break;
                        case "POWERPOINT":
                            appImage = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Powerpoint;
                            break;
                        case "WORD":
                            appImage = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Word;
                            break;
                        case "OUTLOOK":
                            appImage = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Outlook;
                            break;
                        case "VALNEVIK FILE NOTE":
                            appImage = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Central;
                            break;
                        default:
                            displayItemOnSideBar = false;
                            break;
                    }
                    if (displayItemOnSideBar)
                    {
                        // The item text is the Add resource, one space and the type name.
                        // OnAddDocumentClicked recovers the type by cutting off exactly that
                        // prefix, so the two must stay in the same format.
                        groups[0].Add(Properties.Resources.Add + ' ' + row.DocumentTypeName,
                            appImage,
                            new SideBarCallBack(OnAddDocumentClicked));
                    }
                }                
            }
            // The import item always comes after the per-type add items, whatever document types
            // exist.
            groups[0].Add(Properties.Resources.Import_document,
                DMCentralDefine.GetAssembyImage("AddFileNote.ico"),
                new SideBarCallBack(OnImportDocumentClicked));

            sideBarGroup = new
                SideBarGroup(Properties.Resources.Document_Tasks_Single, this);
            groups[1] = sideBarGroup;
            sideBarGroup.Add(Properties.Resources.Check_Out,
                Properties.Resources.IconDoCheckout.ToBitmap(),
                new SideBarCallBack(SideBarCallBack_Tasks_CheckOut));
            sideBarGroup.Add(Properties.Resources.Check_In,
                Properties.Resources.IconDoCheckin.ToBitmap(),
                new SideBarCallBack(SideBarCallBack_Tasks_CheckIn));
            sideBarGroup.Add(Properties.Resources.Undo_CheckOut,
                Properties.Resources.IconUnDoCheckout.ToBitmap(),
                new SideBarCallBack(SideBarCallBack_Tasks_UndoCheckOut));
            sideBarGroup.Add(Properties.Resources.Checked_out_Info,
                Properties.Resources.IconCheckoutInfo.ToBitmap(),
                new SideBarCallBack(SideBarCallBack_Tasks_CheckOutInfo));

            sideBarGroup.Add(Properties.Resources.Make_A_Copy,
                DMCentralDefine.GetAssembyImage("EditCopy.ico"),
                new SideBarCallBack(SideBarCallBack_Tasks_MakeACopy));

            sideBarGroup.Add(Properties.Resources.Versions,
                Properties.Resources.IconVersions.ToBitmap(),
                new SideBarCallBack(SideBarCallBack_Tasks_Versions));
            sideBarGroup.Add(Properties.Resources.Audit_Trail,
                Properties.Resources.ImgAuditTrail,
                new SideBarCallBack(SideBarCallBack_Tasks_AuditTrail));
            // Follow-up is offered only outside AO mode.
            if(!CentralDBInfo.IsAoMode)
            {
                sideBarGroup.Add(Properties.Resources.Follow_Up,
                    DMCentralDefine.GetAssembyImage("FollowUp.ico"),
                    new SideBarCallBack(SideBarCallBack_Tasks_FollowUp));
            }
            sideBarGroup.Add(Properties.Resources.Properties,
                DMCentralDefine.GetAssembyImage("Properties.ico"),
                new SideBarCallBack(SideBarCallBack_Tasks_Properties));

            sideBarGroup = new
                SideBarGroup(Properties.Resources.Document_Tasks_Multi, this);
            groups[2] = sideBarGroup;
            sideBarGroup.Add(Properties.Resources.Print,
                DMCentralDefine.GetAssembyImage("FilePrint.ico"),
                new SideBarCallBack(SideBarCallBack_Tasks_Print));
            sideBarGroup.Add(Properties.Resources.Link_Document,
                DMCentralDefine.GetAssembyImage("LinkItems.ico"),
                new SideBarCallBack(SideBarCallBack_Tasks_LinkItems));

            // Add a sidebar item for publishing files.
            if (IsPublishDocumentToPortalEnaled)
            {
                sideBarGroup.Add(Properties.Resources.PublishToClientPortal, Properties.Resources.IconCheckoutInfo.ToBitmap(), 
                                    new SideBarCallBack(SideBarCallBack_Tasks_PublishFilesToPortal));
            }
            
            sideBarGroup.Add(Properties.Resources.Send_Via_Email,
                DMCentralDefine.GetAssembyImage("SendEmail.ico"),
                new SideBarCallBack(SideBarCallBack_Tasks_SendViaEmail));
            sideBarGroup.Add(Properties.Resources.Mark_As_Sent,
                VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_MarkAsSent,
                new SideBarCallBack(SideBarCallBack_Tasks_MarkAsSent));
            sideBarGroup.Add(Properties.Resources.Export_Documents,
                Properties.Resources.IconExport.ToBitmap(),
                new SideBarCallBack(SideBarCallBack_Tasks_ExportItems));
            sideBarGroup.Add(Properties.Resources.Delete_Documents,
                DMCentralDefine.GetAssembyImage("TrashBin.ico"),
                new SideBarCallBack(SideBarCallBack_Tasks_TrashItems));
            sideBarGroup.Add(Properties.Resources.Menu_Export_To_Excel,
                VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Excel,
                new SideBarCallBack(SideBarCallBack_Tasks_ExportToExcel));       


            sideBarGroup = new
                SideBarGroup(Properties.Resources.Document_Status, this);
            groups[3] = sideBarGroup;
            sideBarGroup.Add(Properties.Resources.View_Status,
                VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Approval_ViewStatus,
                new SideBarCallBack(SideBarCallBack_ViewStatus));
            if (!CentralDBInfo.IsAoMode)
            {
                sideBarGroup.Add(Properties.Resources.In_Progress,
                    VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Approval_InProgress,
                    new SideBarCallBack(SideBarCallBack_Approval_InProgress));
                sideBarGroup.Add(Properties.Resources.Rework,
                    VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Approval_Rework,
                    new SideBarCallBack(SideBarCallBack_Approval_Rework));
                sideBarGroup.Add(Properties.Resources.Awaiting_Approval,
                    VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Approval_AwaitingApproval,
                    new SideBarCallBack(SideBarCallBack_Approval_AwaitingApproval));
            }
            // In AO mode the final status item is labelled as completion only, because the
            // in-progress, rework and awaiting-approval steps above are not offered.
            sideBarGroup.Add(CentralDBInfo.IsAoMode ? Properties.Resources.Complete : Properties.Resources.Approved_OR_Complete,
                VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Approval_Approved,
                new SideBarCallBack(SideBarCallBack_Approval_Approve));

            return groups;
        }

        /// <summary>
        /// True only in the Client area, when the host session is logged in through the portal
        /// login and the configuration value is exactly "1". Because &amp;&amp; short-circuits,
        /// other areas never read the host flag or the configuration.
        /// </summary>
        private bool IsPublishDocumentToPortalEnaled
        {
            get
            {
                return _currentAvailableArea == AvailableArea.Client
                        && VALNEVIK.CSS.CssContext.Instance.Host.LoginWithMyValnevik
                        && CentralConfiguration.GetConfigurationValue("PracticeOnlineFeatureEnabled") == "1";
            }
        }

        #region Sidebar Event Combo Style

        /// <summary>
        /// Gets the document type name back from the clicked item's text. For example, "Add Letter"
        /// minus the four characters of "Add " gives "Letter". The type is then created for the
        /// current contact and assignment. A click that is not an item event does nothing.
        /// </summary>
        private void OnAddDocumentClicked(object sender, SideBarEventArgs e)
        {
            Janus.Windows.ExplorerBar.ItemEventArgs item =
                e.EventArgs as Janus.Windows.ExplorerBar.ItemEventArgs;
            if (item != null)
            {
                string text = item.Item.Text;
                string documentType = text.Remove(0, (Properties.Resources.Add + ' ').Length);
                Cmd_AddDocument.Execute(documentType, _currentContactId, _currentAssignmentId);
            }            
        }
        /// <summary>
        /// Import goes to the current contact, not to the contact of any selected row.
        /// </summary>
        private void OnImportDocumentClicked(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactImportDocument);
            if (hasPermission)
            {
                Cmd_ImportDocument.Execute(_currentContactId);
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }
        /// <summary>
        /// Follow-up works on the current grid row. It passes the file-note id only when the row
        /// has one, and opens the task for the row's own ContactID, which can differ from the tab's
        /// contact when related-entity documents are listed.
        /// </summary>
        private void SideBarCallBack_Tasks_FollowUp
            (object sender, SideBarEventArgs e)
        {            
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactFollowUp);
            if (hasPermission)
            {
                #region Action Task: Follow up
                DMContactDocumentsTDSet.DocumentRow row =
                    GetSelectedDocumentDataRow();
                if (row != null)
                {
                    KeyId fileNoteId = KeyId.NULL_PRIMARY_KEY;
                    if (!row.IsFileNoteHeaderIdNull())
                    {
                        fileNoteId = new KeyId(row.FileNoteHeaderId);
                    }                    
                    VALNEVIK.KM.UI.CommonUI.DM.Class.DMFollowUpController followUpCtrl = new VALNEVIK.KM.UI.CommonUI.DM.Class.DMFollowUpController();
                    followUpCtrl.AddDocument(new VALNEVIK.KM.UI.CommonUI.DM.Collection.FollowUpDocument(
                                                new KeyId(row.DocumentID),
                                                new KeyId(row.Version),
                                                fileNoteId,
                                                row.ApplicationTypeName,
                                                row.Document_Title));
                    int contactId = row.ContactID;
                    followUpCtrl.ShowNewTask(contactId);
                }
                else
                {
                    VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage
                        (Properties.Resources.MSG_Select_single_Doc);
                }
                #endregion 
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }

        /// <summary>
        /// Actions on several documents use the grid's ticked rows, not the current row. When
        /// nothing is ticked this shows a warning and returns false, so callers can stop.
        /// </summary>
        private bool CheckDocTicked()
        {
            bool checkTicked = true;
            if (gridDocument.GetCheckedRows().Length == 0)
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage
                    (Properties.Resources.Pls_Tick_Document);
                checkTicked = false;
            }
            return checkTicked;
        }
        /// <summary>
        /// Prints every ticked row that is not a file note, once the user confirms the print
        /// dialog; ticked file notes are skipped without a message. Image files are sent to the
        /// printer picked in the dialog, other files go through the overload that takes no printer
        /// name.
        /// </summary>
        private void SideBarCallBack_Tasks_Print(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission
                            (DMTask.ContactPrint);
            if (hasPermission)
            {
                #region Action Task :Print
                if (CheckDocTicked())
                {
                    Janus.Windows.GridEX.GridEXRow[] gridRows = gridDocument.GetCheckedRows();
                    PrintDialog printDialog = new PrintDialog();                    
                    // The printer name is read after the dialog is closed, so it is the printer
                    // picked in the dialog.
                    string sPrinter = string.Empty;
                    // Sets the arrow cursor before the modal print dialog opens.
                    Cursor.Current = Cursors.Arrow;
                    if (printDialog.ShowDialog(this) == DialogResult.OK && gridRows.Length > 0)
                    {
                        sPrinter = printDialog.PrinterSettings.PrinterName;
                        KeyId employeeId = GetCurrentLoginEmployeeId();
                        for (int i = 0; i < gridRows.Length; i++)
                        {
                            Janus.Windows.GridEX.GridEXRow gridRow = gridRows[i];
                            DMContactDocumentsTDSet.DocumentRow drow = GetDocumentDataRow(gridRow);
                            if (drow != null)
                            {
                                if (drow.IsFileNoteHeaderIdNull())
                                {
                                    KeyId docId = new KeyId(drow.DocumentID);
                                    KeyId version = new KeyId(drow.Version);
                                    string physicalFile = string.Empty;
                                    // Fetches the stored document only to get its physical file
                                    // name, so the extension can decide which print overload to
                                    // use.
                                    DocumentManager.Document_Get(docId, version, employeeId, string.Empty, ref physicalFile);
                                    string fileExt = Path.GetExtension(physicalFile);
                                    // The comparison is upper-cased and trimmed, so ".jpg" and
                                    // ".Bmp" also match. A file with no extension gets an empty
                                    // string and takes the overload without a printer name.
                                    if (fileExt.ToUpper().Trim() == ".JPG" || fileExt.ToUpper().Trim() == ".BMP")
                                    {
                                        DMPrintController.PrintDocument(docId, version, employeeId,sPrinter);
                                    }
                                    else
                                    {
                                        DMPrintController.PrintDocument(docId, version, employeeId);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }
        /// <summary>
        /// Unlike the other ticked-row actions, this one opens the link dialog even when no row is
        /// ticked, with an empty document list. A null application type name is passed as an empty
        /// string.
        /// </summary>
        private void SideBarCallBack_Tasks_LinkItems(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactLinkDocument);
            if (hasPermission)
            {
                #region Action Task :Link
                Janus.Windows.GridEX.GridEXRow[] gridRows = gridDocument.GetCheckedRows();
                VALNEVIK.KM.UI.CommonUI.DM.WinForm.LinkDocumentsForm linkForm =
                    new VALNEVIK.KM.UI.CommonUI.DM.WinForm.LinkDocumentsForm();
                if (gridRows.Length > 0)
                {
                    foreach (Janus.Windows.GridEX.GridEXRow gridRow in gridRows)
                    {
                        DMContactDocumentsTDSet.DocumentRow row = GetDocumentDataRow(gridRow);
                        if (row != null)
                        {
                            string applicationType = string.Empty;
                            if (!row.IsApplicationTypeNameNull())
                            {
                                applicationType = row.ApplicationTypeName;
                            }

                            linkForm.AddDocumentToBeLinked(
                                new KeyId(row.DocumentID),
                                row.Document_Title,
                                row.Client,
                                row.Author,
                                row.DateCreated,
                                applicationType);
                        }
                    }
                }
                linkForm.ShowDialog(this);
                #endregion 
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }
        /// <summary>
        /// Copies the current row's document at the row's version. File notes are refused with a
        /// message instead of being copied.
        /// </summary>
        private void SideBarCallBack_Tasks_MakeACopy(object sender, SideBarEventArgs e)
        {            
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactMakeACopy);
            if (hasPermission)
            {
                DMContactDocumentsTDSet.DocumentRow row =
                    GetSelectedDocumentDataRow();
                if (row != null)
                {
                    if (row.IsFileNoteHeaderIdNull())
                    {
                        KeyId documentId = new KeyId(row.DocumentID);
                        KeyId sourceVersionId = new KeyId(row.Version);
                        CreateDocumentController.MakeACopy(documentId, sourceVersionId, true);
                    }
                    else
                    {
                        DMMessageBox.ShowMessage(Properties.Resources.Cannot_Make_Copy_FileNote);
                    }
                }
                else
                {
                    VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage
                        (Properties.Resources.MSG_Select_single_Doc);
                }                
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }
        /// <summary>
        /// Collects every ticked row into the email dialog. A null version or contact becomes the
        /// null key instead of throwing. The grid is reloaded only when the dialog returns OK and
        /// reports that the parent view needs a refresh.
        /// </summary>
        private void SideBarCallBack_Tasks_SendViaEmail(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactSendviaEmail);
            if (hasPermission)
            {
                #region Action Task :Send Via Email
                if (CheckDocTicked())
                {
                    Janus.Windows.GridEX.GridEXRow[] gridRows = gridDocument.GetCheckedRows();
                    if (gridRows.Length > 0)
                    {
                        VALNEVIK.KM.UI.CommonUI.DM.WinForm.SendViaEmailForm sendEmailForm =
                            new VALNEVIK.KM.UI.CommonUI.DM.WinForm.SendViaEmailForm();
                        foreach (Janus.Windows.GridEX.GridEXRow gridRow in gridRows)
                        {
                            DMContactDocumentsTDSet.DocumentRow row =
                                GetDocumentDataRow(gridRow);
                            if (row != null)
                            {
                                KeyId docId = new KeyId(row.DocumentID);
                                KeyId version = KeyId.NULL_PRIMARY_KEY;
                                if (!row.IsVersionNull())
                                {
                                    version = new KeyId(row.Version);
                                }
                                KeyId contactId = KeyId.NULL_PRIMARY_KEY;
                                if (!row.IsContactIDNull())
                                {
                                    contactId = new KeyId(row.ContactID);
                                }
                                sendEmailForm.AddDocumentForSendViaEmail(
                                    docId, version, contactId, row.ApplicationTypeName);
                            }
                        }
                        if (sendEmailForm.ShowDialog(this) == DialogResult.OK
                            && sendEmailForm.RequireRefreshParentView)
                        {
                            RefreshForm();
                        }
                    }
                }
                #endregion
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }
        /// <summary>
        /// Every ticked row is handed to the mark-as-sent dialog with its version. A confirmed
        /// dialog reloads the whole grid so the sent state shows.
        /// </summary>
        private void SideBarCallBack_Tasks_MarkAsSent(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactMarkAsSent);
            if (hasPermission)
            {
                #region Action Task :Mark as sent
                if (CheckDocTicked())
                {
                    Janus.Windows.GridEX.GridEXRow[] gridRows = gridDocument.GetCheckedRows();
                    if (gridRows.Length > 0)
                    {
                        VALNEVIK.KM.UI.CommonUI.DM.WinForm.MarkAsSentForm markAsSentForm =
                            new VALNEVIK.KM.UI.CommonUI.DM.WinForm.MarkAsSentForm(
                                GetCurrentLoginEmployeeId());
                        foreach (Janus.Windows.GridEX.GridEXRow gridRow in gridRows)
                        {
                            DMContactDocumentsTDSet.DocumentRow row =
                                GetDocumentDataRow(gridRow);
                            if (row != null)
                            {
                                KeyId docId = new KeyId(row.DocumentID);
                                KeyId version = new KeyId(row.Version);
                                markAsSentForm.AddDocumentForMarkAsSent(
                                    docId, version, row.ApplicationTypeName);
                            }
                        }
                        if (markAsSentForm.ShowDialog(this) == DialogResult.OK)
                        {
                            RefreshForm();
                        }
                    }
                }
                #endregion
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }
        /// <summary>
        /// The Properties sidebar item and the context-menu entry both run the same permission
        /// check and then ShowSelectedDocumentProperties.
        /// </summary>
        private void SideBarCallBack_Tasks_Properties(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactProperties);
            if (hasPermission)
            {
                ShowSelectedDocumentProperties();                
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }
        /// <summary>
        /// The ticked-row check comes before the permission check, so a user without rights who
        /// ticks nothing only sees the "tick a document" warning. A confirmed export clears all
        /// ticks but does not reload the grid.
        /// </summary>
        private void SideBarCallBack_Tasks_ExportItems(object sender, SideBarEventArgs e)
        {
            if (CheckDocTicked())
            {
                bool hasPermission = DMSecurity.HasPermission
                                    (DMTask.ContactExportDocument);
                if (!hasPermission)
                {
                    DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
                    return;
                }
                Janus.Windows.GridEX.GridEXRow[] gridRows = gridDocument.GetCheckedRows();
                if (gridRows.Length > 0)
                {
                    VALNEVIK.KM.UI.CommonUI.DM.WinForm.ExportMultiDocumentsForm exportForm =
                        new VALNEVIK.KM.UI.CommonUI.DM.WinForm.ExportMultiDocumentsForm(
                          GetCurrentLoginEmployeeId());
                    foreach (Janus.Windows.GridEX.GridEXRow gridRow in gridRows)
                    {
                        DMContactDocumentsTDSet.DocumentRow row =
                           GetDocumentDataRow(gridRow);
                        if (row != null)
                        {
                            KeyId docId = new KeyId(row.DocumentID);
                            KeyId version = new KeyId(row.Version);

                            bool isFileNote = !row.IsFileNoteHeaderIdNull();
                            exportForm.AddDocumentForExport(docId, version,
                                row.Document_Title, row.ApplicationTypeName, isFileNote);
                        }
                    }
                    if (exportForm.ShowDialog(this) == DialogResult.OK)
                    {
                        gridDocument.UnCheckAllRecords();
                    }
                }
            }
        }

        /// <summary>
        /// After a confirmed delete, the deleted documents' rows are removed from the local dataset
        /// instead of reloading the grid. For example, with ticked documents 5, 7 and 9 and a
        /// deleted set holding 5 and 9, only document 7's row stays.
        /// </summary>
        private void SideBarCallBack_Tasks_TrashItems(object sender, SideBarEventArgs e)
        {
            if (CheckDocTicked())
            {
                Janus.Windows.GridEX.GridEXRow[] gridRows = gridDocument.GetCheckedRows();
                if (gridRows.Length > 0)
                {
                    VALNEVIK.KM.UI.CommonUI.DM.WinForm.SoftDeleteDocumentsForm multiSoftDeleteForm =
                        new VALNEVIK.KM.UI.CommonUI.DM.WinForm.SoftDeleteDocumentsForm(GetCurrentLoginEmployeeId());
                    foreach (Janus.Windows.GridEX.GridEXRow gridRow in gridRows)
                    {
                        DMContactDocumentsTDSet.DocumentRow row =
                           GetDocumentDataRow(gridRow);
                        if (row != null)
                        {
                            KeyId docId = new KeyId(row.DocumentID);
                            multiSoftDeleteForm.AddDocumentForDelete(
                                docId, row.Document_Title,
                                row.ApplicationTypeName);
                        }
                    }
                    if (multiSoftDeleteForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The ticked data rows are collected before any removal, so the grid rows
                        // are read before removing data rows can change the grid.
                        List<DMContactDocumentsTDSet.DocumentRow> checkedRows = new List<DMContactDocumentsTDSet.DocumentRow>();
                        foreach (Janus.Windows.GridEX.GridEXRow gridRow in gridRows)
                        {
                            DMContactDocumentsTDSet.DocumentRow checkedRow = GetDocumentDataRow(gridRow);
                            if (checkedRow != null)
                            {
                                checkedRows.Add(checkedRow);
                            }
                        }
                        foreach (SoftDeleteDocTDSet.DocumentsRow documentRow in multiSoftDeleteForm.DeletedDocSet.Documents)
                        {
                            foreach (DMContactDocumentsTDSet.DocumentRow row in checkedRows)
                            {
                                if (row.DocumentID == documentRow.DocumentId)
                                {
                                    _dsDocuments.Document.RemoveDocumentRow(row);
                                    // The break must follow the removal: the inner foreach is
                                    // iterating checkedRows, and going on after changing it would
                                    // throw. Each deleted id removes at most one row.
                                    checkedRows.Remove(row);
                                    break;
                                }
                            }
                        }
                        gridDocument.Refresh();
                    }

                }
            }
        }

        /// <summary>
        /// The sidebar check-out, check-in and undo handlers check the same DMTask as their
        /// context-menu twins, then call the shared Tasks_ method.
        /// </summary>
        private void SideBarCallBack_Tasks_CheckOut(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactCheckOut);
            if (hasPermission)
            {
                Tasks_CheckOut();
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }

        private void SideBarCallBack_Tasks_CheckIn(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactCheckIn);
            if (hasPermission)
            {
                Tasks_CheckIn();
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }

        private void SideBarCallBack_Tasks_UndoCheckOut(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactUndoCheckout);
            if (hasPermission)
            {
                Tasks_UndoCheckOut();
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }

        /// <summary>
        /// Opens check-out information for the current row. No DMTask permission is checked on this
        /// path.
        /// </summary>
        private void SideBarCallBack_Tasks_CheckOutInfo(object sender, SideBarEventArgs e)
        {
            Tasks_CheckOutInfo();
        }

        private void SideBarCallBack_Tasks_Export(object sender, SideBarEventArgs e)
        {
            
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactExportDocument);
            if (hasPermission)
            {
                Tasks_Export();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }

        /// <summary>
        /// Publishes the ticked documents to the client portal for the current client. Any ticked
        /// file note stops the whole action before the command runs. Rows that already have an
        /// online store file id are left out: with three ticked rows and one already published, two
        /// pairs are sent. The command still runs if every row was left out, and the grid reloads
        /// when it returns true.
        /// </summary>
        private void SideBarCallBack_Tasks_PublishFilesToPortal(object sender, SideBarEventArgs e)
        {
            if (CheckDocTicked())
            {
                var hasPermission = DMSecurity.HasPermission(DMTask.ContactPublishToClientPortal);
                if (!hasPermission)
                {
                    DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
                    return;
                }
                var gridRows = gridDocument.GetCheckedRows();
                var pairs = new List<KeyValuePair<KeyId, KeyId>>();

                foreach (var gridRow in gridRows)
                {
                    var row = GetDocumentDataRow(gridRow);
                    if (row != null)
                    {
                        if (!row.IsFileNoteHeaderIdNull())
                        {
                            DMMessageBox.ShowWarningMessage(Properties.Resources.DocumentMustNotBeFileNote);
                            return;
                        }
                        if (!GetOnlineStoreFileId(row).HasValue)
                        {
                            var docId = new KeyId(row.DocumentID);
                            var version = new KeyId(row.Version);
                            pairs.Add(
                                new KeyValuePair<KeyId, KeyId>(docId, version));
                        }
                    }
                }
                var cmd = new VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents.Cmd_PublishFilesToPortal();
                if (cmd.Execute(this, _currentClientId, pairs))
                {
                    RefreshForm();
                } 
            }
        }

        private void SideBarCallBack_Tasks_Versions(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactVersions);
            if (hasPermission)
            {
                Tasks_Versions();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }

        private void SideBarCallBack_Tasks_AuditTrail(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactAuditTrail);
            if (hasPermission)
            {
                Tasks_AuditTrail();                
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
            
        }

        /// <summary>
        /// Each approval handler builds a DMApprovalController for the current user and the current
        /// row's document and version. When the controller reports a change, it re-queries only
        /// that row. No DMTask permission is checked on these paths.
        /// </summary>
        private void SideBarCallBack_Approval_InProgress(object sender, SideBarEventArgs e)
        {
            DMContactDocumentsTDSet.DocumentRow row =
                GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                KeyId version = KeyId.NULL_PRIMARY_KEY;
                version = new KeyId(row.Version);
                VALNEVIK.KM.UI.CommonUI.DM.Class.DMApprovalController approvalCtrl =
                    new VALNEVIK.KM.UI.CommonUI.DM.Class.DMApprovalController(
                        GetCurrentLoginEmployeeId(),docId,version);
                if(approvalCtrl.DoInProgess())
                {
                    RefreshSingleRow(row);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_Select_single_Doc);
            }
        }

        private void SideBarCallBack_Approval_Rework(object sender, SideBarEventArgs e)
        {
            DMContactDocumentsTDSet.DocumentRow row =
                GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                KeyId version = KeyId.NULL_PRIMARY_KEY;
                version = new KeyId(row.Version);
                VALNEVIK.KM.UI.CommonUI.DM.Class.DMApprovalController approvalCtrl =
                    new VALNEVIK.KM.UI.CommonUI.DM.Class.DMApprovalController(
                        GetCurrentLoginEmployeeId(), docId, version);
                if (approvalCtrl.DoRework())
                {
                    RefreshSingleRow(row);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_Select_single_Doc);
            }
        }

        private void SideBarCallBack_Approval_AwaitingApproval
            (object sender, SideBarEventArgs e)
        {
            DMContactDocumentsTDSet.DocumentRow row =
                GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                KeyId version = KeyId.NULL_PRIMARY_KEY;
                version = new KeyId(row.Version);
                VALNEVIK.KM.UI.CommonUI.DM.Class.DMApprovalController approvalCtrl =
                    new VALNEVIK.KM.UI.CommonUI.DM.Class.DMApprovalController(
                        GetCurrentLoginEmployeeId(), docId, version);
                if (approvalCtrl.DoAwaitingApproval())
                {
                    RefreshSingleRow(row);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_Select_single_Doc);
            }
        }

        private void SideBarCallBack_Approval_Approve
            (object sender, SideBarEventArgs e)
        {
            DMContactDocumentsTDSet.DocumentRow row =
                GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                KeyId version = KeyId.NULL_PRIMARY_KEY;
                version = new KeyId(row.Version);
                VALNEVIK.KM.UI.CommonUI.DM.Class.DMApprovalController approvalCtrl =
                    new VALNEVIK.KM.UI.CommonUI.DM.Class.DMApprovalController(
                        GetCurrentLoginEmployeeId(), docId, version);
                if (approvalCtrl.DoApproveOrComplete())
                {
                    RefreshSingleRow(row);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_Select_single_Doc);
            }
        }

        private void SideBarCallBack_ViewStatus(object sender, SideBarEventArgs e)
        {
            DMContactDocumentsTDSet.DocumentRow row =
                GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                KeyId version = KeyId.NULL_PRIMARY_KEY;
                version = new KeyId(row.Version);
                VALNEVIK.KM.UI.CommonUI.DM.Class.DMApprovalController approvalCtrl =
                    new VALNEVIK.KM.UI.CommonUI.DM.Class.DMApprovalController(
                        GetCurrentLoginEmployeeId(), docId, version);
                // Even viewing the status can refresh the row, when the controller returns true.
                if (approvalCtrl.DoShowStatus())
                {
                    RefreshSingleRow(row);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_Select_single_Doc);
            }            
        }

        #region Intranet
        private void SideBarCallBack_Intranet_NewStationary
            (object sender, SideBarEventArgs e)
        {
            Cmd_NewStationary.Execute();
        }

        private void SideBarCallBack_Intranet_NewStandard
            (object sender, SideBarEventArgs e)
        {
            Cmd_NewStandard.Execute();
        }
        #endregion 


        #endregion

        #endregion

        #region Workflow - tasks
        /// <summary>
        /// Checks out the current row's version. On success only the check-out columns are reread
        /// through RefreshCheckinStatus, not the whole row. The version assert runs only in debug
        /// builds.
        /// </summary>
        private void Tasks_CheckOut()
        {
            DMContactDocumentsTDSet.DocumentRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                Debug.Assert(row.IsVersionNull() == false);
                KeyId version = new KeyId(row.Version);

                bool isFileNote = !row.IsFileNoteHeaderIdNull();
                if (Cmd_CheckOutDocument.Execute(this, docId, version,
                                GetCurrentLoginEmployeeId(), isFileNote))
                {
                    RefreshCheckinStatus(row);
                }
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage
                    (Properties.Resources.MSG_Select_single_Doc);
            }
        }

        /// <summary>
        /// On a successful check-in the whole row is re-queried with RefreshSingleRow, whereas
        /// check-out and undo reread only the check-out fields.
        /// </summary>
        private void Tasks_CheckIn()
        {
            DMContactDocumentsTDSet.DocumentRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                Debug.Assert(row.IsVersionNull() == false);
                KeyId version = new KeyId(row.Version);
                bool isFileNote = !row.IsFileNoteHeaderIdNull();
                if (Cmd_CheckInDocument.Execute(this, docId, version,
                                GetCurrentLoginEmployeeId(), isFileNote))
                {
                    RefreshSingleRow(row);
                }
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage
                    (Properties.Resources.MSG_Select_single_Doc);
            }
        }

        /// <summary>
        /// Undo uses the same file-note flag and check-out refresh as Tasks_CheckOut.
        /// </summary>
        private void Tasks_UndoCheckOut()
        {
            DMContactDocumentsTDSet.DocumentRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                Debug.Assert(row.IsVersionNull() == false);
                KeyId version = new KeyId(row.Version);

                bool isFileNote = !row.IsFileNoteHeaderIdNull();
                if (
                    Cmd_UndoCheckOut.Execute(this, docId, version,
                    GetCurrentLoginEmployeeId(), isFileNote))
                {
                    RefreshCheckinStatus(row);
                }
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage
                    (Properties.Resources.MSG_Select_single_Doc);
            }
        }

        /// <summary>
        /// Shows check-out details for the current row's version. Nothing in the grid is refreshed
        /// afterwards.
        /// </summary>
        private void Tasks_CheckOutInfo()
        {
            DMContactDocumentsTDSet.DocumentRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                Debug.Assert(row.IsVersionNull() == false);
                KeyId version = new KeyId(row.Version);

                bool isFileNote = !row.IsFileNoteHeaderIdNull();
                Cmd_CheckedOutInfo.Execute(docId, version, isFileNote);
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage
                    (Properties.Resources.MSG_Select_single_Doc);
            }
        }

        /// <summary>
        /// Exports the current row's version alone. The context-menu Export entry calls it after
        /// its permission check.
        /// </summary>
        private void Tasks_Export()
        {
            DMContactDocumentsTDSet.DocumentRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                Debug.Assert(row.IsVersionNull() == false);
                KeyId version = new KeyId(row.Version);

                bool isFileNote = !row.IsFileNoteHeaderIdNull();
                Cmd_ExportDocument.Execute(this, docId, version,
                                GetCurrentLoginEmployeeId(), isFileNote);
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage
                    (Properties.Resources.MSG_Select_single_Doc);
            }
        }

        /// <summary>
        /// Version history is only for documents that are not file notes. A file note gets an error
        /// message instead. The command's result has no effect on what happens next.
        /// </summary>
        private void Tasks_Versions()
        {
            DMContactDocumentsTDSet.DocumentRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                bool isFileNote = !row.IsFileNoteHeaderIdNull();
                if (!isFileNote)
                {
                    if (Cmd_DocumentVersions.Execute(docId))
                    {
                        return;
                    }
                }
                else
                { 
                    VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowErrorMessage
                        (Properties.Resources.MSG_Error_Select_Doc_Is_FileNote);
                    return;
                }
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage
                    (Properties.Resources.MSG_Select_single_Doc);
            }
        }

        /// <summary>
        /// Audit history is looked up by document id alone, for file notes as well, with no version
        /// passed.
        /// </summary>
        private void Tasks_AuditTrail()
        {
            DMContactDocumentsTDSet.DocumentRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                Cmd_DocumentAuditHistory.Execute(docId);
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage
                    (Properties.Resources.MSG_Select_single_Doc);
            }
        }
        /// <summary>
        /// Asks for confirmation, then exports the rows the grid holds, with a wait cursor during
        /// the export.
        /// </summary>
        private void SideBarCallBack_Tasks_ExportToExcel(object sender, SideBarEventArgs e)
        {
            if (DMMessageBox.ShowYesNoMessage(Properties.Resources.Confirm_Export_List_to_Excel) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                VALNEVIK.KM.UI.CommonUI.FlatGrid.DoExportGridToExcel(this.gridDocument);
                this.Cursor = Cursors.Default;
            }
        }
        #endregion 
        private void DMDocumentChildForm_Load(object sender, EventArgs e)
        {
            // Runs first so that _curExtraFieldViewId holds the default view's id before any
            // GetDocuments call uses it.
            ShowExtraFieldColumns();

            // The two check boxes share one position, and the area decides which is visible. The
            // Assignment area shows "Show All documents for Client" and hides the relationship
            // column. Every other area shows the related-entity check box.
            chDisplayAssocContactDoc.Location = chkShowAllDocForClient.Location;
            if (_currentAvailableArea == AvailableArea.Assignment)
            {
                chDisplayAssocContactDoc.Visible = false;
                chkShowAllDocForClient.Visible = true;

                gridDocument.RootTable.Columns["RelationshipType"].Visible = false;
                gridDocument.RootTable.Columns["RelationshipType"].ShowInFieldChooser = false;
            }
            else
            {
                chDisplayAssocContactDoc.Visible = true;
                chkShowAllDocForClient.Visible = false;
            }
            _bInitialised = true;

            // clear out read-only copies left in the checkout location
            CheckoutLocation.DeleteFilesInReadOnlyLocation(GetCurrentLoginEmployeeId());
        }

        private void chDisplayAssocContactDoc_CheckedChanged(object sender, EventArgs e)
        {
            if (_bInitialised)
            {
                RefreshDocumentsGrid(_currentContactId);
            }
        }

        private void chkArchived_CheckedChanged(object sender, EventArgs e)
        {
            if (_bInitialised)
            {
                if (_currentAvailableArea == AvailableArea.Assignment)
                {   
                    RefreshDocumentsGrid(KeyId.NULL_PRIMARY_KEY);
                }
                else
                {
                    RefreshDocumentsGrid(_currentContactId);
                }
            }
        }

        private void chkShowAllDocForClient_CheckedChanged(object sender, EventArgs e)
        {
            if (_bInitialised)
            {
                if (chkShowAllDocForClient.Checked)
                {
                    RefreshDocumentsGrid(_currentContactId);
                }
                else
                {
                    RefreshDocumentsGrid(KeyId.NULL_PRIMARY_KEY);
                }
            }
        }

        private void calDisplayDate_ValueChanged(object sender, EventArgs e)
        {
            if (_bInitialised)
            {
                if (_currentAvailableArea == AvailableArea.Assignment)
                {
                    RefreshDocumentsGrid(KeyId.NULL_PRIMARY_KEY);
                }
                else
                {
                    RefreshDocumentsGrid(_currentContactId);
                }
            }
        }
        #region Private Method

        /// <summary>
        /// Wraps the host's employee id in a key. It reads _centralHost directly, so it needs the
        /// host set in the constructor.
        /// </summary>
        protected KeyId GetCurrentLoginEmployeeId()
        {
            KeyId employeeId = new KeyId(_centralHost.EmployeeId);
            return employeeId;
        }

        /// <summary>
        /// Reloads the grid for the given contact, using the search mode, archived flag,
        /// related-entity flag, extra-field flag and start date from the screen. When the text
        /// radio is chosen, the trimmed text is sent and the number stays 0. When the reference
        /// radio is chosen, the box is parsed into a document number and major version. When
        /// neither is chosen, no search is sent.
        /// </summary>
        private void RefreshDocumentsGrid(KeyId curContactId)
        {
            int documentNumber = 0;
            int majorVersionNumber = 0;
            string searchText = string.Empty;
            if (radSearchText.Checked)
            {
                searchText = txtSearch.Text.Trim();
            }
            else if (radSearchRefNum.Checked)
            {
                KeyId keyDocId = KeyId.NULL_PRIMARY_KEY;
                KeyId keyVersionId = KeyId.NULL_PRIMARY_KEY;

                // For a reference that parses to document 1234, version 2, the query gets
                // documentNumber 1234 and majorVersionNumber 2. A reference that does not parse
                // shows an error and returns before the query, leaving the grid as it was.
                if (DMDocument.ParseReferenceNumber(txtDocumentID.Text, ref keyDocId, ref keyVersionId))
                {
                    documentNumber = keyDocId.ToInt();
                    majorVersionNumber = keyVersionId.ToInt();
                }
                else
                {
                    DMMessageBox.ShowErrorMessage(Properties.Resources.Ref_Num_Invalid_Format);
                    return;
                }
            }
            bool showArchived = chkArchived.Checked;
            bool showRelatedEntity = chDisplayAssocContactDoc.Checked;
            bool showExtraFields = chkIncludeExtraFields.Checked;
            DateTime fromDate = calDisplayDate.Value;
            try
            {
                // If GetDocuments throws, the assignment never happens. The old dataset stays
                // bound, and the catch below shows the message.
                _dsDocuments = DMContactDocumentsTDSet.GetDocuments(
                                    curContactId,
                                    _currentAssignmentId,
                                    _curExtraFieldViewId,
                                    showArchived,
                                    fromDate,
                                    showRelatedEntity,
                                    GetCurrentLoginEmployeeId(),
                                    searchText,
                                    documentNumber,
                                    majorVersionNumber,
                                    showExtraFields);
                gridDocument.SetDataBinding(_dsDocuments, "Document");


                // These two columns follow the related-entity check box on every reload, which
                // overrides the RelationshipType hiding that Load applies in the Assignment area.
                gridDocument.RootTable.Columns["Client"].Visible = showRelatedEntity;
                gridDocument.RootTable.Columns["RelationshipType"].Visible = showRelatedEntity;


                // Run again after binding so the captions and field-chooser entries match the
                // default extra-field view. Filters are cleared so the user's old filter criteria
                // cannot hide rows of the new result.
                ShowExtraFieldColumns();
                gridDocument.RemoveFilters();
                if (gridDocument.RowCount > 0)
                {
                    gridDocument.MoveFirst();
                }
            }
            catch (Exception e)
            {
                ShowErrorMessage(e.Message);
            }

        }

        /// <summary>
        /// Maps the grid's numbered extra-value columns onto the system default view and stores
        /// that view's id for later queries. For example, "ExtraValue_3" gives index 3. If the view
        /// has a field for 3, the column appears in the chooser with that field's name as its
        /// caption. If not, the column is hidden and removed from the chooser. This method never
        /// makes a mapped column visible; the layout or the user decides that.
        /// </summary>
        protected void ShowExtraFieldColumns()
        {
            ExtraFieldViewTDSet extraFieldViewTD =
                ExtraFieldViewTDSet.GetSystemDefaultView();
            _curExtraFieldViewId = extraFieldViewTD.GetExtraFieldViewId();
            foreach (Janus.Windows.GridEX.GridEXColumn column in gridDocument.RootTable.Columns)
            {
                if (column.Key.StartsWith("ExtraValue_"))
                {
                    int index = -1;
                    string indexStr = column.Key.Remove(0, "ExtraValue_".Length);
                    // If the suffix is not a number, TryParse sets index to 0, so that column is
                    // looked up as index 0.
                    int.TryParse(indexStr, out index);
                    KeyId extFieldId = extraFieldViewTD.GetExtraFieldId(index);
                    if (extFieldId.IsNull())
                    {
                        column.Visible = false;
                        column.ShowInFieldChooser = false;
                    }
                    else
                    {
                        column.ShowInFieldChooser = true;
                        column.Caption = extraFieldViewTD.GetExtraFieldName(extFieldId);
                    }
                }
            }
        }
        /// <summary>
        /// Uses the form as the message box owner and its current caption as the title.
        /// </summary>
        protected void ShowErrorMessage(String sMsg)
        {
            System.Windows.Forms.MessageBox.Show
            (this, sMsg, this.Text,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
        }
        #endregion

        #region Closing/Dispose
        private void DMDocumentChildForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Context may not be available on form close
            if (_centralHost != null)
            {
                _centralHost.Personalisation.SaveGridLayout(Personal_Setting_Name, gridDocument);
            }
        }

        #endregion

        #region Data Row Event

        /// <summary>
        /// Return the online store file id if the document has been published online.
        /// </summary>
        private Guid? GetOnlineStoreFileId(DMContactDocumentsTDSet.DocumentRow dataRow)
        {
            // Returns null for a document with no online store file.
            // SideBarCallBack_Tasks_PublishFilesToPortal uses that to pick the documents that
            // still need publishing.
            return dataRow.IsOnlineStoreFileIdNull() ? (Guid?)null : dataRow.OnlineStoreFileId;
        }

        private string GetOnlineStoreFileCategory(DMContactDocumentsTDSet.DocumentRow dataRow)
        {
            return dataRow.IsOnlineStoreFileCategoryNull() ? null : dataRow.OnlineStoreFileCategory;
        }


        private bool IsDocumentSignedOnline(DMContactDocumentsTDSet.DocumentRow dataRow)
        {
            var onlineStoreFileId = GetOnlineStoreFileId(dataRow);
            var onlineStoreFileCategory = GetOnlineStoreFileCategory(dataRow);
            var service = new OnlineFileStoreService();
            return service.IsDocumentSignedOnline(onlineStoreFileId, onlineStoreFileCategory);
        }

        /// <summary>
        /// Runs for each record row the grid formats. It sets images and tooltips from the bound
        /// values and shows a reference number in the DocumentID cell. Group and other non-record
        /// rows are skipped.
        /// </summary>
        private void gridDocument_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                DMContactDocumentsTDSet.DocumentRow row =
                    GetDocumentDataRow(e.Row);
                {
                    string appType = e.Row.Cells["ApplicationTypeName"].Value.ToString().Trim();
                    e.Row.Cells[COL_ICON].Image = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.GetAppTypeImage(appType);


                    int linkStatus = Convert.ToInt32(e.Row.Cells["LinkStatus"].Value);
                    // Only documents linked to others get the link image. Any other status leaves
                    // the cell as it is.
                    if (linkStatus == (int)DMLinkStatus.LinkedToOthers)
                    {
                        e.Row.Cells["LinkStatus"].Image =
                            VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_LinkStatus;
                    }

                    string publishedOnlineStatus = e.Row.Cells["PublishedOnlineStatus"].Value.ToString();
                    // The status text is compared with four fixed strings, case-sensitively. A
                    // status that matches none of them gets no image and no tooltip.
                    if (string.Compare(publishedOnlineStatus, "Digitally Signed", false) == 0)
                    {
                        e.Row.Cells["PublishedOnlineStatus"].Image =
                            VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Signed;
                        e.Row.Cells["PublishedOnlineStatus"].ToolTipText = Properties.Resources.CurrentVersionSignedToolTip;
                    }
                    else if (string.Compare(publishedOnlineStatus, "Current Version Published", false) == 0)
                    {
                        e.Row.Cells["PublishedOnlineStatus"].Image =
                            VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_BlackCloud;
                        e.Row.Cells["PublishedOnlineStatus"].ToolTipText = Properties.Resources.CurrentVersionPublishedToolTip;
                    }
                    else if (string.Compare(publishedOnlineStatus, "Other Version Published", false) == 0)
                    {
                        e.Row.Cells["PublishedOnlineStatus"].Image =
                            VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_GreyCloud;
                        e.Row.Cells["PublishedOnlineStatus"].ToolTipText = Properties.Resources.OtherVersionPublishedToolTip;
                    }
                    else if (string.Compare(publishedOnlineStatus, "Online File Deleted", false) == 0)
                    {
                        e.Row.Cells["PublishedOnlineStatus"].Image =
                            VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_OnlineFileDeleted;
                        e.Row.Cells["PublishedOnlineStatus"].ToolTipText = Properties.Resources.CurrentVersionOnlineFileDeletedToolTip;
                    }
                    
                    string checkedOutBy = e.Row.Cells["CheckedOutBy"].Value.ToString().Trim();
                    // An empty value means the document is not checked out. Otherwise the stored
                    // id is compared as text with the current user's key, so the cell text and
                    // KeyId.ToString() must render the id the same way for the user's
                    // own-check-out image to appear.
                    if (checkedOutBy == string.Empty)
                    {
                        e.Row.Cells["CheckedOutBy"].ImageIndex = -1;
                        e.Row.Cells["CheckedOutBy"].ToolTipText = Properties.Resources.Checked_out_status_ToolTip;
                    }
                    else if (checkedOutBy == GetCurrentLoginEmployeeId().ToString())
                    {
                        e.Row.Cells["CheckedOutBy"].Image =
                            VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_DocCheckedOut;
                        e.Row.Cells["CheckedOutBy"].ToolTipText =
                            Properties.Resources.CheckedOutByToolTip + e.Row.Cells["CheckedOutByName"].Value;
                    }
                    else
                    {
                        e.Row.Cells["CheckedOutBy"].Image =
                            VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_DocCheckedOutByOther;
                        e.Row.Cells["CheckedOutBy"].ToolTipText =
                            Properties.Resources.CheckedOutByToolTip + e.Row.Cells["CheckedOutByName"].Value;
                    }

                    // Only the displayed text changes. The cell value stays the numeric id, which
                    // mItemViewTaskList_Click casts straight to int.
                    e.Row.Cells["DocumentID"].Text = DMDocument.MakeReferenceNumber(
                        e.Row.Cells["DocumentID"].Value.ToString(),
                        e.Row.Cells["Version"].Value.ToString());

                    // The flag is stored as a number: 1 shows the localized "Yes", any other value
                    // shows "No".
                    if (row.IsArchived == 1)
                    {
                        e.Row.Cells["IsArchived"].Text = Properties.Resources.Yes;
                    }
                    else
                    {
                        e.Row.Cells["IsArchived"].Text = Properties.Resources.No;
                    }                    
                }
            }
        }

        /// <summary>
        /// Double-clicking a record row opens the current row in the default mode. Group and filter
        /// rows are ignored.
        /// </summary>
        private void gridDocument_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                OpenSelectedDocument(DMOpenDocController.OpenDocMode.Default);
            }
        }

        /// <summary>
        /// Opens the current row's document in the given mode. Edit and Default opens then reread
        /// the check-out columns from the server, while ReadOnly opens skip that. Any exception
        /// from the open is caught and shown as an error with its message.
        /// </summary>
        private void OpenSelectedDocument(DMOpenDocController.OpenDocMode openMode) 
        {
            DMContactDocumentsTDSet.DocumentRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                try
                {
                    KeyId version = new KeyId(row.Version);
                    Cmd_OpenDocument.Execute(this, docId, version, string.Empty, openMode);
                    if (openMode != DMOpenDocController.OpenDocMode.ReadOnly)
                    {
                        RefreshCheckinStatus(row);
                    }
                }
                catch (Exception ex)
                {
                    DMMessageBox.ShowErrorMessage(this,"Fail to open the document.\nReason :" + ex.Message);
                }                
            }
        }
        /// <summary>
        /// Uses the grid's current row, the one with focus, not the ticked rows. It returns null
        /// when there is no current row or the current row is not bound to data.
        /// </summary>
        private DMContactDocumentsTDSet.DocumentRow GetSelectedDocumentDataRow()
        {
            Janus.Windows.GridEX.GridEXRow gridRow = gridDocument.GetRow();
            return GetDocumentDataRow(gridRow);
        }
        private DMContactDocumentsTDSet.DocumentRow GetDocumentDataRow
            (Janus.Windows.GridEX.GridEXRow curRow)
        {
            DMContactDocumentsTDSet.DocumentRow row = null;
            // Returns null for a missing row or a row with no bound data, for example group
            // or filter rows.
            if (curRow != null && curRow.DataRow is DataRowView)
            {

                // The Document row is the one bound to the grid row, whatever the grid's order.
                row = ((DataRowView)curRow.DataRow).Row as DMContactDocumentsTDSet.DocumentRow;
            }
            return row;                        
        }
        /// <summary>
        /// Acts on the current row and chooses the target by the clicked column's key. Client opens
        /// the row's contact. Author and creator open an employee only when their id is above 0.
        /// The assignment columns need a non-null id above 0. The title opens the document.
        /// </summary>
        private void gridDocument_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            DMContactDocumentsTDSet.DocumentRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                if (e.Column.Key == "Client")
                {
                    CentralHelper.OpenCentralContact(new KeyId(row.ContactID));
                }
                else if (e.Column.Key == "Author")
                {
                    if (row.AuthorID > 0)
                    {
                        _centralHost.OpenEmployee(row.AuthorID);
                    }
                }
                else if (e.Column.Key == "CreatedByName")
                {
                    if (row.CreatedById>0)
                    {
                        _centralHost.OpenEmployee(row.CreatedById);
                    }
                }
                else if (e.Column.Key == "Assignment Code" || e.Column.Key == "AssignmentNameRight")
                {
                    if (!row.IsAssignmentIDNull() && row.AssignmentID > 0)
                    {
                        _centralHost.OpenAssignment(row.AssignmentID);
                    }
                }
                else if (e.Column.Key == "Document Title")
                {
                    OpenSelectedDocument(DMOpenDocController.OpenDocMode.Default);
                }
            }
        }
        
        /// <summary>
        /// Rereads the check-out state of the row's version from DocumentVersionInfo. It clears all
        /// five check-out fields or fills them, including the holder's display name. File notes and
        /// null rows are left unchanged.
        /// </summary>
        protected void RefreshCheckinStatus(DMContactDocumentsTDSet.DocumentRow dataRow)
        {
            if (dataRow != null && dataRow.IsFileNoteHeaderIdNull())
            {
                KeyId docId = new KeyId(dataRow.DocumentID);
                KeyId version = new KeyId(dataRow.Version);
                DocumentVersionInfo versionInfo =
                    new DocumentVersionInfo(docId, version);
                if (versionInfo.CheckedOutById.IsNull())
                {
                    dataRow.SetCheckedOutByNull();
                    dataRow.SetCheckedOutByNameNull();
                    dataRow.SetCheckedOutTimeNull();
                    dataRow.SetCheckedOutMachineNull();
                    dataRow.SetCheckedOutLocationNull();
                }
                else
                {
                    dataRow.CheckedOutBy = versionInfo.CheckedOutById.ToInt();
                    CentralEmployee empl = new CentralEmployee(versionInfo.CheckedOutById);
                    dataRow.CheckedOutByName = empl.DisplayName;
                    dataRow.CheckedOutLocation = versionInfo.CheckedOutLocation;
                    dataRow.CheckedOutMachine = versionInfo.CheckedOutMachine;
                    dataRow.CheckedOutTime = versionInfo.CheckedOutTime;
                }
                // AcceptChanges keeps these local updates from appearing as pending changes in the
                // dataset. Refresh makes the grid run FormattingRow again, so the check-out icon
                // and tooltip change.
                dataRow.AcceptChanges();
                gridDocument.Refresh();
            }
        }

        /// <summary>
        /// Re-queries one document by number, with an empty search text, major version 0 and the
        /// current screen filters. It copies the first result into the existing data row, so the
        /// row keeps its place in the grid. For document 1234 the query is GetDocuments(..., "",
        /// 1234, 0, ...). If the filters now exclude the document, nothing is returned and the row
        /// stays as it was.
        /// </summary>
        private void RefreshSingleRow(DMContactDocumentsTDSet.DocumentRow dataRow)
        {
            KeyId docId = new KeyId(dataRow.DocumentID);

            bool showArchived = chkArchived.Checked;
            bool showRelatedEntity = chDisplayAssocContactDoc.Checked;
            bool showExtraFields = chkIncludeExtraFields.Checked;
            DateTime fromDate = calDisplayDate.Value;
            DMContactDocumentsTDSet newDoc = DMContactDocumentsTDSet.GetDocuments(
                                _currentContactId,
                                _currentAssignmentId,
                                _curExtraFieldViewId,
                                showArchived,
                                fromDate,
                                showRelatedEntity,
                                GetCurrentLoginEmployeeId(),
                                string.Empty, docId.ToInt(),0,showExtraFields);
            if (newDoc.Document.Rows.Count > 0)
            {
                newDoc.CopyRowData(
                    newDoc.Document[0], dataRow);               
                gridDocument.Refresh();
            }
        }

        #endregion
        #region Context Menu
        /// <summary>
        /// Sets each menu item's Enabled state from the current row. Each flag includes
        /// rowSelected, so with no row every item is off whatever the default DMSecurity holds. The
        /// check-out fields are reread first, so the flags use the server's current state, not the
        /// state from the last load.
        /// </summary>
        private void gridContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            DMContactDocumentsTDSet.DocumentRow row = GetSelectedDocumentDataRow();
            DMSecurity sec = new DMSecurity();
            bool rowSelected = row != null;
            bool isFileNote = false;
            bool IsCheckedOutByCurrent = false;
            bool IsCheckedOutByOther = false;
            bool isCurrentUserDMAdministator = false;
            KeyId employeeId = GetCurrentLoginEmployeeId();
            isCurrentUserDMAdministator = CentralEmployee.IsDMAdministrator(employeeId);
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                sec = DMSecurity.GetDocumentSecurityForEmployee(employeeId, docId);
                isFileNote = !row.IsFileNoteHeaderIdNull();
                // For example, if employee 17 holds the document and the current user is 17 with
                // edit rights, Check in and Undo are enabled and Check out is not. If another
                // employee holds it, Check in and Undo are enabled only for a DM administrator.
                RefreshCheckinStatus(row);
                if (!row.IsCheckedOutByNull())
                {
                    KeyId currentEmployeeId = GetCurrentLoginEmployeeId();
                    IsCheckedOutByCurrent = (currentEmployeeId.ToInt() ==
                                row.CheckedOutBy);
                    IsCheckedOutByOther = !(currentEmployeeId.ToInt() == row.CheckedOutBy);
                }
            }
            mItemOpen.Enabled = rowSelected && sec.CanEdit;
            mItemView.Enabled = rowSelected && sec.CanRead;
            mItemCheckIn.Enabled = rowSelected && !isFileNote && 
                ((IsCheckedOutByCurrent && sec.CanEdit) || (IsCheckedOutByOther && isCurrentUserDMAdministator));
            mItemUndoCheckout.Enabled = rowSelected && !isFileNote &&
                ((IsCheckedOutByCurrent && sec.CanEdit) || (IsCheckedOutByOther && isCurrentUserDMAdministator));
            mItemCheckOut.Enabled = rowSelected && !isFileNote && !IsCheckedOutByOther && !IsCheckedOutByCurrent && sec.CanEdit;
            mItemCheckedOutInfo.Enabled = rowSelected && !isFileNote &&
                (IsCheckedOutByOther || IsCheckedOutByCurrent);
            mItemExport.Enabled = rowSelected && !isFileNote && sec.CanRead;
            mItemDocProperties.Enabled = rowSelected;
            mItemVersions.Enabled = rowSelected && !isFileNote;
            mItemAuditTrail.Enabled = rowSelected;
        }
        /// <summary>
        /// After the grid opens its field chooser, the owned window is found by its type name and
        /// moved to the mouse position. If that name changes, the chooser stays where the grid put
        /// it.
        /// </summary>
        private void mItemFieldChosser_Click(object sender, EventArgs e)
        {
            gridDocument.ShowFieldChooser(this);
            foreach (Form child in this.OwnedForms)
            {
                if (child.GetType().Name == "GridEXFieldChooser")
                {
                    child.Location = Control.MousePosition;
                }
            }
        }

        /// <summary>
        /// Edit and View open the current row in Edit and ReadOnly mode. The Opening handler has
        /// already set whether each item is enabled from the document's security.
        /// </summary>
        private void mItemOpen_Click(object sender, EventArgs e)
        {
            OpenSelectedDocument(DMOpenDocController.OpenDocMode.Edit);
        }

        private void mItemView_Click(object sender, EventArgs e)
        {
            OpenSelectedDocument(DMOpenDocController.OpenDocMode.ReadOnly);
        }

        /// <summary>
        /// Context-menu handlers repeat the DMTask permission check even though the Opening handler
        /// enabled the item, because per-document security and task permission are separate checks.
        /// </summary>
        private void mItemAuditTrail_Click(object sender, EventArgs e)
        {            
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactAuditTrail);
            if (hasPermission)
            {
                Tasks_AuditTrail();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }

        private void mItemCheckOut_Click(object sender, EventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactCheckOut);
            if (hasPermission)
            {
                Tasks_CheckOut();
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }

        private void mItemCheckIn_Click(object sender, EventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactCheckIn);
            if (hasPermission)
            {
                Tasks_CheckIn();
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }

        private void mItemUndoCheckout_Click(object sender, EventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactUndoCheckout);
            if (hasPermission)
            {
                Tasks_UndoCheckOut();
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }

        private void mItemCheckedOutInfo_Click(object sender, EventArgs e)
        {
            Tasks_CheckOutInfo();
        }

        private void mItemExport_Click(object sender, EventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactExportDocument);
            if (hasPermission)
            {
                Tasks_Export();
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }
        private void mItemDocProperties_Click(object sender, EventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactProperties);
            if (hasPermission)
            {
                ShowSelectedDocumentProperties();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }

        /// <summary>
        /// Re-queries only the current row, keeping the rest of the grid and its position as they
        /// are.
        /// </summary>
        private void mItemRefreshRow_Click(object sender, EventArgs e)
        {
            DMContactDocumentsTDSet.DocumentRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                RefreshSingleRow(row);
            }
        }
        
        private void mItemViewTaskList_Click(object sender, EventArgs e)
        {
            // Only record rows are used. The cells are cast straight to int, so the DocumentID
            // and Version cells must hold int values.
            Janus.Windows.GridEX.GridEXRow gridRow = gridDocument.GetRow();
            if (gridRow == null || gridRow.RowType != Janus.Windows.GridEX.RowType.Record)
            {
                return;
            }
            KeyId docId = new KeyId((int)gridRow.Cells["DocumentID"].Value);
            KeyId version = new KeyId((int)gridRow.Cells["Version"].Value);
            string docTitle = gridRow.Cells["Document Title"].Value.ToString();

            // Opens the follow-up task list for this document version, titled with the row's
            // title.
            Cmd_FollowUpTasList.Execute(docId, version, docTitle);
        }
        
        /// <summary>
        /// Opens properties for the current row's version. The command's result has no effect
        /// afterwards, and with no row selected a warning is shown.
        /// </summary>
        private void ShowSelectedDocumentProperties()
        {            
            DMContactDocumentsTDSet.DocumentRow row =
                GetSelectedDocumentDataRow();
            if (row != null)
            {
                KeyId docId = new KeyId(row.DocumentID);
                KeyId version = new KeyId(row.Version);
                if(Cmd_DocumentProperties.Execute(docId, version))
                {
                    return;
                }
            }
            else
            {
                VALNEVIK.KM.Lib.Core.Util.DMMessageBox.ShowWarningMessage
                    (Properties.Resources.MSG_Select_single_Doc);
            }
        }

        private void mItemVersions_Click(object sender, EventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactVersions);
            if (hasPermission)
            {
                Tasks_Versions();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Properties.Resources.MSG_NoAccessToDMTask);
            }
        }

        /// <summary>
        /// Both items do nothing on an empty grid. Otherwise they move to the first or last row and
        /// scroll it into view.
        /// </summary>
        private void firstRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridDocument.RowCount > 0)
            {
                gridDocument.MoveFirst();
                gridDocument.EnsureVisible();
            }
        }

        private void lastRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridDocument.RowCount > 0)
            {
                gridDocument.MoveLast();
                gridDocument.EnsureVisible();
            }
        }
        #endregion 

        /// <summary>
        /// Uses the same contact choice as RefreshForm, so in the Assignment area the "Show All
        /// documents for Client" box decides whether the client's contact is included.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (_currentAvailableArea == AvailableArea.Assignment)
            {
                if (chkShowAllDocForClient.Checked)
                {
                    RefreshDocumentsGrid(_currentContactId);
                }
                else
                {
                    RefreshDocumentsGrid(KeyId.NULL_PRIMARY_KEY);
                }
            }
            else
            {
                RefreshDocumentsGrid(_currentContactId);
            }
        }

        /// <summary>
        /// Clicking a search box selects its radio button, so the search mode follows the box being
        /// typed in.
        /// </summary>
        private void txtSearch_Click(object sender, EventArgs e)
        {
            radSearchText.Checked = true;
        }
        
        private void txtDocumentID_Click(object sender, EventArgs e)
        {
            radSearchRefNum.Checked = true;
        }

        /// <summary>
        /// Shows the context menu at the mouse position on a right-button release over the grid.
        /// </summary>
        private void gridDocument_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.gridContextMenuStrip.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Pressing Enter in either search box refreshes at once. In the Assignment area it always
        /// passes the null key, whatever the "Show All documents for Client" box says.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (_currentAvailableArea == AvailableArea.Assignment)
                {
                    RefreshDocumentsGrid(KeyId.NULL_PRIMARY_KEY);
                }
                else
                {
                    RefreshDocumentsGrid(_currentContactId);
                }
            }
        }

        private void txtDocumentID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (_currentAvailableArea == AvailableArea.Assignment)
                {
                    RefreshDocumentsGrid(KeyId.NULL_PRIMARY_KEY);
                }
                else
                {
                    RefreshDocumentsGrid(_currentContactId);
                }
            }
        }
    }
}
