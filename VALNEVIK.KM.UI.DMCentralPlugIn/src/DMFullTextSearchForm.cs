/*
 * Runs a document search screen. The user's text, author and archive choices, or a reference
 * number, are turned into a Lucene query string, which is sent one page at a time to
 * IndexingController. The results pass through a client-side filter and are bound into a Janus
 * grid. The query the search handlers build is kept in m_savedQueryString and reused by the paging
 * buttons, which re-query with a new page number while m_pageCounter and m_currPage drive the
 * navigator. Register builds sidebar groups whose callbacks, like the grid's context menu, check a
 * task permission, act on the current row or the ticked rows through command and controller
 * classes, and then refresh the affected SearchResult items. The grid layout is restored at
 * construction and saved in CloseForm under one personalisation key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Lucene.Net.QueryParsers.Classic;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Collection;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.RemoteIndex.Client;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.UI.CommonUI.DM.Collection;
using VALNEVIK.KM.UI.CommonUI.DM.Commands.Documents;
using VALNEVIK.KM.UI.CommonUI.DM.WinForm;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using VALNEVIK.CSSInterface;
using VALNEVIK.CSS;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;

namespace VALNEVIK.KM.UI.DMCentralPlugIn {
    /// <summary>
    /// The ICSSDisplayMainArea members below take the login and database context from
    /// Central.Instance and handle closing. All other members serve the search, the grid, the
    /// sidebar and the context menu.
    /// </summary>
    public class DMFullTextSearchForm : KMBaseForm, ICSSDisplayMainArea 
    {
        #region Private Consts
        /// <summary>
        /// Lucene field names used when building query strings. documentid and ref serve
        /// reference-number searches, title, extrafields and contents are the parser's default
        /// fields, and authorid and isarchived are the filter clauses that SaveQueryString adds.
        /// </summary>
        private const string DOCUMENTID = "documentid";
        private const string REF = "ref";
        private const string TITLE = "title";
        private const string EXTRAFIELDS = "extrafields";
        private const string CONTENTS = "contents";
        private const string AUTHORID = "authorid";
        private const string ISARCHIVED = "isarchived";
        /// <summary>
        /// Personalisation key under which the grid layout is restored in the constructor and saved
        /// in CloseForm. Both calls must use the same value for a saved layout to come back.
        /// </summary>
        private const string GRID_LAYOUT_KEY = "DMCentralPlugIn.DMFullTextSearchForm";
        #endregion

        #region Private Fields
        private ICSSHost m_objHost;

        /// <summary>
        /// Query string last sent to the index. Each search path sets it, and the paging handlers
        /// reuse it unchanged, treating an empty value as no search to page through.
        /// </summary>
        private string m_savedQueryString = String.Empty;
        /// <summary>
        /// One-based page number shown in the navigator. It is updated only after DoQuery for that
        /// page returns, and SetNavigatorStatus reads it afterwards.
        /// </summary>
        private int m_currPage;
        /// <summary>
        /// Rebuilt from the hit count after each non-null result. Null means there is no result,
        /// which disables the navigator and makes every paging handler return early.
        /// </summary>
        private BatchCounter m_pageCounter = null;
        /// <summary>
        /// Static, so every instance of this form shares the last result list. It must be reachable
        /// from the static Filter method, which calls IsTopVersion on it.
        /// </summary>
        private static SearchResultList m_searchResultList = null;
        /// <summary>
        /// Static copy of chkShowTopVersionOnly, read by Filter. It starts true to match the
        /// checkbox, which the designer sets checked.
        /// </summary>
        private static bool m_showTopVersionOnly = true;
        /// <summary>
        /// Set and read only through the CollectionID property.
        /// </summary>
        private int m_collectionID;
        #endregion

        #region ICSSDisplayMainArea Members
        /// <summary>Employee ID of the current login employee</summary>
        public int LoginEmpId
        {
            // Read from Central.Instance on every access, so it follows the current login rather
            // than a value copied at construction.
            get 
            {
                return Central.Instance.LoginEmpId;
            }
        }
        /// <summary>Employee Key of the current login employee</summary>
        public BePrimaryKey LoginEmpKey
        {
            // Used wherever a command, controller or security check needs the employee as a key
            // rather than the numeric id, for example check-out and permission lookups.
            get
            {
                return Central.Instance.LoginEmployeeKey;
            }
        }
        /// <summary>Database Parameter of the current active central database</summary>
        public string CurrentDbConnection
        {
            // Passed with LoginEmpId to every SearchResult.Refresh call in this form.
            get
            {
                return Central.Instance.CurrentDbConnection;
            }
        }
        /// <summary>
        ///  Called by the host when this component's main area has been triggered to close.
        ///  Use the event args to be passed any cancel request by the user
        /// </summary>
        /// <param name="sender">A reference to who initiated the attempt to close</param>
        /// <param name="e">Any cancel request is returned here</param>
        public void CloseForm(object sender, VALNEVIK.CSSInterface.CSSCancelEventArgs e)
        {
            // save grid layout
            m_objHost.Personalisation.SaveGridLayout(GRID_LAYOUT_KEY, gridEX1);
            
            // The layout is written to personalisation first, while the form and its grid are
            // still open, and only then is the form closed.
            this.Close();
        }
        #endregion

        /// <summary> CollectionID for the FormsFactory</summary>
        public int CollectionID
        {
            get
            {
                return m_collectionID;
            }
            set
            {
                m_collectionID = value;
            }
        }
        /// <summary> User defined sidebar items</summary>
		public SideBarGroups Register()
        {
            // Shows the form before the sidebar groups are built and returned to the caller.
            this.Show();

            // The group set's name is passed in here. The groups below are appended to it in this
            // order: document creation, single-document tasks, multi-selection tasks, then status
            // and approval.
            SideBarGroups objGroups = new SideBarGroups("DM4FullTextSearch");
            AddDocumentCreationGroup(objGroups);
            AddDocumentTasksGroup(objGroups);
            AddDocumentApprovalGroup(objGroups);

            // Item
            SideBarCallBack sideBarCB = new SideBarCallBack(OnRefreshClicked);
            // The sidebar's refresh item repeats the search through OnRefreshClicked, using
            // whichever search mode is currently selected.
            objGroups.RefreshSideBarItem = new SideBarItem(sideBarCB);

            return objGroups;
        }

        #region SideBarGroup Add new Documents
        /// <summary>
        /// Adds one 'Add &lt;type&gt;' item for each document type whose application is visible and
        /// maps to a known icon, then an Import item at the end.
        /// </summary>
        private void AddDocumentCreationGroup(SideBarGroups sbgs)
        {
            // Group
            SideBarGroup objGroup = sbgs.Add(Resources.Add_Documents);

            // Items - Document type button
            DMDocTypeApplicationTDSet docTypeApplication = DMDocTypeApplicationTDSet.GetDocTypeApplication();
            // Each row of the application-type table is one document type. Rows with DMVisible
            // false are skipped.
            foreach (DMDocTypeApplicationTDSet.ApplicationTypeRow row in docTypeApplication.ApplicationType)
            {
                if (row.DMVisible)
                {
                    Image img = null;
                    // The name is upper-cased so the comparisons below ignore stored case. Any
                    // application not listed sets visible to false and gets no item, even when
                    // DMVisible is true.
                    string imagesFile = row.Application.ToUpper();
                    bool visible = true;
                    if (imagesFile == "EXCEL")
                    { img = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Excel; }
                    else if (imagesFile == "POWERPOINT")
                    { img = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Powerpoint; }
                    else if (imagesFile == "WORD")
                    { img = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Word; }
                    else if (imagesFile == "OUTLOOK")
                    { img = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Outlook; }
                    else if (imagesFile == "VALNEVIK FILE NOTE")
                    { img = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Central; }
                    else
                    { visible = false; }

                    if (visible)
                    {
                        // The item text is Resources.Add, a space, then the type name.
                        // SideBarCallBack_AddDocument strips exactly that prefix to recover the
                        // type name, so the two must change together.
                        objGroup.Add(Resources.Add + ' ' + row.DocumentTypeName, img, new SideBarCallBack(SideBarCallBack_AddDocument));
                    }
                }
            }

            // Import
            objGroup.Add(Resources.Import_document, DMCentralDefine.GetAssembyImage("AddFileNote.ico"), new SideBarCallBack(SideBarCallBack_ImportDocument));
        }
        #endregion

        #region SideBarGroup Document Tasks
        /// <summary>
        /// Builds two groups. The first holds single-document tasks that act on the grid's current
        /// row, and the second holds multi-selection tasks that act on the ticked rows.
        /// </summary>
        private void AddDocumentTasksGroup(SideBarGroups sbgs)
        {
            // Group - Document Tasks
            SideBarGroup objGroupSingle = sbgs.Add(Resources.Document_Tasks_Single);
            // Items
            objGroupSingle.Add(Resources.Check_Out, (Image)Resources.IconDoCheckout.ToBitmap(), new SideBarCallBack(SideBarCallBack_Tasks_CheckOut));
            objGroupSingle.Add(Resources.Check_In, (Image)Resources.IconDoCheckin.ToBitmap(), new SideBarCallBack(SideBarCallBack_Tasks_CheckIn));
            objGroupSingle.Add(Resources.Undo_CheckOut, (Image)Resources.IconUnDoCheckout.ToBitmap(), new SideBarCallBack(SideBarCallBack_Tasks_UndoCheckOut));
            objGroupSingle.Add(Resources.Checked_out_Info, (Image)Resources.IconCheckoutInfo.ToBitmap(), new SideBarCallBack(SideBarCallBack_Tasks_CheckOutInfo));
            objGroupSingle.Add(Resources.Make_A_Copy, DMCentralDefine.GetAssembyImage("EditCopy.ico"), new SideBarCallBack(SideBarCallBack_Tasks_MakeACopy));
            objGroupSingle.Add(Resources.Versions, (Image)Resources.IconVersions.ToBitmap(), new SideBarCallBack(SideBarCallBack_Tasks_Versions));
            objGroupSingle.Add(Resources.Audit_Trail, (Image)Resources.ImgAuditTrail, new SideBarCallBack(SideBarCallBack_Tasks_AuditTrail));
            
            // AO mode doesn't have "follow up"
            if (!CentralDBInfo.IsAoMode)
            {
                objGroupSingle.Add(Resources.Follow_Up, DMCentralDefine.GetAssembyImage("FollowUp.ico"), new SideBarCallBack(SideBarCallBack_Tasks_FollowUp));
            }
            
            objGroupSingle.Add(Resources.Properties, DMCentralDefine.GetAssembyImage("Properties.ico"), new SideBarCallBack(SideBarCallBack_Tasks_Properties));

            // Group - Document Tasks (Multi Selection)
            SideBarGroup objGroupMulti = sbgs.Add(Resources.Document_Tasks_Multi);
            // Items
            objGroupMulti.Add(Resources.Print, DMCentralDefine.GetAssembyImage("FilePrint.ico"), new SideBarCallBack(SideBarCallBack_Tasks_Print));
            objGroupMulti.Add(Resources.Link_Document, DMCentralDefine.GetAssembyImage("LinkItems.ico"), new SideBarCallBack(SideBarCallBack_Tasks_LinkItems));
            objGroupMulti.Add(Resources.Send_Via_Email, DMCentralDefine.GetAssembyImage("SendEmail.ico"), new SideBarCallBack(SideBarCallBack_Tasks_SendViaEmail));
            objGroupMulti.Add(Resources.Mark_As_Sent, VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_MarkAsSent, new SideBarCallBack(SideBarCallBack_Tasks_MarkAsSent));
            objGroupMulti.Add(Resources.Export_Documents, (Image)Resources.IconExport.ToBitmap(), new SideBarCallBack(SideBarCallBack_Tasks_ExportItems));
            objGroupMulti.Add(Resources.Delete_Documents, DMCentralDefine.GetAssembyImage("TrashBin.ico"), new SideBarCallBack(SideBarCallBack_Tasks_TrashItems));
            // Exports the grid as displayed rather than the ticked documents, after the yes/no
            // confirmation in SideBarCallBack_Tasks_ExportToExcel.
            objGroupMulti.Add(Resources.Menu_Export_To_Excel, VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Excel, new SideBarCallBack(SideBarCallBack_Tasks_ExportToExcel));
        }
        #endregion

        #region SideBarGroup Approval
        /// <summary>
        /// View Status and the final approval item are always added. The three intermediate
        /// approval steps are added only outside AO mode.
        /// </summary>
        private void AddDocumentApprovalGroup(SideBarGroups sbgs)
        {
            // Group
            SideBarGroup objGroup = sbgs.Add(Resources.Document_Status);

            // Items
            objGroup.Add(Resources.View_Status, VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Approval_ViewStatus, new SideBarCallBack(SideBarCallBack_ViewStatus));

            // AO mode doesn't have approval process
            if (!CentralDBInfo.IsAoMode)
            {
                objGroup.Add(Resources.In_Progress, VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Approval_InProgress, new SideBarCallBack(SideBarCallBack_Approval_InProgress));
                objGroup.Add(Resources.Rework, VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Approval_Rework, new SideBarCallBack(SideBarCallBack_Approval_Rework));
                objGroup.Add(Resources.Awaiting_Approval, VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Approval_AwaitingApproval, new SideBarCallBack(SideBarCallBack_Approval_AwaitingApproval));
            }
            // In AO mode the final item is labelled Complete instead of Approved or Complete. Both
            // labels call SideBarCallBack_Approval_Approve.
            objGroup.Add(CentralDBInfo.IsAoMode ? Resources.Complete : Resources.Approved_OR_Complete, VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Approval_Approved, new SideBarCallBack(SideBarCallBack_Approval_Approve));
        }
        #endregion

        /// <summary>
        /// Parameterless constructor that only builds the controls. It does not set m_objHost or
        /// restore the layout; the other constructor does both.
        /// </summary>
        public DMFullTextSearchForm() : base() // for designer
        {
            InitializeComponent();
        }

        /// <summary>
        /// Full constructor. It builds the controls, sets the help context, restores the saved grid
        /// layout and then adjusts columns on top of that layout.
        /// </summary>
        public DMFullTextSearchForm(DMFullTextSearchFrameworkForm form)
        {
            InitializeComponent();
            this._helpContext = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMFullTextSearchForm;
            // restore grid layout
            m_objHost = CssContext.Instance.Host;
            // Restored before SetExtraFieldColumns and InitialSegmentation, so their visibility,
            // caption and field-chooser settings are applied after the saved layout is loaded.
            m_objHost.Personalisation.RestoreGridLayout(GRID_LAYOUT_KEY, gridEX1);

            SetExtraFieldColumns();

            // grey out trashed documents
            GridEXFormatCondition unsavedDocFc = new GridEXFormatCondition(
                this.gridEX1.RootTable.Columns["IsTrashed"],
                ConditionOperator.Equal, true);
            // Rows whose IsTrashed column equals true are drawn in the system grey text colour.
            // The condition is added once here and stays on the grid's root table for later
            // bindings.
            unsavedDocFc.FormatStyle.ForeColor = SystemColors.GrayText;
            this.gridEX1.RootTable.FormatConditions.Add(unsavedDocFc);

            // Applied last so that AO-mode column hiding overrides whatever the restored layout
            // had made visible.
            InitialSegmentation();
        }

        #region Private Methods
        /// <summary> Columns with init values to be hidden on startup</summary>
        private void InitialSegmentation()
        {
            // Only AO mode changes anything. Approval and assignment columns are hidden and
            // removed from the field chooser, so users cannot list them there, and the View To Do
            // context-menu item is hidden.
            if (CentralDBInfo.IsAoMode)
            {
                // ApprovalRequiredString
                gridEX1.RootTable.Columns["ApprovalRequiredString"].Visible = false;
                gridEX1.RootTable.Columns["ApprovalRequiredString"].ShowInFieldChooser = false;
                // AssignmentCode
                gridEX1.RootTable.Columns["AssignmentCode"].Visible = false;
                gridEX1.RootTable.Columns["AssignmentCode"].ShowInFieldChooser = false;
                // AssignmentNameRight
                gridEX1.RootTable.Columns["AssignmentNameRight"].Visible = false;
                gridEX1.RootTable.Columns["AssignmentNameRight"].ShowInFieldChooser = false;
                // to do list
                mItemViewTaskList.Visible = false;
            }
        }

        /// <summary>
        /// Runs when the form loads. It resets the saved query so the paging handlers find nothing
        /// to page, selects text mode, clears the count label, hides the syntax panel, fills the
        /// author list and deletes files in the employee's read-only checkout location.
        /// </summary>
        private void DMFullTextSearchForm_Load(object sender, EventArgs e)
        {
            // initialize data when we open the window 
            DMCentralDefine.CheckDMWorkStationInstalled();
            this.m_savedQueryString = String.Empty;
            this.optSearchText.Checked = true;
            this.lblResultCount.Text = String.Empty;
            // Disabled until a search produces a result; SetNavigatorStatus decides its state
            // after each query.
            searchNavigator.Enabled = false;
            ShowSyntaxPanel(false);

            // load author list
            this.LoadAuthorList();

            // delete files for clean circumstance
            CheckoutLocation.DeleteFilesInReadOnlyLocation(this.LoginEmpKey);
        }

        /// <summary>
        /// Sizes the grid either to stop at the syntax panel's top or to cover the panel's area
        /// down to its bottom. The link text set here starts with Hide or View, and
        /// lnkShowCriteria_LinkClicked tests that prefix to pick the next state.
        /// </summary>
        private void ShowSyntaxPanel(bool showSyntax)
        {
            if (showSyntax)
            {
                this.gridEX1.Height = panelSyntax.Top - gridEX1.Top;
                panelSyntax.Visible = true;
                lnkShowCriteria.Text = "Hide search criteria";
            }
            else
            {
                this.gridEX1.Height = panelSyntax.Bottom - gridEX1.Top;
                panelSyntax.Visible = false;
                lnkShowCriteria.Text = "View search criteria";
            }
        }

        /// <summary>
        /// Rebuilds the author combo from a new dataset instead of the designer one. An All row
        /// with EmployeeID 0 comes first, then every author returned by the query, in that order.
        /// </summary>
        private void LoadAuthorList()
        {
            DMGetAllAuthorTDSet tdSet = DMGetAllAuthorTDSet.GetGetAllAuthor();
            this.dmGetAllAuthorTDSet1 = new DMGetAllAuthorTDSet();
            // insert new author: ALL
            this.dmGetAllAuthorTDSet1.dtGetAllAuthor.AdddtGetAllAuthorRow(0, Resources.All);

            foreach (DMGetAllAuthorTDSet.dtGetAllAuthorRow rowAuthor in tdSet.dtGetAllAuthor)
            {
                this.dmGetAllAuthorTDSet1.dtGetAllAuthor.AdddtGetAllAuthorRow(rowAuthor.EmployeeID, rowAuthor.Author);
            }
            // Marks the inserted rows as unchanged before the table is bound to the combo.
            this.dmGetAllAuthorTDSet1.AcceptChanges();

            this.cboAuthor.DataSource = this.dmGetAllAuthorTDSet1.dtGetAllAuthor;
            this.cboAuthor.DisplayMember = "Author";
            this.cboAuthor.ValueMember = "EmployeeID";

            // Selects the All row, so a fresh form searches every author.
            this.cboAuthor.SelectedIndex = 0;
        }

        /// <summary>Parse the searchString to see if it is a ref no</summary>
        // searchString is in the format like: 101, 101_1
        private bool ParseDocumentId(string idString, out int docId, out int verId)
        {
            // Both outputs start at -1, so callers can tell a missing version (verId stays -1)
            // from a parsed one.
            docId = -1;
            verId = -1;
            // Empty input returns false without a message. Every other failure shows the example
            // format to the user.
            if (idString == null || idString == String.Empty)
            {
                return false;
            }

            bool ok = true;
            try
            {
                // The text is split at the underscore: 101_1 gives docId 101 and verId 1. When the
                // part right of the underscore is empty, only docId is set.
                string idNumPart = StringHelper.LeftOf(idString, '_');
                docId = Convert.ToInt32(idNumPart);

                string idRevPart = StringHelper.RightOf(idString, '_');
                if (idRevPart != String.Empty)
                {
                    verId = Convert.ToInt32(idRevPart);
                }
                // Zero or negative numbers are rejected as well, so 0 or 101_0 fail. Non-numeric
                // text such as abc makes Convert throw, lands in the catch and fails the same way.
                if (docId < 1 || (idRevPart != String.Empty && verId < 1))
                {
                    ok = false;
                }
            }
            catch
            {
                ok = false;
            }

            if (!ok)
            {
                DMMessageBox.ShowErrorMessage("Please enter an valid number, e.g. 101, 101_1");
            }
            return ok;
        }

        /// <summary>
        /// Turns the reference box into a query. 101_1 becomes ref:101_1 for that exact version,
        /// and 101 becomes documentid:101. The author, archive and full-text options play no part
        /// on this path.
        /// </summary>
        private void DoSearchDocumentId()
        {
            int docId = -1, verId = -1;
            string searchString = this.txtDocumentID.Text.Trim();
            bool ok = ParseDocumentId(searchString, out docId, out verId);
            if (ok)
            {
                if (docId > 0 && verId > 0)
                {
                    this.m_savedQueryString = String.Format("{0}:{1}_{2}", REF, docId, verId);
                    this.StartNewSearch();
                }
                else if (docId > 0)
                {
                    this.m_savedQueryString = String.Format("{0}:{1}", DOCUMENTID, docId);
                    this.StartNewSearch();
                }
            }
        }

        /// <summary>
        /// Runs a text search only when SaveQueryString built a non-empty query without error.
        /// Otherwise the grid keeps its previous results.
        /// </summary>
        private void DoSearchText()
        {
            bool noError = SaveQueryString();
            if (noError)
            {
                this.StartNewSearch();
            }
        }

        /// <summary>
        /// Dispatches on the radio buttons. The Enter handlers of the input boxes select the
        /// matching button, so focusing a box chooses its mode.
        /// </summary>
        private void cmdSearch_Click(object sender, EventArgs e)
        {
            if (this.optSearchDocId.Checked)
            {
                DoSearchDocumentId();
            }
            else
            {
                DoSearchText();
            }
        }

        /// <summary>
        /// Searches with the text from the syntax panel, parsed as Lucene syntax directly.
        /// FormatQueryString is skipped, so no lower-casing, operator upper-casing or trailing
        /// wildcard is applied, and no author or archive clause is added.
        /// </summary>
        private void cmdSearch2_Click(object sender, EventArgs e)
        {
            try
            {
                string searchString = this.txtRawSearchText.Text.Trim();
                // Blank input does nothing.
                if (searchString != String.Empty)
                {
                    // Parsing and re-serialising normalises the text. A parse error from bad
                    // syntax reaches the catch and is shown, and the saved query stays unchanged
                    // because the assignment comes after the parse.
                    string queryString = this.ParseQueryString(searchString);
                    this.m_savedQueryString = queryString;

                    // The panel is hidden before searching, and StartNewSearch writes the
                    // normalised query back into its text box.
                    this.ShowSyntaxPanel(false);
                    this.StartNewSearch();
                }
            }
            catch (Exception ex)
            {
                DMMessageBox.ShowErrorMessage(ex.Message);
            }            
        }

        /// <summary>
        /// Always restarts at page 1. The query is first copied into the syntax box so the panel
        /// shows what was sent. m_currPage is set after DoQuery, and the navigator is then
        /// refreshed from both.
        /// </summary>
        private void StartNewSearch()
        {
            txtRawSearchText.Text = this.m_savedQueryString;

            DoQuery(1);
            this.m_currPage = 1;
            SetNavigatorStatus();
        }

        /// <summary>
        /// Builds m_savedQueryString from the text box, author combo and archive checkbox, and
        /// returns true only when a non-empty query resulted. The saved query is cleared first, so
        /// a failed or empty build leaves nothing behind for the paging handlers.
        /// </summary>
        private bool SaveQueryString()
        {
            bool ok = false;
            this.m_savedQueryString = String.Empty;
            try
            {
                string mainQueryStr = string.Empty;
                string mainStr = this.txtSearchText.Text.Trim();
                // An empty text box skips the keyword part, and any query must then come from the
                // author clause.
                if (mainStr.Length > 0)
                {
                    mainStr = FormatQueryString(mainStr);

                    // Text that still contains a colon after formatting is taken as a field query
                    // on its own, for example isarchived:1. It is parsed and saved as is, and the
                    // author and archive options are not added.
                    if (mainStr.Contains(":"))
                    {
                        this.m_savedQueryString = ParseQueryString(mainStr);
                        ok = true;
                        return ok;
                    }
                    else
                    {
                        // Otherwise the keywords are parsed against the default fields. For
                        // example, budget becomes budget* in FormatQueryString and then a prefix
                        // query such as title:budget* extrafields:budget* contents:budget*.
                        mainQueryStr = ParseQueryString(mainStr);
                    }
                }

                string authorStr = String.Empty;
                // SelectedValue is the EmployeeID of the chosen row. All has 0 and adds no clause,
                // while author 7 yields authorid:7.
                int authorId = Convert.ToInt32(this.cboAuthor.SelectedValue);
                if (authorId > 0)
                {
                    authorStr = String.Format("{0}:{1}", AUTHORID, authorId);
                }

                string archivedStr = String.Empty;
                // Archived documents are excluded unless the box is ticked, by requiring
                // isarchived:0.
                if (!chkIncludeArchived.Checked)
                {
                    archivedStr = String.Format("{0}:0", ISARCHIVED);
                }

                // Combines the three parts. The overload decides which combinations produce a
                // query at all.
                SaveQueryString(mainQueryStr, authorStr, archivedStr);

                if (this.m_savedQueryString != String.Empty)
                {
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                // Parse errors from the keyword text are reported here, so callers only need to
                // check the return value.
                ok = false;
                DMMessageBox.ShowErrorMessage(ex.Message);
            }

            return ok;
        }

        /// <summary>
        /// Parses user text with Lucene.NET's classic MultiFieldQueryParser (4.8 behaviour,
        /// StandardAnalyzer) and returns the parsed query's string form, which is what is sent to
        /// the index. Terms without a field search title and extrafields, plus contents when
        /// full-text search is ticked. Terms with an explicit field keep that field.
        /// </summary>
        private string ParseQueryString(string queryString)
        {
            string parsedStr = String.Empty;
            try
            {
                string[] searchFields = new string[] { TITLE, EXTRAFIELDS, CONTENTS };
                // Unticking full text removes contents from the default fields, so only the title
                // and extra fields are matched.
                if (!this.chkFullText.Checked)
                {
                    searchFields = new string[] { TITLE, EXTRAFIELDS };
                }

                QueryParser parser = new MultiFieldQueryParser(Lucene.Net.Util.LuceneVersion.LUCENE_48,
                    searchFields,
                    new Lucene.Net.Analysis.Standard.StandardAnalyzer(Lucene.Net.Util.LuceneVersion.LUCENE_48));

                // Throws ParseException for malformed syntax such as an unbalanced quote or
                // bracket. The exception reaches the caller, which shows its message.
                Lucene.Net.Search.Query q = parser.Parse(queryString);

                parsedStr = q.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return parsedStr;
        }

        /// <summary>
        /// Prepares text-box input for the parser. Multi-word text gets its spaced connectives
        /// upper-cased so the classic parser treats them as operators: 'Budget or Memo' becomes
        /// 'budget OR memo', and '[a to c]' becomes '[a TO c]'. A single word without a colon or
        /// trailing star gets a star appended, so invoice becomes invoice* and matches as a prefix.
        /// </summary>
        private string FormatQueryString(string queryString)
        {
            // Lower-casing also lowers operators typed in capitals. They come back only through
            // the replacements below, which need a space on each side.
            queryString = queryString.ToLower();
            if (queryString.Contains(" "))
            {
                // connected keywords
                queryString = queryString.Replace(" to ", " TO ");
                queryString = queryString.Replace(" or ", " OR ");
                queryString = queryString.Replace(" and ", " AND ");
                queryString = queryString.Replace(" not ", " NOT ");
            }
            else
            {
                // A single term that already names a field or ends in a star is left as typed.
                if (!(queryString.Contains(":") || queryString.EndsWith("*")))
                {
                    queryString += "*";
                }
            }

            return queryString;
        }

        /// <summary>
        /// Joins the parts with AND and brackets the parsed keyword clauses so the AND applies to
        /// the whole group. With keywords, author 7 and archived excluded, the result is authorid:7
        /// AND isarchived:0 AND (keywords). Without keywords, a query is produced only when an
        /// author is chosen. With neither, m_savedQueryString stays empty and the caller returns
        /// false.
        /// </summary>
        private void SaveQueryString(string mainStr, string authorStr, string notArchivedStr)
        {
            if (mainStr == String.Empty)
            {
                if (authorStr != String.Empty)
                {
                    if (notArchivedStr != String.Empty)
                    {
                        // search for author and not-archived-status
                        m_savedQueryString = String.Format("{0} AND {1}", authorStr, notArchivedStr);
                    }
                    else
                    {
                        // search for author only 
                        m_savedQueryString = authorStr;
                    }
                }
            }
            else
            {
                if (authorStr != String.Empty && notArchivedStr != String.Empty)
                {
                    // search for author AND not-archived-status AND keywords
                    m_savedQueryString = String.Format("{0} AND {1} AND ({2})", authorStr, notArchivedStr, mainStr);
                }
                else if (authorStr != String.Empty)
                {
                    // search for author AND keywords
                    m_savedQueryString = String.Format("{0} AND ({1})", authorStr, mainStr);
                }
                else if (notArchivedStr != String.Empty)
                {
                    // search for not-archived-status AND keywords
                    m_savedQueryString = String.Format("{0} AND ({1})", notArchivedStr, mainStr);
                }
                else
                {
                    // keywords only
                    m_savedQueryString = mainStr;
                }
            }
        }

        /// <summary>
        /// Fetches page n of the saved query from IndexingController and rebinds the grid. A null
        /// result clears the grid, shows zero and sets m_pageCounter to null. Otherwise the list is
        /// filtered and bound, the extra-field columns are reapplied, the first row is selected,
        /// and the count label and page counter are rebuilt.
        /// </summary>
        private void DoQuery(int n)
        {
            if (n < 1)
            {
                // Pages start at 1. New searches pass 1, and the paging handlers pass values
                // already checked against NumOfBatches.
                throw new ArgumentOutOfRangeException("n - current page starting from 1.");
            }

            this.Cursor = Cursors.WaitCursor;

            // Replaces the shared static list, so Filter and chkShowTopVersionOnly_CheckedChanged
            // work on this page's results.
            m_searchResultList = IndexingController.Instance.Search(n, m_savedQueryString);

            if (m_searchResultList == null)
            {
                this.searchResultListBindingSource.DataSource = null;
                this.lblResultCount.Text = "Total documents found: 0";
                this.m_pageCounter = null;
            }
            else
            {
                // Timing starts before binding, so the bind time can be added to the search and
                // conversion times reported by the list.
                DateTime binderStartTime = System.DateTime.Now;
                FilterAndShowResult();
                
                // Captions and visibility of the ExtraValue_ columns are reapplied after every
                // bind.
                SetExtraFieldColumns();
                if (gridEX1.RowCount > 0)
                {
                    this.gridEX1.MoveFirst();
                }

                DateTime binderEndTime = System.DateTime.Now;
                TimeSpan binderBindTime = binderEndTime - binderStartTime;
                // Example: 0.4 s of search, 0.1 s of conversion and 0.05 s of binding give a label
                // reading 0.550 seconds.
                TimeSpan totalTime = m_searchResultList.SearchTime + m_searchResultList.ConvertTime + binderBindTime;
                // The count comes from the result list, not from the filtered grid. It can
                // therefore exceed the rows shown when Filter hides unreadable, trashed or
                // older-version results.
                int totalHits = m_searchResultList.HitsCount;

                string info = "Total documents found: {0} (in {1} seconds)";
                this.lblResultCount.Text = String.Format(info, totalHits, totalTime.TotalSeconds.ToString(@"0.000"));

                // Rebuilt from the hit count each time a page loads. Its NumOfBatches is the page
                // total used by the navigator and the paging handlers.
                this.m_pageCounter = new BatchCounter(1, totalHits, 200);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Wraps the shared result list in a FilteredBindingList whose predicate is the static
        /// Filter, applies it with no property or filter value, and binds it. Filter reads only the
        /// item and the static fields, so the null arguments change nothing.
        /// </summary>
        private void FilterAndShowResult()
        {
            FilteredBindingList<SearchResult> filteredList = new FilteredBindingList<SearchResult>(m_searchResultList, new FilterProvider(Filter));

            PropertyDescriptor property = null;
            filteredList.ApplyFilter(property, null);

            // Each call builds a new list and subscribes this handler to it, so reapplying the
            // filter also reconnects change notification.
            filteredList.ListChanged +=new ListChangedEventHandler(filteredList_ListChanged);
            this.searchResultListBindingSource.DataSource = filteredList;
        }

        /// <summary> Attaches event to update the edited SearchResult item</summary>
        private void filteredList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only changed items trigger a reset of the binding source, with metadata included, so
            // the grid re-reads the values of the changed document.
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                searchResultListBindingSource.ResetBindings(true);
            }
        }

        // Update the status of the toolstrip for page navigating.
        private void SetNavigatorStatus()
        {
            // A null counter means there is no result: position and count show 0 and the whole
            // navigator is disabled.
            if (m_pageCounter == null)
            {
                this.bindingNavigatorPositionItem.Text = "0";
                this.bindingNavigatorCountItem.Text = "of 0";
                // clear and disable buttons
                searchNavigator.Enabled = false;
                return;
            }

            int numOfBatches = m_pageCounter.NumOfBatches;

            // With a single page the navigator, position box and count label are all disabled.
            // Paging becomes available only with two or more pages.
            searchNavigator.Enabled = (numOfBatches > 1);
            this.bindingNavigatorPositionItem.Enabled = (numOfBatches > 1);
            this.bindingNavigatorPositionItem.Text = m_currPage.ToString();
            this.bindingNavigatorCountItem.Enabled = (numOfBatches > 1);
            this.bindingNavigatorCountItem.Text = String.Format("of {0}", numOfBatches);
           
            // Button states follow the page. On page 1 of 3 only next and last are on, on page 3
            // of 3 only first and previous, and on page 2 all four.
            if (m_currPage <= 1)
            {
                this.bindingNavigatorMoveFirstItem.Enabled = false;
                this.bindingNavigatorMovePreviousItem.Enabled = false;
                this.bindingNavigatorMoveNextItem.Enabled = true;
                this.bindingNavigatorMoveLastItem.Enabled = true;
            }
            else
            {
                if (m_currPage >= numOfBatches)
                {
                    this.bindingNavigatorMoveFirstItem.Enabled = true;
                    this.bindingNavigatorMovePreviousItem.Enabled = true;
                    this.bindingNavigatorMoveNextItem.Enabled = false;
                    this.bindingNavigatorMoveLastItem.Enabled = false;
                }
                else
                {
                    this.bindingNavigatorMoveFirstItem.Enabled = true;
                    this.bindingNavigatorMovePreviousItem.Enabled = true;
                    this.bindingNavigatorMoveNextItem.Enabled = true;
                    this.bindingNavigatorMoveLastItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Re-filters the current page in place without querying the index again. With no result
        /// yet, it only stores the choice for the next search.
        /// </summary>
        private void chkShowTopVersionOnly_CheckedChanged(object sender, EventArgs e)
        {
            m_showTopVersionOnly = this.chkShowTopVersionOnly.Checked;
            if (m_searchResultList != null)
            {
                FilterAndShowResult();
            }
        }

        /// <summary>
        /// Keeps a result only when the user can read it and it is not trashed. While
        /// current-version-only is on, the shared list must also report it as the top version of
        /// its document. Null items are dropped.
        /// </summary>
        private static bool Filter(object item, object filter)
        {
            bool ok = false;
            if (item != null)
            {
                SearchResult result = (SearchResult)item;
                bool hasPermission = result.CanRead && !result.IsTrashed;
                if (m_showTopVersionOnly)
                {
                    bool isTopVersion = m_searchResultList.IsTopVersion(result);
                    ok = hasPermission && isTopVersion;
                }
                else
                {
                    ok = hasPermission;
                }
            }
            return ok;
        }

        // press enter to search
        private void txtSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same text search as the button, and the key press is suppressed so
            // the box does not also handle Enter.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                DoSearchText();
            }
        }
        // press enter to search
        private void txtDocumentID_KeyDown(object sender, KeyEventArgs e)
        {
            // Same handling as txtSearchText_KeyDown, for the reference-number search.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                DoSearchDocumentId();
            }
        }
        // default search option
        private void txtDocumentID_Enter(object sender, EventArgs e)
        {
            // Focusing the reference box selects reference-number mode, which cmdSearch_Click and
            // OnRefreshClicked read to choose the search.
            this.optSearchDocId.Checked = true;
        }
        // default search option
        private void txtSearchText_Enter(object sender, EventArgs e)
        {
            this.optSearchText.Checked = true;
        }
        // default search option
        private void cboAuthor_Enter(object sender, EventArgs e)
        {
            // The author filter applies only to text searches, so entering the combo selects text
            // mode.
            this.optSearchText.Checked = true;
        }

        // For paging navigator
        // Allow you to enter number in page field and press Enter
        private void bindingNavigatorPositionItem_KeyDown(object sender, KeyEventArgs e)
        {
            // With no result there is nothing to page, so any key is ignored.
            if (this.m_pageCounter == null)
            {
                return;
            }

            if (e.KeyCode == Keys.Enter)
            {
                int newPageNum;
                // Non-numeric text becomes 0 and then fails the range check. For example, abc or
                // an empty box reports Out of range, and so does 5 when there are 3 pages.
                if (!int.TryParse(this.bindingNavigatorPositionItem.Text.Trim(), out newPageNum))
                {
                    newPageNum = 0;
                }
                if (newPageNum < 1 || newPageNum > this.m_pageCounter.NumOfBatches)
                {
                    DMMessageBox.ShowErrorMessage("Out of range.");
                    return;
                }
                // Suppressed only for accepted page numbers, because an out-of-range entry returns
                // before this line.
                e.SuppressKeyPress = true;

                // Same order as StartNewSearch: query the page, record it, then refresh the
                // buttons.
                DoQuery(newPageNum);
                m_currPage = newPageNum;
                SetNavigatorStatus();
            }
        }
        // For paging navigator - To frist page
        private void bindingNavigatorMoveFirstItem_Click(object sender, EventArgs e)
        {
            // Going to page 1 goes through StartNewSearch, which also rewrites the syntax box with
            // the saved query.
            if (this.m_pageCounter == null)
            {
                return;
            }
            // Does nothing when already on page 1 or when no query is saved, for example after a
            // failed text search has cleared it.
            if (this.m_savedQueryString != String.Empty && m_currPage > 1)
            {
                StartNewSearch();
            }
        }
        // For paging navigator - To previous page
        private void bindingNavigatorMovePreviousItem_Click(object sender, EventArgs e)
        {
            if (this.m_pageCounter == null)
            {
                return;
            }
            // The guard keeps the page number at 1 or above.
            if (this.m_savedQueryString != String.Empty && m_currPage > 1)
            {
                DoQuery(m_currPage - 1);
                m_currPage = m_currPage - 1;
                SetNavigatorStatus();
            }
        }
        // For paging navigator - To next page
        private void bindingNavigatorMoveNextItem_Click(object sender, EventArgs e)
        {
            if (this.m_pageCounter == null)
            {
                return;
            }
            int numOfBatches = m_pageCounter.NumOfBatches;

            // The guard keeps the page at or below the NumOfBatches from the last load.
            if (this.m_savedQueryString != String.Empty && m_currPage < numOfBatches)
            {
                DoQuery(m_currPage + 1);
                m_currPage = m_currPage + 1;
                SetNavigatorStatus();
            }
        }
        // For paging navigator - To last page
        private void bindingNavigatorMoveLastItem_Click(object sender, EventArgs e)
        {
            if (this.m_pageCounter == null)
            {
                return;
            }
            int numOfBatches = m_pageCounter.NumOfBatches;

            if (this.m_savedQueryString != String.Empty && m_currPage < numOfBatches)
            {
                // Jumps straight to the last page reported by the page counter.
                DoQuery(numOfBatches);
                m_currPage = numOfBatches;
                SetNavigatorStatus();
            }
        }

        // Add Extra field columns if they exist.
        private void SetExtraFieldColumns()
        {
            // Maps grid columns named ExtraValue_<id> to the system default extra-field view.
            // ExtraValue_3 looks up field 3, takes its name as the caption and lists the column in
            // the field chooser. An id the view does not know hides the column and removes it from
            // the chooser.
            ExtraFieldViewTDSet extraFieldView = ExtraFieldViewTDSet.GetSystemDefaultView();
            foreach (GridEXColumn col in gridEX1.RootTable.Columns)
            {
                string key = col.Key;
                if (key.StartsWith("ExtraValue_"))
                {
                    int startIndex = "ExtraValue_".Length;
                    int extraFieldId = -1;
                    try
                    {
                        // A suffix that is not a number leaves extraFieldId at -1, and -1 is then
                        // looked up like any other id.
                        extraFieldId = int.Parse(key.Remove(0, startIndex));
                    }
                    catch (Exception)
                    { }
                    BePrimaryKey key1 = extraFieldView.GetExtraFieldId(extraFieldId);
                    // A null key means the view has no such field.
                    if (key1.IsNull())
                    {
                        col.Visible = false;
                        col.ShowInFieldChooser = false;
                    }
                    else
                    {
                        // Visible is not set on this branch, so a known field keeps the visibility
                        // the layout gave it, and the user can add it back from the field chooser.
                        col.ShowInFieldChooser = true;
                        col.Caption = extraFieldView.GetExtraFieldName(key1);
                    }
                }
            }
        }

        // Set images for grid cell depending on the value in it.
        private void gridEX1_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Only record rows are decorated; group and other row types are skipped.
            if (e.Row.RowType == RowType.Record)
            {
                // The row's data item is the bound SearchResult. Rows whose item is not a
                // SearchResult are left as they are.
                SearchResult startDoc = e.Row.DataRow as SearchResult;
                if (startDoc != null)
                {
                    // Application type name
                    Image imageApp = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.GetAppTypeImage(startDoc.ApplicationTypeName);
                    e.Row.Cells["ApplicationTypeName"].Image = imageApp;

                    // Linked
                    if (startDoc.Linked)
                    {
                        e.Row.Cells["Linked"].Image = VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_LinkStatus;
                    }

                    // Checked out by other
                    if (startDoc.CheckedOutBy == 0)
                    {
                        // 0 is the not-checked-out value. The same comparisons against 0 and
                        // LoginEmpId drive the menu enabling in gridContextMenuStrip_Opening.
                        e.Row.Cells["CheckedOutBy"].ImageIndex = -1;
                    }
                    else if (startDoc.CheckedOutBy == this.LoginEmpId)
                    {
                        e.Row.Cells["CheckedOutBy"].Image = VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_DocCheckedOut;
                    }
                    else
                    {
                        e.Row.Cells["CheckedOutBy"].Image = VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_DocCheckedOutByOther;
                    }
                }
            }
        }

        private void gridEX1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Shows the menu at the pointer. gridContextMenuStrip_Opening then sets the items'
                // enabled state for the current row.
                this.gridContextMenuStrip.Show(Control.MousePosition);
            }
        }

        // 1. Hyperlink to open contact, account etc.
        // 2. Hyperlink to open Employee 
        // 3. Hyperlink to Open Document
        private void gridEX1_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            // Acts on the grid's current row. The clicked column's key chooses contact, author or
            // document, and other link columns do nothing.
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                if (e.Column.Key == "ContactName")
                {
                    VALNEVIK.KM.UI.DMCentralPlugIn.Classes.CentralHelper.OpenCentralContact(result.ContactKey);
                }
                else if (e.Column.Key == "AuthorName")
                {
                    CssContext.Instance.Host.OpenEmployee(result.AuthorId);
                }
                else if (e.Column.Key == "Title")
                {
                    OpenSelectedDoc(result, DMOpenDocController.OpenDocMode.OpenDefault);
                }
            }
        }

        // Open Document
        private void gridEX1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Passes null so OpenSelectedDoc falls back to the grid's current row.
            OpenSelectedDoc(null, DMOpenDocController.OpenDocMode.OpenDefault);
        }

        private void cmdCollapse_Click(object sender, EventArgs e)
        {
            // The button text holds the state. + means groups are collapsed, matching the grid's
            // GroupMode.Collapsed start, and - means they are expanded.
            if (this.cmdCollapse.Text == "+")
            {
                this.cmdCollapse.Text = "-";
                this.lblCollapse.Text = "Collapse";
                this.gridEX1.ExpandGroups();
            }
            else
            {
                this.cmdCollapse.Text = "+";
                this.lblCollapse.Text = "Expand";
                this.gridEX1.CollapseGroups();
            }
        }

        // Context menu - Opening tasks
        private void gridContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The current row's document is refreshed before its CheckedOutBy and IsFileNote
            // values are read below.
            SearchResult result = this.GetSelectedDocument();
            // A default DMSecurity stays in place when nothing is selected. Every rule below that
            // reads its flags is also ANDed with docSelected, so those flags are not consulted in
            // that case.
            DMSecurity docSecurity = new DMSecurity();
            bool docSelected = false;
            bool isFileNote = false;
            bool isCheckedOutByMe = false;
            bool isCheckedOutByOther = false;
            bool isAdmin = CentralEmployee.IsDMAdministrator(this.LoginEmpKey);
            if (result != null)
            {
                result.Refresh(this.LoginEmpId, this.CurrentDbConnection);

                docSecurity = DMSecurity.GetDocumentSecurityForEmployee(this.LoginEmpKey, result.DocumentKey);
                docSelected = true;
                isFileNote = result.IsFileNote;
                // Zero leaves both check-out flags false. Any other value is either the login
                // employee or someone else, and exactly one of the two flags is set.
                if (result.CheckedOutBy > 0)
                {
                    isCheckedOutByMe = (result.CheckedOutBy == this.LoginEmpId);
                    isCheckedOutByOther = !isCheckedOutByMe;
                }
            }
            this.mItemRefreshRow.Enabled = docSelected;
            this.mItemEdit.Enabled = (docSelected && docSecurity.CanEdit);
            this.mItemView.Enabled = (docSelected && docSecurity.CanRead);
            // Check-in and undo are allowed to the holder with edit rights, or to a DM
            // administrator when another employee holds the document. File notes never get
            // check-out items, export or versions.
            this.mItemCheckIn.Enabled = (docSelected && !isFileNote)
                                        && ((isCheckedOutByMe && docSecurity.CanEdit)
                                        || (isCheckedOutByOther && isAdmin)
                                        );
            // Check-out needs a document that nobody holds, that is not a file note, and that the
            // user may edit.
            this.mItemCheckOut.Enabled = (docSelected && !isFileNote
                                        && !isCheckedOutByOther && !isCheckedOutByMe
                                        && docSecurity.CanEdit);
            this.mItemUndoCheckOut.Enabled = (docSelected && !isFileNote
                                        && ((isCheckedOutByMe && docSecurity.CanEdit)
                                        || (isCheckedOutByOther && isAdmin)
                                        ));
            this.mItemCheckOutInfo.Enabled = (docSelected && !isFileNote && (isCheckedOutByOther || isCheckedOutByMe));
            this.mItemExport.Enabled = (docSelected && !isFileNote && docSecurity.CanRead);
            this.mItemVersions.Enabled = (docSelected && !isFileNote);
            this.mItemAuditTrail.Enabled = docSelected;
            this.mItemProperties.Enabled = docSelected;
        }

        // Context menu - Field chooser
        private void mItemFieldChooser_Click(object sender, EventArgs e)
        {
            // The loop looks among OwnedForms for any form whose type comes from the same assembly
            // as the grid and moves it to the pointer. This is how the field chooser ends up next
            // to the mouse.
            gridEX1.ShowFieldChooser(this);
            // move the field chooser to the current mouse position
            foreach (Form frm in this.OwnedForms)
            {
                if (frm.GetType().Assembly == gridEX1.GetType().Assembly)
                {
                    frm.Location = Control.MousePosition;
                }
            }
        }
        // Context menu - Refresh
        private void mItemRefreshRow_Click(object sender, EventArgs e)
        {
            // Re-reads the current row's document only; the other rows and the search itself are
            // untouched.
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                result.Refresh(this.LoginEmpId, this.CurrentDbConnection);
            }
        }
        // Context menu - Edit
        private void mItemEdit_Click(object sender, EventArgs e)
        {
            // Edit and View differ only in the open mode. After a confirmed save in edit mode the
            // row is refreshed, while read-only opens never trigger a refresh.
            OpenSelectedDoc(null, DMOpenDocController.OpenDocMode.OpenToEdit);
        }
        // Context menu - View
        private void mItemView_Click(object sender, EventArgs e)
        {
            OpenSelectedDoc(null, DMOpenDocController.OpenDocMode.OpenReadOnly);
        }
        // Context menu - Check out
        private void mItemCheckOut_Click(object sender, EventArgs e)
        {
            // Each context-menu handler checks the employee's task permission before running the
            // shared Tasks_ method, in the same sequence the sidebar callbacks use. Without
            // permission, only a warning is shown.
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactCheckOut);
            if (hasPermission)
            {
                this.Tasks_CheckOut();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }
        // Context menu - Check In
        private void mItemCheckIn_Click(object sender, EventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactCheckIn);
            if (hasPermission)
            {
                this.Tasks_CheckIn();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }
        // Context menu - Undo Check Out
        private void mItemUndoCheckOut_Click(object sender, EventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactUndoCheckout);
            if (hasPermission)
            {
                this.Tasks_UndoCheckOut();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }
        // Context menu - Checked Out Info
        private void mItemCheckOutInfo_Click(object sender, EventArgs e)
        {
            // Runs directly, like its sidebar counterpart.
            this.Tasks_CheckOutInfo();
        }
        // Context menu - Export
        private void mItemExport_Click(object sender, EventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactExportDocument);
            if (hasPermission)
            {
                this.Tasks_Export();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }
        // Context menu - Versions
        private void mItemVersions_Click(object sender, EventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactVersions);
            if (hasPermission)
            {
                this.Tasks_Versions();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }
        // Context menu - Audit Trail
        private void mItemAuditTrail_Click(object sender, EventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactAuditTrail);
            if (hasPermission)
            {
                this.Tasks_AuditTrail();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }
        // Context menu - Properties
        private void mItemProperties_Click(object sender, EventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactProperties);
            if (hasPermission)
            {
                SearchResult result = this.GetSelectedDocument();
                if (result != null)
                {
                    // Returns true when the user saved in the properties dialog, and only then is
                    // the row refreshed.
                    bool confirmSave = Cmd_DocumentProperties.Execute(result.DocumentKey, result.VersionKey);
                    // could have been edited
                    if (confirmSave)
                    {
                        result.Refresh(this.LoginEmpId, this.CurrentDbConnection);
                    }
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }
        // Context menu - View To Do
        private void mItemViewTaskList_Click(object sender, EventArgs e)
        {
            // Hidden in AO mode by InitialSegmentation. Otherwise it opens the follow-up task list
            // for the current row's document and version.
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Tasks.Cmd_FollowUpTasList.Execute(result.DocumentKey, result.VersionKey, result.Title);
            }
        }

        /// <summary>
        /// Returns the SearchResult behind the grid's current row, or null when there is no current
        /// row or its data item is not a SearchResult. Every single-document action relies on this.
        /// </summary>
        private SearchResult GetSelectedDocument()
        {
            SearchResult result = null;
            GridEXRow selectedRow = gridEX1.GetRow();
            if (selectedRow != null)
            {
                result = selectedRow.DataRow as SearchResult;
            }
            return result;
        }

        /// <summary>
        /// Opens the given result, or the current row when doc is null, in the requested mode. The
        /// row is refreshed only when the command reports a save and the mode is not read-only.
        /// </summary>
        private void OpenSelectedDoc(SearchResult doc, DMOpenDocController.OpenDocMode openMode)
        {
            if (doc == null)
            {
                doc = this.GetSelectedDocument();
            }
            if (doc != null)
            {
                bool confirmSave = VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents.Cmd_OpenDocument.Execute(
                    this, 
                    doc.DocumentKey, 
                    doc.VersionKey,
                    string.Empty,
                    openMode
                    );
                // refresh content in the control
                if (confirmSave && openMode != DMOpenDocController.OpenDocMode.OpenReadOnly)
                {
                    doc.Refresh(this.LoginEmpId, this.CurrentDbConnection);
                }
            }
        }

        /// <summary> Refresh search results</summary>
        private void RefreshCheckedDocs()
        {
            // Refreshes each ticked row's SearchResult in place after a multi-document dialog.
            // Rows whose data item is not a SearchResult are skipped, and with nothing ticked it
            // does nothing.
            GridEXRow[] rows = gridEX1.GetCheckedRows();
            if (rows.Length > 0)
            {
                SearchResult doc;
                foreach (GridEXRow row in rows)
                {
                    doc = row.DataRow as SearchResult;
                    if (doc != null)
                    {
                        doc.Refresh(this.LoginEmpId, this.CurrentDbConnection);
                    }
                }
            }
        }
        #endregion

        #region Event Delegates - SideBar
        #region Tasks - Single Document
        /// <summary>
        /// The sidebar's single-document callbacks mirror the context-menu handlers: check the task
        /// permission, then run the shared Tasks_ method on the current row.
        /// </summary>
        private void SideBarCallBack_Tasks_CheckOut(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactCheckOut);
            if (hasPermission)
            {
                this.Tasks_CheckOut();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }
        private void SideBarCallBack_Tasks_CheckIn(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactCheckIn);
            if (hasPermission)
            {
                this.Tasks_CheckIn();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }
        private void SideBarCallBack_Tasks_UndoCheckOut(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactUndoCheckout);
            if (hasPermission)
            {
                this.Tasks_UndoCheckOut();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }
        private void SideBarCallBack_Tasks_CheckOutInfo(object sender, SideBarEventArgs e)
        {
            this.Tasks_CheckOutInfo();
        }
        private void SideBarCallBack_Tasks_Export(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactExportDocument);
            if (hasPermission)
            {
                this.Tasks_Export();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }
        private void SideBarCallBack_Tasks_Versions(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactVersions);
            if (hasPermission)
            {
                this.Tasks_Versions();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }
        private void SideBarCallBack_Tasks_AuditTrail(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactAuditTrail);
            if (hasPermission)
            {
                this.Tasks_AuditTrail();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }

        /// <summary>
        /// Recovers the document type from the clicked item's text by removing the Resources.Add
        /// prefix and its space, the format that AddDocumentCreationGroup builds. If the prefix
        /// were Add, the item 'Add Memo' would yield Memo. Both key arguments are NULL_PRIMARY_KEY.
        /// </summary>
        private void SideBarCallBack_AddDocument(object sender, SideBarEventArgs e)
        {
            // The sidebar passes explorer-bar item event arguments through e.EventArgs, and the
            // cast relies on that type.
            Janus.Windows.ExplorerBar.ItemEventArgs args =
                            e.EventArgs as Janus.Windows.ExplorerBar.ItemEventArgs;
            string documentTypeNameFromItemText = args.Item.Text;
            string docTypeName = documentTypeNameFromItemText.Remove(0, (Resources.Add + ' ').Length);
            VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents.Cmd_AddDocument.Execute(
                                                        docTypeName, 
                                                        BePrimaryKey.NULL_PRIMARY_KEY, 
                                                        BePrimaryKey.NULL_PRIMARY_KEY);
        }

        /// <summary>
        /// Builds a FollowUpDocument from the current row and opens a new task for the document's
        /// contact. The item is registered only outside AO mode.
        /// </summary>
        private void SideBarCallBack_Tasks_FollowUp(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactFollowUp);
            if (hasPermission)
            {
                SearchResult result = this.GetSelectedDocument();
                if (result != null)
                {
                    FollowUpDocument followupDoc = new FollowUpDocument(result.DocumentKey, 
                                                                            result.VersionKey, 
                                                                            result.FileNoteHeaderKey, 
                                                                            result.ApplicationTypeName,
                                                                            result.Title);
                    DMFollowUpController controller = new DMFollowUpController(followupDoc);
                    controller.ShowNewTask(result.ContactId);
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

        #region Tasks - Multiple Selection
        /// <summary>
        /// Warns and returns false when no grid rows are ticked. Multi-selection callbacks call it
        /// before reading GetCheckedRows.
        /// </summary>
        private bool CheckDocTicked()      // see if user has ticked at least 1
        {
            if (gridEX1.GetCheckedRows().Length == 0)
            {
                DMMessageBox.ShowWarningMessage(Resources.Pls_Tick_Document);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Prints each ticked document that is not a file note, after a single printer dialog for
        /// the whole batch.
        /// </summary>
        private void SideBarCallBack_Tasks_Print(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactPrint);
            if (hasPermission)
            {
                if (!CheckDocTicked())
                {
                    return;
                }
                GridEXRow[] rows = gridEX1.GetCheckedRows();
                int rowsCount = rows.Length;
                PrintDialog dlgPrint = new PrintDialog();
                dlgPrint.AllowPrintToFile = false;
                Cursor.Current = Cursors.Arrow;
                if ((dlgPrint.ShowDialog(this) == DialogResult.OK) && rowsCount > 0)
                {
                    // The printer name is read after the dialog, so it is the one picked there.
                    string currentPrinter = dlgPrint.PrinterSettings.PrinterName;
                    foreach (GridEXRow row in rows)
                    {
                        SearchResult doc = row.DataRow as SearchResult;
                        if (doc != null)
                        {
                            if (doc.IsFileNote == false)
                            {
                                string localPath = string.Empty;
                                // The document is fetched first to learn its local path, whose
                                // extension decides which print call is used.
                                VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DocumentManager.Document_Get(doc.DocumentKey, doc.VersionKey, this.LoginEmpKey, string.Empty, ref localPath);
                                string fileExt = System.IO.Path.GetExtension(localPath);
                                // JPG and BMP files, in any letter case (for example scan.bmp), go
                                // to the printer chosen in the dialog. Other types use the
                                // overload without a printer name.
                                if (fileExt.ToUpper().Trim() == ".JPG" || fileExt.ToUpper().Trim() == ".BMP")
                                {
                                    DMPrintController.PrintDocument(doc.DocumentKey, doc.VersionKey, this.LoginEmpKey, currentPrinter);
                                }
                                else
                                {
                                    DMPrintController.PrintDocument(doc.DocumentKey, doc.VersionKey, this.LoginEmpKey);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }

        /// <summary>
        /// Import sits in the creation group and runs without any selected row.
        /// </summary>
        private void SideBarCallBack_ImportDocument(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactImportDocument);
            if (hasPermission)
            {
                VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents.Cmd_ImportDocument.Execute();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }

        /// <summary>
        /// Unlike the other multi-selection tasks, this one does not call CheckDocTicked, so the
        /// link form opens even with no ticked rows. Each ticked row is added with its title,
        /// contact, author, creation date (date part only) and application type.
        /// </summary>
        private void SideBarCallBack_Tasks_LinkItems(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactLinkDocument);
            if (hasPermission)
            {
                GridEXRow[] rows = gridEX1.GetCheckedRows();
                LinkDocumentsForm frmLink = new LinkDocumentsForm();
                if (rows.Length > 0)
                {
                    foreach (GridEXRow row in rows)
                    {
                        SearchResult doc = row.DataRow as SearchResult;
                        if (doc != null)
                        {
                            frmLink.AddDocumentToBeLinked(doc.DocumentKey,
                                                    doc.Title,
                                                    doc.ContactName,
                                                    doc.AuthorName,
                                                    doc.DateCreated.Date,
                                                    doc.ApplicationTypeName);
                        }
                    }
                }
                // Ticked rows are refreshed only when the user confirms the link form.
                if (frmLink.ShowDialog(this) == DialogResult.OK)
                {
                    this.RefreshCheckedDocs();
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }

        /// <summary>
        /// Copies the current row's document and version. File notes are refused with a message
        /// before the copy controller runs.
        /// </summary>
        private void SideBarCallBack_Tasks_MakeACopy(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactMakeACopy);
            if (hasPermission)
            {
                SearchResult result = this.GetSelectedDocument();
                if (result != null)
                {
                    if (result.IsFileNote)
                    {
                        DMMessageBox.ShowMessage(Resources.Cannot_Make_Copy_FileNote);
                        return;
                    }
                    CreateDocumentController.MakeACopy(result.DocumentKey, result.VersionKey, true);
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
        /// Collects the ticked documents, with their contact keys, into the email form. After OK,
        /// the ticked rows are refreshed only when the form says the view needs it.
        /// </summary>
        private void SideBarCallBack_Tasks_SendViaEmail(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactSendviaEmail);
            if (hasPermission)
            {
                if (!CheckDocTicked())
                {
                    return;
                }
                GridEXRow[] rows = gridEX1.GetCheckedRows();
                if (rows.Length > 0)
                {
                    SendViaEmailForm frm = new SendViaEmailForm();
                    foreach (GridEXRow row in rows)
                    {
                        SearchResult doc = row.DataRow as SearchResult;
                        if (doc != null)
                        {
                            frm.AddDocumentForSendViaEmail(
                                                doc.DocumentKey,
                                                doc.VersionKey,
                                                doc.ContactKey,
                                                doc.ApplicationTypeName);
                        }
                    }
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (frm.RequireRefreshParentView)
                        {
                            this.RefreshCheckedDocs();
                        }
                    }
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }

        /// <summary>
        /// Uses the same ContactSendviaEmail permission as sending. A confirmed marking always
        /// refreshes the ticked rows.
        /// </summary>
        private void SideBarCallBack_Tasks_MarkAsSent(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactSendviaEmail);
            if (hasPermission)
            {
                if (!CheckDocTicked())
                {
                    return;
                }
                GridEXRow[] rows = gridEX1.GetCheckedRows();
                if (rows.Length > 0)
                {
                    MarkAsSentForm frmMarkAsSent = new MarkAsSentForm(this.LoginEmpKey);
                    foreach (GridEXRow row in rows)
                    {
                        SearchResult doc = row.DataRow as SearchResult;
                        if (doc != null)
                        {
                            frmMarkAsSent.AddDocumentForMarkAsSent(
                                                doc.DocumentKey,
                                                doc.VersionKey,
                                                doc.ApplicationTypeName);
                        }
                    }
                    if (frmMarkAsSent.ShowDialog(this) == DialogResult.OK)
                    {
                        this.RefreshCheckedDocs();
                    }
                }

            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }

        /// <summary>
        /// Same steps as mItemProperties_Click, but this path also warns when no row is current.
        /// </summary>
        private void SideBarCallBack_Tasks_Properties(object sender, SideBarEventArgs e)
        {
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactProperties);
            if (hasPermission)
            {
                SearchResult result = this.GetSelectedDocument();
                if (result != null)
                {
                    bool confirmSave = VALNEVIK.KM.UI.CommonUI.DM.Commands.Documents.Cmd_DocumentProperties.Execute(result.DocumentKey, result.VersionKey);
                    // could have been edited
                    if (confirmSave)
                    {
                        result.Refresh(this.LoginEmpId, this.CurrentDbConnection);
                    }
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
        /// Checks for ticked rows before the permission, the reverse of Print's order. A confirmed
        /// export unticks all records instead of refreshing them.
        /// </summary>
        private void SideBarCallBack_Tasks_ExportItems(object sender, SideBarEventArgs e)
        {
            bool checkResult = CheckDocTicked();
            if (!checkResult)
            {
                return;
            }
            
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactExportDocument);
            if (!hasPermission)
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
                return;
            }
            GridEXRow[] rows = gridEX1.GetCheckedRows();
            if (rows.Length > 0)
            {
                ExportMultiDocumentsForm frm = new ExportMultiDocumentsForm(this.LoginEmpKey);
                foreach (GridEXRow row in rows)
                {
                    SearchResult doc = row.DataRow as SearchResult;
                    if (doc != null)
                    {
                        frm.AddDocumentForExport(doc.DocumentKey, doc.VersionKey,
                                                doc.Title, doc.ApplicationTypeName, doc.IsFileNote);
                    }
                }
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    gridEX1.UnCheckAllRecords();
                }
            }
        }

        /// <summary>
        /// Passes the ticked documents to the soft-delete form and refreshes them after the user
        /// confirms.
        /// </summary>
        private void SideBarCallBack_Tasks_TrashItems(object sender, SideBarEventArgs e)
        {
            // Has checked
            bool checkResult = CheckDocTicked();
            if (!checkResult)
            {
                return;
            }
            
            GridEXRow[] rows = gridEX1.GetCheckedRows();
            if (rows.Length > 0)
            {
                SoftDeleteDocumentsForm frm = new SoftDeleteDocumentsForm(this.LoginEmpKey);
                foreach (GridEXRow row in rows)
                {
                    SearchResult doc = row.DataRow as SearchResult;
                    if (doc != null)
                    {
                        frm.AddDocumentForDelete(doc.DocumentKey, doc.Title, doc.ApplicationTypeName);
                    }
                }
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.RefreshCheckedDocs();
                }
            }
        }

        #endregion

        #region Approval
        /// <summary>
        /// Each approval callback builds a DMApprovalController for the current row's document and
        /// version and refreshes the row when the step reports success. The three intermediate
        /// steps are registered only outside AO mode.
        /// </summary>
        private void SideBarCallBack_Approval_InProgress(object sender, SideBarEventArgs e)
        {
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                DMApprovalController docApproval = new DMApprovalController(this.LoginEmpKey,
                                                result.DocumentKey, result.VersionKey);
                if (docApproval.DoInProgess())
                {
                    result.Refresh(this.LoginEmpId, this.CurrentDbConnection);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
            }
        }

        private void SideBarCallBack_Approval_Rework(object sender, SideBarEventArgs e)
        {
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                DMApprovalController docApproval = new DMApprovalController(this.LoginEmpKey,
                                                result.DocumentKey, result.VersionKey);
                if (docApproval.DoRework())
                {
                    result.Refresh(this.LoginEmpId, this.CurrentDbConnection);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
            }
        }

        private void SideBarCallBack_Approval_AwaitingApproval(object sender, SideBarEventArgs e)
        {
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                DMApprovalController docApproval = new DMApprovalController(this.LoginEmpKey,
                                                result.DocumentKey, result.VersionKey);
                if (docApproval.DoAwaitingApproval())
                {
                    result.Refresh(this.LoginEmpId, this.CurrentDbConnection);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
            }
        }

        private void SideBarCallBack_Approval_Approve(object sender, SideBarEventArgs e)
        {
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                DMApprovalController docApproval = new DMApprovalController(this.LoginEmpKey,
                                                result.DocumentKey, result.VersionKey);
                if (docApproval.DoApproveOrComplete())
                {
                    result.Refresh(this.LoginEmpId, this.CurrentDbConnection);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
            }
        }

        /// <summary>
        /// Only displays the status, so the row is not refreshed.
        /// </summary>
        private void SideBarCallBack_ViewStatus(object sender, SideBarEventArgs e)
        {
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                DMApprovalController docApproval = new DMApprovalController(this.LoginEmpKey,
                                                result.DocumentKey, result.VersionKey);
                docApproval.DoShowStatus();
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
            }
        }

        #endregion
        #region Export to Excel
        /// <summary>
        /// Exports the grid as shown to Excel after a yes/no confirmation. No row needs to be
        /// ticked or selected.
        /// </summary>
        private void SideBarCallBack_Tasks_ExportToExcel(object sender, SideBarEventArgs e)
        {
            bool doExport = (DMMessageBox.ShowYesNoMessage(Resources.Confirm_Export_List_to_Excel) == DialogResult.Yes);
            if (doExport)
            {
                this.Cursor = Cursors.WaitCursor;
                VALNEVIK.KM.UI.CommonUI.FlatGrid.DoExportGridToExcel(gridEX1);
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        // Handle Refresh button on sidebar
        private void OnRefreshClicked(object sender, SideBarEventArgs e)
        {
            // Repeats the search for the current mode from page 1, rebuilding the query from the
            // current inputs rather than reusing m_savedQueryString. A query run from the syntax
            // panel is therefore replaced by one built from the boxes.
            if (this.optSearchDocId.Checked)
            {
                DoSearchDocumentId();
            }
            else
            {
                DoSearchText();
            }
        }
        #endregion

        private void lnkSearchHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Central.Instance.DisplayHelpForTag(Resources.VALNEVIK_KM_UI_DMCentralPlugIn_SearchHelp);
        }

        private void lnkShowCriteria_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Tests the text that ShowSyntaxPanel set: a View prefix means the panel is hidden, so
            // it is shown.
            if (lnkShowCriteria.Text.StartsWith("View"))
            {
                this.ShowSyntaxPanel(true);
            }
            else
            {
                this.ShowSyntaxPanel(false);
            }
        }

        #region Context Menu - Implementation
        /// <summary>
        /// The single-document commands below all take the current row. When a command reports
        /// success they refresh that row, so its check-out icon and menu states follow. With no
        /// current row they show a warning.
        /// </summary>
        private void Tasks_CheckOut()
        {
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                bool success = Cmd_CheckOutDocument.Execute(
                    this, 
                    result.DocumentKey, 
                    result.VersionKey, 
                    this.LoginEmpKey, 
                    result.IsFileNote);
                if (success)
                {
                    result.Refresh(this.LoginEmpId, this.CurrentDbConnection);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
            }
        }

        private void Tasks_CheckIn()
        {
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                bool success = Cmd_CheckInDocument.Execute(
                    this, 
                    result.DocumentKey, 
                    result.VersionKey, 
                    this.LoginEmpKey,
                    result.IsFileNote);
                if (success)
                {
                    result.Refresh(this.LoginEmpId, this.CurrentDbConnection);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
            }
        }

        private void Tasks_UndoCheckOut()
        {
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                bool success = Cmd_UndoCheckOut.Execute(
                    this, 
                    result.DocumentKey, 
                    result.VersionKey, 
                    this.LoginEmpKey,
                    result.IsFileNote);
                if (success)
                {
                    result.Refresh(this.LoginEmpId, this.CurrentDbConnection);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
            }
        }

        private void Tasks_CheckOutInfo()
        {
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                // Information only, so nothing is refreshed.
                Cmd_CheckedOutInfo.Execute(result.DocumentKey, result.VersionKey, result.IsFileNote);
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
            }
        }

        private void Tasks_Export()
        {
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                bool success = Cmd_ExportDocument.Execute(
                    this, 
                    result.DocumentKey, 
                    result.VersionKey, 
                    this.LoginEmpKey,
                    result.IsFileNote);

                if (success)
                {
                    result.Refresh(this.LoginEmpId, this.CurrentDbConnection);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
            }
        }

        private void Tasks_Versions()
        {
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                // Versions are requested by document key alone. File notes get an error message
                // instead.
                if (!result.IsFileNote)
                {
                    VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents.Cmd_DocumentVersions.Execute(result.DocumentKey);
                }
                else
                {
                    DMMessageBox.ShowErrorMessage(Resources.MSG_Error_Select_Doc_Is_FileNote);
                }
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
            }
        }

        private void Tasks_AuditTrail()
        {
            SearchResult result = this.GetSelectedDocument();
            if (result != null)
            {
                // Audit history is requested by document key only, without the version.
                Cmd_DocumentAuditHistory.Execute(result.DocumentKey);
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_Select_single_Doc);
            }
        }
        #endregion

        /// <summary>
        /// Tab and Shift+Tab move focus to the next or previous control instead of moving inside
        /// the grid. Setting Handled stops the grid's own Tab handling.
        /// </summary>
        private void gridEX1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                bool forward = !e.Shift;
                this.SelectNextControl(gridEX1, forward, true, true, true);
                e.Handled = true;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Container for the components created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkIncludeArchived;
        private System.Windows.Forms.GroupBox grpSearchFor;
        private Janus.Windows.EditControls.UIComboBox cboAuthor;
        private System.Windows.Forms.Label lblAuthor;
        private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox txtSearchText;
        private System.Windows.Forms.Label lblCollapse;
        private System.Windows.Forms.Button cmdCollapse;
        private Janus.Windows.EditControls.UIButton cmdSearch;
        private System.Windows.Forms.ContextMenuStrip gridContextMenuStrip;
        /// <summary>
        /// Designed against SearchResult. DoQuery replaces its DataSource with a filtered list, or
        /// with null when there is no result.
        /// </summary>
        private System.Windows.Forms.BindingSource searchResultListBindingSource;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private System.Windows.Forms.Label lblResultCount;
        private System.Windows.Forms.ToolStripMenuItem mItemFieldChooser;
        /// <summary>
        /// Designer instance. LoadAuthorList replaces this field with a new dataset before binding
        /// the combo.
        /// </summary>
        private DMGetAllAuthorTDSet dmGetAllAuthorTDSet1;
        private System.Windows.Forms.ToolStripMenuItem mItemRefreshRow;
        private System.Windows.Forms.ToolStripMenuItem mItemEdit;
        private System.Windows.Forms.ToolStripMenuItem mItemView;
        private System.Windows.Forms.ToolStripMenuItem mItemCheckOut;
        private System.Windows.Forms.ToolStripMenuItem mItemCheckIn;
        private System.Windows.Forms.ToolStripMenuItem mItemUndoCheckOut;
        private System.Windows.Forms.ToolStripMenuItem mItemCheckOutInfo;
        private System.Windows.Forms.ToolStripMenuItem mItemExport;
        private System.Windows.Forms.ToolStripMenuItem mItemVersions;
        private System.Windows.Forms.ToolStripMenuItem mItemAuditTrail;
        private System.Windows.Forms.ToolStripMenuItem mItemProperties;
        private System.Windows.Forms.ToolStripSeparator mItemSeparator1;
        private System.Windows.Forms.ToolStripSeparator mItemSeparator2;
        private System.Windows.Forms.ToolStripSeparator mItemSeparator3;
        private System.Windows.Forms.ToolStripSeparator mItemSeparator4;
        /// <summary>
        /// Its items are enabled by SetNavigatorStatus, and their clicks and the position box's
        /// Enter key are handled by this form's paging handlers.
        /// </summary>
        private System.Windows.Forms.BindingNavigator searchNavigator;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.LinkLabel lnkSearchHelp;
        /// <summary>
        /// Checked by default in InitializeComponent, so contents is searched unless the user
        /// unticks it.
        /// </summary>
        private System.Windows.Forms.CheckBox chkFullText;
        private System.Windows.Forms.ToolStripMenuItem mItemViewTaskList;
        private System.Windows.Forms.RadioButton optSearchDocId;
        private System.Windows.Forms.RadioButton optSearchText;
        private System.Windows.Forms.Label lblOr;
        private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox txtDocumentID;
        private System.Windows.Forms.CheckBox chkShowTopVersionOnly;
        private System.Windows.Forms.Panel panelSyntax;
        /// <summary>
        /// Shows the query last sent, written by StartNewSearch. The user can edit it and run it
        /// with cmdSearch2.
        /// </summary>
        private System.Windows.Forms.TextBox txtRawSearchText;
        private Janus.Windows.EditControls.UIButton cmdSearch2;
        private System.Windows.Forms.LinkLabel lnkShowCriteria;

        /// <summary>
        /// Disposes the designer components, then lets the base form dispose itself.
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
        /// Designer-built layout that also wires every event handler in this class. The full-text
        /// and current-version checkboxes start checked, the grid starts with collapsed groups, and
        /// the navigator's count text is replaced by SetNavigatorStatus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout4 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMFullTextSearchForm));
            this.chkIncludeArchived = new System.Windows.Forms.CheckBox();
            this.grpSearchFor = new System.Windows.Forms.GroupBox();
            this.chkShowTopVersionOnly = new System.Windows.Forms.CheckBox();
            this.optSearchDocId = new System.Windows.Forms.RadioButton();
            this.optSearchText = new System.Windows.Forms.RadioButton();
            this.lblOr = new System.Windows.Forms.Label();
            this.txtDocumentID = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.chkFullText = new System.Windows.Forms.CheckBox();
            this.cboAuthor = new Janus.Windows.EditControls.UIComboBox();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.txtSearchText = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lblCollapse = new System.Windows.Forms.Label();
            this.cmdCollapse = new System.Windows.Forms.Button();
            this.cmdSearch = new Janus.Windows.EditControls.UIButton();
            this.gridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mItemFieldChooser = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemRefreshRow = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemViewTaskList = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemCheckOut = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemCheckIn = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemUndoCheckOut = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemCheckOutInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemVersions = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemAuditTrail = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.searchResultListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblResultCount = new System.Windows.Forms.Label();
            this.dmGetAllAuthorTDSet1 = new DMGetAllAuthorTDSet();
            this.searchNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.lnkSearchHelp = new System.Windows.Forms.LinkLabel();
            this.panelSyntax = new System.Windows.Forms.Panel();
            this.cmdSearch2 = new Janus.Windows.EditControls.UIButton();
            this.txtRawSearchText = new System.Windows.Forms.TextBox();
            this.lnkShowCriteria = new System.Windows.Forms.LinkLabel();
            this.grpSearchFor.SuspendLayout();
            this.gridContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchResultListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmGetAllAuthorTDSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchNavigator)).BeginInit();
            this.searchNavigator.SuspendLayout();
            this.panelSyntax.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkIncludeArchived
            // 
            this.chkIncludeArchived.AutoSize = true;
            this.chkIncludeArchived.Location = new System.Drawing.Point(342, 48);
            this.chkIncludeArchived.Name = "chkIncludeArchived";
            this.chkIncludeArchived.Size = new System.Drawing.Size(133, 17);
            this.chkIncludeArchived.TabIndex = 7;
            this.chkIncludeArchived.Text = "&Include Archived items";
            this.chkIncludeArchived.UseVisualStyleBackColor = true;
            // 
            // grpSearchFor
            // 
            this.grpSearchFor.Controls.Add(this.chkShowTopVersionOnly);
            this.grpSearchFor.Controls.Add(this.optSearchDocId);
            this.grpSearchFor.Controls.Add(this.optSearchText);
            this.grpSearchFor.Controls.Add(this.lblOr);
            this.grpSearchFor.Controls.Add(this.txtDocumentID);
            this.grpSearchFor.Controls.Add(this.chkFullText);
            this.grpSearchFor.Controls.Add(this.cboAuthor);
            this.grpSearchFor.Controls.Add(this.lblAuthor);
            this.grpSearchFor.Controls.Add(this.chkIncludeArchived);
            this.grpSearchFor.Controls.Add(this.txtSearchText);
            this.grpSearchFor.Location = new System.Drawing.Point(12, 18);
            this.grpSearchFor.Name = "grpSearchFor";
            this.grpSearchFor.Size = new System.Drawing.Size(748, 75);
            this.grpSearchFor.TabIndex = 1;
            this.grpSearchFor.TabStop = false;
            this.grpSearchFor.Text = "Search for :";
            // 
            // chkShowTopVersionOnly
            // 
            this.chkShowTopVersionOnly.AutoSize = true;
            this.chkShowTopVersionOnly.Checked = true;
            this.chkShowTopVersionOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowTopVersionOnly.Location = new System.Drawing.Point(25, 48);
            this.chkShowTopVersionOnly.Name = "chkShowTopVersionOnly";
            this.chkShowTopVersionOnly.Size = new System.Drawing.Size(148, 17);
            this.chkShowTopVersionOnly.TabIndex = 5;
            this.chkShowTopVersionOnly.Text = "Show current version only";
            this.chkShowTopVersionOnly.UseVisualStyleBackColor = true;
            this.chkShowTopVersionOnly.CheckedChanged += new System.EventHandler(this.chkShowTopVersionOnly_CheckedChanged);
            // 
            // optSearchDocId
            // 
            this.optSearchDocId.AutoSize = true;
            this.optSearchDocId.Location = new System.Drawing.Point(553, 20);
            this.optSearchDocId.Name = "optSearchDocId";
            this.optSearchDocId.Size = new System.Drawing.Size(93, 17);
            this.optSearchDocId.TabIndex = 3;
            this.optSearchDocId.TabStop = true;
            this.optSearchDocId.Text = "Reference no:";
            this.optSearchDocId.UseVisualStyleBackColor = true;
            // 
            // optSearchText
            // 
            this.optSearchText.AutoSize = true;
            this.optSearchText.Location = new System.Drawing.Point(12, 20);
            this.optSearchText.Name = "optSearchText";
            this.optSearchText.Size = new System.Drawing.Size(49, 17);
            this.optSearchText.TabIndex = 29;
            this.optSearchText.TabStop = true;
            this.optSearchText.Text = "Text:";
            this.optSearchText.UseVisualStyleBackColor = true;
            // 
            // lblOr
            // 
            this.lblOr.AutoSize = true;
            this.lblOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOr.Location = new System.Drawing.Point(519, 22);
            this.lblOr.Name = "lblOr";
            this.lblOr.Size = new System.Drawing.Size(25, 13);
            this.lblOr.TabIndex = 32;
            this.lblOr.Text = "OR";
            // 
            // txtDocumentID
            // 
            this.txtDocumentID.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtDocumentID.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtDocumentID.Location = new System.Drawing.Point(652, 18);
            this.txtDocumentID.MandatoryField = false;
            this.txtDocumentID.Name = "txtDocumentID";
            this.txtDocumentID.Size = new System.Drawing.Size(80, 20);
            this.txtDocumentID.TabIndex = 4;
            this.txtDocumentID.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtDocumentID.Enter += new System.EventHandler(this.txtDocumentID_Enter);
            this.txtDocumentID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDocumentID_KeyDown);
            // 
            // chkFullText
            // 
            this.chkFullText.AutoSize = true;
            this.chkFullText.Checked = true;
            this.chkFullText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFullText.Location = new System.Drawing.Point(211, 48);
            this.chkFullText.Name = "chkFullText";
            this.chkFullText.Size = new System.Drawing.Size(97, 17);
            this.chkFullText.TabIndex = 6;
            this.chkFullText.Text = "F&ull text search";
            this.chkFullText.UseVisualStyleBackColor = true;
            // 
            // cboAuthor
            // 
            this.cboAuthor.Location = new System.Drawing.Point(370, 18);
            this.cboAuthor.Name = "cboAuthor";
            this.cboAuthor.Size = new System.Drawing.Size(135, 20);
            this.cboAuthor.TabIndex = 2;
            this.cboAuthor.Enter += new System.EventHandler(this.cboAuthor_Enter);
            // 
            // lblAuthor
            // 
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Location = new System.Drawing.Point(323, 22);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(41, 13);
            this.lblAuthor.TabIndex = 23;
            this.lblAuthor.Text = "Author:";
            // 
            // txtSearchText
            // 
            this.txtSearchText.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtSearchText.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtSearchText.Location = new System.Drawing.Point(67, 18);
            this.txtSearchText.MandatoryField = false;
            this.txtSearchText.Name = "txtSearchText";
            this.txtSearchText.Size = new System.Drawing.Size(250, 20);
            this.txtSearchText.TabIndex = 1;
            this.txtSearchText.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtSearchText.Enter += new System.EventHandler(this.txtSearchText_Enter);
            this.txtSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchText_KeyDown);
            // 
            // lblCollapse
            // 
            this.lblCollapse.AutoSize = true;
            this.lblCollapse.BackColor = System.Drawing.Color.Transparent;
            this.lblCollapse.Location = new System.Drawing.Point(27, 109);
            this.lblCollapse.Name = "lblCollapse";
            this.lblCollapse.Size = new System.Drawing.Size(43, 13);
            this.lblCollapse.TabIndex = 34;
            this.lblCollapse.Text = "Expand";
            // 
            // cmdCollapse
            // 
            this.cmdCollapse.BackColor = System.Drawing.Color.Transparent;
            this.cmdCollapse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCollapse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCollapse.Location = new System.Drawing.Point(11, 107);
            this.cmdCollapse.Name = "cmdCollapse";
            this.cmdCollapse.Size = new System.Drawing.Size(17, 18);
            this.cmdCollapse.TabIndex = 32;
            this.cmdCollapse.TabStop = false;
            this.cmdCollapse.Text = "+";
            this.cmdCollapse.UseVisualStyleBackColor = false;
            this.cmdCollapse.Click += new System.EventHandler(this.cmdCollapse_Click);
            // 
            // cmdSearch
            // 
            this.cmdSearch.Location = new System.Drawing.Point(776, 31);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(80, 25);
            this.cmdSearch.TabIndex = 2;
            this.cmdSearch.Text = "&Search";
            this.cmdSearch.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // gridContextMenuStrip
            // 
            this.gridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemFieldChooser,
            this.mItemSeparator1,
            this.mItemRefreshRow,
            this.mItemSeparator2,
            this.mItemEdit,
            this.mItemView,
            this.mItemViewTaskList,
            this.mItemSeparator3,
            this.mItemCheckOut,
            this.mItemCheckIn,
            this.mItemUndoCheckOut,
            this.mItemCheckOutInfo,
            this.mItemExport,
            this.mItemVersions,
            this.mItemSeparator4,
            this.mItemAuditTrail,
            this.mItemProperties});
            this.gridContextMenuStrip.Name = "gridContextMenuStrip";
            this.gridContextMenuStrip.Size = new System.Drawing.Size(168, 314);
            this.gridContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenuStrip_Opening);
            // 
            // mItemFieldChooser
            // 
            this.mItemFieldChooser.Name = "mItemFieldChooser";
            this.mItemFieldChooser.Size = new System.Drawing.Size(167, 22);
            this.mItemFieldChooser.Text = "Field Chooser";
            this.mItemFieldChooser.Click += new System.EventHandler(this.mItemFieldChooser_Click);
            // 
            // mItemSeparator1
            // 
            this.mItemSeparator1.Name = "mItemSeparator1";
            this.mItemSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // mItemRefreshRow
            // 
            this.mItemRefreshRow.Name = "mItemRefreshRow";
            this.mItemRefreshRow.Size = new System.Drawing.Size(167, 22);
            this.mItemRefreshRow.Text = "Refresh row";
            this.mItemRefreshRow.Click += new System.EventHandler(this.mItemRefreshRow_Click);
            // 
            // mItemSeparator2
            // 
            this.mItemSeparator2.Name = "mItemSeparator2";
            this.mItemSeparator2.Size = new System.Drawing.Size(164, 6);
            // 
            // mItemEdit
            // 
            this.mItemEdit.Name = "mItemEdit";
            this.mItemEdit.Size = new System.Drawing.Size(167, 22);
            this.mItemEdit.Text = "Edit";
            this.mItemEdit.Click += new System.EventHandler(this.mItemEdit_Click);
            // 
            // mItemView
            // 
            this.mItemView.Name = "mItemView";
            this.mItemView.Size = new System.Drawing.Size(167, 22);
            this.mItemView.Text = "View";
            this.mItemView.Click += new System.EventHandler(this.mItemView_Click);
            // 
            // mItemViewTaskList
            // 
            this.mItemViewTaskList.Name = "mItemViewTaskList";
            this.mItemViewTaskList.Size = new System.Drawing.Size(167, 22);
            this.mItemViewTaskList.Text = "View To Do";
            this.mItemViewTaskList.Click += new System.EventHandler(this.mItemViewTaskList_Click);
            // 
            // mItemSeparator3
            // 
            this.mItemSeparator3.Name = "mItemSeparator3";
            this.mItemSeparator3.Size = new System.Drawing.Size(164, 6);
            // 
            // mItemCheckOut
            // 
            this.mItemCheckOut.Name = "mItemCheckOut";
            this.mItemCheckOut.Size = new System.Drawing.Size(167, 22);
            this.mItemCheckOut.Text = "Check out...";
            this.mItemCheckOut.Click += new System.EventHandler(this.mItemCheckOut_Click);
            // 
            // mItemCheckIn
            // 
            this.mItemCheckIn.Name = "mItemCheckIn";
            this.mItemCheckIn.Size = new System.Drawing.Size(167, 22);
            this.mItemCheckIn.Text = "Check in...";
            this.mItemCheckIn.Click += new System.EventHandler(this.mItemCheckIn_Click);
            // 
            // mItemUndoCheckOut
            // 
            this.mItemUndoCheckOut.Name = "mItemUndoCheckOut";
            this.mItemUndoCheckOut.Size = new System.Drawing.Size(167, 22);
            this.mItemUndoCheckOut.Text = "Undo check out...";
            this.mItemUndoCheckOut.Click += new System.EventHandler(this.mItemUndoCheckOut_Click);
            // 
            // mItemCheckOutInfo
            // 
            this.mItemCheckOutInfo.Name = "mItemCheckOutInfo";
            this.mItemCheckOutInfo.Size = new System.Drawing.Size(167, 22);
            this.mItemCheckOutInfo.Text = "Check out info...";
            this.mItemCheckOutInfo.Click += new System.EventHandler(this.mItemCheckOutInfo_Click);
            // 
            // mItemExport
            // 
            this.mItemExport.Name = "mItemExport";
            this.mItemExport.Size = new System.Drawing.Size(167, 22);
            this.mItemExport.Text = "Export...";
            this.mItemExport.Click += new System.EventHandler(this.mItemExport_Click);
            // 
            // mItemVersions
            // 
            this.mItemVersions.Name = "mItemVersions";
            this.mItemVersions.Size = new System.Drawing.Size(167, 22);
            this.mItemVersions.Text = "Versions";
            this.mItemVersions.Click += new System.EventHandler(this.mItemVersions_Click);
            // 
            // mItemSeparator4
            // 
            this.mItemSeparator4.Name = "mItemSeparator4";
            this.mItemSeparator4.Size = new System.Drawing.Size(164, 6);
            // 
            // mItemAuditTrail
            // 
            this.mItemAuditTrail.Name = "mItemAuditTrail";
            this.mItemAuditTrail.Size = new System.Drawing.Size(167, 22);
            this.mItemAuditTrail.Text = "Audit Trail";
            this.mItemAuditTrail.Click += new System.EventHandler(this.mItemAuditTrail_Click);
            // 
            // mItemProperties
            // 
            this.mItemProperties.Name = "mItemProperties";
            this.mItemProperties.Size = new System.Drawing.Size(167, 22);
            this.mItemProperties.Text = "Properties";
            this.mItemProperties.Click += new System.EventHandler(this.mItemProperties_Click);
            // 
            // gridEX1
            // 
            this.gridEX1.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.AlternatingColors = true;
            this.gridEX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEX1.ColumnAutoResize = true;
            this.gridEX1.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.DataSource = this.searchResultListBindingSource;
            gridEXLayout4.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
            this.gridEX1.DesignTimeLayout = gridEXLayout4;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridEX1.FilterRowInfoText = "Click here to enter filter criteria";
            this.gridEX1.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.gridEX1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.Location = new System.Drawing.Point(11, 130);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(862, 172);
            this.gridEX1.TabIndex = 4;
            this.gridEX1.UpdateOnLeave = false;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
            this.gridEX1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridEX1_FormattingRow);
            this.gridEX1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridEX1_KeyDown);
            this.gridEX1.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEX1_LinkClicked);
            this.gridEX1.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridEX1_RowDoubleClick);
            // 
            // searchResultListBindingSource
            // 
            this.searchResultListBindingSource.DataSource = typeof(VALNEVIK.KM.RemoteIndex.Client.SearchResult);
            // 
            // lblResultCount
            // 
            this.lblResultCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblResultCount.AutoSize = true;
            this.lblResultCount.Location = new System.Drawing.Point(8, 422);
            this.lblResultCount.Name = "lblResultCount";
            this.lblResultCount.Size = new System.Drawing.Size(119, 13);
            this.lblResultCount.TabIndex = 40;
            this.lblResultCount.Text = "Total documents found:";
            // 
            // dmGetAllAuthorTDSet1
            // 
            this.dmGetAllAuthorTDSet1.DataSetName = "DMGetAllAuthorTDSet";
            this.dmGetAllAuthorTDSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // searchNavigator
            // 
            this.searchNavigator.AddNewItem = null;
            this.searchNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.searchNavigator.CountItem = this.bindingNavigatorCountItem;
            this.searchNavigator.DeleteItem = null;
            this.searchNavigator.Dock = System.Windows.Forms.DockStyle.None;
            this.searchNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.searchNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.searchNavigator.Location = new System.Drawing.Point(665, 417);
            this.searchNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.searchNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.searchNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.searchNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.searchNavigator.Name = "searchNavigator";
            this.searchNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.searchNavigator.Size = new System.Drawing.Size(194, 25);
            this.searchNavigator.TabIndex = 7;
            this.searchNavigator.TabStop = true;
            this.searchNavigator.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of pages";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            this.bindingNavigatorMoveFirstItem.Click += new System.EventHandler(this.bindingNavigatorMoveFirstItem_Click);
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            this.bindingNavigatorMovePreviousItem.Click += new System.EventHandler(this.bindingNavigatorMovePreviousItem_Click);
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AcceptsTab = true;
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            this.bindingNavigatorPositionItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bindingNavigatorPositionItem_KeyDown);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            this.bindingNavigatorMoveNextItem.Click += new System.EventHandler(this.bindingNavigatorMoveNextItem_Click);
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            this.bindingNavigatorMoveLastItem.Click += new System.EventHandler(this.bindingNavigatorMoveLastItem_Click);
            // 
            // lnkSearchHelp
            // 
            this.lnkSearchHelp.AutoSize = true;
            this.lnkSearchHelp.Location = new System.Drawing.Point(784, 63);
            this.lnkSearchHelp.Name = "lnkSearchHelp";
            this.lnkSearchHelp.Size = new System.Drawing.Size(66, 13);
            this.lnkSearchHelp.TabIndex = 3;
            this.lnkSearchHelp.TabStop = true;
            this.lnkSearchHelp.Text = "Search Help";
            this.lnkSearchHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSearchHelp_LinkClicked);
            // 
            // panelSyntax
            // 
            this.panelSyntax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSyntax.Controls.Add(this.cmdSearch2);
            this.panelSyntax.Controls.Add(this.txtRawSearchText);
            this.panelSyntax.Location = new System.Drawing.Point(11, 307);
            this.panelSyntax.Name = "panelSyntax";
            this.panelSyntax.Size = new System.Drawing.Size(862, 100);
            this.panelSyntax.TabIndex = 5;
            // 
            // cmdSearch2
            // 
            this.cmdSearch2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdSearch2.Location = new System.Drawing.Point(765, 29);
            this.cmdSearch2.Name = "cmdSearch2";
            this.cmdSearch2.Size = new System.Drawing.Size(80, 25);
            this.cmdSearch2.TabIndex = 2;
            this.cmdSearch2.Text = "Search";
            this.cmdSearch2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cmdSearch2.Click += new System.EventHandler(this.cmdSearch2_Click);
            // 
            // txtRawSearchText
            // 
            this.txtRawSearchText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRawSearchText.Location = new System.Drawing.Point(19, 29);
            this.txtRawSearchText.Multiline = true;
            this.txtRawSearchText.Name = "txtRawSearchText";
            this.txtRawSearchText.Size = new System.Drawing.Size(730, 52);
            this.txtRawSearchText.TabIndex = 1;
            // 
            // lnkShowCriteria
            // 
            this.lnkShowCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkShowCriteria.AutoSize = true;
            this.lnkShowCriteria.Location = new System.Drawing.Point(511, 422);
            this.lnkShowCriteria.Name = "lnkShowCriteria";
            this.lnkShowCriteria.Size = new System.Drawing.Size(102, 13);
            this.lnkShowCriteria.TabIndex = 6;
            this.lnkShowCriteria.TabStop = true;
            this.lnkShowCriteria.Text = "View Search Criteria";
            this.lnkShowCriteria.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkShowCriteria_LinkClicked);
            // 
            // DMFullTextSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(882, 455);
            this.Controls.Add(this.lnkShowCriteria);
            this.Controls.Add(this.panelSyntax);
            this.Controls.Add(this.lnkSearchHelp);
            this.Controls.Add(this.lblResultCount);
            this.Controls.Add(this.gridEX1);
            this.Controls.Add(this.grpSearchFor);
            this.Controls.Add(this.lblCollapse);
            this.Controls.Add(this.searchNavigator);
            this.Controls.Add(this.cmdCollapse);
            this.Controls.Add(this.cmdSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DMFullTextSearchForm";
            this.Text = "Find Documents";
            this.Load += new System.EventHandler(this.DMFullTextSearchForm_Load);
            this.grpSearchFor.ResumeLayout(false);
            this.grpSearchFor.PerformLayout();
            this.gridContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchResultListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmGetAllAuthorTDSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchNavigator)).EndInit();
            this.searchNavigator.ResumeLayout(false);
            this.searchNavigator.PerformLayout();
            this.panelSyntax.ResumeLayout(false);
            this.panelSyntax.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
