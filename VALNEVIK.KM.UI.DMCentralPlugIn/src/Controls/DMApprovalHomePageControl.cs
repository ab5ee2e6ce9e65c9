/*
 * Shows the signed-in user's documents in one grid, under one of seven views chosen from the
 * grid's context menu: approval queues, outstanding work, draft emails, review lists and recently
 * used documents. ChangeShowMode records the view in _showMode and sets the caption, the enabled
 * buttons, the visible filter panels and the grid filters. It can then call RefreshDocumentsGrid,
 * which runs GetDataFromDb for that view and binds the returned typed dataset's "Info" table to
 * the grid. FormattingRow decorates each bound row with icons, tooltips and a reference number.
 * The action buttons read the ticked rows, pass them to the approval, print, link, delete or
 * restore commands, and reload the grid after a success. SaveCustomisation and
 * RestoreCustomisation carry the chosen view and the grid layout between sessions as XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using System.Xml;

using VALNEVIK.AF.Core.CommonControls;
using VALNEVIK.AF.Core.CommonControls.Styles;
using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.RemoteIndex.Client;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.UI.CommonUI.DM.Collection;
using VALNEVIK.KM.UI.CommonUI.DM.Commands.Documents;
using VALNEVIK.KM.UI.CommonUI.DM.WinForm;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents;
using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Tasks;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using Timer=System.Threading.Timer;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
    /// <summary>
    /// Represents the document approval home page for central.
    /// </summary>
    public sealed class DMApprovalHomePageControl : DMBaseHomePageControl
    {
        #region Declaration

        
        /// <summary>
        /// Day-first display format applied to the DueDate, DateCreated and DateModified columns
        /// through FormatString; it changes only how dates are shown, not how they are filtered.
        /// </summary>
        private const string GridDateFormat = "dd/MM/yyyy";
        
        /// <summary>
        /// Keys for columns that have no data member of their own or that are found again by key.
        /// The Icon column shows an image chosen per row, and the Selector column supplies the tick
        /// boxes that GetCheckedRows reads.
        /// </summary>
        private const string ColIcon = "Icon";
        private const string ColSelector = "Selector";
        private const string ColHasError = "HasError";


        /// <summary>
        /// Column positions recorded in InitGrid as each column is added; they stay -1 until then.
        /// FormattingRow, SetApprovalRequiredError and the task-list handler read cells by these
        /// numbers, so InitGrid must run before any row is formatted.
        /// </summary>
        private int _columnIndexIcon = -1;
        private int _columnIndexLinkStatus = -1;
        private int _columnIndexCheckedOutBy = -1;
        private int _columnIndexDocumentId = -1;
        private int _columnIndexStatus = -1;  //has apposition on whether Approval required is there.
        private int _columnIndexTitle = -1; 

        /// <summary>
        /// Replaced on every load by the dataset that GetDataFromDb returns. The grid binds to its
        /// "Info" table, so GetDocumentDataRow can map any grid row back to a typed InfoRow in this
        /// set.
        /// </summary>
        private CurrentDocApproveInfoByUserTDSet _dsDocuments = new CurrentDocApproveInfoByUserTDSet();
        /// <summary>
        /// Starts null. GetData and RefreshDocumentsGrid fill it with the signed-in employee on
        /// their first run, and mItemApprover_Click can later point it at another approver. It is
        /// the approver passed to every approval command and to the "awaiting my approval" query.
        /// </summary>
        private BePrimaryKey _currentApproverId = BePrimaryKey.NULL_PRIMARY_KEY;
        /// <summary>
        /// The initial value is overwritten by the constructor, because RefreshGridLayout always
        /// calls ChangeShowMode with a default view.
        /// </summary>
        private ShowMode _showMode = ShowMode.MyOutStandingDoc;
        /// <summary>
        /// Kept in step with _currentApproverId; the context menu reads its DisplayName for the
        /// "Approver :" item.
        /// </summary>
        private CentralEmployee _approver;


        /// <summary>
        /// The views the grid can show. Each value selects one branch in GetDataFromDb and one in
        /// ChangeShowMode, and its name is the text saved under "Mode" in the customisation XML, so
        /// renaming a value breaks saved settings.
        /// </summary>
        public enum ShowMode
        {
            /// <summary>
            /// Rows come from the approval queue of _currentApproverId, which may differ from the
            /// signed-in user after an approver is picked from the menu.
            /// </summary>
            AwaitingApprovalForMe,
            MyOutStandingDoc,
            MyWaitingApprovalDoc,
            MyDraftEmail,
            MyDocToReview,
            MostRecentlyUsedDoc,
            /// <summary>
            /// Data is loaded only for DM administrators. Other users get an empty grid and a
            /// warning from GetDataFromDb, and RestoreCustomisation downgrades this view to
            /// MostRecentlyUsedDoc for them.
            /// </summary>
            MostRecentlyUsedDocAll
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Container for designer components such as the context menu and calendar combos; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlDocument;
        private VALNEVIKGrid gridDocument;
        private System.Windows.Forms.ContextMenuStrip gridContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mItemFieldChosser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mItemOpen;
        private System.Windows.Forms.ToolStripMenuItem mItemView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mItemApprover;
        private VALNEVIKButton btnApproved;
        private VALNEVIKButton btnRework;
        private VALNEVIKCalendarCombo calDueDate;
        private System.Windows.Forms.Label lbDueDate;
        private VALNEVIKComboBox cmbPriority;
        private System.Windows.Forms.Label lbPriority;
        private VALNEVIKButton btnInProgress;
        private VALNEVIKButton btnAwaitingApproval;
        private System.Windows.Forms.ToolStripMenuItem mItemShowAwaitingApproval;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mItemShowOutstanding;
        private System.Windows.Forms.Panel pnlDueDate;
        private System.Windows.Forms.GroupBox gbFilterDate;
        private VALNEVIKCalendarCombo calDateTo;
        private System.Windows.Forms.Label lbTo;
        private VALNEVIKCalendarCombo calDateFrom;
        private System.Windows.Forms.Label lbFrom;
        private VALNEVIKButton btnLinkDoc;
        private VALNEVIKButton btnPrint;
        private System.Windows.Forms.ToolStripMenuItem mitemVersions;
        private System.Windows.Forms.ToolStripMenuItem mitemViewStatus;
        private System.Windows.Forms.ToolStripMenuItem mItemMyWaitingApproval;
        private System.Windows.Forms.ToolStripMenuItem mItemProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mItemMyDrailEmail;
        private System.Windows.Forms.ToolStripMenuItem mItemAuditTrail;
        private System.Windows.Forms.ToolStripMenuItem mItemMyDocToReview;
        private VALNEVIKButton btnDeleteDoc;
        private VALNEVIKCheckBox chkIncludeFileNote;
        private VALNEVIKButton btnRestoreDoc;
        private System.Windows.Forms.ToolStripMenuItem mItemMostRecentlyUsedDoc;
        private System.Windows.Forms.Panel pnlMostRecentlyUsedDocFilterOptions;
        private System.Windows.Forms.GroupBox gbAuditTrailOptions;
        private System.Windows.Forms.GroupBox gbNoDoc;
        private System.Windows.Forms.Label label1;
        private VALNEVIKCheckBox chkViewed;
        private VALNEVIKCheckBox chkTrashed;
        private VALNEVIKCheckBox chkCheckedIn;
        private VALNEVIKCheckBox chkNewVersion;
        private VALNEVIKCheckBox chkCreated;
        private VALNEVIKCheckBox chkEdit;
        private VALNEVIKEditBox numebNoDocToShow;
        private VALNEVIKButton btnRefreshGrid;
        private System.Windows.Forms.ToolStripMenuItem mItemMostRecentlyUsedDocAll;
        private VALNEVIKButton btnExportToExcel;
        private VALNEVIKCheckBox chkOthers;
        private System.Windows.Forms.ToolStripMenuItem mItemToDo;
        private System.Windows.Forms.ToolStripMenuItem mItemViewTaskList;
        private System.Windows.Forms.ToolStripMenuItem mItemAddNewToDo;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not from a finalizer, and the
            // base class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It builds the grid, its context menu, the status buttons along the
        /// bottom edge and three overlapping filter areas (due date and priority, created-date
        /// range, audit-trail options). It wires every event handler used below. The grid's
        /// RootTable is left null here and is created later by InitGrid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMApprovalHomePageControl));
            this.pnlDocument = new System.Windows.Forms.Panel();
            this.gridDocument = new VALNEVIKGrid();
            this.gridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mItemApprover = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemFieldChosser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemVersions = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemViewStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemShowAwaitingApproval = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemMyWaitingApproval = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemShowOutstanding = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemMyDrailEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemMyDocToReview = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemMostRecentlyUsedDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemMostRecentlyUsedDocAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemAuditTrail = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.btnApproved = new VALNEVIKButton();
            this.btnRework = new VALNEVIKButton();
            this.calDueDate = new VALNEVIKCalendarCombo(this.components);
            this.lbDueDate = new System.Windows.Forms.Label();
            this.cmbPriority = new VALNEVIKComboBox();
            this.lbPriority = new System.Windows.Forms.Label();
            this.btnInProgress = new VALNEVIKButton();
            this.btnAwaitingApproval = new VALNEVIKButton();
            this.pnlDueDate = new System.Windows.Forms.Panel();
            this.gbFilterDate = new System.Windows.Forms.GroupBox();
            this.calDateTo = new VALNEVIKCalendarCombo(this.components);
            this.lbTo = new System.Windows.Forms.Label();
            this.calDateFrom = new VALNEVIKCalendarCombo(this.components);
            this.lbFrom = new System.Windows.Forms.Label();
            this.btnLinkDoc = new VALNEVIKButton();
            this.btnPrint = new VALNEVIKButton();
            this.btnDeleteDoc = new VALNEVIKButton();
            this.chkIncludeFileNote = new VALNEVIKCheckBox();
            this.btnRestoreDoc = new VALNEVIKButton();
            this.pnlMostRecentlyUsedDocFilterOptions = new System.Windows.Forms.Panel();
            this.gbAuditTrailOptions = new System.Windows.Forms.GroupBox();
            this.chkOthers = new VALNEVIKCheckBox();
            this.chkViewed = new VALNEVIKCheckBox();
            this.chkTrashed = new VALNEVIKCheckBox();
            this.chkCheckedIn = new VALNEVIKCheckBox();
            this.chkNewVersion = new VALNEVIKCheckBox();
            this.chkCreated = new VALNEVIKCheckBox();
            this.chkEdit = new VALNEVIKCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbNoDoc = new System.Windows.Forms.GroupBox();
            this.btnRefreshGrid = new VALNEVIKButton();
            this.numebNoDocToShow = new VALNEVIKEditBox();
            this.btnExportToExcel = new VALNEVIKButton();
            this.mItemToDo = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemViewTaskList = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemAddNewToDo = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDocument.SuspendLayout();
            this.gridContextMenuStrip.SuspendLayout();
            this.pnlDueDate.SuspendLayout();
            this.gbFilterDate.SuspendLayout();
            this.pnlMostRecentlyUsedDocFilterOptions.SuspendLayout();
            this.gbAuditTrailOptions.SuspendLayout();
            this.gbNoDoc.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDocument
            // 
            this.pnlDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDocument.Controls.Add(this.gridDocument);
            this.pnlDocument.Location = new System.Drawing.Point(15, 16);
            this.pnlDocument.Name = "pnlDocument";
            this.pnlDocument.Size = new System.Drawing.Size(927, 397);
            this.pnlDocument.TabIndex = 58;
            // 
            // gridDocument
            // 
            this.gridDocument.AllowAddNew = VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.AllowChildTableGroups = false;
            this.gridDocument.AllowDelete = VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.AllowEdit = VALNEVIKGridInheritableBoolean.True;
            this.gridDocument.AllowRemoveColumns = VALNEVIKGridInheritableBoolean.True;
            this.gridDocument.AlternatingColors = true;
            this.gridDocument.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridDocument.AutoEdit = false;
            this.gridDocument.BoundMode = VALNEVIKGridBoundMode.Bound;
            this.gridDocument.CellSelectionMode = VALNEVIKGridCellSelectionMode.SingleCell;
            this.gridDocument.CellToolTip = VALNEVIKGridCellToolTip.UseCellToolTipText;
            this.gridDocument.CellToolTipText = "";
            this.gridDocument.Col = -1;
            this.gridDocument.ColumnAutoResize = true;
            this.gridDocument.ColumnAutoSizeMode = VALNEVIKGridColumnAutoSizeMode.Default;
            this.gridDocument.ColumnHeaders = VALNEVIKGridInheritableBoolean.True;
            this.gridDocument.ColumnSetHeaders = VALNEVIKGridInheritableBoolean.True;
            this.gridDocument.ContextMenuStrip = this.gridContextMenuStrip;
            this.gridDocument.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridDocument.ContinuousScroll = true;
            this.gridDocument.CurrentCellDroppedDown = false;
            this.gridDocument.CurrentColumn = null;
            this.gridDocument.DataChanged = false;
            this.gridDocument.DataMember = "";
            this.gridDocument.DataSource = null;
            this.gridDocument.DelayEditionOnClick = false;
            this.gridDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDocument.DynamicFiltering = true;
            this.gridDocument.EmptyRows = false;
            this.gridDocument.EnterKeyBehavior = VALNEVIKGridEnterKeyBehavior.None;
            this.gridDocument.EventErrorHandling = true;
            this.gridDocument.ExpandableGroups = VALNEVIKGridInheritableBoolean.True;
            this.gridDocument.FilterMode = VALNEVIKFilterMode.Manual;
            this.gridDocument.FirstRow = 0;
            this.gridDocument.FocusCellDisplayMode = VALNEVIKGridFocusCellDisplayMode.UseFocusCellFormatStyle;
            this.gridDocument.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridDocument.FrozenColumns = 0;
            this.gridDocument.GridLines = VALNEVIKGridLines.Default;
            this.gridDocument.GroupByBoxVisible = true;
            this.gridDocument.GroupIndent = 16;
            this.gridDocument.GroupMode = VALNEVIKGridGroupMode.Collapsed;
            this.gridDocument.GroupTotals = VALNEVIKGridGroupTotals.Never;
            this.gridDocument.HideColumnsWhenGrouped = VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.HideSelection = VALNEVIKGridHideSelection.HighlightInactive;
            this.gridDocument.IncrementalSearchMode = VALNEVIKGridIncrementalSearchMode.AllCharacters;
            this.gridDocument.InvalidValueAction = VALNEVIKGridInvalidValueAction.DiscardChanges;
            this.gridDocument.KeepRowSettings = false;
            this.gridDocument.Location = new System.Drawing.Point(0, 0);
            this.gridDocument.Name = "gridDocument";
            this.gridDocument.RecordNavigator = false;
            this.gridDocument.RootTable = null;
            this.gridDocument.Row = -3;
            this.gridDocument.RowCheckStateBehavior = VALNEVIKGridRowCheckStateBehavior.CheckCurrentRow;
            this.gridDocument.RowHeaders = VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.ScrollBars = VALNEVIKGridScrollBars.Automatic;
            this.gridDocument.ScrollBarWidth = 17;
            this.gridDocument.SelectionMode = VALNEVIKGridSelectionMode.SingleSelection;
            this.gridDocument.SelectOnExpand = true;
            this.gridDocument.ShowEmptyFields = true;
            this.gridDocument.ShowErrors = true;
            this.gridDocument.Size = new System.Drawing.Size(927, 397);
            this.gridDocument.TabIndex = 1;
            this.gridDocument.TabKeyBehavior = VALNEVIKGridTabKeyBehavior.NextCell;
            this.gridDocument.TableHeaderFormatStyle.FontBold = VALNEVIKGridTriState.True;
            this.gridDocument.TableHeaderFormatStyle.LineAlignment = VALNEVIKGridTextAlignment.Center;
            this.gridDocument.TableHeaderFormatStyle.TextAlignment = VALNEVIKGridTextAlignment.Center;
            this.gridDocument.TableHeaders = VALNEVIKGridInheritableBoolean.True;
            this.gridDocument.Tag = "";
            this.gridDocument.TotalRow = VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.TotalRowPosition = VALNEVIKGridTotalRowPosition.BottomScrollable;
            this.gridDocument.UpdateMode = VALNEVIKGridUpdateMode.RowUpdate;
            this.gridDocument.UpdateOnLeave = true;
            this.gridDocument.UseGroupRowSelector = false;
            this.gridDocument.VerticalScrollPosition = 0;
            this.gridDocument.View = VALNEVIKGridView.TableView;
            this.gridDocument.FormattingRow += new VALNEVIKGrid.RowLoadEventHandler(this.gridDocument_FormattingRow);
            this.gridDocument.LinkClicked += new VALNEVIKGrid.ColumnActionEventHandler(this.gridDocument_LinkClicked);
            // 
            // gridContextMenuStrip
            // 
            this.gridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemApprover,
            this.toolStripSeparator1,
            this.mItemFieldChosser,
            this.toolStripSeparator2,
            this.mItemOpen,
            this.mItemView,
            this.mitemVersions,
            this.mitemViewStatus,
            this.mItemToDo,
            this.toolStripSeparator3,
            this.mItemShowAwaitingApproval,
            this.mItemMyWaitingApproval,
            this.mItemShowOutstanding,
            this.mItemMyDrailEmail,
            this.mItemMyDocToReview,
            this.mItemMostRecentlyUsedDoc,
            this.mItemMostRecentlyUsedDocAll,
            this.toolStripSeparator4,
            this.mItemAuditTrail,
            this.mItemProperties});
            this.gridContextMenuStrip.Name = "gridContextMenuStrip";
            this.gridContextMenuStrip.Size = new System.Drawing.Size(235, 402);
            this.gridContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenuStrip_Opening);
            // 
            // mItemApprover
            // 
            this.mItemApprover.Name = "mItemApprover";
            this.mItemApprover.Size = new System.Drawing.Size(234, 22);
            this.mItemApprover.Text = "Approver:";
            this.mItemApprover.Click += new System.EventHandler(this.mItemApprover_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(231, 6);
            // 
            // mItemFieldChosser
            // 
            this.mItemFieldChosser.Name = "mItemFieldChosser";
            this.mItemFieldChosser.Size = new System.Drawing.Size(234, 22);
            this.mItemFieldChosser.Text = "Field Chooser";
            this.mItemFieldChosser.Click += new System.EventHandler(this.mItemFieldChosser_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(231, 6);
            // 
            // mItemOpen
            // 
            this.mItemOpen.Name = "mItemOpen";
            this.mItemOpen.Size = new System.Drawing.Size(234, 22);
            this.mItemOpen.Text = "Edit";
            this.mItemOpen.Click += new System.EventHandler(this.mItemOpen_Click);
            // 
            // mItemView
            // 
            this.mItemView.Name = "mItemView";
            this.mItemView.Size = new System.Drawing.Size(234, 22);
            this.mItemView.Text = "View";
            this.mItemView.Click += new System.EventHandler(this.mItemView_Click);
            // 
            // mitemVersions
            // 
            this.mitemVersions.Name = "mitemVersions";
            this.mitemVersions.Size = new System.Drawing.Size(234, 22);
            this.mitemVersions.Text = "Versions";
            this.mitemVersions.Click += new System.EventHandler(this.mitemVersions_Click);
            // 
            // mitemViewStatus
            // 
            this.mitemViewStatus.Name = "mitemViewStatus";
            this.mitemViewStatus.Size = new System.Drawing.Size(234, 22);
            this.mitemViewStatus.Text = "Current Status";
            this.mitemViewStatus.Click += new System.EventHandler(this.mitemViewStatus_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(231, 6);
            // 
            // mItemShowAwaitingApproval
            // 
            this.mItemShowAwaitingApproval.Name = "mItemShowAwaitingApproval";
            this.mItemShowAwaitingApproval.Size = new System.Drawing.Size(234, 22);
            this.mItemShowAwaitingApproval.Text = "Documents Awaiting My Approval";
            this.mItemShowAwaitingApproval.Click += new System.EventHandler(this.mItemShowAwaitingApproval_Click);
            // 
            // mItemMyWaitingApproval
            // 
            this.mItemMyWaitingApproval.Name = "mItemMyWaitingApproval";
            this.mItemMyWaitingApproval.Size = new System.Drawing.Size(234, 22);
            this.mItemMyWaitingApproval.Text = "My Documents Awaiting Approval";
            this.mItemMyWaitingApproval.Click += new System.EventHandler(this.mItemMyWaitingApproval_Click);
            // 
            // mItemShowOutstanding
            // 
            this.mItemShowOutstanding.Checked = true;
            this.mItemShowOutstanding.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mItemShowOutstanding.Name = "mItemShowOutstanding";
            this.mItemShowOutstanding.Size = new System.Drawing.Size(234, 22);
            this.mItemShowOutstanding.Text = "My Outstanding Documents";
            this.mItemShowOutstanding.Click += new System.EventHandler(this.mItemShowOutstanding_Click);
            // 
            // mItemMyDrailEmail
            // 
            this.mItemMyDrailEmail.Name = "mItemMyDrailEmail";
            this.mItemMyDrailEmail.Size = new System.Drawing.Size(234, 22);
            this.mItemMyDrailEmail.Text = "My Draft Emails";
            this.mItemMyDrailEmail.Click += new System.EventHandler(this.mItemMyDrailEmail_Click);
            // 
            // mItemMyDocToReview
            // 
            this.mItemMyDocToReview.Name = "mItemMyDocToReview";
            this.mItemMyDocToReview.Size = new System.Drawing.Size(234, 22);
            this.mItemMyDocToReview.Text = "My Documents To Review";
            this.mItemMyDocToReview.Click += new System.EventHandler(this.mItemMyDocToReview_Click);
            // 
            // mItemMostRecentlyUsedDoc
            // 
            this.mItemMostRecentlyUsedDoc.Name = "mItemMostRecentlyUsedDoc";
            this.mItemMostRecentlyUsedDoc.Size = new System.Drawing.Size(234, 22);
            this.mItemMostRecentlyUsedDoc.Text = "My Recently Used Documents";
            this.mItemMostRecentlyUsedDoc.Click += new System.EventHandler(this.mItemMostRecentlyUsedDoc_Click);
            // 
            // mItemMostRecentlyUsedDocAll
            // 
            this.mItemMostRecentlyUsedDocAll.Name = "mItemMostRecentlyUsedDocAll";
            this.mItemMostRecentlyUsedDocAll.Size = new System.Drawing.Size(234, 22);
            this.mItemMostRecentlyUsedDocAll.Text = "All Recently Used Documents";
            this.mItemMostRecentlyUsedDocAll.Click += new System.EventHandler(this.mItemMostRecentlyUsedDocAll_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(231, 6);
            // 
            // mItemAuditTrail
            // 
            this.mItemAuditTrail.Name = "mItemAuditTrail";
            this.mItemAuditTrail.Size = new System.Drawing.Size(234, 22);
            this.mItemAuditTrail.Text = "Audit Trail";
            this.mItemAuditTrail.Click += new System.EventHandler(this.mItemAuditTrail_Click);
            // 
            // mItemProperties
            // 
            this.mItemProperties.Name = "mItemProperties";
            this.mItemProperties.Size = new System.Drawing.Size(234, 22);
            this.mItemProperties.Text = "Properties";
            this.mItemProperties.Click += new System.EventHandler(this.mItemProperties_Click);
            // 
            // btnApproved
            // 
            this.btnApproved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApproved.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnApproved.Image = ((System.Drawing.Icon)(resources.GetObject("btnApproved.Icon"))).ToBitmap();
            this.btnApproved.Location = new System.Drawing.Point(111, 440);
            this.btnApproved.Name = "btnApproved";
            this.btnApproved.Size = new System.Drawing.Size(24, 24);
            this.btnApproved.TabIndex = 5;
            this.btnApproved.ToolTip = "Approved/Complete";
            this.btnApproved.Text = string.Empty;
            this.btnApproved.Click += new VALNEVIKButton.ClickEventHandler(this.btnApproved_Click);
            // 
            // btnRework
            // 
            this.btnRework.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRework.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRework.Image = ((System.Drawing.Icon)(resources.GetObject("btnRework.Icon"))).ToBitmap();
            this.btnRework.Location = new System.Drawing.Point(49, 440);
            this.btnRework.Name = "btnRework";
            this.btnRework.Size = new System.Drawing.Size(24, 24);
            this.btnRework.TabIndex = 3;
            this.btnRework.ToolTip = "Rework";
            this.btnRework.Text = string.Empty;
            this.btnRework.Click += new VALNEVIKButton.ClickEventHandler(this.btnRework_Click);
            // 
            // calDueDate
            // 
            this.calDueDate.ActiveDatePortion = VALNEVIKDatePortion.None;
            this.calDueDate.BindableValue = new System.DateTime(2007, 6, 1, 0, 0, 0, 0);
            this.calDueDate.Checked = true;
            this.calDueDate.ColorScheme = null;
            this.calDueDate.CustomFormat = "";
            this.calDueDate.DateFormat = VALNEVIKCalendarComboDateFormat.Short;
            this.calDueDate.DayIncrement = 1;
            this.calDueDate.DropDownColumns = 1;
            this.calDueDate.DropDownRows = 1;
            this.calDueDate.DroppedDown = false;
            this.calDueDate.EditStyle = VALNEVIKCalendarComboEditStyle.Default;
            this.calDueDate.HourIncrement = 1;
            this.calDueDate.HoverMode = VALNEVIKHoverMode.Highlight;
            this.calDueDate.Location = new System.Drawing.Point(76, 3);
            this.calDueDate.MinuteIncrement = 5;
            this.calDueDate.MonthIncrement = 1;
            this.calDueDate.Name = "calDueDate";
            this.calDueDate.NullButtonText = "All";
            this.calDueDate.SecondIncrement = 5;
            this.calDueDate.ShowCheckBox = false;
            this.calDueDate.ShowDropDown = true;
            this.calDueDate.ShowNullButton = true;
            this.calDueDate.ShowTodayButton = true;
            this.calDueDate.Size = new System.Drawing.Size(110, 20);
            this.calDueDate.TabIndex = 6;
            this.calDueDate.TodayButtonText = "Today";
            this.calDueDate.Value = new System.DateTime(2007, 6, 15, 0, 0, 0, 0);
            this.calDueDate.ValueChanged += new System.EventHandler(this.calDueDate_ValueChanged);
            this.calDueDate.YearIncrement = 1;
            // 
            // lbDueDate
            // 
            this.lbDueDate.AutoSize = true;
            this.lbDueDate.Location = new System.Drawing.Point(10, 7);
            this.lbDueDate.Name = "lbDueDate";
            this.lbDueDate.Size = new System.Drawing.Size(56, 13);
            this.lbDueDate.TabIndex = 33;
            this.lbDueDate.Text = "Due Date:";
            this.lbDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPriority
            // 
            this.cmbPriority.ComboStyle = VALNEVIKComboStyle.DropDownList;
            this.cmbPriority.Location = new System.Drawing.Point(254, 3);
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Size = new System.Drawing.Size(106, 20);
            this.cmbPriority.TabIndex = 7;
            this.cmbPriority.SelectedIndexChanged += new VALNEVIKComboBox.SelectedItemHandler(this.cmbPriority_SelectedIndexChanged);
            // 
            // lbPriority
            // 
            this.lbPriority.AutoSize = true;
            this.lbPriority.Location = new System.Drawing.Point(197, 7);
            this.lbPriority.Name = "lbPriority";
            this.lbPriority.Size = new System.Drawing.Size(41, 13);
            this.lbPriority.TabIndex = 32;
            this.lbPriority.Text = "Priority:";
            this.lbPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnInProgress
            // 
            this.btnInProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInProgress.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInProgress.Image = ((System.Drawing.Icon)(resources.GetObject("btnInProgress.Icon"))).ToBitmap();
            this.btnInProgress.Location = new System.Drawing.Point(18, 440);
            this.btnInProgress.Name = "btnInProgress";
            this.btnInProgress.Size = new System.Drawing.Size(24, 24);
            this.btnInProgress.TabIndex = 2;
            this.btnInProgress.ToolTip = "In Progress";
            this.btnInProgress.Text = string.Empty;
            this.btnInProgress.Click += new VALNEVIKButton.ClickEventHandler(this.btnInProgress_Click);
            // 
            // btnAwaitingApproval
            // 
            this.btnAwaitingApproval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAwaitingApproval.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAwaitingApproval.Image = ((System.Drawing.Icon)(resources.GetObject("btnAwaitingApproval.Icon"))).ToBitmap();
            this.btnAwaitingApproval.Location = new System.Drawing.Point(80, 440);
            this.btnAwaitingApproval.Name = "btnAwaitingApproval";
            this.btnAwaitingApproval.Size = new System.Drawing.Size(24, 24);
            this.btnAwaitingApproval.TabIndex = 4;
            this.btnAwaitingApproval.ToolTip = "Awaiting Approval";
            this.btnAwaitingApproval.Text = string.Empty;
            this.btnAwaitingApproval.Click += new VALNEVIKButton.ClickEventHandler(this.btnAwaitingApproval_Click);
            // 
            // pnlDueDate
            // 
            this.pnlDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlDueDate.Controls.Add(this.calDueDate);
            this.pnlDueDate.Controls.Add(this.lbPriority);
            this.pnlDueDate.Controls.Add(this.cmbPriority);
            this.pnlDueDate.Controls.Add(this.lbDueDate);
            this.pnlDueDate.Location = new System.Drawing.Point(299, 435);
            this.pnlDueDate.Name = "pnlDueDate";
            this.pnlDueDate.Size = new System.Drawing.Size(402, 31);
            this.pnlDueDate.TabIndex = 11;
            this.pnlDueDate.Visible = false;
            // 
            // gbFilterDate
            // 
            this.gbFilterDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbFilterDate.Controls.Add(this.calDateTo);
            this.gbFilterDate.Controls.Add(this.lbTo);
            this.gbFilterDate.Controls.Add(this.calDateFrom);
            this.gbFilterDate.Controls.Add(this.lbFrom);
            this.gbFilterDate.Location = new System.Drawing.Point(301, 427);
            this.gbFilterDate.Name = "gbFilterDate";
            this.gbFilterDate.Size = new System.Drawing.Size(311, 45);
            this.gbFilterDate.TabIndex = 12;
            this.gbFilterDate.TabStop = false;
            this.gbFilterDate.Text = "Created date";
            // 
            // calDateTo
            // 
            this.calDateTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.calDateTo.ActiveDatePortion = VALNEVIKDatePortion.None;
            this.calDateTo.BindableValue = new System.DateTime(2007, 6, 1, 0, 0, 0, 0);
            this.calDateTo.Checked = true;
            this.calDateTo.ColorScheme = null;
            this.calDateTo.CustomFormat = "";
            this.calDateTo.DateFormat = VALNEVIKCalendarComboDateFormat.Short;
            this.calDateTo.DayIncrement = 1;
            this.calDateTo.DropDownColumns = 1;
            this.calDateTo.DropDownRows = 1;
            this.calDateTo.DroppedDown = false;
            this.calDateTo.EditStyle = VALNEVIKCalendarComboEditStyle.Default;
            this.calDateTo.HourIncrement = 1;
            this.calDateTo.HoverMode = VALNEVIKHoverMode.Highlight;
            this.calDateTo.Location = new System.Drawing.Point(201, 16);
            this.calDateTo.MinuteIncrement = 5;
            this.calDateTo.MonthIncrement = 1;
            this.calDateTo.Name = "calDateTo";
            this.calDateTo.NullButtonText = "All";
            this.calDateTo.SecondIncrement = 5;
            this.calDateTo.ShowCheckBox = false;
            this.calDateTo.ShowDropDown = true;
            this.calDateTo.ShowNullButton = true;
            this.calDateTo.ShowTodayButton = true;
            this.calDateTo.Size = new System.Drawing.Size(97, 20);
            this.calDateTo.TabIndex = 36;
            this.calDateTo.TodayButtonText = "Today";
            this.calDateTo.Value = new System.DateTime(2007, 6, 15, 0, 0, 0, 0);
            this.calDateTo.ValueChanged += new System.EventHandler(this.calDateTo_ValueChanged);
            this.calDateTo.YearIncrement = 1;
            // 
            // lbTo
            // 
            this.lbTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbTo.AutoSize = true;
            this.lbTo.Location = new System.Drawing.Point(164, 20);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(23, 13);
            this.lbTo.TabIndex = 37;
            this.lbTo.Text = "To:";
            this.lbTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // calDateFrom
            // 
            this.calDateFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.calDateFrom.ActiveDatePortion = VALNEVIKDatePortion.None;
            this.calDateFrom.BindableValue = new System.DateTime(2007, 6, 1, 0, 0, 0, 0);
            this.calDateFrom.Checked = true;
            this.calDateFrom.ColorScheme = null;
            this.calDateFrom.CustomFormat = "";
            this.calDateFrom.DateFormat = VALNEVIKCalendarComboDateFormat.Short;
            this.calDateFrom.DayIncrement = 1;
            this.calDateFrom.DropDownColumns = 1;
            this.calDateFrom.DropDownRows = 1;
            this.calDateFrom.DroppedDown = false;
            this.calDateFrom.EditStyle = VALNEVIKCalendarComboEditStyle.Default;
            this.calDateFrom.HourIncrement = 1;
            this.calDateFrom.HoverMode = VALNEVIKHoverMode.Highlight;
            this.calDateFrom.Location = new System.Drawing.Point(54, 16);
            this.calDateFrom.MinuteIncrement = 5;
            this.calDateFrom.MonthIncrement = 1;
            this.calDateFrom.Name = "calDateFrom";
            this.calDateFrom.NullButtonText = "All";
            this.calDateFrom.SecondIncrement = 5;
            this.calDateFrom.ShowCheckBox = false;
            this.calDateFrom.ShowDropDown = true;
            this.calDateFrom.ShowNullButton = true;
            this.calDateFrom.ShowTodayButton = true;
            this.calDateFrom.Size = new System.Drawing.Size(97, 20);
            this.calDateFrom.TabIndex = 34;
            this.calDateFrom.TodayButtonText = "Today";
            this.calDateFrom.Value = new System.DateTime(2007, 6, 15, 0, 0, 0, 0);
            this.calDateFrom.ValueChanged += new System.EventHandler(this.calDateFrom_ValueChanged);
            this.calDueDate.YearIncrement = 1;
            // 
            // lbFrom
            // 
            this.lbFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbFrom.AutoSize = true;
            this.lbFrom.Location = new System.Drawing.Point(17, 20);
            this.lbFrom.Name = "lbFrom";
            this.lbFrom.Size = new System.Drawing.Size(33, 13);
            this.lbFrom.TabIndex = 35;
            this.lbFrom.Text = "From:";
            this.lbFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLinkDoc
            // 
            this.btnLinkDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLinkDoc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLinkDoc.Image = ((System.Drawing.Icon)(resources.GetObject("btnLinkDoc.Icon"))).ToBitmap();
            this.btnLinkDoc.Location = new System.Drawing.Point(171, 440);
            this.btnLinkDoc.Name = "btnLinkDoc";
            this.btnLinkDoc.Size = new System.Drawing.Size(24, 24);
            this.btnLinkDoc.TabIndex = 7;
            this.btnLinkDoc.ToolTip = "Link Documents";
            this.btnLinkDoc.Text = string.Empty;
            this.btnLinkDoc.Click += new VALNEVIKButton.ClickEventHandler(this.btnLinkDoc_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrint.Image = ((System.Drawing.Icon)(resources.GetObject("btnPrint.Icon"))).ToBitmap();
            this.btnPrint.Location = new System.Drawing.Point(141, 440);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(24, 24);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.ToolTip = "Print";
            this.btnPrint.Text = string.Empty;
            this.btnPrint.Click += new VALNEVIKButton.ClickEventHandler(this.btnPrint_Click);
            // 
            // btnDeleteDoc
            // 
            this.btnDeleteDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteDoc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDeleteDoc.Image = ((System.Drawing.Icon)(resources.GetObject("btnDeleteDoc.Icon"))).ToBitmap();
            this.btnDeleteDoc.Location = new System.Drawing.Point(201, 440);
            this.btnDeleteDoc.Name = "btnDeleteDoc";
            this.btnDeleteDoc.Size = new System.Drawing.Size(24, 24);
            this.btnDeleteDoc.TabIndex = 8;
            this.btnDeleteDoc.ToolTip = "Delete Documents";
            this.btnDeleteDoc.Text = string.Empty;
            this.btnDeleteDoc.Click += new VALNEVIKButton.ClickEventHandler(this.btnDeleteDoc_Click);
            // 
            // chkIncludeFileNote
            // 
            this.chkIncludeFileNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkIncludeFileNote.Location = new System.Drawing.Point(621, 440);
            this.chkIncludeFileNote.Name = "chkIncludeFileNote";
            this.chkIncludeFileNote.Size = new System.Drawing.Size(120, 23);
            this.chkIncludeFileNote.TabIndex = 13;
            this.chkIncludeFileNote.Text = "Include File Note";
            this.chkIncludeFileNote.CheckedChanged += new VALNEVIKCheckBox.CheckedChangedEventHandler(this.chkIncludeFileNote_CheckedChanged);
            // 
            // btnRestoreDoc
            // 
            this.btnRestoreDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRestoreDoc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRestoreDoc.Image = Resources.Restore_from_Recycle_bin;
            this.btnRestoreDoc.Location = new System.Drawing.Point(231, 440);
            this.btnRestoreDoc.Name = "btnRestoreDoc";
            this.btnRestoreDoc.Size = new System.Drawing.Size(24, 24);
            this.btnRestoreDoc.TabIndex = 9;
            this.btnRestoreDoc.ToolTip = "Restore from Trashbin";
            this.btnRestoreDoc.Text = string.Empty;
            this.btnRestoreDoc.Click += new VALNEVIKButton.ClickEventHandler(this.btnRestoreDoc_Click);
            // 
            // pnlMostRecentlyUsedDocFilterOptions
            // 
            this.pnlMostRecentlyUsedDocFilterOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMostRecentlyUsedDocFilterOptions.Controls.Add(this.gbAuditTrailOptions);
            this.pnlMostRecentlyUsedDocFilterOptions.Controls.Add(this.gbNoDoc);
            this.pnlMostRecentlyUsedDocFilterOptions.Location = new System.Drawing.Point(291, 419);
            this.pnlMostRecentlyUsedDocFilterOptions.Name = "pnlMostRecentlyUsedDocFilterOptions";
            this.pnlMostRecentlyUsedDocFilterOptions.Size = new System.Drawing.Size(660, 58);
            this.pnlMostRecentlyUsedDocFilterOptions.TabIndex = 13;
            // 
            // gbAuditTrailOptions
            // 
            this.gbAuditTrailOptions.Controls.Add(this.chkOthers);
            this.gbAuditTrailOptions.Controls.Add(this.chkViewed);
            this.gbAuditTrailOptions.Controls.Add(this.chkTrashed);
            this.gbAuditTrailOptions.Controls.Add(this.chkCheckedIn);
            this.gbAuditTrailOptions.Controls.Add(this.chkNewVersion);
            this.gbAuditTrailOptions.Controls.Add(this.chkCreated);
            this.gbAuditTrailOptions.Controls.Add(this.chkEdit);
            this.gbAuditTrailOptions.Controls.Add(this.label1);
            this.gbAuditTrailOptions.Location = new System.Drawing.Point(3, 0);
            this.gbAuditTrailOptions.Name = "gbAuditTrailOptions";
            this.gbAuditTrailOptions.Size = new System.Drawing.Size(536, 53);
            this.gbAuditTrailOptions.TabIndex = 1;
            this.gbAuditTrailOptions.TabStop = false;
            this.gbAuditTrailOptions.Text = "Audit Trail options";
            // 
            // chkOthers
            // 
            this.chkOthers.Checked = true;
            this.chkOthers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOthers.Location = new System.Drawing.Point(466, 14);
            this.chkOthers.Name = "chkOthers";
            this.chkOthers.Size = new System.Drawing.Size(57, 17);
            this.chkOthers.TabIndex = 7;
            this.chkOthers.Text = "&Others";
            this.chkOthers.CheckedChanged += new VALNEVIKCheckBox.CheckedChangedEventHandler(this.chkOthers_CheckedChanged);
            // 
            // chkViewed
            // 
            this.chkViewed.Checked = true;
            this.chkViewed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkViewed.Location = new System.Drawing.Point(401, 14);
            this.chkViewed.Name = "chkViewed";
            this.chkViewed.Size = new System.Drawing.Size(57, 17);
            this.chkViewed.TabIndex = 6;
            this.chkViewed.Text = "&Viewed";
            this.chkViewed.CheckedChanged += new VALNEVIKCheckBox.CheckedChangedEventHandler(this.chkViewed_CheckedChanged);
            // 
            // chkTrashed
            // 
            this.chkTrashed.Checked = true;
            this.chkTrashed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTrashed.Location = new System.Drawing.Point(330, 14);
            this.chkTrashed.Name = "chkTrashed";
            this.chkTrashed.Size = new System.Drawing.Size(64, 17);
            this.chkTrashed.TabIndex = 5;
            this.chkTrashed.Text = "&Trashed";
            this.chkTrashed.CheckedChanged += new VALNEVIKCheckBox.CheckedChangedEventHandler(this.chkTrashed_CheckedChanged);
            // 
            // chkCheckedIn
            // 
            this.chkCheckedIn.Checked = true;
            this.chkCheckedIn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCheckedIn.Location = new System.Drawing.Point(218, 14);
            this.chkCheckedIn.Name = "chkCheckedIn";
            this.chkCheckedIn.Size = new System.Drawing.Size(102, 17);
            this.chkCheckedIn.TabIndex = 4;
            this.chkCheckedIn.Text = "Checked &In (All)";
            this.chkCheckedIn.CheckedChanged += new VALNEVIKCheckBox.CheckedChangedEventHandler(this.chkCheckedIn_CheckedChanged);
            // 
            // chkNewVersion
            // 
            this.chkNewVersion.Checked = true;
            this.chkNewVersion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNewVersion.Location = new System.Drawing.Point(123, 14);
            this.chkNewVersion.Name = "chkNewVersion";
            this.chkNewVersion.Size = new System.Drawing.Size(89, 17);
            this.chkNewVersion.TabIndex = 3;
            this.chkNewVersion.Text = "&New Version";
            this.chkNewVersion.CheckedChanged += new VALNEVIKCheckBox.CheckedChangedEventHandler(this.chkNewVersion_CheckedChanged);
            // 
            // chkCreated
            // 
            this.chkCreated.Checked = true;
            this.chkCreated.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCreated.Location = new System.Drawing.Point(55, 14);
            this.chkCreated.Name = "chkCreated";
            this.chkCreated.Size = new System.Drawing.Size(62, 17);
            this.chkCreated.TabIndex = 2;
            this.chkCreated.Text = "&Created";
            this.chkCreated.CheckedChanged += new VALNEVIKCheckBox.CheckedChangedEventHandler(this.chkCreated_CheckedChanged);
            // 
            // chkEdit
            // 
            this.chkEdit.Checked = true;
            this.chkEdit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEdit.Location = new System.Drawing.Point(7, 14);
            this.chkEdit.Name = "chkEdit";
            this.chkEdit.Size = new System.Drawing.Size(42, 17);
            this.chkEdit.TabIndex = 1;
            this.chkEdit.Text = "&Edit";
            this.chkEdit.CheckedChanged += new VALNEVIKCheckBox.CheckedChangedEventHandler(this.chkEdit_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label1.Location = new System.Drawing.Point(6, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(393, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please Note: Items will only show when options selected in Audit trail setup.";
            // 
            // gbNoDoc
            // 
            this.gbNoDoc.Controls.Add(this.btnRefreshGrid);
            this.gbNoDoc.Controls.Add(this.numebNoDocToShow);
            this.gbNoDoc.Location = new System.Drawing.Point(544, 0);
            this.gbNoDoc.Name = "gbNoDoc";
            this.gbNoDoc.Size = new System.Drawing.Size(109, 53);
            this.gbNoDoc.TabIndex = 0;
            this.gbNoDoc.TabStop = false;
            this.gbNoDoc.Text = "No. Documents";
            // 
            // btnRefreshGrid
            // 
            this.btnRefreshGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefreshGrid.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRefreshGrid.Image = Resources.RepeatHS;
            this.btnRefreshGrid.Location = new System.Drawing.Point(76, 18);
            this.btnRefreshGrid.Name = "btnRefreshGrid";
            this.btnRefreshGrid.Size = new System.Drawing.Size(20, 24);
            this.btnRefreshGrid.TabIndex = 13;
            this.btnRefreshGrid.ToolTip = "Refresh";
            this.btnRefreshGrid.Click += new VALNEVIKButton.ClickEventHandler(this.btnRefreshGrid_Click);
            // 
            // numebNoDocToShow
            // 
            this.numebNoDocToShow.AllowBlankValue = false;
            this.numebNoDocToShow.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.numebNoDocToShow.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.numebNoDocToShow.AutoSize = false;
            this.numebNoDocToShow.Location = new System.Drawing.Point(12, 18);
            this.numebNoDocToShow.MinimumSize = new System.Drawing.Size(59, 24);
            this.numebNoDocToShow.Name = "numebNoDocToShow";
            this.numebNoDocToShow.Size = new System.Drawing.Size(59, 24);
            this.numebNoDocToShow.TabIndex = 0;
            this.numebNoDocToShow.Text = "20";
            this.numebNoDocToShow.TextAlignment = VALNEVIKGridTextAlignment.Near;
            this.numebNoDocToShow.InputType = VALNEVIKEditBoxInputType.Integer;
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportToExcel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExportToExcel.Image = ((System.Drawing.Icon)(resources.GetObject("btnExportToExcel.Icon"))).ToBitmap();
            this.btnExportToExcel.Location = new System.Drawing.Point(261, 440);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(24, 24);
            this.btnExportToExcel.TabIndex = 10;
            this.btnExportToExcel.ToolTip = "Export to Excel";
            this.btnExportToExcel.Text = string.Empty;
            this.btnExportToExcel.Click += new VALNEVIKButton.ClickEventHandler(this.btnExportToExcel_Click);
            // 
            // mItemToDo
            // 
            this.mItemToDo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemAddNewToDo,
            this.mItemViewTaskList});
            this.mItemToDo.Name = "mItemToDo";
            this.mItemToDo.Size = new System.Drawing.Size(234, 22);
            this.mItemToDo.Text = "To Do";
            // 
            // mItemViewTaskList
            // 
            this.mItemViewTaskList.Name = "mItemViewTaskList";
            this.mItemViewTaskList.Size = new System.Drawing.Size(152, 22);
            this.mItemViewTaskList.Text = "View To Do";
            this.mItemViewTaskList.Click += new System.EventHandler(this.mItemViewTaskList_Click);
            // 
            // mItemAddNewToDo
            // 
            this.mItemAddNewToDo.Name = "mItemAddNewToDo";
            this.mItemAddNewToDo.Size = new System.Drawing.Size(152, 22);
            this.mItemAddNewToDo.Text = "Add New To Do";
            this.mItemAddNewToDo.Click += new System.EventHandler(this.mItemAddNewToDo_Click);
            // 
            // DMApprovalHomePageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.btnRestoreDoc);
            this.Controls.Add(this.btnDeleteDoc);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnLinkDoc);
            this.Controls.Add(this.btnAwaitingApproval);
            this.Controls.Add(this.btnInProgress);
            this.Controls.Add(this.btnApproved);
            this.Controls.Add(this.btnRework);
            this.Controls.Add(this.pnlDocument);
            this.Controls.Add(this.pnlMostRecentlyUsedDocFilterOptions);
            this.Controls.Add(this.gbFilterDate);
            this.Controls.Add(this.pnlDueDate);
            this.Controls.Add(this.chkIncludeFileNote);
            this.MinimumSize = new System.Drawing.Size(754, 443);
            this.Name = "DMApprovalHomePageControl";
            this.Size = new System.Drawing.Size(954, 479);
            this.Load += new System.EventHandler(this.DMApprovalHomePageControl_Load);
            this.Controls.SetChildIndex(this.chkIncludeFileNote, 0);
            this.Controls.SetChildIndex(this.pnlDueDate, 0);
            this.Controls.SetChildIndex(this.gbFilterDate, 0);
            this.Controls.SetChildIndex(this.pnlMostRecentlyUsedDocFilterOptions, 0);
            this.Controls.SetChildIndex(this.btnRework, 0);
            this.Controls.SetChildIndex(this.btnApproved, 0);
            this.Controls.SetChildIndex(this.btnInProgress, 0);
            this.Controls.SetChildIndex(this.btnAwaitingApproval, 0);
            this.Controls.SetChildIndex(this.btnLinkDoc, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnDeleteDoc, 0);
            this.Controls.SetChildIndex(this.btnRestoreDoc, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.pnlDocument.ResumeLayout(false);
            this.gridContextMenuStrip.ResumeLayout(false);
            this.pnlDueDate.ResumeLayout(false);
            this.pnlDueDate.PerformLayout();
            this.gbFilterDate.ResumeLayout(false);
            this.gbFilterDate.PerformLayout();
            this.pnlMostRecentlyUsedDocFilterOptions.ResumeLayout(false);
            this.gbAuditTrailOptions.ResumeLayout(false);
            this.gbAuditTrailOptions.PerformLayout();
            this.gbNoDoc.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructor

        public DMApprovalHomePageControl()
            : base()
        {
            // Controls must exist before any of the following lines touch them.
            InitializeComponent();
            ToolBoxImage = Resources.HomePageMyDocument;
            ToolBoxImageTransparentColor = Color.Yellow;
            MinimumSize = DMBaseHomePageControl.MinSize;                     

            // The designer icons on the approve and rework buttons are replaced by the shared
            // approval images.
            btnApproved.Image = DMCommonImages.Image_Approval_Approved;
            btnRework.Image = DMCommonImages.Image_Approval_Rework;              

            // Builds the grid columns and selects a default view with refresh set, so constructing
            // the control already queries the database and binds the grid.
            RefreshGridLayout();           
        }

        /// <summary>
        /// Localsation. 
        /// </summary>
        private void InitialResourceText()
        {

            this.lbDueDate.Text = Resources.Due_Date_Label;
            this.lbPriority.Text = Resources.Priority_Label;
            this.btnInProgress.ToolTip = Resources.In_Progress;
            this.btnRework.ToolTip = Resources.Rework;
            this.btnAwaitingApproval.ToolTip = Resources.Awaiting_Approval;
            // In AO mode the approve button only completes documents, so its tooltip drops the
            // approval wording.
            this.btnApproved.ToolTip = DMCentralPlugIn.Classes.CentralDBInfo.IsAoMode ? Resources.Complete : Resources.Approved_OR_Complete;
            
        }

        private void InitialSegmentation()
        {
            // Hides the approval-related entry points in AO mode. Nothing here shows them again,
            // so once hidden they stay hidden for the life of the control.
            if (DMCentralPlugIn.Classes.CentralDBInfo.IsAoMode)
            {
                this.mItemShowAwaitingApproval.Visible = false;
                this.mItemMyWaitingApproval.Visible = false;
                this.mItemToDo.Visible = false;
                this.btnAwaitingApproval.Visible = false;
            }
        }

        #endregion


        #region Override methods


        /// <summary>
        /// Gets the name of the page to be displayed in the gist bar.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                // Localised caption used by the host for this page.
                return Resources.HomePageName_My_Documents;
            }
        }

        /// <summary>
        /// Retrieves data for this control.
        /// </summary>
        /// <param name="Cache"></param>
        /// <param name="StartNewThread"></param>
        public override void LoadData( bool Cache, bool StartNewThread)
        {
            // The base class runs first. After that, the data is either fetched on a background
            // thread or, when no cache is requested, fetched and bound on the calling thread. With
            // Cache true and no new thread, only the base class work happens.
            base.LoadData(Cache, StartNewThread);          
            
            if (StartNewThread)
            {
                //load the data on a separate thread
                ThreadStart ts = new ThreadStart(GetData);
                // A plain foreground thread is started and not tracked; GetData catches its own
                // errors, so a failure is reported by a message box instead of ending the process.
                Thread t = new Thread(ts);
                t.Start();
            }
            else if(!Cache)
            {
                //To make sure the data bound in well (Design time & Run time).
                RefreshDocumentsGrid();           
            }
        }

        /// <summary>
        /// get data
        /// </summary>
        private void GetData()
        {
            try
            {
                // The approver is set lazily to the signed-in employee on the first load. An
                // approver picked earlier from the menu is kept.
                if (_currentApproverId.IsNull())
                {
                    _currentApproverId = CentralHelper.GetCurrentLoginEmployeeId();
                    _approver = new CentralEmployee(_currentApproverId);
                }
                // The query for the current _showMode runs here, off the UI thread.
                _dsDocuments = GetDataFromDb();
                // The data is fetched on the worker thread, but binding touches the grid, so it is
                // marshalled to the UI thread with Invoke once the handle exists.
                if (gridDocument.IsHandleCreated)
                {
                    gridDocument.Invoke(new EventHandler(BindData));
                }
                else
                {
                    // Before the grid has a handle, Invoke cannot be used, so binding runs
                    // directly on the current thread.
                    BindData(gridDocument, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup, query or bind is shown with its stack trace; the
                // previous binding stays in place.
                MessageBox.Show("DMApprovalHomePageControl.GetData Error: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }


        /// <summary>
        /// Bind grid data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BindData(object sender, EventArgs e)
        {
            // Unlike RefreshDocumentsGrid, the threaded load path also fills the priority combo
            // once the grid is bound.
            BindGridData(sender, e);
            InitPriorityCombo();
        }

        /// <summary>
        /// Bind the documents to the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BindGridData(object sender, EventArgs e)
        {
            // Binds to the "Info" table of the newest dataset. The whole grid is rebound, so row
            // ticks and any HasError marks on the old rows are lost.
            gridDocument.SetDataBinding(_dsDocuments, "Info");
        }

        /// <summary>
        /// Restore the desktop from the shall path
        /// </summary>
        /// <param name="Customisation"></param>
        public override void RestoreCustomisation(XmlElement Customisation)
        {

            try
            {
                // An empty customisation is skipped, leaving the defaults chosen in the
                // constructor; only the background colour below is still applied.
                if (Customisation.InnerXml != string.Empty)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Customisation.InnerXml);
                    DMCentralPlugIn.Classes.DMHomePageCustomXML xmlDoc = new DMCentralPlugIn.Classes.DMHomePageCustomXML(doc);
                    // Maps the saved mode text back to a view. "AwaitingApprovalForMe" and
                    // "MyDocToReview" are treated as one saved choice: approvers get their
                    // approval queue and everyone else gets the review list. Unknown text leaves
                    // _showMode as it was.
                    XmlNode node = xmlDoc.FindSettingItem("Mode");
                    if (node != null)
                    {
                        if (node.InnerText == "MyOutStandingDoc")
                        {
                            _showMode = ShowMode.MyOutStandingDoc;
                        }
                        else if (node.InnerText == "MyWaitingApprovalDoc")
                        {
                            _showMode = ShowMode.MyWaitingApprovalDoc;
                        }
                        else if (node.InnerText == "MyDraftEmail")
                        {
                            _showMode = ShowMode.MyDraftEmail;
                        }
                        else if (node.InnerText == "AwaitingApprovalForMe" || node.InnerText == "MyDocToReview")
                        {
                            BePrimaryKey ownerId = CentralHelper.GetCurrentLoginEmployeeId();
                            bool isApprover = CentralEmployee.IsApprover(ownerId);
                            
                            if (isApprover)
                            {
                                _showMode = ShowMode.AwaitingApprovalForMe;
                            }
                            else
                            {
                                _showMode = ShowMode.MyDocToReview;
                            }
                        }
                        else if (node.InnerText == "MostRecentlyUsedDoc")
                        {
                            _showMode = ShowMode.MostRecentlyUsedDoc;
                        }
                        else if (node.InnerText == "MostRecentlyUsedDocAll")
                        {
                            // only administrator can view this.
                            if (CentralEmployee.IsDMAdministrator(CentralHelper.GetCurrentLoginEmployeeId()))
                            {
                                // The all-users list is restored only for DM administrators;
                                // anyone else falls back to their own recently used list.
                                _showMode = ShowMode.MostRecentlyUsedDocAll;
                            }
                            else
                            {
                                _showMode = ShowMode.MostRecentlyUsedDoc;
                            }
                        }
                        
                       
                        // Refresh is false because the grid is reloaded once below, after the
                        // layout is restored.
                        ChangeShowMode(_showMode, false);
                    }

                    //Restore Main Gird Layout.
                    XmlNode mainGridLayoutNode = xmlDoc.FindSettingItem("Main_GridLayout");    
                    // The saved grid layout is applied after the view has set captions and
                    // filters.
                    if (mainGridLayoutNode != null)
                    {
                        string layoutXml = mainGridLayoutNode.InnerText;
                        gridDocument.RestoreGridLayout(layoutXml);                        
                    }

                    // A single reload that uses the restored view.
                    RefreshDocumentsGrid();
                    
                }
            }
            catch (Exception ex)
            {
                // The exception is discarded, so a malformed customisation leaves whatever state
                // was reached before the failure.
                string msg = ex.Message;
                msg = string.Empty;
            }
            // Runs whether or not restoring succeeded.
            BackColor = Color.WhiteSmoke;

            
        }

        /// <summary>
        /// Save the customisation of the desktop into the shell path
        /// The saved customisation will be of raw text format
        /// </summary>
        /// <param name="XW"></param>
        public override void SaveCustomisation(XmlTextWriter XW)
        {
            try
            {
                // A fresh settings document is built each time, holding the "Mode" and
                // "Main_GridLayout" nodes that RestoreCustomisation reads back.
                DMCentralPlugIn.Classes.DMHomePageCustomXML _myCustomisation = new DMCentralPlugIn.Classes.DMHomePageCustomXML();
                
                // Each view is written as its enum name, so RestoreCustomisation's string
                // comparisons must match these texts exactly.
                XmlNode node = _myCustomisation.FindSettingItem("Mode");
                if (_showMode == ShowMode.AwaitingApprovalForMe)
                {
                    _myCustomisation.SetNodeText(node, "AwaitingApprovalForMe");
                }
                else if (_showMode == ShowMode.MyOutStandingDoc)
                {
                    _myCustomisation.SetNodeText(node, "MyOutStandingDoc");
                }
                else if (_showMode == ShowMode.MyWaitingApprovalDoc)
                {
                    _myCustomisation.SetNodeText(node, "MyWaitingApprovalDoc");
                }
                else if (_showMode == ShowMode.MyDraftEmail)
                {
                    _myCustomisation.SetNodeText(node, "MyDraftEmail");
                }
                else if (_showMode == ShowMode.MyDocToReview)
                {
                    _myCustomisation.SetNodeText(node, "MyDocToReview");
                }
                else if (_showMode == ShowMode.MostRecentlyUsedDoc)
                {
                    _myCustomisation.SetNodeText(node, "MostRecentlyUsedDoc");
                }
                else if (_showMode == ShowMode.MostRecentlyUsedDocAll)
                {
                    _myCustomisation.SetNodeText(node, "MostRecentlyUsedDocAll");
                }
                    
                 //save grid layout
                string xmlGridLayout = gridDocument.GetGridLayoutXml();
                // The grid layout XML is stored as text inside the settings node and restored with
                // RestoreGridLayout.
                XmlNode mainGridLayoutNode = _myCustomisation.FindSettingItem("Main_GridLayout");    
                _myCustomisation.SetNodeText(mainGridLayoutNode, xmlGridLayout);
            
                // Written as raw XML only after every node is set. Any exception above means
                // nothing at all is written.
                XW.WriteRaw(_myCustomisation.XmlDoc.InnerXml);

            }
            catch(Exception ex)
            {
                // Save failures are discarded without telling the user.
                string msg = ex.Message;
                msg = string.Empty;
            }


        }

        public override void RefreshGridLayout()
        {
            // Segmentation runs before the columns are built, so AO-mode visibility is settled
            // first.
            InitialSegmentation();
            // InitGrid must come before ChangeShowMode below, because ChangeShowMode sets
            // RootTable.Caption, filters and format conditions, and RootTable is null until
            // InitGrid creates it.
            InitGrid();

            gridDocument.TableHeaders = VALNEVIKGridInheritableBoolean.True;
            gridDocument.RootTable.Caption = Resources.HomePage_DocumentToApprove;
           
            // Automatic filtering gives each column a filter box, which uses the drop-down list
            // editor that AddColumn sets.
            gridDocument.FilterMode = VALNEVIKFilterMode.Automatic;

            gridDocument.AllowEdit = VALNEVIKGridInheritableBoolean.True;

            // All three date pickers start empty, which the filter helpers read as "no date
            // limit".
            calDateFrom.IsNullDate = true;
            calDateTo.IsNullDate = true;
            calDueDate.IsNullDate = true;

            chkIncludeFileNote.Checked = false;

            InitialResourceText();        

            // Shows the boolean approval flag as the localised Yes or No through a value list.
            VALNEVIKGridColumn col = gridDocument.RootTable.GetColumnByKey("IsApprovalRequired");
            if (col != null)
            {
                List<VALNEVIKValueListItem> valueList = new List<VALNEVIKValueListItem>()
                {
                    new VALNEVIKValueListItem(true,Resources.Yes) ,
                    new VALNEVIKValueListItem(false,Resources.No) 
                };
                col.SetupDropDownValueList(valueList, false);
            }



            // The default view depends on the mode: AO mode opens on outstanding documents and
            // otherwise on documents awaiting approval. Refresh is true, so the grid loads now.
            if (DMCentralPlugIn.Classes.CentralDBInfo.IsAoMode)
            {
                ChangeShowMode(ShowMode.MyOutStandingDoc, true);
            }
            else
            {
                ChangeShowMode(ShowMode.MyWaitingApprovalDoc, true);
            }
            
            // only administrator view this.
            if (!CentralEmployee.IsDMAdministrator(CentralHelper.GetCurrentLoginEmployeeId()))
            {
                // The all-users recent list is shown only to DM administrators. Nothing here makes
                // the item visible again.
                this.mItemMostRecentlyUsedDocAll.Visible = false;
            }

            

        }

        #endregion


        #region Private methods
        
        private void DMApprovalHomePageControl_Load(object sender, EventArgs e)
        {
           
        }



        private void InitPriorityCombo()
        {
            // The combo is filled only once. Later binds keep the current selection and its
            // filter.
            if (cmbPriority.DataSource != null)
            {
                return;
            }
            DMPriorityTDSet pDs = new DMPriorityTDSet();           
            // The first entry, "All", has id 0 and is selected below, ahead of the three real
            // priorities.
            pDs.Priority.AddPriorityRow(0, "All");
            pDs.AddPriority(DMPriority.Low);
            pDs.AddPriority(DMPriority.Medium);
            pDs.AddPriority(DMPriority.High);
            pDs.AcceptChanges();

            // The combo's value is PriorityId, which SelectePriorityKey converts to a key for the
            // PriorityId grid filter.
            cmbPriority.DataSource = pDs.Priority;
            cmbPriority.DisplayMember = "Description";
            cmbPriority.ValueMember = "PriorityId";
            cmbPriority.SelectedIndex = 0;


        }

        /// <summary>
        /// Get the data the grid display.
        /// </summary>
        /// <returns></returns>
        private CurrentDocApproveInfoByUserTDSet GetDataFromDb()
        {
            // An empty dataset is the fallback, so a view with no matching branch, or a refused
            // administrator request, still binds an empty grid.
            CurrentDocApproveInfoByUserTDSet _ds = new CurrentDocApproveInfoByUserTDSet();
            if (_showMode == ShowMode.AwaitingApprovalForMe)
            {
                // The only query that uses the chosen approver instead of the signed-in employee.
                _ds = CurrentDocApproveInfoByUserTDSet.GetDocWaitingMyApproval(_currentApproverId);

            }
            else if (_showMode == ShowMode.MyOutStandingDoc)
            {
                _ds = CurrentDocApproveInfoByUserTDSet.GetMyOutstandingDoc(CentralHelper.GetCurrentLoginEmployeeId(), this.chkIncludeFileNote.Checked);
            }
            else if (_showMode == ShowMode.MyWaitingApprovalDoc)
            {
                _ds = CurrentDocApproveInfoByUserTDSet.GetMyDocumentAwaitingApproval(CentralHelper.GetCurrentLoginEmployeeId());
            }
            else if (_showMode == ShowMode.MyDraftEmail)
            {
                _ds = CurrentDocApproveInfoByUserTDSet.GetMyDraftEmail(CentralHelper.GetCurrentLoginEmployeeId());
            }
            else if (_showMode == ShowMode.MyDocToReview)
            {
                _ds = CurrentDocApproveInfoByUserTDSet.GetMyDocToReview(CentralHelper.GetCurrentLoginEmployeeId());
            }
            else if (_showMode == ShowMode.MostRecentlyUsedDoc)
            {
                // The row limit comes from the number box. A non-numeric entry throws here, and
                // the caller's catch shows the error. The three audit flags after "new version"
                // all come from the one "Checked In (All)" box, and the final argument is true for
                // this view and false for the all-users view.
                _ds = CurrentDocApproveInfoByUserTDSet.GetMostRecentlyUsedDocuments(CentralHelper.GetCurrentLoginEmployeeId(), System.Convert.ToInt32(this.numebNoDocToShow.Text), this.chkEdit.Checked, this.chkCreated.Checked, this.chkNewVersion.Checked, this.chkCheckedIn.Checked, this.chkCheckedIn.Checked, this.chkCheckedIn.Checked, this.chkTrashed.Checked, this.chkViewed.Checked, this.chkOthers.Checked, true);
            }
           else if (_showMode == ShowMode.MostRecentlyUsedDocAll)
            {
                // The administrator check is repeated here because ChangeShowMode does not check
                // it.
                if (CentralEmployee.IsDMAdministrator(CentralHelper.GetCurrentLoginEmployeeId()))
                {
                    _ds = CurrentDocApproveInfoByUserTDSet.GetMostRecentlyUsedDocuments(CentralHelper.GetCurrentLoginEmployeeId(), System.Convert.ToInt32(this.numebNoDocToShow.Text), this.chkEdit.Checked, this.chkCreated.Checked, this.chkNewVersion.Checked, this.chkCheckedIn.Checked, this.chkCheckedIn.Checked, this.chkCheckedIn.Checked, this.chkTrashed.Checked, this.chkViewed.Checked, this.chkOthers.Checked, false);
                }
                else
                {
                    // The user is warned and the empty dataset is returned. On the background
                    // thread this box is raised from that thread.
                    MessageBox.Show("Document Manager Administrator only.", "All Recently Used Documents", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            

            // This is a new dataset on every call and never a reuse of _dsDocuments.
            return _ds;
        }

        /// <summary>
        /// Initiate the embeded grid.
        /// </summary>
        private void InitGrid()
        {
            // A new root table replaces any earlier one, so calling InitGrid again discards every
            // column, filter and layout applied before.
            this.gridDocument.RootTable = new VALNEVIKGridTable(gridDocument);


            // The selector column has no data member and works as the row tick box. Its header box
            // ticks all rows, and GetCheckedRows reads these ticks for every batch action.
            VALNEVIKGridColumn colSelector = AddColumn(this.gridDocument, String.Empty, ColSelector, 20, string.Empty, VALNEVIKGridColumnType.Boolean);
            colSelector.ActAsSelector = true;
            colSelector.UseHeaderSelector = true;
            colSelector.Selectable = true;
            colSelector.AllowSize = false;
            colSelector.AllowDrag = false;
            this.gridDocument.RootTable.Columns.Add(colSelector);

            VALNEVIKGridColumn col;
            // Icon column
            col = AddColumn(this.gridDocument, string.Empty, ColIcon, 21, "ApplicationTypeName", VALNEVIKGridColumnType.Icon);
            col.AllowDrag = false;
            col.AllowRemove = VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.RootTable.Columns.Add(col);
            this._columnIndexIcon = col.Index;

            // LinkStatus Column
            col = AddColumn(this.gridDocument, string.Empty, "LinkStatus", 21, "LinkStatus", VALNEVIKGridColumnType.Icon);
            col.AllowRemove = VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.RootTable.Columns.Add(col);
            this._columnIndexLinkStatus = col.Index;

            // CheckedOutBy column
            col = AddColumn(this.gridDocument, string.Empty, "CheckedOutBy", 21, "CheckedOutBy", VALNEVIKGridColumnType.Icon);
            col.AllowDrag = false;
            col.AllowRemove = VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.RootTable.Columns.Add(col);
            // Position is recorded here for the columns that later code reads by position; the
            // icon and link-status fields above record Index.
            this._columnIndexCheckedOutBy = col.Position;

            // Document number column
            col = AddColumn(this.gridDocument, Resources.GridColumnTextReferenceNo, "DocumentId", 125, "DocumentId", VALNEVIKGridColumnType.Default);
            this.gridDocument.RootTable.Columns.Add(col);
            this._columnIndexDocumentId = col.Position;

            // Status colum
            col = AddColumn(this.gridDocument, Resources.GridColumnTextStatus, "Status", 104, "Status", VALNEVIKGridColumnType.IconText);
            col.AllowRemove = VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.RootTable.Columns.Add(col);
            this._columnIndexStatus = col.Position;

            // Approval required
            col = AddColumn(this.gridDocument, Resources.GridColumnTextApprovalRequired, "IsApprovalRequired", 85, "IsApprovalRequired", VALNEVIKGridColumnType.Default);
            // The approval flag is hidden in AO mode, both from view and from the field chooser.
            col.ShowInFieldChooser = !DMCentralPlugIn.Classes.CentralDBInfo.IsAoMode;
            col.Visible = !DMCentralPlugIn.Classes.CentralDBInfo.IsAoMode;
            this.gridDocument.RootTable.Columns.Add(col);
            
            // Document title
            col = AddColumn(this.gridDocument, Resources.GridColumnTextDocumentTitle, "Title", 139, "Title", VALNEVIKGridColumnType.Link);
            this.gridDocument.RootTable.Columns.Add(col);
            this._columnIndexTitle = col.Position;

            // Author
            col = AddColumn(this.gridDocument, Resources.GridColumnTextAuthor, "AuthorName", 143, "AuthorName", VALNEVIKGridColumnType.Link);
            this.gridDocument.RootTable.Columns.Add(col);

            //Contact
            col = AddColumn(this.gridDocument, Resources.GridColumnTextContact, "ContactName", 108, "ContactName", VALNEVIKGridColumnType.Link);
            this.gridDocument.RootTable.Columns.Add(col);

            // Requested by
            col = AddColumn(this.gridDocument, Resources.GridColumnTextRequestedBy, "RequestedByName", 128, "RequestedByName", VALNEVIKGridColumnType.Link);
            this.gridDocument.RootTable.Columns.Add(col);

            // Approver
            col = AddColumn(this.gridDocument, Resources.GridColumnTextApprover, "ApproverName", 44, "ApproverName", VALNEVIKGridColumnType.Link);
            col.ShowInFieldChooser = !DMCentralPlugIn.Classes.CentralDBInfo.IsAoMode;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // Subject
            col = AddColumn(this.gridDocument, Resources.GridColumnTextSubject, "Subject", 56, "Subject", VALNEVIKGridColumnType.Link);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // Priority
            col = AddColumn(this.gridDocument, Resources.GridColumnTextPriority, "Priority", 39, "Priority", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // Due Date
            col = AddColumn(this.gridDocument, Resources.GridColumnTextDueDate, "DueDate", 42, "DueDate", VALNEVIKGridColumnType.Default);
            col.FormatString = GridDateFormat;
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // Assignment Code
            col = AddColumn(this.gridDocument, Resources.GridColumnTextAssignmentCode, "Assignmentcode", 100, "Assignmentcode", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = !DMCentralPlugIn.Classes.CentralDBInfo.IsAoMode;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // Assignment
            col = AddColumn(this.gridDocument, Resources.GridColumnTextAssignment, "AssignmentName", 100, "AssignmentName", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = !DMCentralPlugIn.Classes.CentralDBInfo.IsAoMode;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // CheckedOutByName
            col = AddColumn(this.gridDocument, Resources.GridColumnTextCheckedOutBy, "CheckedOutByName", 100, "CheckedOutByName", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // Check out time
            col = AddColumn(this.gridDocument, Resources.GridColumnTextCheckedOutTime, "CheckedOutTime", 100, "CheckedOutTime", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // Check out machine
            col = AddColumn(this.gridDocument, Resources.GridColumnTextCheckedOutMachine, "CheckedOutMachine", 100, "CheckedOutMachine", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // Check out location
            col = AddColumn(this.gridDocument, Resources.GridColumnTextCheckedOutLocation, "CheckedOutLocation", 100, "CheckedOutLocation", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // Date created
            col = AddColumn(this.gridDocument, Resources.GridColumnTextDateCreated, "DateCreated", 44, "DateCreated", VALNEVIKGridColumnType.Default);
            col.FormatString = GridDateFormat;
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // clientPartner
            col = AddColumn(this.gridDocument, Resources.GridColumnTextClientPartner, "ClientPartner", 100, "ClientPartner", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // clientDepartment
            col = AddColumn(this.gridDocument, Resources.GridColumnTextClientDepartment, "ClientDept", 100, "ClientDept", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // clientOffice
            col = AddColumn(this.gridDocument, Resources.GridColumnTextClientOffice, "ClientOffice", 100, "ClientOffice", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // clientCompany
            col = AddColumn(this.gridDocument, Resources.GridColumnTextClientCompany, "ClientCompany", 100, "ClientCompany", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            //creator
            col = AddColumn(this.gridDocument, Resources.GridColumnTextCreatedBy, "CreatedByName", 100, "CreatedByName", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            //versionNo
            col = AddColumn(this.gridDocument, Resources.GridColumnTextVersion, "VersionId", 100, "VersionId", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            //appType
            col = AddColumn(this.gridDocument, Resources.GridColumnTextApplication, "ApplicationTypeName", 100, "ApplicationTypeName", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            //Date Modified
            col = AddColumn(this.gridDocument, Resources.GridColumnTextDateModified, "DateModified", 102, "DateModified", VALNEVIKGridColumnType.Default);
            col.FormatString = GridDateFormat;
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // Modified by
            col = AddColumn(this.gridDocument, Resources.GridColumnTextModifiedBy, "ModifiedByName", 100, "ModifiedByName", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = true;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // Hidden columns from here to the end keep row data available to formatting, filters
            // and actions but are never offered in the field chooser.
            col = AddColumn(this.gridDocument, "ApprovalHeaderId", "ApprovalHeaderId", 100, "ApprovalHeaderId", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = false;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            col = AddColumn(this.gridDocument, "ApprovalDetailId", "ApprovalDetailId", 100, "ApprovalDetailId", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = false;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            col = AddColumn(this.gridDocument, "SendViaPost", "SendViaPost", 100, "SendViaPost", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = false;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            col = AddColumn(this.gridDocument, "ApproverEmail", "ApproverEmail", 100, "ApproverEmail", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = false;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            col = AddColumn(this.gridDocument, Resources.GridColumnTextEmail, "RequestedByEmail", 38, "RequestedByEmail", VALNEVIKGridColumnType.Link);
            col.ShowInFieldChooser = false;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            col = AddColumn(this.gridDocument, "PriorityId", "PriorityId", 100, "PriorityId", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = false;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // The HasError column has no data member; the error state itself lives on the typed
            // row and is read through GetDocumentDataRow.
            col = AddColumn(this.gridDocument, String.Empty, ColHasError, 100, string.Empty, VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = false;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            col = AddColumn(this.gridDocument, "AuthorEmail", "AuthorEmail", 100, "AuthorEmail", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = false;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);


            col = AddColumn(this.gridDocument, "ModifiedBy", "ModifiedBy", 100, "ModifiedBy", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = false;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // The Trashed column stays hidden but drives the strike-through format condition in
            // the recently used views.
            col = AddColumn(this.gridDocument, "Trashed", "Trashed", 100, "Trashed", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = false;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            col = AddColumn(this.gridDocument, "AuditDateChanged", "AuditDateChanged", 100, "AuditDateChanged", VALNEVIKGridColumnType.Default);
            col.ShowInFieldChooser = false;
            col.Visible = false;
            this.gridDocument.RootTable.Columns.Add(col);

            // grid feature
            gridDocument.ColumnAutoSizeMode = VALNEVIKGridColumnAutoSizeMode.DataCellsWithHeaders;
            gridDocument.ColumnAutoResize = true;
            gridDocument.RowHeaders = VALNEVIKGridInheritableBoolean.True;
            gridDocument.TabKeyBehavior = VALNEVIKGridTabKeyBehavior.NextCell;

        }

        /// <summary>
        /// Embeded grid column.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="caption"></param>
        /// <param name="key"></param>
        /// <param name="width"></param>
        /// <param name="dataMember"></param>
        /// <param name="columnType"></param>
        /// <returns></returns>
        private static VALNEVIKGridColumn AddColumn(VALNEVIKGrid grid, string caption, string key, int width, string dataMember, VALNEVIKGridColumnType columnType)
        {
            // Every column is created read-only with a drop-down filter and visible by default.
            // Callers hide columns afterwards and must add the result to RootTable.Columns
            // themselves.
            VALNEVIKGridColumn col = new VALNEVIKGridColumn(grid, dataMember, columnType);
            col.Key = key;
            col.DataMember = dataMember;
            col.Caption = caption;
            col.Visible = true;
            col.AllowSize = true;
            col.EditTarget = VALNEVIKGridEditTarget.InPlaceForm;
            col.EditType = VALNEVIKGridEditType.NoEdit;
            col.FilterEditType = VALNEVIKFilterEditType.DropDownList;
            col.Width = width;
            return col;
        }

        /// <summary>
        /// Reload the documents and refresh the grid
        /// </summary>
        private void RefreshDocumentsGrid()
        {
            try
            {
                
                // The document manager business object is initialised before each query on this
                // path; the threaded GetData path does not do this.
                CentralDBInfo.InitDocumentManagerBO();

                // The same lazy approver setup as GetData, so whichever load runs first sets it.
                if (_currentApproverId.IsNull())
                {
                    _currentApproverId = CentralHelper.GetCurrentLoginEmployeeId();
                    _approver = new CentralEmployee(_currentApproverId);
                }
                  
                _dsDocuments = GetDataFromDb();
                

                
                // Called from the UI thread, Invoke runs the bind at once; without a handle the
                // bind runs directly. This path does not fill the priority combo.
                if (gridDocument.IsHandleCreated)
                {
                    this.gridDocument.Invoke(new EventHandler(BindGridData));
                }
                else
                {
                    this.BindGridData(this.gridDocument, EventArgs.Empty);
                }
            }
            catch (Exception e)
            {
                // Errors from the query or the bind are shown with the stack trace, and the old
                // binding remains.
                MessageBox.Show("DMApprovalHomePageControl.RefreshDocumentsGrid Error: " + e.Message + Environment.NewLine + e.StackTrace);
            }

        }

        private void gridDocument_FormattingRow(object sender, VALNEVIKRowLoadEventArgs valnevikRowLoadEventArgs)
        {
            // Only data rows are decorated. Group, header and total rows pass through untouched.
            if (valnevikRowLoadEventArgs.Row.RowType == VALNEVIKGridRowType.Record)
            {
                // check it has been loaded
                if (valnevikRowLoadEventArgs.Row.Cells.Count <= 0) return;

                // The application type is read through the hidden ApplicationTypeName column found
                // by key, because the Icon column's cell shows an image.
                VALNEVIKGridColumn typeCol = valnevikRowLoadEventArgs.Row.GridEX.RootTable.GetColumnByKey("ApplicationTypeName");
                string appType = valnevikRowLoadEventArgs.Row.Cells[typeCol.Index].Value.ToString().Trim();

                // show icon
                valnevikRowLoadEventArgs.Row.Cells[_columnIndexIcon].Image = DMDocTypeImages.GetAppTypeImage(appType);

                // show checked out status
                VALNEVIKGridColumn checkedOutByCol = valnevikRowLoadEventArgs.Row.GridEX.RootTable.GetColumnByKey("CheckedOutByName");
                // Holds the id of the employee who checked the document out, or an empty string
                // when nobody has. It is compared below as text with the signed-in employee's key.
                string checkedOutBy = valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].Value.ToString().Trim();
                // Three cases: not checked out (no image, availability tooltip), checked out by
                // the current user, or checked out by someone else. Both checked-out cases name
                // the holder from the CheckedOutByName column.
                if (checkedOutBy == string.Empty)
                {
                    // its available to be checked out
                    valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].ToolTipText = Resources.Checked_out_status_ToolTip;
                    valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].ImageIndex = -1;
                }
                else if (checkedOutBy ==  CentralHelper.GetCurrentLoginEmployeeId().ToString())
                {
                    // checked out by current user
                    valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].Image =
                        DMCommonImages.Image_DocCheckedOut;
                    valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].ToolTipText = 
                        Resources.CheckedOutByToolTip
                        + valnevikRowLoadEventArgs.Row.Cells[checkedOutByCol.Index].Value;
                        
                        
                }
                else
                {
                    // checked out by someone else
                    valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].Image =
                        DMCommonImages.Image_DocCheckedOutByOther;
                    valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].ToolTipText =
                        Resources.CheckedOutByToolTip + valnevikRowLoadEventArgs.Row.Cells[checkedOutByCol.Index].Value;
                }

                // The typed row is fetched to read HasError, which SetApprovalRequiredError sets
                // on rows an action could not handle.
                CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetDocumentDataRow(valnevikRowLoadEventArgs.Row);

                //indicate error row
                if (!docRow.IsHasErrorNull() && docRow.HasError)
                {
                    valnevikRowLoadEventArgs.Row.Cells[this._columnIndexStatus].Image = DMCommonImages.Image_RowError;
                    valnevikRowLoadEventArgs.Row.Cells[this._columnIndexStatus].ToolTipText = Resources.ToolTip_Error_Doc_Must_Req_Approved;
                }

                //show no of version
                VALNEVIKGridColumn versionColumn = valnevikRowLoadEventArgs.Row.GridEX.RootTable.GetColumnByKey("VersionId");
                // The DocumentId cell keeps its raw id as Value and shows a reference number built
                // from the id and the VersionId column.
                valnevikRowLoadEventArgs.Row.Cells[this._columnIndexDocumentId].Text = 
                    DMDocument.MakeReferenceNumber(valnevikRowLoadEventArgs.Row.Cells[this._columnIndexDocumentId].Value.ToString(),
                    valnevikRowLoadEventArgs.Row.Cells[versionColumn.Index].Value.ToString());

                //show Link status
                bool LinkStatus = (bool)valnevikRowLoadEventArgs.Row.Cells[_columnIndexLinkStatus].Value;
                // The LinkStatus value is cast straight to bool, so the query must return a
                // non-null boolean for every row.
                if (LinkStatus)
                {
                    valnevikRowLoadEventArgs.Row.Cells[_columnIndexLinkStatus].Image = DMCommonImages.Image_LinkStatus;
                }
                else
                {
                    valnevikRowLoadEventArgs.Row.Cells[_columnIndexLinkStatus].ImageIndex = -1;
                }
            }
        }

        private CurrentDocApproveInfoByUserTDSet.InfoRow GetSelectedDocumentDataRow()
        {
            // The current row is the one under the grid cursor, which can differ from the ticked
            // rows.
            return GetDocumentDataRow(gridDocument.GetRow());
        }

        /// <summary>
        /// Maps a grid row to the typed row bound to it, whatever the grid's order. Returns null
        /// for a null row or one with no bound data (group or header rows).
        /// </summary>
        private CurrentDocApproveInfoByUserTDSet.InfoRow GetDocumentDataRow(VALNEVIKGridRow curRow)
        {
            // The grid's sort or grouping order is unaffected, because the typed row comes from
            // the DataRowView behind the grid row and not from a row index.
            CurrentDocApproveInfoByUserTDSet.InfoRow selectedDocument = null;
            //if grid not empty
            if (curRow != null && curRow.DataRow is DataRowView)
            {
                selectedDocument = ((DataRowView)curRow.DataRow).Row as CurrentDocApproveInfoByUserTDSet.InfoRow;
            }
            return selectedDocument;
        }

        private List<DMApprovalController.DocInfoMultiApproval> GetCheckedDocumentVersion()
        {
            // Each ticked document row becomes one approval request, whatever its approval flag.
            // The approver is always _currentApproverId.
            List<DMApprovalController.DocInfoMultiApproval> docVersions = new List<DMApprovalController.DocInfoMultiApproval>();
            foreach (VALNEVIKGridRow curRow in gridDocument.GetCheckedRows())
            {
                CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetDocumentDataRow(curRow);
                if (docRow != null)
                {
                    try
                    {
                        BePrimaryKey docId = new BePrimaryKey(docRow.DocumentId);
                        BePrimaryKey versionId = new BePrimaryKey(docRow.VersionId);
                        BePrimaryKey approverId = _currentApproverId;
                        BePrimaryKey requestorId = BePrimaryKey.NULL_PRIMARY_KEY;

                        // Without a requester id, the null key is sent.
                        if (!docRow.IsRequestedByIdNull())
                        {
                            requestorId = new BePrimaryKey(docRow.RequestedById);
                        }
                        DMApprovalController.DocInfoMultiApproval docInfo =
                            new DMApprovalController.DocInfoMultiApproval(docId, versionId, approverId, requestorId);

                        docVersions.Add(docInfo);
                    }
                    catch (Exception)
                    {
                        // A row whose ids cannot be read is skipped, and the rest of the batch
                        // goes on.
                        continue;
                    }
                }
            }
            return docVersions;
        }

        /// <summary>
        /// Same as the overload above, but it keeps only rows whose IsApprovalRequired equals the
        /// argument. The action buttons call it twice, with true and false, to split one tick
        /// selection into two lists.
        /// </summary>
        private List<DMApprovalController.DocInfoMultiApproval> GetCheckedDocumentVersion(bool bRequiredApproval)
        {
            List<DMApprovalController.DocInfoMultiApproval> docVersions = new List<DMApprovalController.DocInfoMultiApproval>();
            foreach (VALNEVIKGridRow curRow in gridDocument.GetCheckedRows())
            {
                CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetDocumentDataRow(curRow);
                if (docRow != null)
                {
                    try
                    {
                        BePrimaryKey docId = new BePrimaryKey(docRow.DocumentId);
                        BePrimaryKey versionId = new BePrimaryKey(docRow.VersionId);
                        BePrimaryKey approverId = _currentApproverId;
                        BePrimaryKey requestorId = BePrimaryKey.NULL_PRIMARY_KEY;

                        if (!docRow.IsRequestedByIdNull())
                        {
                            requestorId = new BePrimaryKey(docRow.RequestedById);
                        }

                        if (bRequiredApproval == docRow.IsApprovalRequired)
                        {
                            DMApprovalController.DocInfoMultiApproval docInfo =
                                new DMApprovalController.DocInfoMultiApproval(docId, versionId, approverId, requestorId);

                            docVersions.Add(docInfo);
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
            }
            return docVersions;
        }



        private void SendEmail(string sEmailAddress)
        {
            try
            {
                // Asks the shell to open the default mail client through a mailto link. An empty
                // address opens a blank message.
                System.Diagnostics.Process.Start(String.Format("mailto:{0}",sEmailAddress));
            }
            catch ( Exception e)
            {
                // A failure to start the mail client is shown with its reason.
                DMMessageBox.ShowErrorMessage(String.Format("Fail to send email to {0}.\nReason : {1}" , sEmailAddress,e.Message));
            }
        }

        #endregion

        #region Grid Event

        /// <summary>
        /// Embeded grid link callback.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void gridDocument_LinkClicked(object sender, VALNEVIKColumnActionEventArgs eventArgs)
        {
            // The clicked link is resolved against the current row.
            CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetSelectedDocumentDataRow();
            if (docRow != null)
            {
                object cssHost = CssContext.Instance.Host;
                // Dispatches on the column key: the contact opens the contact record, the three
                // person columns start an email to that person, Subject opens the approval status,
                // and Title opens the document.
                if (eventArgs.Column.Key == "ContactName")
                {
                    CentralHelper.OpenCentralContact(new BePrimaryKey(docRow.ContactId));
                }
                else if (eventArgs.Column.Key == "RequestedByName")
                {
                    String emailAddress = string.Empty;
                    if (!docRow.IsRequestedByEmailNull())
                    {
                        emailAddress = docRow.RequestedByEmail;
                    }
                    SendEmail(emailAddress);
                }
                else if (eventArgs.Column.Key == "ApproverName")
                {
                    String emailAddress = string.Empty;
                    if (!docRow.IsApproverEmailNull())
                    {
                        emailAddress = docRow.ApproverEmail;
                    }
                    SendEmail(emailAddress);
                }
                else if (eventArgs.Column.Key == "AuthorName")
                {
                    String emailAddress = string.Empty;
                    if (!docRow.IsAuthorEmailNull())
                    {
                        emailAddress = docRow.AuthorEmail;
                    }
                    SendEmail(emailAddress);
                }
                else if (eventArgs.Column.Key == "Subject")
                {
                    // The approval status dialog refreshes the grid when it reports a change.
                    ViewApprovalDetail(
                        new BePrimaryKey(docRow.DocumentId),
                        new BePrimaryKey(docRow.VersionId));
                }
                else if (eventArgs.Column.Key == "Title")
                {
                    // The title link asks the user how to open the document, unlike the menu's
                    // Edit and View items.
                    OpenSelectedDocument(DMOpenDocController.OpenDocMode.PromptForOpenOption);
                }
            }
        }
        /// <summary>
        /// Embeded grid call back for double click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridDocument_RowDoubleClick(object sender, VALNEVIKRowActionEventArgs e)
        {
            // Group rows are ignored; the designer does not wire this handler.
            VALNEVIKGridRowType rowType = e.Row.RowType;
            if (rowType == VALNEVIKGridRowType.GroupRow)
            {
                return;                
            }
        }

        /// <summary>
        /// Open the selected document.
        /// </summary>
        private void OpenSelectedDocument(DMOpenDocController.OpenDocMode openMode)
        {
            CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetSelectedDocumentDataRow();
            if (docRow != null)
            {
                BePrimaryKey docId = new BePrimaryKey(docRow.DocumentId);
                try
                {
                    BePrimaryKey verId = new BePrimaryKey(docRow.VersionId);
                    Cmd_OpenDocument.Execute(null,docId,verId,String.Empty,openMode);
                    // Only view mode skips the reload; any other open may change the document's
                    // status or checkout, so the grid is reloaded.
                    if (openMode != DMOpenDocController.OpenDocMode.View)
                    {
                        RefreshDocumentsGrid();
                    }
                }
                catch(Exception e)
                {
                    // Open failures are reported and the grid is not reloaded.
                    DMMessageBox.ShowErrorMessage(this, "Fail to open the document.\nReason :" + e.Message);
                }
            }
        }

        #endregion

        #region Context Menu Event

        /// <summary>
        /// Assign every visible popuped new menu items before showing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // On an empty grid no row lookup is tried, so every per-document item is disabled.
            CurrentDocApproveInfoByUserTDSet.InfoRow docRow = gridDocument.RowCount > 0 ? GetSelectedDocumentDataRow() : null;

            bool isDocumentRow = (docRow != null);

            this.mItemOpen.Enabled = isDocumentRow;
            this.mItemView.Enabled = isDocumentRow;
            this.mitemVersions.Enabled = isDocumentRow;
            this.mItemProperties.Enabled = isDocumentRow;
            this.mitemViewStatus.Enabled = isDocumentRow;
            
            this.mItemAuditTrail.Enabled = isDocumentRow;

            BePrimaryKey ownerId = CentralHelper.GetCurrentLoginEmployeeId();
            bool isApprover = CentralEmployee.IsApprover(ownerId);
            // Only approvers can switch to the approval queue. Reviewing is offered only to
            // non-approvers outside AO mode; in AO mode that item keeps its last state.
            this.mItemShowAwaitingApproval.Enabled = isApprover;
            
            if (!DMCentralPlugIn.Classes.CentralDBInfo.IsAoMode)
            {
                this.mItemMyDocToReview.Enabled = !isApprover;
            }
            // The approver picker is shown only while an approver is viewing their approval queue,
            // and it names the approver now in use.
            if (mItemShowAwaitingApproval.Enabled && _showMode == ShowMode.AwaitingApprovalForMe)
            {
                this.mItemApprover.Visible = true;
                this.toolStripSeparator1.Visible = true;
                
                string sApprover = string.Empty;
                if (!_currentApproverId.IsNull())
                {                
                    // _approver is set together with _currentApproverId, so a non-null id means a
                    // loaded employee.
                    sApprover = _approver.DisplayName;
                }

                this.mItemApprover.Text = string.Format("Approver : {0}", sApprover);
            }
            else
            {
                this.mItemApprover.Visible = false;
                this.toolStripSeparator1.Visible = false;
            }


        }



        private void mItemOpen_Click(object sender, System.EventArgs e)
        {
            OpenSelectedDocument(DMOpenDocController.OpenDocMode.Edit);
        }

        private void mItemView_Click(object sender, System.EventArgs e)
        {
            OpenSelectedDocument(DMOpenDocController.OpenDocMode.View);
        }

        private void mItemAuditTrail_Click(object sender, System.EventArgs e)
        {
            //check whether user has the required permission.
            if (!DMSecurity.HasPermission(DMTask.ContactAuditTrail))
            {
                // Each menu action checks its own task permission first and stops with a warning
                // when it is missing.
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
                return;
            }

            CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetSelectedDocumentDataRow();
            if( docRow != null )
            {
                BePrimaryKey docId = new BePrimaryKey(docRow.DocumentId);
                Cmd_DocumentAuditHistory.Execute(docId);
            }
        }

        private void mItemApprover_Click(object sender, EventArgs e)
        {
            // Opens the contact finder for one result. The first result is used, and a
            // non-positive id is treated as no choice.
            CSSFindResult[] result = CssContext.Instance.Find(EntityType.Contact, true, null);
            
            if (result.Length > 0)
            {
                CSSFindResult firstResult = result[0]; // only single item is allow to return.
                if (firstResult.Id > 0)
                {
                    // Only an employee who is an approver can be picked; otherwise the current
                    // approver is kept.
                    bool isApprover = CentralEmployee.IsApprover(new BePrimaryKey(firstResult.Id));
                    if (!isApprover)
                    {
                        DMMessageBox.ShowMessage("The selected employee is not an approver.");
                        return;
                    }
                    // The id and the employee object change together, then the queue reloads for
                    // the new approver.
                    _currentApproverId = new BePrimaryKey(firstResult.Id);  
                    _approver = new CentralEmployee(_currentApproverId);                  
                    RefreshDocumentsGrid();
                }
            }
           
            
        }

        private void mItemFieldChosser_Click(object sender, EventArgs e)
        {
            // The field chooser is parented to the hosting form.
            gridDocument.ShowFieldChooser(ParentForm);
        }

        private void mitemVersions_Click(object sender, System.EventArgs e)
        {
            //check whether user has the required permission.
            if (!DMSecurity.HasPermission(DMTask.ContactVersions))
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
                return;
            }

            // The version list is keyed by document only, so it shows all versions.
            CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetSelectedDocumentDataRow();
            if( docRow != null)
            {
                BePrimaryKey docId = new BePrimaryKey(docRow.DocumentId);
				new BePrimaryKey(docRow.VersionId);
                Cmd_DocumentVersions.Execute(docId);
            }
        }

        private void mItemProperties_Click(object sender, System.EventArgs e)
        {
            //check whether user has the required permission.
            if (!DMSecurity.HasPermission(DMTask.ContactProperties))
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
                return;
            }

            CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetSelectedDocumentDataRow();
            if (docRow != null)
            {
                BePrimaryKey docId = new BePrimaryKey(docRow.DocumentId);
                BePrimaryKey verId = new BePrimaryKey(docRow.VersionId);
                // The grid reloads only when the properties dialog reports a change.
                if ( Cmd_DocumentProperties.Execute(docId,verId))
                {
                    RefreshDocumentsGrid();
                }
            }
        }

        private void mitemViewStatus_Click(object sender, System.EventArgs e)
        {
            CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetSelectedDocumentDataRow();
            if( docRow != null )
            {
                BePrimaryKey docId = new BePrimaryKey(docRow.DocumentId);
                BePrimaryKey verId = new BePrimaryKey(docRow.VersionId);
                // Same approval status dialog as the Subject link.
                ViewApprovalDetail(docId, verId);
            }
        }

        private void mItemMyWaitingApproval_Click(object sender, System.EventArgs e)
        {
            // Each view item only switches the view with a reload; ChangeShowMode sets the menu
            // ticks and the controls.
            ChangeShowMode(ShowMode.MyWaitingApprovalDoc, true);
        }

        private void mItemMyDrailEmail_Click(object sender, System.EventArgs e)
        {
            ChangeShowMode(ShowMode.MyDraftEmail, true);
        }

        private void mItemShowOutstanding_Click(object sender, System.EventArgs e)
        {
            ChangeShowMode(ShowMode.MyOutStandingDoc, true);
        }

        private void mItemShowAwaitingApproval_Click(object sender, System.EventArgs e)
        {
            ChangeShowMode(ShowMode.AwaitingApprovalForMe, true);
        }

        private void mItemMyDocToReview_Click(object sender, System.EventArgs e)
        {
            ChangeShowMode(ShowMode.MyDocToReview, true);
        }

        private void mItemMostRecentlyUsedDoc_Click(object sender, System.EventArgs e)
        {
            ChangeShowMode(ShowMode.MostRecentlyUsedDoc, true);
        }

        private void mItemMostRecentlyUsedDocAll_Click(object sender, System.EventArgs e)
        {
            ChangeShowMode(ShowMode.MostRecentlyUsedDocAll, true);
        }
        #endregion

        #region TaskList

        private void mItemViewTaskList_Click(object sender, EventArgs e)
        {

            // Only a data row on the cursor is used; group and header rows return without action.
            VALNEVIKGridRow dataRow = gridDocument.GetRow();
            if (dataRow == null || dataRow.RowType != VALNEVIKGridRowType.Record)
            {
                return;
            }

            // Ids are read from the grid cells and cast to int, so these cells must hold integer
            // values.
            BePrimaryKey docId = new BePrimaryKey((int)dataRow.Cells[this._columnIndexDocumentId].Value);
            VALNEVIKGridColumn versionIndex = dataRow.GridEX.RootTable.GetColumnByKey("VersionId");
            BePrimaryKey versionId = new BePrimaryKey((int)dataRow.Cells[versionIndex.Index].Value);
            string docTitle = dataRow.Cells[this._columnIndexTitle].Value.ToString();
            Cmd_FollowUpTasList.Execute(docId, versionId, docTitle);
        }

        private void mItemAddNewToDo_Click(object sender, System.EventArgs e)
        {
           
            // Adding a to-do needs the follow-up permission and a current document row. Either
            // failure gives its own warning.
            bool isEnabled = DMSecurity.HasPermission(DMTask.ContactFollowUp);

            if (isEnabled)
            {

                CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetSelectedDocumentDataRow();
                if (docRow != null)
                {
                    
                    // A document without a file note header passes the null key.
                    BePrimaryKey fileNoteHeaderId = BePrimaryKey.NULL_PRIMARY_KEY;
                    if (!docRow.IsFileNoteHeaderIdNull())
                    {
                        fileNoteHeaderId = new BePrimaryKey(docRow.FileNoteHeaderId);
                    }

                    DMFollowUpController controller = new DMFollowUpController();
                    controller.AddDocument(
                        new FollowUpDocument(new BePrimaryKey(docRow.DocumentId),
                        new BePrimaryKey(docRow.VersionId),
                        fileNoteHeaderId,
                        docRow.ApplicationTypeName,
                        docRow.Title));
                    int contactId = docRow.ContactId;
                    // The new task is opened for the document's contact.
                    controller.ShowNewTask(contactId);
                }
                else
                {
                    DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }

        #endregion

        private void CheckedShowModeContentMenu(ToolStripMenuItem mItem)
        {
            // Works like radio buttons: all seven view items are unticked and only the chosen one
            // is ticked.
            this.mItemShowAwaitingApproval.Checked = false;
            this.mItemShowOutstanding.Checked = false;
            this.mItemMyWaitingApproval.Checked = false;
            this.mItemMyDrailEmail.Checked = false;
            this.mItemMyDocToReview.Checked = false;
            this.mItemMostRecentlyUsedDoc.Checked = false;
            this.mItemMostRecentlyUsedDocAll.Checked = false;
            mItem.Checked = true;
        }

        /// <summary>
        /// Change the content in gird according to show mode.
        /// </summary>
        /// <param name="mode"></param>
        public void ChangeShowMode(ShowMode mode, bool refresh)
        {
            // Each branch sets the same group of controls. Seven buttons are enabled or disabled
            // to suit the view, and one of three filter areas is shown: the created-date box, the
            // due-date and priority panel, or the audit-trail options. Each branch also sets the
            // filters to match.
            if (mode == ShowMode.MyOutStandingDoc)
            {
                CheckedShowModeContentMenu(this.mItemShowOutstanding);
                _showMode = mode;
                this.gridDocument.RootTable.Caption = Resources.HomePage_OutstandingDoc;


                this.btnInProgress.Enabled = true;
                this.btnRework.Enabled = false;
                this.btnAwaitingApproval.Enabled = true;
                this.btnApproved.Enabled = true;
                this.btnDeleteDoc.Enabled = true;
                this.btnRestoreDoc.Enabled = false;
                this.pnlDueDate.Visible = false;
                this.gbFilterDate.Visible = true;
                this.gbFilterDate.Text = Resources.Created_date;

                this.chkIncludeFileNote.Visible = true;
                this.pnlMostRecentlyUsedDocFilterOptions.Visible = false;


                SetCreateDateFilter();

                // Format conditions are cleared so the strike-through rule from the recently used
                // views does not carry over.
                gridDocument.RootTable.ClearFormatConditions();              
            }
            else if (mode == ShowMode.AwaitingApprovalForMe)
            {
                CheckedShowModeContentMenu(this.mItemShowAwaitingApproval);
                this.gridDocument.RootTable.Caption = Resources.HomePage_DocumentToApprove;

                
                _showMode = mode;

                this.btnInProgress.Enabled = false;
                this.btnRework.Enabled = true;
                this.btnAwaitingApproval.Enabled = false;
                this.btnApproved.Enabled = true;
                this.btnDeleteDoc.Enabled = false;
                this.btnRestoreDoc.Enabled = false;
                this.gbFilterDate.Visible = false;
                this.pnlDueDate.Visible = true;
                this.chkIncludeFileNote.Visible = false;
                this.pnlMostRecentlyUsedDocFilterOptions.Visible = false;

                // The due-date and priority filter is applied again from the current picker
                // values, without waiting for them to change.
                SetDueDate_PriorityFilter();

                gridDocument.RootTable.ClearFormatConditions();  
            }
            else if (mode == ShowMode.MyWaitingApprovalDoc)
            {
                CheckedShowModeContentMenu(this.mItemMyWaitingApproval);
                this.gridDocument.RootTable.Caption = Resources.HomePage_Waiting_Approval;

               
                _showMode = mode;

                // Documents already sent for approval can be set back to in progress, but approve,
                // rework and awaiting-approval are off.
                this.btnInProgress.Enabled = true;
                this.btnRework.Enabled = false;
                this.btnAwaitingApproval.Enabled = false;
                this.btnApproved.Enabled = false;
                this.btnDeleteDoc.Enabled = false;
                this.btnRestoreDoc.Enabled = false;
                this.gbFilterDate.Visible = false;
                this.pnlDueDate.Visible = true;

                this.chkIncludeFileNote.Visible = false;
                this.pnlMostRecentlyUsedDocFilterOptions.Visible = false;
                
                SetDueDate_PriorityFilter();

                gridDocument.RootTable.ClearFormatConditions(); 
            }
            else if (mode == ShowMode.MyDraftEmail)
            {
                // Draft emails allow every status action and delete, but not restore.
                CheckedShowModeContentMenu(this.mItemMyDrailEmail);
                _showMode = mode;
                this.gridDocument.RootTable.Caption = Resources.HomePage_MyDraftEmails;

                this.btnInProgress.Enabled = true;
                this.btnRework.Enabled = true;
                this.btnAwaitingApproval.Enabled = true;
                this.btnApproved.Enabled = true;
                this.btnDeleteDoc.Enabled = true;
                this.btnRestoreDoc.Enabled = false;
                this.pnlDueDate.Visible = false;
                this.gbFilterDate.Visible = true;
                this.gbFilterDate.Text = Resources.Created_date;
                this.chkIncludeFileNote.Visible = false;
                this.pnlMostRecentlyUsedDocFilterOptions.Visible = false;

                SetCreateDateFilter();

                gridDocument.RootTable.ClearFormatConditions();              
            }
            else if (mode == ShowMode.MyDocToReview)
            {
                CheckedShowModeContentMenu(this.mItemMyDocToReview);
                this.gridDocument.RootTable.Caption = Resources.HomePage_MyDocumentsToReview;

                _showMode = mode;

                this.btnInProgress.Enabled = true;
                this.btnRework.Enabled = true;
                this.btnAwaitingApproval.Enabled = true;
                this.btnApproved.Enabled = false;
                this.btnDeleteDoc.Enabled = false;
                this.btnRestoreDoc.Enabled = false;
                this.gbFilterDate.Visible = false;
                this.pnlDueDate.Visible = true;
                this.chkIncludeFileNote.Visible = false;
                this.pnlMostRecentlyUsedDocFilterOptions.Visible = false;

                SetDueDate_PriorityFilter();

                gridDocument.RootTable.ClearFormatConditions(); 
            }
            else if (mode == ShowMode.MostRecentlyUsedDoc)
            {
                // The recently used views are the only ones with restore enabled and the audit
                // options panel shown.
                CheckedShowModeContentMenu(this.mItemMostRecentlyUsedDoc);
                this.gridDocument.RootTable.Caption = Resources.HomePage_Most_Recently_Used_Documents;


                _showMode = mode;

                this.btnInProgress.Enabled = true;
                this.btnRework.Enabled = true;
                this.btnAwaitingApproval.Enabled = true;
                this.btnApproved.Enabled = true;
                this.btnDeleteDoc.Enabled = true;
                this.btnRestoreDoc.Enabled = true;
                this.gbFilterDate.Visible = false;
                this.pnlDueDate.Visible = false;
                this.chkIncludeFileNote.Visible = false;
                this.pnlMostRecentlyUsedDocFilterOptions.Visible = true;


                // Date and priority filters from other views are removed, so every loaded row
                // shows.
                gridDocument.RootTable.RemoveFilter();
                gridDocument.RootTable.ClearFormatConditions();

                VALNEVIKGridColumn trashedCol = gridDocument.RootTable.GetColumnByKey("Trashed");

                VALNEVIKGridFormatCondition fillRedCondition;
                // Rows whose Trashed value equals the text "Yes" are drawn with strike-through
                // text.
                fillRedCondition = new VALNEVIKGridFormatCondition(trashedCol, VALNEVIKConditionOperator.Equal, "Yes");
                fillRedCondition.FormatStyle.FontStrikeout = VALNEVIKGridTriState.True;

                gridDocument.RootTable.AddFormatCondition(fillRedCondition);
            }
            else if (mode == ShowMode.MostRecentlyUsedDocAll)
            {
                // Same as the branch above; the administrator check happens only when data is
                // loaded.
                CheckedShowModeContentMenu(this.mItemMostRecentlyUsedDocAll);
                this.gridDocument.RootTable.Caption = Resources.HomePage_Most_Recently_Used_Documents_All;
                gridDocument.RootTable.RemoveFilter();
                gridDocument.RootTable.ClearFormatConditions();


                _showMode = mode;

                this.btnInProgress.Enabled = true;
                this.btnRework.Enabled = true;
                this.btnAwaitingApproval.Enabled = true;
                this.btnApproved.Enabled = true;
                this.btnDeleteDoc.Enabled = true;
                this.btnRestoreDoc.Enabled = true;
                this.gbFilterDate.Visible = false;
                this.pnlDueDate.Visible = false;
                this.chkIncludeFileNote.Visible = false;
                this.pnlMostRecentlyUsedDocFilterOptions.Visible = true;


                VALNEVIKGridColumn trashedCol = gridDocument.RootTable.GetColumnByKey("Trashed");

                VALNEVIKGridFormatCondition fillRedCondition;
                fillRedCondition = new VALNEVIKGridFormatCondition(trashedCol, VALNEVIKConditionOperator.Equal, "Yes");
                fillRedCondition.FormatStyle.FontStrikeout = VALNEVIKGridTriState.True;

                gridDocument.RootTable.AddFormatCondition(fillRedCondition);
            }

            // When refresh is false, the caller reloads later, as RestoreCustomisation does.
            if (refresh)
            {
                RefreshDocumentsGrid();               
            }

        }

        private void btnRework_Click(object sender, System.EventArgs e)
        {
            // Every status action needs at least one ticked row.
            if (!CheckDocTicked())
                return;

            // Ticked rows are split by the approval flag. Only rows that need approval can be sent
            // back for rework; the rest are marked as errors after the reload.
            List<DMApprovalController.DocInfoMultiApproval> docRequiredApproval = GetCheckedDocumentVersion(true);
            List<DMApprovalController.DocInfoMultiApproval> docNotRequiredApproval = GetCheckedDocumentVersion(false);

            bool bRefreshList = false;
            // The grid reloads only when the batch rework succeeds.
            if (docRequiredApproval.Count > 0)
            {
                if (DMApprovalController.DoMultipleRework(docRequiredApproval, _currentApproverId))
                {
                    RefreshDocumentsGrid();
                    bRefreshList = true;
                }
            }

            // The reload must come before SetApprovalRequiredError, because a reload rebinds and
            // drops the HasError marks and ticks.
            if (docNotRequiredApproval.Count > 0)
            {
                if (!bRefreshList)
                {
                    RefreshDocumentsGrid();
                }

                SetApprovalRequiredError(docNotRequiredApproval);
            }
        }

        private void SetApprovalRequiredError(List<DMApprovalController.DocInfoMultiApproval> errorInfos)
        {
            // Marks and ticks the grid rows for each document in errorInfos, then moves the cursor
            // to the first marked row. Matched entries are removed from the list, so each document
            // marks at most one row.
            DMApprovalController.DocInfoMultiApproval checkedDoc = null;
            VALNEVIKGridRow firstRow = null;
            // Stops early once every document is matched. For example, with documents 12 and 40 to
            // mark, rows holding 12 and then 40 empty the list, and no later row is checked.
            foreach (VALNEVIKGridRow curRow in gridDocument.GetRows())
            {
                if (errorInfos.Count == 0)
                    break;

                foreach (DMApprovalController.DocInfoMultiApproval docInfo in errorInfos)
                {
                    // Matches on the document id text from the DocumentId cell's value, not on the
                    // shown reference number.
                    if (curRow.Cells[this._columnIndexDocumentId].Value.ToString() == docInfo._docId.ToString())
                    {
                        try
                        {
                            curRow.IsChecked = true;
                            CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetDocumentDataRow(curRow);
                            // HasError makes FormattingRow show the error image. AcceptChanges
                            // clears the row's modified state so this mark is not treated as an
                            // edit.
                            docRow.HasError = true;
                            ((DataRow)docRow).AcceptChanges();
                            checkedDoc = docInfo;
                            if (firstRow == null)
                            {
                                firstRow = curRow;
                            }
                            break;
                        }
                        catch (Exception)
                        {
                            //ignore this document.
                            break;
                        }
                    }
                }

                if (checkedDoc != null)
                {
                    // The matched entry is removed outside the inner loop, so the list is not
                    // changed while it is being iterated.
                    errorInfos.Remove(checkedDoc);
                    checkedDoc = null;
                }
            }

            if (firstRow != null)
            {
                // The cursor moves to the first flagged row so the user sees the problem.
                gridDocument.MoveTo(firstRow.RowIndex);
            }

        }

        private void btnApproved_Click(object sender, System.EventArgs e)
        {
            if (!CheckDocTicked())
                return;

            List<DMApprovalController.DocInfoMultiApproval> docRequiredApproval = GetCheckedDocumentVersion(true);
            List<DMApprovalController.DocInfoMultiApproval> docNotRequiredApproval = GetCheckedDocumentVersion(false);
            // Both groups go to one call, which handles approval rows and complete-only rows
            // together. The grid reloads only on success.
            if (DMApprovalController.DoMultipleApproveAndComplete(docRequiredApproval, docNotRequiredApproval, _currentApproverId))
            {
                RefreshDocumentsGrid();
            }
        }

        private void btnInProgress_Click(object sender, System.EventArgs e)
        {
            if (!CheckDocTicked())
                return;

            // Only rows needing approval can be set in progress. Ticked rows without the flag are
            // ignored, and no error mark is set.
            List<DMApprovalController.DocInfoMultiApproval> docRequiredApproval = GetCheckedDocumentVersion(true);
            if (docRequiredApproval.Count > 0)
            {
                if (DMApprovalController.DoMultipleInProgress(docRequiredApproval, _currentApproverId))
                {
                    RefreshDocumentsGrid();
                }
            }
        }

        private void btnAwaitingApproval_Click(object sender, System.EventArgs e)
        {
            if (!CheckDocTicked())
                return;

            // Same split and error handling as rework: flagged rows go to awaiting approval, and
            // the others are marked as errors after the reload.
            List<DMApprovalController.DocInfoMultiApproval> docNotRequiredApproval = GetCheckedDocumentVersion(false);
            List<DMApprovalController.DocInfoMultiApproval> docRequiredApproval = GetCheckedDocumentVersion(true);
            bool bRefreshList = false;
            if (docRequiredApproval.Count > 0)
            {
                if (DMApprovalController.DoMultipleAwaitingApproval(docRequiredApproval, _currentApproverId))
                {
                    RefreshDocumentsGrid();
                    bRefreshList = true;
                }
            }

            if (docNotRequiredApproval.Count > 0)
            {
                if (!bRefreshList)
                {
                    RefreshDocumentsGrid();
                }
                SetApprovalRequiredError(docNotRequiredApproval);
            }
        }

        private void chkIncludeFileNote_CheckedChanged(object sender, System.EventArgs e)
        {
            // The file-note option feeds only the outstanding documents query, so other views do
            // not reload.
            if (_showMode == ShowMode.MyOutStandingDoc)
            {
                RefreshDocumentsGrid();
            }
        }
        #region Check out Event
        /// <summary>
        /// The audit-trail boxes take effect only on the next load, because GetDataFromDb reads
        /// them when it queries; changing them alone does not reload the grid.
        /// </summary>
        private void chkEdit_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkCreated_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkNewVersion_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkCheckedIn_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void chkTrashed_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkViewed_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkOthers_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private void ViewApprovalDetail(BePrimaryKey docId,BePrimaryKey verId)
        {
            // The status dialog uses _currentApproverId, so after a different approver is picked
            // it opens for that approver.
            DMApprovalController controller = new DMApprovalController(_currentApproverId,docId,verId);
            // The grid reloads only when the dialog reports a change.
            if (controller.DoShowStatus())
            {
                RefreshDocumentsGrid();
            }
        }

        [Browsable(false)]
        public BePrimaryKey SelectePriorityKey
        {
            get
            {
                BePrimaryKey keyId = BePrimaryKey.NULL_PRIMARY_KEY;
                // With nothing selected, the null key is returned. Otherwise the combo's
                // PriorityId value is wrapped, including the "All" entry's 0.
                if (cmbPriority.SelectedValue != null)
                {
                    keyId = new BePrimaryKey((int)cmbPriority.SelectedValue);
                }
                return keyId;
            }
        }

        private void cmbPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Priority and due date changes both rebuild the whole filter from both pickers.
            SetDueDate_PriorityFilter();
        }


        private void calDueDate_ValueChanged(object sender, EventArgs e)
        {
            SetDueDate_PriorityFilter();
        }

      

        private void SetDueDate_PriorityFilter()
        {
            // Builds one filter from the due date and the priority. With neither set, the filter
            // is removed; with one, that condition alone is used; with both, they are joined with
            // And.
            BePrimaryKey priorityKey = this.SelectePriorityKey;
            bool isPriorityNull = priorityKey.IsNull();
            bool isCalDueDateNull = calDueDate.IsNullDate;

            if (isPriorityNull && isCalDueDateNull)
            {
                gridDocument.RootTable.RemoveFilter();
                return;
            }

            VALNEVIKGridFilterCondition filterCondition1 = null; 

            if (!isCalDueDateNull)
            {
                // The picked date is passed through DateUtil.MakeEndOfDate, and rows pass when
                // DueDate is less than or equal to that result. Picking 15 June and High therefore
                // keeps rows due by that date whose PriorityId equals High's id.
                DateTime endOfDueDate = DateUtil.MakeEndOfDate(this.calDueDate.Value);
                VALNEVIKGridColumn dueDateCol = this.gridDocument.RootTable.GetColumnByKey("DueDate");
                filterCondition1 = new VALNEVIKGridFilterCondition(this.gridDocument.RootTable.Columns[dueDateCol.Index], VALNEVIKConditionOperator.LessThanEqual, endOfDueDate);

            }

            if (!isPriorityNull)
            {
                VALNEVIKGridFilterCondition filterCondition2 = null; 
                VALNEVIKGridColumn priorityCol = gridDocument.RootTable.GetColumnByKey("PriorityId");
                filterCondition2 = 
                    new VALNEVIKGridFilterCondition(gridDocument.RootTable.Columns[priorityCol.Index], VALNEVIKConditionOperator.Equal, priorityKey.ToInt());

                // When no due-date condition exists, the priority condition becomes the whole
                // filter.
                if (filterCondition1 == null)
                {
                    filterCondition1 = filterCondition2;
                }
                else
                {
                    filterCondition1.AddCondition(VALNEVIKLogicalOperator.And, filterCondition2);
                }
            }


            // Each call passes the complete condition it built to ApplyFilter.
            gridDocument.RootTable.ApplyFilter(filterCondition1);

        }

        private bool CheckDocTicked()
        {
            bool bReturn = true;
            // Shows the shared warning and returns false when nothing is ticked.
            if ( gridDocument.GetCheckedRows().Length == 0 )
            {
                DMMessageBox.ShowWarningMessage(Resources.Pls_Tick_Document);
                bReturn = false;
            }
            return bReturn;
        }

      

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            //check for permission - this is a direct call
            bool isEnabled = DMSecurity.HasPermission(DMTask.ContactPrint);

            if (!isEnabled)
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
                return;
            }

            if (!CheckDocTicked())
                return;

            // The ticked rows are read before the dialog opens.
            VALNEVIKGridRow[] curRows = gridDocument.GetCheckedRows();

            PrintDialog MyPrinterDialog = new PrintDialog();
            // The default printer is read first and replaced by the user's choice when the dialog
            // returns OK; cancelling prints nothing.
            string thePrinterName = MyPrinterDialog.PrinterSettings.PrinterName;
      

            // set the cursor to be default. In case it is run from Word Addin and the cursor was "busy",then after the
            // dialog box displayed the cursor didn't change back to normal.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;

            if (DialogResult.OK == MyPrinterDialog.ShowDialog(this))
            {
                thePrinterName = MyPrinterDialog.PrinterSettings.PrinterName;
                if (curRows.Length > 0)
                {
                    BePrimaryKey empId = CentralHelper.GetCurrentLoginEmployeeId();
                  
                    //printing each document using the new method
                    for (int iRow = 0; iRow < curRows.Length; iRow++)
                    {
                        VALNEVIKGridRow curRow = curRows[iRow];
                        CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetDocumentDataRow(curRow);

                        if (docRow != null)
                        {
                            BePrimaryKey docId;
                            BePrimaryKey verId;
                            string fileName = String.Empty;

                            docId = new BePrimaryKey(docRow.DocumentId);
                            verId = new BePrimaryKey(docRow.VersionId);
                            // The document is fetched only to learn its file name, whose extension
                            // picks the print route.
                            DocumentManager.Document_Get(docId, verId, empId, String.Empty, ref fileName);
                            string strFileExtension = Path.GetExtension(fileName);

                            // JPG and BMP files, compared case-insensitively, go to the printer
                            // picked in the dialog. Every other type uses the print controller's
                            // call without a printer name.
                            if (strFileExtension.ToUpper().Trim() == ".JPG" || strFileExtension.ToUpper().Trim() == ".BMP")
                            {
                                DMPrintController.PrintDocument(docId, verId, empId, thePrinterName);
                            }
                            else
                            {
                                DMPrintController.PrintDocument(docId, verId, empId);
                            }
                        }
                    }
                }
            }
        }

        private void btnLinkDoc_Click(object sender, System.EventArgs e)
        {
            bool isEnabled = DMSecurity.HasPermission(DMTask.ContactLinkDocument);

            if (!isEnabled)
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
                return;
            }

            // Ticked documents are preloaded into the link form. With none ticked, the form still
            // opens empty.
            VALNEVIKGridRow[] _checkedIndex = gridDocument.GetCheckedRows();

            LinkDocumentsForm _formLinkDocuments = new LinkDocumentsForm();
            if (_checkedIndex.Length > 0)
            {
                foreach (VALNEVIKGridRow curRow in _checkedIndex)
                {
                    CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetDocumentDataRow(curRow);
                    if (docRow != null)
                    {
                        string sAppTypeName = string.Empty;
                        if (!docRow.IsApplicationTypeNameNull())
                        {
                            sAppTypeName = docRow.ApplicationTypeName;
                        }
                      _formLinkDocuments.AddDocumentToBeLinked(new BePrimaryKey(docRow.DocumentId), docRow.Title, docRow.ContactName, docRow.AuthorName, docRow.DateCreated, sAppTypeName);
                    }
                }
            }
            _formLinkDocuments.ShowDialog(this);
        }

        private void btnDeleteDoc_Click(object sender, System.EventArgs e)
        {
            // Deletion works only in views whose delete button is enabled; in the others the click
            // does nothing.
            if (_showMode == ShowMode.MyDraftEmail || _showMode == ShowMode.MyOutStandingDoc || _showMode == ShowMode.MostRecentlyUsedDoc || _showMode == ShowMode.MostRecentlyUsedDocAll)
            { 
                if (!CheckDocTicked())
                    return;

                VALNEVIKGridRow[] _checkedIndex = gridDocument.GetCheckedRows(); 
                if (_checkedIndex.Length > 0)
                {
                    SoftDeleteDocumentsForm _formSoftDeleteDocuments = new SoftDeleteDocumentsForm(CentralHelper.GetCurrentLoginEmployeeId());
                    foreach (VALNEVIKGridRow curRow in _checkedIndex)
                    {
                        CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetDocumentDataRow(curRow);
                        if (docRow != null)
                        {
                            BePrimaryKey pDocumentId = new BePrimaryKey(docRow.DocumentId);
                            _formSoftDeleteDocuments.AddDocumentForDelete(pDocumentId, docRow.Title, docRow.ApplicationTypeName);
                        }
                    }
                    // The grid reloads only when the soft delete dialog returns OK.
                    if (_formSoftDeleteDocuments.ShowDialog(this) == DialogResult.OK)
                    {                        
                        RefreshDocumentsGrid();
                    }
                }             
            }
        }

        private void calDateFrom_ValueChanged(object sender, EventArgs e)
        {
            SetCreateDateFilter();
        }

        private void calDateTo_ValueChanged(object sender, EventArgs e)
        {
            SetCreateDateFilter();
        }

        private void SetCreateDateFilter()
        {
            // Builds a created-date range when at least one end is set. A missing start keeps
            // DateUtil.NULL_DATE, and a missing end defaults to today; with both empty, the filter
            // is removed.
            if (!calDateFrom.IsNullDate || !calDateTo.IsNullDate)
            {
                DateTime startDate = DateUtil.NULL_DATE;
                DateTime endDate = DateUtil.NULL_DATE;
                if (!calDateFrom.IsNullDate)
                {
                    startDate  = calDateFrom.Value;
                }
                if (!calDateTo.IsNullDate)
                {
                    endDate = calDateTo.Value;
                }
                else
                {
                    endDate = DateTime.Today;
                }
                // The end is passed through DateUtil.MakeEndOfDate, so "To" includes the chosen
                // day. For example, From 1 June and To 15 June keep rows from 1 June through the
                // end of 15 June.
                endDate = DateUtil.MakeEndOfDate(endDate);

                VALNEVIKGridColumn createCol = gridDocument.RootTable.GetColumnByKey("DateCreated");
                // Both bounds are inclusive and joined with And on the DateCreated column.
                VALNEVIKGridFilterCondition filterCondition1 = new VALNEVIKGridFilterCondition(createCol, VALNEVIKConditionOperator.GreaterThanEqual, startDate);
                filterCondition1.AddCondition(VALNEVIKLogicalOperator.And, new VALNEVIKGridFilterCondition(createCol, VALNEVIKConditionOperator.LessThanEqual, endDate));
                gridDocument.RootTable.ApplyFilter(filterCondition1);
            }
            else
            {
                gridDocument.RootTable.RemoveFilter();
            }
        }

        private void btnRefreshGrid_Click(object sender, EventArgs e)
        {
            // The audit-trail options and row limit apply on this reload.
            RefreshDocumentsGrid();
        }

        private void btnRestoreDoc_Click(object sender, EventArgs e)
        {
            if (!CheckDocTicked())
                return;

            VALNEVIKGridRow[] _checkedIndex = gridDocument.GetCheckedRows();
            if (_checkedIndex.Length > 0)
            {
                foreach (VALNEVIKGridRow curRow in _checkedIndex)
                {
                    CurrentDocApproveInfoByUserTDSet.InfoRow docRow = GetDocumentDataRow(curRow);
                    if (docRow != null)
                    {
                        BePrimaryKey pDocumentId = new BePrimaryKey(docRow.DocumentId);
                        // Each ticked document is taken out of the trash for the signed-in
                        // employee. A batch covering only its own id, start and end, is then
                        // queued for reindexing.
                        DMDocument.SetDocumentTrashedStatus(pDocumentId, false, CentralHelper.GetCurrentLoginEmployeeId());
                        BatchCounter _counter = new BatchCounter(pDocumentId.ToInt(), pDocumentId.ToInt());
                        IndexingController.Instance.BatchAdd(_counter);
                    }
                }
                // One reload after the whole batch, not one per document.
                RefreshDocumentsGrid();  
            }
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            if (DMMessageBox.ShowYesNoMessage(Resources.Confirm_Export_List_to_Excel) == DialogResult.Yes)
            {
                // The wait cursor is shown only after the user confirms the export.
                this.Cursor = Cursors.WaitCursor;
                this.gridDocument.ExportToExcel();
                this.Cursor = Cursors.Default;
            }
        }

    }
}
