/*
 * Shows mail-centre documents for the logged-in employee's key in a grid, in one of three modes
 * (awaiting dispatch, sent, unsent), and runs document actions on the current row or on the ticked
 * rows. The mode, held in _showMode, picks the MailCentreTDSet query that GetDataFromDb runs, and
 * through ChangeShowMode it also sets which columns and date filter are shown and how rows are
 * formatted. Data loads either on a worker thread (LoadData) or on the calling thread
 * (RefreshDocumentsGrid), and both paths end in BindData on the UI thread, which binds the
 * MailCentre table and updates the count label. RefreshGridLayout has to run after
 * InitializeComponent, because it builds the columns and the column-index fields that row
 * formatting reads. Saved customisation holds the mode name and the grid layout XML.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
    using VALNEVIK.AF.Core.CommonControls;
    using VALNEVIK.AF.Core.CommonControls.Styles;
    using VALNEVIK.CSS;
    using VALNEVIK.CSSInterface;
    using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
    using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
    using VALNEVIK.KM.Lib.Core;
    using VALNEVIK.KM.Lib.Core.Util;
    using VALNEVIK.KM.UI.CommonUI.DM.Class;
    using VALNEVIK.KM.UI.CommonUI.DM.Collection;
    using VALNEVIK.KM.UI.CommonUI.DM.Commands.Documents;
    using VALNEVIK.KM.UI.CommonUI.DM.WinForm;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Tasks;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Home-page panel that overrides the base home-page hooks for display name, data loading, grid
    /// layout and saved customisation.
    /// </summary>
    public sealed class DMMailCentreHomePageControl : DMBaseHomePageControl
    {
        /// <summary>
        /// Day, month, then four-digit year; InitGrid applies it to the SentDate, DueDate and
        /// DateCreated columns.
        /// </summary>
        private const string GridDateFormat = "dd/MM/yyyy";
        /// <summary>
        /// Key of the image column that shows the application-type icon; FormattingRow reaches its
        /// cells through _columnIndexIcon.
        /// </summary>
        private const string ColIcon = "Icon";

        /// <summary>
        /// Key of the tick-box column that InitGrid sets up to act as the row selector, with a
        /// selector in its header as well.
        /// </summary>
        private const string ColSelector = "Selector";
        private IContainer components;
        private Panel pnlDocument;
        private VALNEVIKGrid gridDocument;
        private ContextMenuStrip gridContextMenuStrip;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mItemShowAwaitingDispatch;
        private ToolStripMenuItem mItemShowDocSent;
        private ToolStripMenuItem mItemFieldChosser;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mItemView;
        private ToolStripMenuItem mItemShowAllUnSent;
        private ToolStripMenuItem mItemVersions;
        private ToolStripMenuItem mItemProperties;
        private ToolStripMenuItem mitemViewStatus;
        private VALNEVIKButton btnMarkAsSent;
        private VALNEVIKButton btnPrint;
        private VALNEVIKButton btnLinkDoc;
        private GroupBox gbFilterDate;
        private VALNEVIKCalendarCombo calDateTo;
        private Label lbTo;
        private VALNEVIKCalendarCombo calDateFrom;
        private Label lbFrom;
        private ToolStripSeparator toolStripSeparator4;
        private Label lbTotalNumDoc;
        /// <summary>
        /// Cell indexes recorded by InitGrid and read by FormattingRow and mItemViewToDoList_Click;
        /// they stay -1 until the first InitGrid call, which the constructor makes through
        /// RefreshGridLayout.
        /// </summary>
        private int _columnIndexIcon = -1;
        private int _columnIndexLinkStatus = -1;
        private int _columnIndexCheckedOutBy = -1;
        private int _columnIndexDocumentId = -1;
        private int _columnIndexCheckedOutByName = -1;
        private int _columnIndexTitle = -1;
        private ToolStripMenuItem mItemAuditTrail;
        /// <summary>
        /// The bound data. Each load replaces it with a new set rather than merging into it; before
        /// the first load it is an empty set.
        /// </summary>
        private MailCentreTDSet _dsDocuments = new MailCentreTDSet();
        private VALNEVIKButton btnProduceLabels;
        private VALNEVIKButton btnExportToExcel;
        private ToolStripMenuItem mItemToDo;
        private ToolStripMenuItem mItemAddNewToDo;
        private ToolStripMenuItem mItemViewToDoList;
        /// <summary>
        /// Current view mode; it picks the query, turns on the check-out formatting in unsent mode
        /// and is written as the saved Mode setting. Until ChangeShowMode runs it holds the enum
        /// default, AwaitingDispatch (0).
        /// </summary>
        private ShowMode _showMode;

        /// <summary>
        /// Designer controls are built first because RefreshGridLayout replaces the grid's root
        /// table and columns on them. RefreshGridLayout ends with ChangeShowMode(AwaitingDispatch,
        /// true), so constructing the control already runs one synchronous database load.
        /// </summary>
        public DMMailCentreHomePageControl()
        {
            InitializeComponent();
            ToolBoxImage = Resources.HomePageMailCentre;
            ToolBoxImageTransparentColor = Color.Yellow;
            MinimumSize = MinSize;
            RefreshGridLayout();
        }

        public override string DisplayName
        {
            get
            {
                return "Mail Centre";
            }
        }
        /// <summary>
        /// With StartNewThread the query runs on a new thread whatever Cache says, and the result
        /// is bound later through the grid's Invoke. Without it, Cache true leaves the current
        /// binding as it is and Cache false reloads synchronously on the calling thread.
        /// </summary>
        public override void LoadData(bool Cache, bool StartNewThread)
        {
            base.LoadData(Cache, StartNewThread);

            if (StartNewThread)
            {
                // The thread is started and not joined, so LoadData returns before the data
                // arrives; gridDocument needs a created handle by the time GetData calls Invoke on
                // it.
                System.Threading.Thread oThr = new System.Threading.Thread(new System.Threading.ThreadStart(GetData));
                oThr.Start();
            }
            else
            {
                if (!Cache)
                {
                    RefreshDocumentsGrid();
                }
            }
        }
        /// <summary>
        /// Worker-thread body. The query runs here, and only the assignment of _dsDocuments and the
        /// binding are marshalled to the UI thread; the DateFrom and DateTo reads inside
        /// GetDataFromDb marshal themselves. Any failure, including one raised inside the
        /// marshalled delegate and passed back by Invoke, ends in a message box with the stack
        /// trace.
        /// </summary>
        private void GetData()
        {
            try
            {
                MailCentreTDSet ds = GetDataFromDb();
                // Bind data with data source in the main thread
                gridDocument.Invoke((MethodInvoker)delegate
                {
                    // The field is assigned inside the delegate, so it changes on the UI thread at
                    // the same moment the grid is rebound.
                    _dsDocuments = ds;
                    BindData(gridDocument, EventArgs.Empty);
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("DMMailCentreHomePageControl.GetData Error: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// Has the EventHandler shape so that RefreshDocumentsGrid can pass it to Invoke as new
        /// EventHandler(BindData); its arguments are ignored. It binds the MailCentre table of
        /// whatever set _dsDocuments holds, then refreshes the count from the grid's RowCount.
        /// </summary>
        private void BindData(object sender, EventArgs e)
        {
            gridDocument.SetDataBinding(_dsDocuments, "MailCentre");
            UpdateTotalDocumentStatus();
        }
        #region Overrides of DMBaseHomePageControl

        /// <summary>
        /// Applies a stored customisation in a fixed order: the mode first without a reload, then
        /// the saved grid layout, then a single reload. The data is therefore queried once, under
        /// the restored mode, and lands in the restored layout. An empty InnerXml restores nothing
        /// and skips the reload. Any exception, such as one from malformed XML, is caught and
        /// dropped, and the back colour is set either way.
        /// </summary>
        public override void RestoreCustomisation(System.Xml.XmlElement Customisation)
        {
            try
            {
                if (Customisation.InnerXml != String.Empty)
                {
                    System.Xml.XmlDocument oDoc = new System.Xml.XmlDocument();
                    oDoc.LoadXml(Customisation.InnerXml);
                    DMHomePageCustomXML oHomeXml = new DMHomePageCustomXML(oDoc);

                    System.Xml.XmlNode shownodeMode = oHomeXml.FindSettingItem("Mode");
                    if (shownodeMode != null)
                    {
                        // The text is compared with the names SaveCustomisation writes.
                        // "DocumentSent" and "DocumentUnSent" pick those modes; any other text,
                        // including "AwaitingDispatch" or an unknown value, picks
                        // AwaitingDispatch.
                        if (shownodeMode.InnerText == "DocumentSent")
                        {
                            _showMode = ShowMode.DocumentSent;
                        }
                        else if (shownodeMode.InnerText == "DocumentUnSent")
                        {
                            _showMode = ShowMode.DocumentUnSent;
                        }
                        else
                        {
                            _showMode = ShowMode.AwaitingDispatch;
                        }
                        ChangeShowMode(_showMode, false);
                    }

                    System.Xml.XmlNode shownode = oHomeXml.FindSettingItem("Main_GridLayout");
                    if (shownode != null)
                    {
                        String sLayout = shownode.InnerText;
                        gridDocument.RestoreGridLayout(sLayout);
                    }
                    RefreshDocumentsGrid();
                }

            }
            catch (Exception ex)
            {
                string str = ex.Message;
            }

            BackColor = Color.WhiteSmoke;
        }

        /// <summary>
        /// Builds a fresh settings document, stores the mode as its enum name plus the grid layout
        /// XML, and writes the whole document raw into the writer; these are the two items
        /// RestoreCustomisation reads back. An exception anywhere before WriteRaw is swallowed, and
        /// then nothing is written for this control.
        /// </summary>
        public override void SaveCustomisation(System.Xml.XmlTextWriter XW)
        {
            try
            {
                DMHomePageCustomXML oHomeXml = new DMHomePageCustomXML();

                System.Xml.XmlNode shownodeMode = oHomeXml.FindSettingItem("Mode");
                // Each of the three ShowMode values has its own branch, so for any mode set in
                // this class the Mode node gets text.
                if (_showMode == ShowMode.AwaitingDispatch)
                {
                    oHomeXml.SetNodeText(shownodeMode, "AwaitingDispatch");
                }
                else if (_showMode == ShowMode.DocumentSent)
                {
                    oHomeXml.SetNodeText(shownodeMode, "DocumentSent");
                }
                else if (_showMode == ShowMode.DocumentUnSent)
                {
                    oHomeXml.SetNodeText(shownodeMode, "DocumentUnSent");
                }

                string sLayout = gridDocument.GetGridLayoutXml();
                System.Xml.XmlNode shownode = oHomeXml.FindSettingItem("Main_GridLayout");
                oHomeXml.SetNodeText(shownode, sLayout);

                XW.WriteRaw(oHomeXml.XmlDoc.InnerXml);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch. InitGrid replaces the root table and columns; then come
        /// the grid-wide options, Yes/No drop-downs for the two boolean columns and the AO-mode
        /// menu hiding, and last the AwaitingDispatch mode with a reload. A call therefore discards
        /// any restored layout, resets the mode and queries the database.
        /// </summary>
        public override void RefreshGridLayout()
        {
            InitGrid();

            gridDocument.TableHeaders = VALNEVIKGridInheritableBoolean.True;
            gridDocument.RootTable.Caption = Resources.HomePage_Awaiting_Dispatch;
            // Replaces the SmartSearch filter mode set in the designer.
            gridDocument.FilterMode = VALNEVIKFilterMode.AdvancedOnly;

            gridDocument.AllowEdit = VALNEVIKGridInheritableBoolean.True;

            // Shared by both boolean columns below; each item pairs a stored boolean with its
            // display text, so true shows the Yes resource and false the No resource.
            List<VALNEVIKValueListItem> boolList = new List<VALNEVIKValueListItem>
            {
                new VALNEVIKValueListItem(true, Resources.Yes),
                new VALNEVIKValueListItem(false, Resources.No)
            };

            // Checked for null before use, although InitGrid above always adds both of these keys.
            VALNEVIKGridColumn colProp = gridDocument.RootTable.GetColumnByKey("IsApprovalRequired");
            if (colProp != null)
            {
                colProp.SetupDropDownValueList(boolList, false);
            }

            colProp = gridDocument.RootTable.GetColumnByKey("SendViaPost");
            if (colProp != null)
            {
                colProp.SetupDropDownValueList(boolList, false);
            }


            InitialResourceText();
            InitialSegmentation();
            ChangeShowMode(ShowMode.AwaitingDispatch, true);
        }
        #endregion

        #region User Defined

        /// <summary>
        /// Lower bound for the sent and unsent queries. Off the UI thread (GetData's worker) it
        /// re-enters itself through Invoke so the calendar is read on its own thread. On the UI
        /// thread it returns the calendar's date, or DateUtil.SQL_MIN_DATE when the calendar is
        /// null or holds a date not after that minimum. Example: a calendar cleared with its "All"
        /// null button gives SQL_MIN_DATE as the query start.
        /// </summary>
        private DateTime DateFrom
        {
            get
            {
                if (InvokeRequired)
                {
                    return (DateTime)Invoke(new Func<DateTime>(() => DateFrom));
                }
                DateTime minDate = DateUtil.SQL_MIN_DATE;
                
                if (calDateFrom.IsNullDate == false)
                {
                    if (calDateFrom.Value > DateUtil.SQL_MIN_DATE)
                    {
                        minDate = calDateFrom.Value;
                    }
                }
                return minDate;
            }
        }

        /// <summary>
        /// Upper bound, built the same way as DateFrom: it is DateUtil.SQL_MAX_DATE when the
        /// calendar is null or holds a date not before that maximum, and otherwise the calendar's
        /// date as it stands, with no time-of-day adjustment.
        /// </summary>
        private DateTime DateTo
        {
            get
            {
                if (InvokeRequired)
                {
                    return (DateTime)Invoke(new Func<DateTime>(() => DateTo));
                }
                DateTime maxDate = DateUtil.SQL_MAX_DATE;

                if (calDateTo.IsNullDate == false)
                {
                    if (calDateTo.Value < DateUtil.SQL_MAX_DATE)
                    {
                        maxDate = calDateTo.Value;
                    }
                }
                return maxDate;
            }
        }

        /// <summary>
        /// Initialises the document manager business layer, then runs one of three typed-dataset
        /// queries chosen by _showMode, all keyed by the logged-in employee; only the sent and
        /// unsent queries take the date range. If _showMode matches none of them, it returns a new
        /// empty MailCentreTDSet. On the worker thread _showMode is read directly and the dates
        /// through Invoke.
        /// </summary>
        private MailCentreTDSet GetDataFromDb()
        {
            CentralDBInfo.InitDocumentManagerBO();


            MailCentreTDSet ds = new MailCentreTDSet();
            BePrimaryKey EmployeeKey = CentralHelper.GetCurrentLoginEmployeeId();
            if (_showMode == ShowMode.AwaitingDispatch)
            {
                ds = MailCentreTDSet.GetDocAwaitingDispatch(EmployeeKey);
            }
            else if (_showMode == ShowMode.DocumentSent)
            {
                ds = MailCentreTDSet.GetDocSent(DateFrom, DateTo, EmployeeKey);
            }
            else if (_showMode == ShowMode.DocumentUnSent)
            {
                ds = MailCentreTDSet.GetDocUnSent(DateFrom, DateTo, EmployeeKey);
            }
            return ds;
        }

        /// <summary>
        /// Replaces the root table with a new one and adds every column in display order: the
        /// selector, three image columns, then text and link columns. Most of the later columns
        /// start hidden but offered in the field chooser, several of them not offered in AO mode.
        /// The index fields are recorded as each column is added and stay fixed until InitGrid runs
        /// again.
        /// </summary>
        private void InitGrid()
        {
            VALNEVIKGridTable gridTable = new VALNEVIKGridTable(gridDocument);
            gridDocument.RootTable = gridTable;

            // Add columns
            // Selector column
            VALNEVIKGridColumn column = AddColumn(gridDocument, string.Empty, ColSelector, 20, " ", VALNEVIKGridColumnType.Bool);
            column.ActAsSelector = true;
            column.UseHeaderSelector = true;
            column.Selectable = true;
            column.AllowSize = false;
            column.AllowDrag = false;
            gridDocument.RootTable.Columns.Add(column);

            // Icon
            column = AddColumn(gridDocument, string.Empty, ColIcon, 21, "ApplicationTypeName", VALNEVIKGridColumnType.Image);
            // Although bound to ApplicationTypeName, this column's cell images are set by
            // FormattingRow to the picture for each row's application type.
            column.AllowDrag = false;
            column.AllowRemove = VALNEVIKGridInheritableBoolean.False;
            gridDocument.RootTable.Columns.Add(column);
            // Icon and LinkStatus record column.Index while the later fields record
            // column.Position, each read right after its column is added.
            _columnIndexIcon = column.Index;

            // Link status image 
            column = AddColumn(gridDocument, Resources.DMMailCentreHomePageControl_GridColumnTextLinkStatus, "LinkStatus", 21, "LinkStatus", VALNEVIKGridColumnType.Image);
            column.AllowDrag = false;
            column.AllowRemove = VALNEVIKGridInheritableBoolean.False;
            gridDocument.RootTable.Columns.Add(column);
            _columnIndexLinkStatus = column.Index;

            // Check out status image
            column = AddColumn(gridDocument, string.Empty, "CheckedOutBy", 21, "CheckedOutBy", VALNEVIKGridColumnType.Image);
            column.AllowDrag = false;
            column.AllowRemove = VALNEVIKGridInheritableBoolean.False;
            gridDocument.RootTable.Columns.Add(column);
            // CheckedOutBy holds the id of whoever has the document checked out; in unsent mode
            // FormattingRow compares it with the current login key to pick the icon.
            _columnIndexCheckedOutBy = column.Position;

            // Status text desc
            column = AddColumn(gridDocument, Resources.GridColumnTextStatus, "Status", 72, "Status", VALNEVIKGridColumnType.Text);
            gridDocument.RootTable.Columns.Add(column);

            // Reference No
            column = AddColumn(gridDocument, Resources.GridColumnTextReferenceNo, "DocumentId", 99, "DocumentId", VALNEVIKGridColumnType.Text);
            // FormattingRow overwrites this column's cell text with a reference number, and
            // mItemViewToDoList_Click casts its cell Value to int.
            gridDocument.RootTable.Columns.Add(column);
            _columnIndexDocumentId = column.Position;

            // CheckedOutByName
            column = AddColumn(gridDocument, Resources.GridColumnTextCheckedOutBy, "CheckedOutByName", 104, "CheckedOutByName", VALNEVIKGridColumnType.Text);
            gridDocument.RootTable.Columns.Add(column);
            _columnIndexCheckedOutByName = column.Position;

            // Sent date
            column = AddColumn(gridDocument, Resources.GridColumnTextSentDate, "SentDate", 88, "SentDate", VALNEVIKGridColumnType.Text);
            column.FormatString = GridDateFormat;
            gridDocument.RootTable.Columns.Add(column);

            // Author Name
            column = AddColumn(gridDocument, Resources.GridColumnTextAuthor, "AuthorName", 82, "AuthorName", VALNEVIKGridColumnType.Text);
            gridDocument.RootTable.Columns.Add(column);

            // Contact Name
            column = AddColumn(gridDocument, Resources.GridColumnTextContact, "ContactName", 86, "ContactName", VALNEVIKGridColumnType.Link);
            // Link columns raise LinkClicked; gridDocument_LinkClicked handles ContactName,
            // Subject and Title by key.
            gridDocument.RootTable.Columns.Add(column);

            // Document Title
            column = AddColumn(gridDocument, Resources.GridColumnTextDocumentTitle, "Title", 110, "Title", VALNEVIKGridColumnType.Link);
            gridDocument.RootTable.Columns.Add(column);
            _columnIndexTitle = column.Position;

            // Is Approval Required
            column = AddColumn(gridDocument, Resources.GridColumnTextApprovalRequired, "IsApprovalRequired", 100, "IsApprovalRequired", VALNEVIKGridColumnType.Text);
            // Starts hidden; ChangeShowMode resets its field-chooser flag for each mode through
            // ShowColumn, as it does for SendViaPost and CheckedOutByName.
            column.ShowInFieldChooser = !CentralDBInfo.IsAoMode;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);
            
            // Send Via Post
            column = AddColumn(gridDocument, Resources.GridColumnTextSendViaPost, "SendViaPost", 100, "SendViaPost", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);

            // RequestedByName
            column = AddColumn(gridDocument, Resources.GridColumnTextRequestedBy, "RequestedByName", 45, "RequestedByName", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);
            
            // ApproverName
            column = AddColumn(gridDocument, Resources.GridColumnTextApprover, "ApproverName", 46, "ApproverName", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = !CentralDBInfo.IsAoMode;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);

            // Subject
            column = AddColumn(gridDocument, Resources.GridColumnTextSubject, "Subject", 55, "Subject", VALNEVIKGridColumnType.Link);
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);

            // Due Date
            column = AddColumn(gridDocument, Resources.GridColumnTextDueDate, "DueDate", 38, "DueDate", VALNEVIKGridColumnType.Text);
            column.FormatString = GridDateFormat;
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);
            
            // Priority
            column = AddColumn(gridDocument, Resources.GridColumnTextPriority, "Priority", 35, "Priority", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);

            // VersionId 
            column = AddColumn(gridDocument, Resources.GridColumnTextVersion, "VersionId", 100, "VersionId", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);

            // AssignmentCode
            column = AddColumn(gridDocument, Resources.GridColumnTextAssignmentCode, "Assignmentcode", 100, "Assignmentcode", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = !CentralDBInfo.IsAoMode;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);
            
            // AssignmentName
            column = AddColumn(gridDocument, Resources.GridColumnTextAssignment, "AssignmentName", 100, "AssignmentName", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = !CentralDBInfo.IsAoMode;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);
            
            // Date Created
            column = AddColumn(gridDocument, Resources.GridColumnTextDateCreated, "DateCreated", 100, "DateCreated", VALNEVIKGridColumnType.Text);
            column.FormatString = GridDateFormat;
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);
            
            // CreatedByName
            column = AddColumn(gridDocument, Resources.GridColumnTextCreatedBy, "CreatedByName", 100, "CreatedByName", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);
            
            // ApplicationTypeName
            column = AddColumn(gridDocument, Resources.GridColumnTextApplication, "ApplicationTypeName", 100, "ApplicationTypeName", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);
            
            // Client partner
            column = AddColumn(gridDocument, Resources.GridColumnTextClientPartner, "ClientPartner", 100, "ClientPartner", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);
             
            // Client department
            column = AddColumn(gridDocument, Resources.GridColumnTextClientDepartment, "ClientDept", 100, "ClientDept", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);

            // Client office 
            column = AddColumn(gridDocument, Resources.GridColumnTextClientOffice, "ClientOffice", 100, "ClientOffice", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);
             
            // Client company
            column = AddColumn(gridDocument, Resources.GridColumnTextClientCompany, "ClientCompany", 100, "ClientCompany", VALNEVIKGridColumnType.Text);
            column.ShowInFieldChooser = true;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);
            
            // Priority ID
            column = AddColumn(gridDocument, "PriorityId", "PriorityId", 100, "PriorityId", VALNEVIKGridColumnType.Text);
            // Kept in the grid but hidden and never offered in the field chooser.
            column.ShowInFieldChooser = false;
            column.Visible = false;
            gridDocument.RootTable.Columns.Add(column);

            // Grid-wide options set once all columns exist; RowHeaders is turned on here although
            // the designer sets it off.
            gridDocument.ColumnAutoSizeMode = VALNEVIKGridColumnAutoSizeMode.DisplayedCellsAndHeaders;
            gridDocument.ColumnAutoResize = true;
            gridDocument.RowHeaders = VALNEVIKGridInheritableBoolean.True;
            gridDocument.TabKeyBehavior = VALNEVIKGridTabKeyBehavior.ControlNavigation;
        }

        /// <summary>
        /// Creates a column but does not add it; each caller adds it to RootTable.Columns itself
        /// after adjusting flags. Every column starts visible, resizable, not editable and filtered
        /// through a drop-down check list. Key and data member may differ, as with the selector
        /// column, whose key is Selector and whose data member is a single space.
        /// </summary>
        private static VALNEVIKGridColumn AddColumn(VALNEVIKGrid grid, string caption, string key, int width, string dataMember, VALNEVIKGridColumnType columnType)
        {
            VALNEVIKGridColumn gridColumn = new VALNEVIKGridColumn(grid, dataMember, columnType)
                                                    {
                                                        Key = key,
                                                        DataMember = dataMember,
                                                        Caption = caption,
                                                        Visible = true,
                                                        AllowSize = true,
                                                        EditTarget = VALNEVIKGridEditTarget.Cell,
                                                        EditType = VALNEVIKGridEditType.NoEdit,
                                                        FilterEditType = VALNEVIKFilterEditType.DropDownCheckList,
                                                        Width = width
                                                    };

            return gridColumn;
        }

        /// <summary>
        /// Synchronous reload: the query runs on the calling thread, and binding goes through
        /// Invoke once the grid has a handle, or is called directly before that, as on the
        /// constructor path. Most actions that report a change call it. If the query throws,
        /// _dsDocuments and the binding keep their previous contents and the error is shown.
        /// </summary>
        private void RefreshDocumentsGrid()
        {
            try
            {
                 _dsDocuments = GetDataFromDb();

                // Control.Invoke on the grid's own thread runs the delegate directly, so this path
                // also works from UI event handlers.
                if (gridDocument.IsHandleCreated)
                {
                    gridDocument.Invoke(new EventHandler(BindData));
                }
                else
                {
                    BindData(gridDocument, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("DMMailCentreHomePageControl.RefreshDocumentsGrid Error: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Maps the row that gridDocument.GetRow() returns, not the ticked rows that the bottom
        /// buttons work on.
        /// </summary>
        private MailCentreTDSet.MailCentreRow GetSelectedDocumentDataRow()
        {
            return GetDocumentDataRow(gridDocument.GetRow());
        }

        /// <summary>
        /// Maps a grid row to the data row bound to it, so sorting, grouping and filtering do not
        /// change the match. A null row, or one with no bound data row (for example a group or
        /// header row), returns null, and every caller skips null.
        /// </summary>
        private MailCentreTDSet.MailCentreRow GetDocumentDataRow(VALNEVIKGridRow curRow)
        {
            MailCentreTDSet.MailCentreRow row = null;
            DataRowView rowView = (curRow != null) ? curRow.DataRow as DataRowView : null;
            if (rowView != null)
            {
                row = rowView.Row as MailCentreTDSet.MailCentreRow;
            }
            
            return row;
        }

        #region Event Handling

        /// <summary>
        /// Dispatches on the clicked column's key but reads the data from the row
        /// GetSelectedDocumentDataRow returns. Nothing happens when that row is null or the key is
        /// none of the three. Title opens in View mode, which OpenSelectedDocument follows with a
        /// reload; Subject shows the approval status for the row's document and version.
        /// </summary>
        private void gridDocument_LinkClicked(object sender, VALNEVIKColumnActionEventArgs eventArgs)
        {
            MailCentreTDSet.MailCentreRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                var cssHost = CssContext.Instance.Host;
                if (eventArgs.Column.Key == "ContactName")
                {
                    CentralHelper.OpenCentralContact(new BePrimaryKey(row.ContactId));
                }
                else if (eventArgs.Column.Key == "Subject")
                {
                    ViewApprovalDetail(new BePrimaryKey(row.DocumentId), new BePrimaryKey(row.VersionId));
                }
                else if (eventArgs.Column.Key == "Title")
                {
                    OpenSelectedDocument(DMOpenDocController.OpenDocMode.View);
                }
            }
        }

        /// <summary>
        /// Runs for each row being formatted and touches only data rows. It sets the
        /// application-type icon, the reference-number text and the link-status image on every data
        /// row, and the check-out icon and tooltip only in unsent mode. Cells are reached through
        /// the index fields from InitGrid; ApplicationTypeName and VersionId are looked up by key
        /// on each call.
        /// </summary>
        private void gridDocument_FormattingRow(object sender, VALNEVIKRowLoadEventArgs valnevikRowLoadEventArgs)
        {
            if (valnevikRowLoadEventArgs.Row.RowType == VALNEVIKGridRowType.DataRow)
            {
                VALNEVIKGridColumn column = valnevikRowLoadEventArgs.Row.GridEX.RootTable.GetColumnByKey("ApplicationTypeName");

                // The type name is trimmed, so surrounding spaces are dropped before
                // DMDocTypeImages.GetAppTypeImage looks it up.
                string appType = valnevikRowLoadEventArgs.Row.Cells[column.Index].Value.ToString().Trim();
                valnevikRowLoadEventArgs.Row.Cells[_columnIndexIcon].Image = DMDocTypeImages.GetAppTypeImage(appType);

                if (_showMode == ShowMode.DocumentUnSent)
                {
                    // Three cases by the trimmed CheckedOutBy text. Empty means not checked out:
                    // no image and a generic tooltip. Text equal to the current login key's string
                    // form means checked out by this user, anything else by someone else. Example:
                    // a match gives the DocCheckedOut image and a tooltip of the
                    // CheckedOutByToolTip resource followed by the CheckedOutByName cell value.
                    string checkedOutBy = valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].Value.ToString().Trim();
                    if (checkedOutBy == string.Empty)
                    {
                        valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].ToolTipText = Resources.Checked_out_status_ToolTip;
                        valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].ImageIndex = -1;  // no image
                    }
                    else if (checkedOutBy == CentralHelper.GetCurrentLoginEmployeeId().ToString())
                    {
                        valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].Image = DMCommonImages.Image_DocCheckedOut;
                        valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].ToolTipText = Resources.CheckedOutByToolTip + valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutByName].Value;
                    }
                    else
                    {
                        valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].Image = DMCommonImages.Image_DocCheckedOutByOther;
                        valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutBy].ToolTipText = Resources.CheckedOutByToolTip + valnevikRowLoadEventArgs.Row.Cells[_columnIndexCheckedOutByName].Value;
                    }
                }

                VALNEVIKGridColumn verInfoColumn = valnevikRowLoadEventArgs.Row.GridEX.RootTable.GetColumnByKey("VersionId");
                // The displayed text becomes DMDocument.MakeReferenceNumber of the document-id and
                // version-id strings, so the Reference No column shows that combined form rather
                // than the bare id.
                valnevikRowLoadEventArgs.Row.Cells[_columnIndexDocumentId].Text = DMDocument.MakeReferenceNumber(
                                                            valnevikRowLoadEventArgs.Row.Cells[_columnIndexDocumentId].Value.ToString(),
                                                            valnevikRowLoadEventArgs.Row.Cells[verInfoColumn.Index].Value.ToString());
                // linkstatus
                var isLink = (bool)valnevikRowLoadEventArgs.Row.Cells[_columnIndexLinkStatus].Value;
                // The LinkStatus cell value is cast straight to bool; true shows the link image
                // and false clears it with ImageIndex -1.
                if (isLink)
                {
                    valnevikRowLoadEventArgs.Row.Cells[_columnIndexLinkStatus].Image = DMCommonImages.Image_LinkStatus;
                }
                else
                {
                    valnevikRowLoadEventArgs.Row.Cells[_columnIndexLinkStatus].ImageIndex = -1;
                }


            }
        }

        private void gridDocument_RowDoubleClick(object sender, VALNEVIKRowActionEventArgs e)
        {
            switch (e.Row.RowType)
            {
                 default:
                    break;
            }
        }

        /// <summary>
        /// The count label follows the filtered RowCount, so it changes whenever a filter is
        /// applied, not only on reload.
        /// </summary>
        private void gridDocument_FilterApplied(object sender, EventArgs e)
        {
            UpdateTotalDocumentStatus();
        }

        /// <summary>
        /// Example: with 12 rows left after filtering, the label reads "No of documents: 12".
        /// </summary>
        private void UpdateTotalDocumentStatus()
        {
            lbTotalNumDoc.Text = string.Format("No of documents: {0}", gridDocument.RowCount);
        }

        /// <summary>
        /// Opens the selected row's document and version through Cmd_OpenDocument, then reloads the
        /// grid for every mode except OpenToReadOnlyInShell. So the View menu item, which uses that
        /// mode, leaves the grid as it is, while the Title link, which uses View mode, reloads it.
        /// A failure is shown in an error box and skips the reload; with no selected data row
        /// nothing happens.
        /// </summary>
        private void OpenSelectedDocument(DMOpenDocController.OpenDocMode openMode)
        {
            MailCentreTDSet.MailCentreRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                BePrimaryKey docKey = new BePrimaryKey(row.DocumentId);
                BePrimaryKey verKey = new BePrimaryKey(row.VersionId);
                try
                {
                    Cmd_OpenDocument.Execute(null, docKey, verKey, string.Empty, openMode);
                    if (openMode != DMOpenDocController.OpenDocMode.OpenToReadOnlyInShell)
                    {
                        // Refresh after finishing editing
                        this.RefreshDocumentsGrid();
                    }
                }
                catch (Exception ex)
                {
                    DMMessageBox.ShowErrorMessage(this, "Fail to open the document.\nReason :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Enables the five row-dependent items only when the grid has rows and the current row
        /// maps to a data row, so a row with no bound data disables them. The mode items, Field
        /// Chooser and the To Do submenu are not touched here.
        /// </summary>
        private void gridContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            MailCentreTDSet.MailCentreRow row = (gridDocument.RowCount > 0) ? this.GetSelectedDocumentDataRow() : null;
            bool result = (row != null);

            mItemView.Enabled = result;
            mItemVersions.Enabled = result;
            mitemViewStatus.Enabled = result;
            mItemProperties.Enabled = result;
            mItemAuditTrail.Enabled = result;
        }

        private void mItemView_Click(object sender, EventArgs e)
        {
            OpenSelectedDocument(DMOpenDocController.OpenDocMode.OpenToReadOnlyInShell);
        }

        private void mItemFieldChosser_Click(object sender, EventArgs e)
        {
            gridDocument.ShowFieldChooser(this.ParentForm);
        }
        
        /// <summary>
        /// Each of the three mode items switches the mode and reloads at once.
        /// </summary>
        private void mItemShowAwaitingDispatch_Click(object sender, EventArgs e)
        {
            ChangeShowMode(ShowMode.AwaitingDispatch, true);
        }

        private void mItemShowDocSent_Click(object sender, EventArgs e)
        {
            ChangeShowMode(ShowMode.DocumentSent, true);
        }

        private void mItemShowAllUnSent_Click(object sender, EventArgs e)
        {
            ChangeShowMode(ShowMode.DocumentUnSent, true);
        }

        /// <summary>
        /// bShow false hides the column and takes it out of the field chooser. bShow true with
        /// bShowNow true makes it visible; bShow true with bShowNow false leaves its visibility
        /// alone and only offers it in the chooser. Example: once AwaitingDispatch has hidden
        /// CheckedOutByName, unsent mode's call with (true, false) keeps it hidden but lets the
        /// user add it back. The key must exist, as GetColumnByKey's result is used without a null
        /// check.
        /// </summary>
        private void ShowColumn(string sColumnName, bool bShow, bool bShowNow)
        {
            if (bShow == false)
            {
                gridDocument.RootTable.GetColumnByKey(sColumnName).Visible = false;
            }
            else
            {
                if (bShowNow == true)
                {
                    gridDocument.RootTable.GetColumnByKey(sColumnName).Visible = true;
                }
            }

            gridDocument.RootTable.GetColumnByKey(sColumnName).ShowInFieldChooser = bShow;
        }

        #endregion
        /// <summary>
        /// Sets the menu ticks, caption, date box and column flags for the given mode and records
        /// it in _showMode; with refresh it also reloads. Sent and unsent modes show the date box,
        /// captioned sent date or created date, and reset it to one month back through today.
        /// AwaitingDispatch hides the date box and hides CheckedOutByName, IsApprovalRequired and
        /// SendViaPost, also taking them out of the field chooser.
        /// </summary>
        public void ChangeShowMode(ShowMode mode, bool refresh)
        {
            if (mode == ShowMode.DocumentSent)
            {
                mItemShowDocSent.Checked = true;
                mItemShowAwaitingDispatch.Checked = false;
                mItemShowAllUnSent.Checked = false;
                _showMode = mode;
                gridDocument.RootTable.Caption = Resources.HomePage_All_Sent_Docuemnts;
                gbFilterDate.Visible = true;
                gbFilterDate.Text = Resources.Sent_date;
                // These assignments come after _showMode is set, so if they raise ValueChanged,
                // the reload started by that handler already queries sent mode.
                calDateFrom.Value = DateTime.Today.AddMonths(-1);
                calDateTo.Value = DateTime.Today;

                ShowColumn("CheckedOutByName", false, false);
                ShowColumn("IsApprovalRequired", !CentralDBInfo.IsAoMode, false);
                ShowColumn("SendViaPost", true, true);                
            }
            else if (mode == ShowMode.AwaitingDispatch)
            {
                mItemShowAwaitingDispatch.Checked = true;
                mItemShowDocSent.Checked = false;
                mItemShowAllUnSent.Checked = false;
                gridDocument.RootTable.Caption = Resources.HomePage_Awaiting_Dispatch;
                _showMode = ShowMode.AwaitingDispatch;
                gbFilterDate.Visible = false;

                ShowColumn("CheckedOutByName", false, false);
                ShowColumn("IsApprovalRequired", false, false);
                ShowColumn("SendViaPost", false, false);
            }
            else if (mode == ShowMode.DocumentUnSent)
            {
                mItemShowAllUnSent.Checked = true;
                mItemShowAwaitingDispatch.Checked = false;
                mItemShowDocSent.Checked = false;
                gridDocument.RootTable.Caption = Resources.HomePage_All_UnSent_Docuemnts;
                _showMode = ShowMode.DocumentUnSent;
                gbFilterDate.Visible = true;
                gbFilterDate.Text = Resources.Created_date;
                // As in the sent branch, _showMode is already unsent here, so any reload triggered
                // through ValueChanged uses the unsent query and the created-date range.
                calDateFrom.Value = DateTime.Today.AddMonths(-1);
                calDateTo.Value = DateTime.Today;

                ShowColumn("CheckedOutByName", true, false);
                ShowColumn("IsApprovalRequired", !CentralDBInfo.IsAoMode, false);
                ShowColumn("SendViaPost", true, true);
            }

            // RestoreCustomisation passes false here and reloads once itself, after restoring the
            // layout.
            if (refresh)
            {
                this.RefreshDocumentsGrid();
            }
        }

        /// <summary>
        /// Permission is checked before the row, so a user without ContactAuditTrail gets the
        /// no-access warning even when no row is selected; with permission and no data row, nothing
        /// happens.
        /// </summary>
        private void mItemAuditTrail_Click(object sender, EventArgs e)
        {
            // Check permission
            if (!DMSecurity.HasPermission(DMTask.ContactAuditTrail))
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
                return;
            }

            MailCentreTDSet.MailCentreRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                BePrimaryKey docKey = new BePrimaryKey(row.DocumentId);
                Cmd_DocumentAuditHistory.Execute(docKey);
            }
        }

        /// <summary>
        /// Same permission-then-row order as the audit trail item; only the document key is passed
        /// to Cmd_DocumentVersions.
        /// </summary>
        private void mItemVersions_Click(object sender, EventArgs e)
        {
            // Check permission
            if (!DMSecurity.HasPermission(DMTask.ContactVersions))
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
                return;
            }

            MailCentreTDSet.MailCentreRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                BePrimaryKey docKey = new BePrimaryKey(row.DocumentId);
                BePrimaryKey verKey = new BePrimaryKey(row.VersionId);

                Cmd_DocumentVersions.Execute(docKey);
            }
        }

        /// <summary>
        /// Reloads only when Cmd_DocumentProperties.Execute returns true.
        /// </summary>
        private void mItemProperties_Click(object sender, EventArgs e)
        {
            // Check permission
            if (!DMSecurity.HasPermission(DMTask.ContactProperties))
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
                return;
            }

            MailCentreTDSet.MailCentreRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                BePrimaryKey docKey = new BePrimaryKey(row.DocumentId);
                BePrimaryKey verKey = new BePrimaryKey(row.VersionId);
                if (Cmd_DocumentProperties.Execute(docKey, verKey))
                {
                    // Refresh after changing properties
                    this.RefreshDocumentsGrid();
                }
            }
        }

        /// <summary>
        /// Shows the approval status of the selected row's document and version through
        /// ViewApprovalDetail, which handles the reload.
        /// </summary>
        private void mitemViewStatus_Click(object sender, EventArgs e)
        {
            MailCentreTDSet.MailCentreRow row = GetSelectedDocumentDataRow();
            if (row != null)
            {
                BePrimaryKey docKey = new BePrimaryKey(row.DocumentId);
                BePrimaryKey verKey = new BePrimaryKey(row.VersionId);
                ViewApprovalDetail(docKey, verKey);
            }
        }

        /// <summary>
        /// Needs ContactFollowUp permission and a selected data row, and shows a different warning
        /// for each that is missing. It builds a follow-up entry from the row's document, version,
        /// type name and title, with a null first-version key, then opens a new task for the row's
        /// contact.
        /// </summary>
        private void mItemAddNewToDo_Click(object sender, EventArgs e)
        {
            if (DMSecurity.HasPermission(DMTask.ContactFollowUp))
            {
                MailCentreTDSet.MailCentreRow row = GetSelectedDocumentDataRow();
                if (row != null)
                {
                    BePrimaryKey firstVersionId = BePrimaryKey.NULL_PRIMARY_KEY;
                    DMFollowUpController controller = new DMFollowUpController();
                    controller.AddDocument(new FollowUpDocument(new BePrimaryKey(row.DocumentId), new BePrimaryKey(row.VersionId), firstVersionId, row.ApplicationTypeName, row.Title));
                    int contactId = row.ContactId;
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

        /// <summary>
        /// Reads the document id, version id and title straight from the grid cells by index
        /// instead of through GetDocumentDataRow. It therefore needs the current row to be a data
        /// row, and both id cell values must be boxed ints for the casts.
        /// </summary>
        private void mItemViewToDoList_Click(object sender, EventArgs e)
        {
            VALNEVIKGridRow selectedRow = gridDocument.GetRow();
            if (selectedRow == null || selectedRow.RowType != VALNEVIKGridRowType.DataRow)
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
                return;
            }
            VALNEVIKGridColumn verInfoColumn = gridDocument.RootTable.GetColumnByKey("VersionId");

            BePrimaryKey docKey = new BePrimaryKey((int)selectedRow.Cells[_columnIndexDocumentId].Value);
            BePrimaryKey verKey = new BePrimaryKey((int)selectedRow.Cells[verInfoColumn.Index].Value);
            string title = selectedRow.Cells[_columnIndexTitle].Value.ToString();
            Cmd_FollowUpTasList.Execute(docKey, verKey, title);
        }
        /// <summary>
        /// Warns and returns false when no row is ticked; the mark-as-sent and print buttons call
        /// it after their permission checks.
        /// </summary>
        private bool CheckDocTicked()
        {
            if (gridDocument.GetCheckedRows().Length == 0)
            {
                DMMessageBox.ShowWarningMessage(Resources.Pls_Tick_Document);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks permission, then that at least one row is ticked, then adds every ticked row that
        /// maps to a data row to one MarkAsSentForm for the logged-in employee. Ticked rows without
        /// a data row are skipped. The grid reloads only when that dialog returns OK.
        /// </summary>
        private void btnMarkAsSent_Click(object sender, EventArgs e)
        {
            // Check permission
            if (!DMSecurity.HasPermission(DMTask.ContactMarkAsSent))
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
                return;
            }

            if (!CheckDocTicked())
            {
                return;
            }
            VALNEVIKGridRow[] checkedRows = gridDocument.GetCheckedRows();
            if (checkedRows.Length > 0)
            {
                MarkAsSentForm markAsSentDlg = new MarkAsSentForm(CentralHelper.GetCurrentLoginEmployeeId());
                
                foreach (VALNEVIKGridRow row in checkedRows)
                {
                    MailCentreTDSet.MailCentreRow oDataRow = GetDocumentDataRow(row);
                    if (oDataRow != null)
                    {
                        BePrimaryKey DocKey = new BePrimaryKey(oDataRow.DocumentId);
                        BePrimaryKey VerKey = new BePrimaryKey(oDataRow.VersionId);
                        markAsSentDlg.AddDocumentForMarkAsSent(DocKey, VerKey, oDataRow.ApplicationTypeName);
                    }
                }

                if (markAsSentDlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Refresh after Mark as sent
                    this.RefreshDocumentsGrid();
                }
            }
        }

        /// <summary>
        /// After the permission and tick checks, one print dialog is shown; cancelling it prints
        /// nothing. On OK each ticked data row is fetched through DocumentManager.Document_Get to
        /// learn its extension. JPG and BMP files go to the printer chosen in the dialog, and every
        /// other type uses the PrintDocument overload without a printer name.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Check permission
            if (!DMSecurity.HasPermission(DMTask.ContactPrint))
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
                return;
            }
            if (!CheckDocTicked())
            {
                return;
            }

            VALNEVIKGridRow[] checkedRows = gridDocument.GetCheckedRows();

            PrintDialog printDialog = new PrintDialog();
            Cursor.Current = Cursors.Arrow;
            if (printDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The printer name is read after the user has chosen it in the dialog.
                string printerName = printDialog.PrinterSettings.PrinterName;
                if (checkedRows.Length > 0)
                {
                    BePrimaryKey EmpKey = CentralHelper.GetCurrentLoginEmployeeId();
                    for (int i = 0; i < checkedRows.Length; i++)
                    {
                        VALNEVIKGridRow row = checkedRows[i];
                        MailCentreTDSet.MailCentreRow oDataRow = GetDocumentDataRow(row);
                        if (oDataRow != null)
                        {
                            BePrimaryKey DocKey = new BePrimaryKey(oDataRow.DocumentId);
                            BePrimaryKey VerKey = new BePrimaryKey(oDataRow.VersionId);
                            string sExt = string.Empty;
                            DocumentManager.Document_Get(DocKey, VerKey, EmpKey, string.Empty, ref sExt);
                            // Example: if Document_Get leaves sExt as "scan.jpg", GetExtension
                            // gives ".jpg", which upper-cased is ".JPG" and takes the printer-name
                            // path; ".jpeg" or ".png" matches neither test and takes the other
                            // path.
                            string sFileExt = System.IO.Path.GetExtension(sExt);

                            if ((sFileExt.ToUpper().Trim() == ".JPG") || (sFileExt.ToUpper().Trim() == ".BMP"))
                            {
                                DMPrintController.PrintDocument(DocKey, VerKey, EmpKey, printerName);
                            }
                            else
                            {
                                DMPrintController.PrintDocument(DocKey, VerKey, EmpKey);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks permission but not ticks: with nothing ticked, or only rows without data, the
        /// LinkDocumentsForm opens with no documents added. Each ticked data row adds its id,
        /// title, contact, author, creation date and type name, a null ApplicationTypeName being
        /// passed as an empty string.
        /// </summary>
        private void btnLinkDoc_Click(object sender, EventArgs e)
        {
            // Check permission
            if (!DMSecurity.HasPermission(DMTask.ContactLinkDocument))
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
                return;
            }

            VALNEVIKGridRow[] checkedRows = gridDocument.GetCheckedRows();

            LinkDocumentsForm linkDocDlg = new LinkDocumentsForm();
            if (checkedRows.Length > 0)
            {
                foreach (VALNEVIKGridRow row in checkedRows)
                {
                    MailCentreTDSet.MailCentreRow oDataRow = GetDocumentDataRow(row);
                    if (oDataRow != null)
                    {
                        string sAppTypeName = string.Empty;
                        if (!oDataRow.IsApplicationTypeNameNull())
                        {
                            sAppTypeName = oDataRow.ApplicationTypeName;
                        }
                        linkDocDlg.AddDocumentToBeLinked(new BePrimaryKey(oDataRow.DocumentId),
                                                         oDataRow.Title, oDataRow.ContactName, oDataRow.AuthorName, oDataRow.DateCreated, sAppTypeName);
                    }
                }
            }
            linkDocDlg.ShowDialog(this);
        }

        /// <summary>
        /// Shared by the Subject link and the Current Status menu item; reloads only when
        /// DoShowStatus returns true.
        /// </summary>
        private void ViewApprovalDetail(BePrimaryKey docId, BePrimaryKey verId)
        {
            DMApprovalController controller = new DMApprovalController(CentralHelper.GetCurrentLoginEmployeeId(), docId, verId);
            if (controller.DoShowStatus())
            {
                // Refresh after any update
                this.RefreshDocumentsGrid();
            }
        }

        /// <summary>
        /// Each calendar change reloads synchronously; the dates only reach the query in sent and
        /// unsent modes.
        /// </summary>
        private void calDateTo_ValueChanged(object sender, EventArgs e)
        {
            this.RefreshDocumentsGrid();
        }

        private void calDateFrom_ValueChanged(object sender, EventArgs e)
        {
            this.RefreshDocumentsGrid();
        }
        #region Segmentation
        private void InitialResourceText()
        {
            
        }

        /// <summary>
        /// In AO mode the To Do submenu, and with it both of its items, is hidden.
        /// </summary>
        private void InitialSegmentation()
        {
            if (CentralDBInfo.IsAoMode)
            {
                mItemToDo.Visible = false;
            }
        }

        #endregion
        #region ProduceLabels
        /// <summary>
        /// Collects the distinct contact ids of the ticked data rows in the order first seen, then
        /// runs the mail-merge wizard in label mode on them. Example: ticked rows with contacts 5,
        /// 7, 5 give the array {5, 7}. No ticks, or ticks only on rows without data, give a null or
        /// empty array and the warning instead.
        /// </summary>
        private void ProduceLabels_Click(object sender, EventArgs e)
        {
            int[] contacts = null;
            ArrayList ContactArray = new ArrayList();
            DataTable associations = null;
            bool ContactSelected = false;
            VALNEVIKGridRow[] checkedRows = gridDocument.GetCheckedRows();
            if (checkedRows.Length > 0)
            {
                foreach (VALNEVIKGridRow row in checkedRows)
                {
                    ContactSelected = false;
                    MailCentreTDSet.MailCentreRow oDataRow = GetDocumentDataRow(row);
                    if (oDataRow != null)
                    {
                        // Each id is compared with every id collected so far, and the ArrayList
                        // holds boxed ints, hence the (int) casts here and in the copy below.
                        if (ContactArray.Count == 0)
                        {
                            ContactArray.Add(oDataRow.ContactId);
                        }
                        else
                        {
                            int iCnt = ContactArray.Count;
                            for (int i = 0; i < iCnt; i++)
                            {
                                if ((int)ContactArray[i] == oDataRow.ContactId)
                                {
                                    ContactSelected = true;
                                    break;
                                }
                            }
                            if (!ContactSelected)
                            {
                                ContactArray.Add(oDataRow.ContactId);
                            }
                        }
                    }
                }

                // copy over to the contacts array for passing
                contacts = new int[ContactArray.Count];
                int iCount = ContactArray.Count;
                for (int i = 0; i < iCount; i++)
                {
                    contacts[i] = (int)ContactArray[i];
                }

            }
            if ((contacts != null) && (contacts.Length > 0))
            {
                MailMergeWizard oMergWiz = new MailMergeWizard(contacts, associations, null, MergeType.ProduceLabels, true);
                oMergWiz.ShowDialog();
                // The merged document is opened only when the wizard reports a single document
                // with a primary contact; other outcomes open nothing here.
                if (oMergWiz.SingleDocument)
                {
                    if (oMergWiz.PrimaryContact != null)
                    {
                        BePrimaryKey DocKey = new BePrimaryKey(oMergWiz.PrimaryContact.DocumentId);
                        BePrimaryKey VerKey = new BePrimaryKey(oMergWiz.PrimaryContact.VersionId);
                        // let's open this document
                        DMOpenDocController.OpenDocument(null, DocKey, VerKey, false, oMergWiz.EmployeeKey,
                            string.Empty, false, true);
                    }
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage("Please select one or more clients/contacts by ticking a checkbox.");
            }

        }
        #endregion

        /// <summary>
        /// Asks for confirmation first, and No does nothing; on Yes it refreshes and exports the
        /// grid under a wait cursor.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            if (DMMessageBox.ShowYesNoMessage(Resources.Confirm_Export_List_to_Excel) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                //Need to refresh the grid to ensure that the unmarked rows are updated.
                gridDocument.Refresh();
                gridDocument.ExportToExcel();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Disposes the designer container, which the context menu and both calendars were created
        /// with, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer

        /// <summary>
        /// Designer layout: the grid fills pnlDocument, the action buttons and date box sit along
        /// the bottom left, and the count label sits bottom right. It wires the grid's
        /// FilterApplied, FormattingRow and LinkClicked events, the context menu and its items, the
        /// buttons and both calendars' ValueChanged. The grid's SmartSearch filter mode and
        /// RowHeaders setting are later replaced by RefreshGridLayout and InitGrid, and the
        /// calendars' values by ChangeShowMode when a dated mode is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMMailCentreHomePageControl));
            this.pnlDocument = new System.Windows.Forms.Panel();
            this.gridDocument = new VALNEVIK.AF.Core.CommonControls.VALNEVIKGrid();
            this.gridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mItemFieldChosser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemVersions = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemViewStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemShowDocSent = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemShowAllUnSent = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemShowAwaitingDispatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemAuditTrail = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMarkAsSent = new VALNEVIK.AF.Core.CommonControls.VALNEVIKButton();
            this.btnPrint = new VALNEVIK.AF.Core.CommonControls.VALNEVIKButton();
            this.btnLinkDoc = new VALNEVIK.AF.Core.CommonControls.VALNEVIKButton();
            this.gbFilterDate = new System.Windows.Forms.GroupBox();
            this.calDateTo = new VALNEVIK.AF.Core.CommonControls.VALNEVIKCalendarCombo(this.components);
            this.lbTo = new System.Windows.Forms.Label();
            this.calDateFrom = new VALNEVIK.AF.Core.CommonControls.VALNEVIKCalendarCombo(this.components);
            this.lbFrom = new System.Windows.Forms.Label();
            this.lbTotalNumDoc = new System.Windows.Forms.Label();
            this.btnProduceLabels = new VALNEVIK.AF.Core.CommonControls.VALNEVIKButton();
            this.btnExportToExcel = new VALNEVIK.AF.Core.CommonControls.VALNEVIKButton();
            this.mItemToDo = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemAddNewToDo = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemViewToDoList = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDocument.SuspendLayout();
            this.gridContextMenuStrip.SuspendLayout();
            this.gbFilterDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDocument
            // 
            this.pnlDocument.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pnlDocument.Controls.Add(this.gridDocument);
            this.pnlDocument.Location = new System.Drawing.Point(14, 13);
            this.pnlDocument.Name = "pnlDocument";
            this.pnlDocument.Size = new System.Drawing.Size(727, 376);
            this.pnlDocument.TabIndex = 58;
            // 
            // gridDocument
            // 
            this.gridDocument.AllowAddNew = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.AllowChildTableGroups = false;
            this.gridDocument.AllowDelete = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.AllowEdit = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridInheritableBoolean.True;
            this.gridDocument.AllowRemoveColumns = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridInheritableBoolean.True;
            this.gridDocument.AlternatingColors = true;
            this.gridDocument.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridDocument.AutoEdit = false;
            this.gridDocument.BoundMode = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridBoundMode.Bound;
            this.gridDocument.CellSelectionMode = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridCellSelectionMode.Current;
            this.gridDocument.CellToolTip = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridCellToolTip.ShowCurrentCellValue;
            this.gridDocument.CellToolTipText = "";
            this.gridDocument.Col = -1;
            this.gridDocument.ColumnAutoResize = true;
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
            this.gridDocument.EnterKeyBehavior = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridEnterKeyBehavior.None;
            this.gridDocument.EventErrorHandling = true;
            this.gridDocument.ExpandableGroups = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridInheritableBoolean.True;
            this.gridDocument.FilterMode = VALNEVIK.AF.Core.CommonControls.Styles.VALNEVIKFilterMode.SmartSearch;
            this.gridDocument.FirstRow = 0;
            this.gridDocument.FocusCellDisplayMode = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridFocusCellDisplayMode.CurrentCellOnly;
            this.gridDocument.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridDocument.FrozenColumns = 0;
            this.gridDocument.GridLines = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridLines.Horizontal;
            this.gridDocument.GroupByBoxVisible = true;
            this.gridDocument.GroupIndent = 16;
            this.gridDocument.GroupMode = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridGroupMode.Expandable;
            this.gridDocument.GroupTotals = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridGroupTotals.Auto;
            this.gridDocument.HideColumnsWhenGrouped = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.HideSelection = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridHideSelection.None;
            this.gridDocument.IncrementalSearchMode = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridIncrementalSearchMode.None;
            this.gridDocument.InvalidValueAction = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridInvalidValueAction.RestoreEditValue;
            this.gridDocument.KeepRowSettings = false;
            this.gridDocument.Location = new System.Drawing.Point(0, 0);
            this.gridDocument.Name = "gridDocument";
            this.gridDocument.RecordNavigator = false;
            this.gridDocument.RootTable = null;
            this.gridDocument.Row = -3;
            this.gridDocument.RowCheckStateBehavior = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridRowCheckStateBehavior.ParentChildLinked;
            this.gridDocument.RowHeaders = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.ScrollBars = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridScrollBars.Auto;
            this.gridDocument.ScrollBarWidth = 17;
            this.gridDocument.SelectionMode = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridSelectionMode.One;
            this.gridDocument.SelectOnExpand = true;
            this.gridDocument.ShowEmptyFields = true;
            this.gridDocument.ShowErrors = true;
            this.gridDocument.Size = new System.Drawing.Size(727, 376);
            this.gridDocument.TabIndex = 34;
            this.gridDocument.TabKeyBehavior = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridTabKeyBehavior.ControlNavigation;
            this.gridDocument.TableHeaderFormatStyle.FontBold = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridTriState.True;
            this.gridDocument.TableHeaderFormatStyle.LineAlignment = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridTextAlignment.Center;
            this.gridDocument.TableHeaderFormatStyle.TextAlignment = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridTextAlignment.Center;
            this.gridDocument.TableHeaders = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridInheritableBoolean.True;
            this.gridDocument.Tag = "";
            this.gridDocument.TotalRow = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridInheritableBoolean.False;
            this.gridDocument.TotalRowPosition = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridTotalRowPosition.BottomOfTable;
            this.gridDocument.UpdateMode = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridUpdateMode.LostFocus;
            this.gridDocument.UpdateOnLeave = true;
            this.gridDocument.UseGroupRowSelector = false;
            this.gridDocument.VerticalScrollPosition = 0;
            this.gridDocument.View = VALNEVIK.AF.Core.CommonControls.VALNEVIKGridView.DetailView;
            this.gridDocument.FilterApplied += new VALNEVIK.AF.Core.CommonControls.VALNEVIKGrid.FilterAppliedEventHandler(gridDocument_FilterApplied);
            this.gridDocument.FormattingRow += new VALNEVIK.AF.Core.CommonControls.VALNEVIKGrid.RowLoadEventHandler(gridDocument_FormattingRow);
            this.gridDocument.LinkClicked += new VALNEVIK.AF.Core.CommonControls.VALNEVIKGrid.ColumnActionEventHandler(gridDocument_LinkClicked);
            // 
            // gridContextMenuStrip
            // 
            this.gridContextMenuStrip.Items.AddRange(
                                         new System.Windows.Forms.ToolStripItem[]
                                             {
                                                 this.mItemFieldChosser, this.toolStripSeparator2, this.mItemView,
                                                 this.mItemVersions, this.mitemViewStatus, this.mItemToDo,
                                                 this.toolStripSeparator3, this.mItemShowDocSent, this.mItemShowAllUnSent,
                                                 this.mItemShowAwaitingDispatch, this.toolStripSeparator4,
                                                 this.mItemAuditTrail, this.mItemProperties
                                             });
            this.gridContextMenuStrip.Name = "gridContextMenuStrip";
            this.gridContextMenuStrip.Size = new System.Drawing.Size(179, 264);
            this.gridContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenuStrip_Opening);
            // 
            // mItemFieldChosser
            // 
            this.mItemFieldChosser.Name = "mItemFieldChosser";
            this.mItemFieldChosser.Size = new System.Drawing.Size(178, 22);
            this.mItemFieldChosser.Text = "Field Chooser";
            this.mItemFieldChosser.Click += new System.EventHandler(this.mItemFieldChosser_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            // 
            // mItemView
            // 
            this.mItemView.Name = "mItemView";
            this.mItemView.Size = new System.Drawing.Size(178, 22);
            this.mItemView.Text = "View";
            this.mItemView.Click += new System.EventHandler(this.mItemView_Click);
            // 
            // mItemVersions
            // 
            this.mItemVersions.Name = "mItemVersions";
            this.mItemVersions.Size = new System.Drawing.Size(178, 22);
            this.mItemVersions.Text = "Versions";
            this.mItemVersions.Click += new System.EventHandler(this.mItemVersions_Click);
            // 
            // mitemViewStatus
            // 
            this.mitemViewStatus.Name = "mitemViewStatus";
            this.mitemViewStatus.Size = new System.Drawing.Size(178, 22);
            this.mitemViewStatus.Text = "Current Status";
            this.mitemViewStatus.Click += new System.EventHandler(this.mitemViewStatus_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(175, 6);
            // 
            // mItemShowDocSent
            // 
            this.mItemShowDocSent.Name = "mItemShowDocSent";
            this.mItemShowDocSent.Size = new System.Drawing.Size(178, 22);
            this.mItemShowDocSent.Text = "All Sent Documents";
            this.mItemShowDocSent.Click += new System.EventHandler(this.mItemShowDocSent_Click);
            // 
            // mItemShowAllUnSent
            // 
            this.mItemShowAllUnSent.Name = "mItemShowAllUnSent";
            this.mItemShowAllUnSent.Size = new System.Drawing.Size(178, 22);
            this.mItemShowAllUnSent.Text = "All Unsent Documents";
            this.mItemShowAllUnSent.Click += new System.EventHandler(this.mItemShowAllUnSent_Click);
            // 
            // mItemShowAwaitingDispatch
            // 
            this.mItemShowAwaitingDispatch.Checked = true;
            this.mItemShowAwaitingDispatch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mItemShowAwaitingDispatch.Name = "mItemShowAwaitingDispatch";
            this.mItemShowAwaitingDispatch.Size = new System.Drawing.Size(178, 22);
            this.mItemShowAwaitingDispatch.Text = "Awaiting Dispatch";
            this.mItemShowAwaitingDispatch.Click += new System.EventHandler(this.mItemShowAwaitingDispatch_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(175, 6);
            // 
            // mItemAuditTrail
            // 
            this.mItemAuditTrail.Name = "mItemAuditTrail";
            this.mItemAuditTrail.Size = new System.Drawing.Size(178, 22);
            this.mItemAuditTrail.Text = "Audit Trail";
            this.mItemAuditTrail.Click += new System.EventHandler(this.mItemAuditTrail_Click);
            // 
            // mItemProperties
            // 
            this.mItemProperties.Name = "mItemProperties";
            this.mItemProperties.Size = new System.Drawing.Size(178, 22);
            this.mItemProperties.Text = "Properties";
            this.mItemProperties.Click += new System.EventHandler(this.mItemProperties_Click);
            // 
            // btnMarkAsSent
            // 
            this.btnMarkAsSent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMarkAsSent.Image = ((System.Drawing.Icon)(resources.GetObject("btnMarkAsSent.Icon"))).ToBitmap();
            this.btnMarkAsSent.Location = new System.Drawing.Point(14, 405);
            this.btnMarkAsSent.Name = "btnMarkAsSent";
            this.btnMarkAsSent.Size = new System.Drawing.Size(24, 24);
            this.btnMarkAsSent.TabIndex = 39;
            this.btnMarkAsSent.ToolTip = "Mark as Sent";
            this.btnMarkAsSent.Text = "";
            this.btnMarkAsSent.Click += new VALNEVIK.AF.Core.CommonControls.VALNEVIKButton.ClickEventHandler(this.btnMarkAsSent_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Image = ((System.Drawing.Icon)(resources.GetObject("btnPrint.Icon"))).ToBitmap();
            this.btnPrint.Location = new System.Drawing.Point(44, 405);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(24, 24);
            this.btnPrint.TabIndex = 40;
            this.btnPrint.ToolTip = "Print";
            this.btnPrint.Text = "";
            this.btnPrint.Click += new VALNEVIK.AF.Core.CommonControls.VALNEVIKButton.ClickEventHandler(this.btnPrint_Click);
            // 
            // btnLinkDoc
            // 
            this.btnLinkDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLinkDoc.Image = ((System.Drawing.Icon)(resources.GetObject("btnLinkDoc.Icon"))).ToBitmap();
            this.btnLinkDoc.Location = new System.Drawing.Point(74, 405);
            this.btnLinkDoc.Name = "btnLinkDoc";
            this.btnLinkDoc.Size = new System.Drawing.Size(24, 24);
            this.btnLinkDoc.TabIndex = 41;
            this.btnLinkDoc.ToolTip = "Link Documents";
            this.btnLinkDoc.Text = "";
            this.btnLinkDoc.Click += new VALNEVIK.AF.Core.CommonControls.VALNEVIKButton.ClickEventHandler(this.btnLinkDoc_Click);
            // 
            // gbFilterDate
            // 
            this.gbFilterDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbFilterDate.Controls.Add(this.calDateTo);
            this.gbFilterDate.Controls.Add(this.lbTo);
            this.gbFilterDate.Controls.Add(this.calDateFrom);
            this.gbFilterDate.Controls.Add(this.lbFrom);
            this.gbFilterDate.Location = new System.Drawing.Point(170, 395);
            this.gbFilterDate.Name = "gbFilterDate";
            this.gbFilterDate.Size = new System.Drawing.Size(311, 45);
            this.gbFilterDate.TabIndex = 44;
            this.gbFilterDate.TabStop = false;
            this.gbFilterDate.Text = "Sent date";
            // 
            // calDateTo
            // 
            this.calDateTo.ActiveDatePortion = VALNEVIK.AF.Core.CommonControls.VALNEVIKDatePortion.Date;
            this.calDateTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.calDateTo.BindableValue = new System.DateTime(2007, 6, 1, 0, 0, 0, 0);
            this.calDateTo.Checked = true;
            this.calDateTo.ColorScheme = null;
            this.calDateTo.CustomFormat = "";
            this.calDateTo.DateFormat = VALNEVIK.AF.Core.CommonControls.VALNEVIKCalendarComboDateFormat.ShortDate;
            this.calDateTo.DayIncrement = 1;
            this.calDateTo.DropDownColumns = 1;
            this.calDateTo.DropDownRows = 1;
            this.calDateTo.DroppedDown = false;
            this.calDateTo.EditStyle = VALNEVIK.AF.Core.CommonControls.VALNEVIKCalendarComboEditStyle.System;
            this.calDateTo.HourIncrement = 1;
            this.calDateTo.HoverMode = VALNEVIK.AF.Core.CommonControls.VALNEVIKHoverMode.Highlight;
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
            this.calDateFrom.ActiveDatePortion = VALNEVIK.AF.Core.CommonControls.VALNEVIKDatePortion.Date;
            this.calDateFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.calDateFrom.BindableValue = new System.DateTime(2007, 6, 1, 0, 0, 0, 0);
            this.calDateFrom.Checked = true;
            this.calDateFrom.ColorScheme = null;
            this.calDateFrom.CustomFormat = "";
            this.calDateFrom.DateFormat = VALNEVIK.AF.Core.CommonControls.VALNEVIKCalendarComboDateFormat.ShortDate;
            this.calDateFrom.DayIncrement = 1;
            this.calDateFrom.DropDownColumns = 1;
            this.calDateFrom.DropDownRows = 1;
            this.calDateFrom.DroppedDown = false;
            this.calDateFrom.EditStyle = VALNEVIK.AF.Core.CommonControls.VALNEVIKCalendarComboEditStyle.System;
            this.calDateFrom.HourIncrement = 1;
            this.calDateFrom.HoverMode = VALNEVIK.AF.Core.CommonControls.VALNEVIKHoverMode.Highlight;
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
            this.calDateFrom.YearIncrement = 1;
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
            // lbTotalNumDoc
            // 
            this.lbTotalNumDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTotalNumDoc.Location = new System.Drawing.Point(578, 411);
            this.lbTotalNumDoc.Name = "lbTotalNumDoc";
            this.lbTotalNumDoc.Size = new System.Drawing.Size(163, 13);
            this.lbTotalNumDoc.TabIndex = 45;
            this.lbTotalNumDoc.Text = "No of documents: 0";
            this.lbTotalNumDoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnProduceLabels
            // 
            this.btnProduceLabels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProduceLabels.Image = ((System.Drawing.Icon)(resources.GetObject("btnProduceLabels.Icon"))).ToBitmap();
            this.btnProduceLabels.Location = new System.Drawing.Point(104, 405);
            this.btnProduceLabels.Name = "btnProduceLabels";
            this.btnProduceLabels.Size = new System.Drawing.Size(24, 24);
            this.btnProduceLabels.TabIndex = 42;
            this.btnProduceLabels.ToolTip = "Produce Labels";
            this.btnProduceLabels.Text = "";
            this.btnProduceLabels.Click += new VALNEVIK.AF.Core.CommonControls.VALNEVIKButton.ClickEventHandler(ProduceLabels_Click);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportToExcel.Image = ((System.Drawing.Icon)(resources.GetObject("btnExportToExcel.Icon"))).ToBitmap();
            this.btnExportToExcel.Location = new System.Drawing.Point(134, 405);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(24, 24);
            this.btnExportToExcel.TabIndex = 43;
            this.btnExportToExcel.ToolTip = "Export to Excel";
            this.btnExportToExcel.Text = "";
            this.btnExportToExcel.Click += new VALNEVIK.AF.Core.CommonControls.VALNEVIKButton.ClickEventHandler(btnExportToExcel_Click);
            // 
            // mItemToDo
            // 
            this.mItemToDo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemAddNewToDo,
            this.mItemViewToDoList});
            this.mItemToDo.Name = "mItemToDo";
            this.mItemToDo.Size = new System.Drawing.Size(178, 22);
            this.mItemToDo.Text = "To Do";
            // 
            // mItemAddNewToDo
            // 
            this.mItemAddNewToDo.Name = "mItemAddNewToDo";
            this.mItemAddNewToDo.Size = new System.Drawing.Size(152, 22);
            this.mItemAddNewToDo.Text = "Add New To Do";
            this.mItemAddNewToDo.Click += new System.EventHandler(this.mItemAddNewToDo_Click);
            // 
            // mItemViewToDoList
            // 
            this.mItemViewToDoList.Name = "mItemViewToDoList";
            this.mItemViewToDoList.Size = new System.Drawing.Size(152, 22);
            this.mItemViewToDoList.Text = "View To Do";
            this.mItemViewToDoList.Click += new System.EventHandler(this.mItemViewToDoList_Click);
            // 
            // DMMailCentreHomePageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.btnProduceLabels);
            this.Controls.Add(this.gbFilterDate);
            this.Controls.Add(this.btnLinkDoc);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnMarkAsSent);
            this.Controls.Add(this.pnlDocument);
            this.Controls.Add(this.lbTotalNumDoc);
            this.Name = "DMMailCentreHomePageControl";
            this.Size = new System.Drawing.Size(754, 443);
            this.Controls.SetChildIndex(this.lbTotalNumDoc, 0);
            this.Controls.SetChildIndex(this.btnMarkAsSent, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnLinkDoc, 0);
            this.Controls.SetChildIndex(this.gbFilterDate, 0);
            this.Controls.SetChildIndex(this.btnProduceLabels, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.pnlDocument.ResumeLayout(false);
            this.gridContextMenuStrip.ResumeLayout(false);
            this.gbFilterDate.ResumeLayout(false);
            this.gbFilterDate.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #region Enums

        /// <summary>
        /// Persisted by name, not by number, in the Mode setting: SaveCustomisation writes the
        /// name, and RestoreCustomisation maps it back, falling back to AwaitingDispatch.
        /// </summary>
        public enum ShowMode
        {
            AwaitingDispatch = 0,
            DocumentSent = 1,
            DocumentUnSent = 2
        }

        #endregion
    }
}
