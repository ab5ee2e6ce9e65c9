/*
 * Drives three pages of the document migration wizard: client document setup, client setup
 * validation, and contact document setup. The client pages edit the ClientSetup table held in
 * _docMigration.DataMigrationSetup through gridClientDirLevel, where each row is one directory
 * level ordered by DirLevel. Per-level mapping details from the mapping dialogs are stored in
 * ClientDirLevelMapData, keyed by ClientLevelId. Each page has a Reset method that fills controls
 * from _docMigration, a Save method that writes control values back, and a Validate method that
 * returns an ErrorCollection. The validation page's check reads _bIsClientDocSetupError, so
 * ResetClientDocValidationPage must run before ValidateClientDocValidationPage can report
 * anything.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Janus.Windows.EditControls;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.AF.Core.BusinessLogic;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public partial class DMDocumentMigrationForm : KMBaseForm, CSSInterface.ICSSDisplayMainArea
    {
        #region "Client Document Setup Page"

        /// <summary>
        /// Gives the key of the filing cabinet picked in the client combo. It gives
        /// BePrimaryKey.NULL_PRIMARY_KEY when nothing is selected or when the selected value cannot
        /// be read as an int. Save stores this value and Validate reports an error when it is null.
        /// </summary>
        public BePrimaryKey DefaultClient_FilingCabinetKey
        {
            get
            {
                BePrimaryKey bePrimaryKey = BePrimaryKey.NULL_PRIMARY_KEY;

                try
                {
                    // The cast unboxes SelectedValue as an int. If the value has another type the
                    // cast throws, the empty catch swallows it, and the null key is returned.
                    if (cmbDef_FC_Clients.SelectedValue != null)
                        bePrimaryKey = new BePrimaryKey((int) cmbDef_FC_Clients.SelectedValue);
                }
                catch (Exception)
                {
                }
                return bePrimaryKey;
            }
        }

        /// <summary>
        /// Runs its body only while _bClientDocSetupReset is true and clears the flag at the end,
        /// so returning to the page later keeps the user's edits. In VPM mode the start path and
        /// the default level rows come from central configuration. In other modes any saved mapping
        /// profile is loaded into the setup data instead.
        /// </summary>
        private void ResetClientDocSetupPage()
        {
            if (!_bClientDocSetupReset)
                return;

            string startupPath = string.Empty;
            if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
            {
                startupPath = CentralConfiguration.GetConfigurationValue("DocumentCreationStartUpPath");
                string clientCode = CentralConfiguration.GetConfigurationValue("DocumentCreationClient");
                _docMigration.CreateDefaultClientDocDirLevel(clientCode);
            }
            else
            {
                // All four controls are restored to visible first, so that in modes other than AO
                // they reappear even if an earlier AO run hid them.
                lbStartLocation.Visible = true;
                tbClientStartLocation.Visible = true;
                lbSpecifyDirLevelBelow.Text = DMCentralPlugIn.Properties.Resources.DocMigrationWiz_Caption_Specify_Sub_Level;
                btnClientPreviewDir.Visible = true;

                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.AO)
                {
                    lbStartLocation.Visible = false;
                    tbClientStartLocation.Visible = false;
                    lbSpecifyDirLevelBelow.Text = DMCentralPlugIn.Properties.Resources.DocMigrationWiz_Caption_Specify_AO_Sub_Level;
                    btnClientPreviewDir.Visible = false;
                }

                // Key 1 selects the profile loaded for client directories; the contact page passes
                // key 2 to the same call.
                BePrimaryKey filingCabinetKey = new BePrimaryKey(1);
                DMMigrationMappingProfileTDSet dsMappping = _docMigration.GetClientDirMapping(filingCabinetKey);
                // Each profile row's XML is loaded in turn. The start location is taken from
                // _docMigration only when a profile set came back; otherwise startupPath stays
                // empty.
                if (dsMappping != null)
                {
                    foreach (DMMigrationMappingProfileTDSet.DMMigrationMappingProfileRow mapRow in dsMappping.DMMigrationMappingProfile.Rows)
                    {
                        string mappingXML = mapRow.MapXML;
                        LoadClientDirMapping(mappingXML);
                    }
                    startupPath = _docMigration.DocumentStartUpLocation_Client;
                }
            }

            // The combo and grid are filled after the mapping has been loaded, so they show the
            // loaded default cabinet and level rows. The reset flag is cleared last.
            tbClientStartLocation.Text = startupPath;
            LoadDefaultClient_FilingCabinetCombo();
            RefreshClientDirLevelGrid();
            _bClientDocSetupReset = false;
        }

        /// <summary>
        /// Copies the combo's cabinet key and the trimmed start location into _docMigration. The
        /// key can be the null key when nothing is chosen.
        /// </summary>
        private void SaveClientDocSetupPage()
        {
            _docMigration.DefaultClientFilingCabinet = DefaultClient_FilingCabinetKey;
            _docMigration.DocumentStartUpLocation_Client = tbClientStartLocation.Text.Trim();
        }

        /// <summary>
        /// Collects one error per broken rule; an empty collection means the page passes.
        /// UpdateData commits any cell still being edited, so the map-completed check sees the
        /// latest grid values.
        /// </summary>
        private ErrorCollection ValidateClientDocSetupPage()
        {
            ErrorCollection listOfErrors = new ErrorCollection();
            gridClientDirLevel.UpdateData();
            string startLocation = tbClientStartLocation.Text.Trim();
            
            // Only DirStructure mode requires a start folder. The folder must be non-blank and
            // must exist on disk when the check runs.
            if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure)
            {
                if (startLocation == string.Empty)
                {
                    listOfErrors.Add(tbClientStartLocation.Name, DMCentralPlugIn.Properties.Resources.DocMigrate_StartLocation_Blank);
                }
                else if (!Directory.Exists(startLocation))
                {
                    listOfErrors.Add(tbClientStartLocation.Name, DMCentralPlugIn.Properties.Resources.DocMigrate_StartLocation_Not_Exist);
                }
            }

            if (DefaultClient_FilingCabinetKey.IsNull())
            {
                listOfErrors.Add(cmbDef_FC_Clients.Name, DMCentralPlugIn.Properties.Resources.DOCMigration_Error_Client_FC);
            }
            
            if (!_docMigration.DataMigrationSetup.ValidateAllClientSetupMapCompleted())
            {
                listOfErrors.Add(gridClientDirLevel.Name, DMCentralPlugIn.Properties.Resources.DOCMigration_Error_Client_NOT_MAP);
            }

            return listOfErrors;
        }

        /// <summary>
        /// Rebinds the grid to ClientSetup, sorts it by DirLevel, and fills the drop-down lists of
        /// the DirFilingInfo and MapToDMField columns. Client Code, Client Name and Partner Name
        /// are offered only in DirStructure mode. Any exception is shown to the user and logged
        /// instead of being raised.
        /// </summary>
        private void RefreshClientDirLevelGrid()
        {            
            try
            {
                gridClientDirLevel.SetDataBinding(_docMigration.DataMigrationSetup.ClientSetup, string.Empty);

                // sort by DirLevel
                GridEXSortKey dirLevelSortKey = new GridEXSortKey(gridClientDirLevel.RootTable.Columns["DirLevel"], Janus.Windows.GridEX.SortOrder.Ascending);
                // Sorting on DirLevel keeps the displayed order in step with the level numbers
                // that the move buttons swap and that Reset_Clients_DirLevels renumbers.
                gridClientDirLevel.RootTable.SortKeys.Add(dirLevelSortKey);

                GridEXColumn colDirFilingInfo = gridClientDirLevel.RootTable.Columns["DirFilingInfo"];
                colDirFilingInfo.HasValueList = true;

                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure)
                {
                    colDirFilingInfo.ValueList.Add(new GridEXValueListItem("Client Code", "Client Code"));
                    colDirFilingInfo.ValueList.Add(new GridEXValueListItem("Client Name", "Client Name"));
                }

                colDirFilingInfo.ValueList.Add(new GridEXValueListItem("Assignment Type", "Assignment Type"));

                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure)
                {
                    colDirFilingInfo.ValueList.Add(new GridEXValueListItem("Partner Name", "Partner Name"));
                }

                colDirFilingInfo.ValueList.Add(new GridEXValueListItem("Office", "Office"));
                colDirFilingInfo.ValueList.Add(new GridEXValueListItem("Department", "Department"));
                colDirFilingInfo.ValueList.Add(new GridEXValueListItem("Date", "Date"));
                colDirFilingInfo.ValueList.Add(new GridEXValueListItem("Document Year", "Document Year"));
                colDirFilingInfo.ValueList.Add(new GridEXValueListItem("Other", "Other"));

                GridEXColumn colMapToDMField = gridClientDirLevel.RootTable.Columns["MapToDMField"];
                colMapToDMField.HasValueList = true;
                // Each item's value and text are the same literal string. DoClientDirLevelMapping
                // and ResetClientDocValidationPage compare MapToDMField against these exact
                // strings, so changing a caption here changes which mapping branch runs.
                colMapToDMField.ValueList.Add(new GridEXValueListItem("None", "None"));

                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure)
                {
                    colMapToDMField.ValueList.Add(new GridEXValueListItem("Client Code", "Client Code"));
                    colMapToDMField.ValueList.Add(new GridEXValueListItem("Client Name", "Client Name"));
                }

                colMapToDMField.ValueList.Add(new GridEXValueListItem("Filing Cabinet", "Filing Cabinet"));
                colMapToDMField.ValueList.Add(new GridEXValueListItem("Extra Field", "Extra Field"));
            }
            catch (Exception ex)
            {
                string message = "Fail to refresh VPM Client DirLevel Grid.\nReason : " + ex.Message;
                DMMessageBox.ShowErrorMessage(this, message);
                ValnevikLog.Error(message);
            }
        }

        /// <summary>
        /// Returns the ClientSetup row behind the grid's current row, or null for the new-row line
        /// or when no data row is bound.
        /// </summary>
        private DataMigrationSetupTDSet.ClientSetupRow GetSelectedClientDocSetupDataRow()
        {
            return GetClientDocSetupRow(gridClientDirLevel.GetRow());
        }

        /// <summary>
        /// The data row bound to the grid row is returned; the new-row line (index below zero)
        /// or an index past the end gives null.
        /// </summary>
        private DataMigrationSetupTDSet.ClientSetupRow GetClientDocSetupRow(GridEXRow gridRow)
        {
            DataMigrationSetupTDSet.ClientSetupRow dataRow = null;

            // The index check against ClientSetup.Count also rejects the new-row line, whose
            // RowIndex is negative.
            if (gridRow != null && gridRow.RowIndex >= 0 && gridRow.RowIndex < _docMigration.DataMigrationSetup.ClientSetup.Count)
            {
                // A grid bound to a DataTable exposes each row as a DataRowView. The as-casts give
                // null instead of throwing when the bound object is of another kind.
                System.Data.DataRowView rowView = gridRow.DataRow as System.Data.DataRowView;
                if (rowView != null)
                    dataRow = rowView.Row as DataMigrationSetupTDSet.ClientSetupRow;
            }

            return dataRow;
        }

        /// <summary>
        /// Only a link click in the RequiredMapping column on a real data row opens a mapping
        /// dialog. UpdateData must succeed first, so the dialog sees the committed MapToDMField
        /// value.
        /// </summary>
        private void gridClientDirLevel_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            DataMigrationSetupTDSet.ClientSetupRow dataRow = GetSelectedClientDocSetupDataRow();
            if ((dataRow != null) && (e.Column.Key == "RequiredMapping") && gridClientDirLevel.UpdateData())
            {
                DoClientDirLevelMapping(dataRow);
            }
        }

        /// <summary>
        /// When MapToDMField changes, the row's RequiredMapping and MapCompleted texts are
        /// recomputed from the new field, and the row starts out not completed. DirFilingInfo edits
        /// matter only on the new-row line.
        /// </summary>
        private void gridClientDirLevel_CellEdited(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            if (e.Column.Key == "MapToDMField")
            {                
                GridEXRow gridRow = gridClientDirLevel.GetRow();
                // A negative RowIndex is the grid's new-row line, which has no data row yet. It
                // gets the level after the last row; with 3 rows, RowCount + 1 gives DirLevel 4.
                if (gridRow.RowIndex < 0)
                {
                    string mapField = gridRow.Cells["MapToDMField"].Text;
                    bool bRequired = DMDocMigration.IsDMFieldRequireMapping(mapField);
                    gridRow.Cells["RequiredMapping"].Value = DataMigrationSetupTDSet.GetRequireMappingText(bRequired);
                    gridRow.Cells["MapCompleted"].Value = DataMigrationSetupTDSet.GetMappingCompletedText(bRequired, false);
                    gridRow.Cells["DirLevel"].Value = gridClientDirLevel.RowCount + 1;
                }
                else
                {
                    DataMigrationSetupTDSet.ClientSetupRow dirRow = GetSelectedClientDocSetupDataRow();
                    string mapField = gridRow.Cells["MapToDMField"].Text;
                    // Stored mapping data for this level is dropped because it was built for the
                    // previous field. The mapping dialogs rely on this, because they cast the
                    // stored data to the type of the current field.
                    _docMigration.DataMigrationSetup.RemoveClientLevelMappingData(dirRow.ClientLevelId);
                    bool bRequired = DMDocMigration.IsDMFieldRequireMapping(mapField);
                    gridRow.Cells["RequiredMapping"].Value = DataMigrationSetupTDSet.GetRequireMappingText(bRequired);
                    gridRow.Cells["MapCompleted"].Value = DataMigrationSetupTDSet.GetMappingCompletedText(bRequired, false);
                }
            }
            else if (e.Column.Key == "DirFilingInfo")
            {
                GridEXRow gridRow = gridClientDirLevel.GetRow();
                if (gridRow.RowIndex < 0)
                {
                    // A row started by choosing its filing info also gets the next level number,
                    // so a new row has a DirLevel whichever column is filled first.
                    gridRow.Cells["DirLevel"].Value = gridClientDirLevel.RowCount + 1;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation before a level is deleted; answering No cancels the deletion.
        /// </summary>
        private void gridClientDirLevel_DeletingRecord(object sender, Janus.Windows.GridEX.RowActionCancelEventArgs e)
        {
            DialogResult choice = DMMessageBox.ShowYesNoMessage(DMCentralPlugIn.Properties.Resources.DocMigrate_Confirm_Delete_Dir_Level);

            if (choice == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// After a delete, levels are renumbered so that no gap is left where the deleted level
        /// was.
        /// </summary>
        private void gridClientDirLevel_RecordsDeleted(object sender, EventArgs e)
        {
            Reset_Clients_DirLevels();
        }

        /// <summary>
        /// After an add, levels are renumbered as well, so the new row's level fits into the 1..n
        /// sequence.
        /// </summary>
        private void gridClientDirLevel_RecordAdded(object sender, EventArgs e)
        {
            Reset_Clients_DirLevels();
        }

        /// <summary>
        /// Renumbers ClientSetup rows 1..n in the order GetClientSetupSortedRows returns them. For
        /// example, rows at levels 1, 2 and 4 become 1, 2 and 3. The first AcceptChanges drops rows
        /// marked deleted before the loop reads DirLevel, since a deleted DataRow's current values
        /// cannot be read. The second AcceptChanges commits the new numbers.
        /// </summary>
        private void Reset_Clients_DirLevels()
        {
            _docMigration.DataMigrationSetup.ClientSetup.AcceptChanges();
            DataMigrationSetupTDSet.ClientSetupRow[] sortedRows = _docMigration.DataMigrationSetup.GetClientSetupSortedRows();
            int dirLevel = 1;
            foreach (DataMigrationSetupTDSet.ClientSetupRow orderedRow in sortedRows)
            {
                orderedRow.DirLevel = dirLevel;
                dirLevel++;
            }
            _docMigration.DataMigrationSetup.ClientSetup.AcceptChanges();
        }

        /// <summary>
        /// Swaps the selected row's level with the row directly above it. Selected level 3 and the
        /// row at level 2 end up as 2 and 3. Level 1 cannot move up, and nothing changes when no
        /// row holds the level above.
        /// </summary>
        private void btnMoveUpClientDirLevel_Click(object sender, EventArgs e)
        {
            DataMigrationSetupTDSet.ClientSetupRow selRow = GetSelectedClientDocSetupDataRow();

            if ((selRow != null) && (selRow.DirLevel > 1))
            {
                int prevDirLevel = selRow.DirLevel - 1;
                DataMigrationSetupTDSet.ClientSetupRow prevRow = _docMigration.DataMigrationSetup.GetClientSetupRowAtDirLevel(prevDirLevel);
                if (prevRow != null)
                {
                    prevRow.DirLevel = selRow.DirLevel;
                    selRow.DirLevel = prevDirLevel;
                    _docMigration.DataMigrationSetup.ClientSetup.AcceptChanges();
                }
            }
        }        

        /// <summary>
        /// Swaps the selected row's level with the row directly below it. The upper bound is the
        /// row count, which equals the highest level while levels run 1..n, as
        /// Reset_Clients_DirLevels keeps them.
        /// </summary>
        private void btnMoveDnClientDirLevel_Click(object sender, EventArgs e)
        {
            DataMigrationSetupTDSet.ClientSetupRow selRow = GetSelectedClientDocSetupDataRow();

            if ((selRow != null) && (selRow.DirLevel < _docMigration.DataMigrationSetup.ClientSetup.Count))
            {
                int nextDirLevel = selRow.DirLevel + 1;
                DataMigrationSetupTDSet.ClientSetupRow nextRow = _docMigration.DataMigrationSetup.GetClientSetupRowAtDirLevel(nextDirLevel);
                if (nextRow != null)
                {
                    nextRow.DirLevel = selRow.DirLevel;
                    selRow.DirLevel = nextDirLevel;
                    _docMigration.DataMigrationSetup.ClientSetup.AcceptChanges();
                }
            }            
        }

        /// <summary>
        /// Lets the user pick the start folder, opening at the current text. The text box changes
        /// only when the dialog closes with OK.
        /// </summary>
        private void tbClientStartLocation_ButtonClick(object sender, EventArgs e)
        {
            FolderBrowserDialog browserDlg = new FolderBrowserDialog();

            browserDlg.Description = "Select the start location of documents to be migrated";
            browserDlg.SelectedPath = tbClientStartLocation.Text;
            browserDlg.ShowNewFolderButton = false;

            DialogResult result = browserDlg.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                tbClientStartLocation.Text = browserDlg.SelectedPath;
            }
        }

        /// <summary>
        /// Opens a folder browser at the start location with new-folder creation off; the text box
        /// is left unchanged whatever is picked.
        /// </summary>
        private void btnClientPreviewDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog browserDlg = new FolderBrowserDialog();
            browserDlg.Description = "Preview Structure";
            browserDlg.SelectedPath = tbClientStartLocation.Text;
            browserDlg.ShowNewFolderButton = false;
            DialogResult result = browserDlg.ShowDialog(this);
        }

        /// <summary>
        /// Opens the mapping dialog for one level when its RequiredMapping text is "map". The
        /// dialog depends on MapToDMField: Filing Cabinet, Extra Field or Client Name; any other
        /// field opens nothing. Each branch edits the level's stored mapping data, or a new empty
        /// set when none is stored. On OK it copies the result back, registers a new set under
        /// ClientLevelId, and marks the level "Yes". Cancel leaves the data and the completed flag
        /// unchanged.
        /// </summary>
        private void DoClientDirLevelMapping(DataMigrationSetupTDSet.ClientSetupRow dirRow)
        {
            if (dirRow == null)
                return;

            if (dirRow.RequiredMapping == "map")
            {
                if (dirRow.MapToDMField == "Filing Cabinet")
                {
                    FolderFCMappingTDSet dirMapData = _docMigration.DataMigrationSetup.GetClientLevelMappingData(dirRow.ClientLevelId) as FolderFCMappingTDSet;
                    // bExist records whether the set came from ClientDirLevelMapData, so that only
                    // a newly created set is added under the level's id.
                    bool bExist = true;
                    if (dirMapData == null)
                    {
                        dirMapData = new FolderFCMappingTDSet();
                        bExist = false;
                    }

                    DocMigrateFCMappingForm fcMappingForm = new DocMigrateFCMappingForm();
                    // The form's filing cabinet set is passed in as the source of cabinets the
                    // folders can be mapped to.
                    fcMappingForm.InitData(DMCentralPlugIn.Properties.Resources.Client, dirRow.DirLevel, dirMapData, this._dsFilingCabinet);
                    if (fcMappingForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The dialog result is copied into the same object that is held in
                        // ClientDirLevelMapData, so an existing entry is updated in place without
                        // being added again.
                        dirMapData.CopyDataFrom(fcMappingForm.FolderFCMappingSet);
                        if (!bExist)
                        {
                            _docMigration.DataMigrationSetup.ClientDirLevelMapData.Add(dirRow.ClientLevelId, dirMapData);
                        }
                        // Setting MapCompleted to "Yes" is what ValidateAllClientSetupMapCompleted
                        // can later see. AcceptChanges commits the edit to the table.
                        dirRow.MapCompleted = "Yes";
                        _docMigration.DataMigrationSetup.ClientSetup.AcceptChanges();
                    }
                }
                else if (dirRow.MapToDMField == "Extra Field")
                {
                    FolderExtraValueMappingTDSet dirMapData = _docMigration.DataMigrationSetup.GetClientLevelMappingData(dirRow.ClientLevelId) as FolderExtraValueMappingTDSet;
                    bool bExist = true;
                    if (dirMapData == null)
                    {
                        dirMapData = new FolderExtraValueMappingTDSet();
                        bExist = false;
                    }

                    DocMigrateExtraFieldMappingForm extraFieldMappingForm = new DocMigrateExtraFieldMappingForm();
                    extraFieldMappingForm.InitData(DMCentralPlugIn.Properties.Resources.Client, dirRow.DirLevel, dirMapData);
                    if (extraFieldMappingForm.ShowDialog(this) == DialogResult.OK)
                    {
                        dirMapData.CopyDataFrom(extraFieldMappingForm.FolderExtraValueMappingSet);
                        if (!bExist)
                        {
                            _docMigration.DataMigrationSetup.ClientDirLevelMapData.Add(dirRow.ClientLevelId, dirMapData);
                        }
                        dirRow.MapCompleted = "Yes";
                        _docMigration.DataMigrationSetup.ClientSetup.AcceptChanges();
                    }
                }
                else if (dirRow.MapToDMField == "Client Name")
                {
                    FolderContactNameMappingTDSet dirMapData = _docMigration.DataMigrationSetup.GetClientLevelMappingData(dirRow.ClientLevelId) as FolderContactNameMappingTDSet;
                    bool bExist = true;
                    if (dirMapData == null)
                    {
                        dirMapData = new FolderContactNameMappingTDSet();
                        bExist = false;
                    }

                    DocMigrateContactNameMappingForm contactMappingForm = new DocMigrateContactNameMappingForm();
                    contactMappingForm.InitData(DMCentralPlugIn.Properties.Resources.Client, dirRow.DirLevel, dirMapData);
                    if (contactMappingForm.ShowDialog(this) == DialogResult.OK)
                    {
                        dirMapData.CopyDataFrom(contactMappingForm.FolderContactNameMappingSet);
                        if (!bExist)
                        {
                            _docMigration.DataMigrationSetup.ClientDirLevelMapData.Add(dirRow.ClientLevelId, dirMapData);
                        }
                        dirRow.MapCompleted = "Yes";
                        _docMigration.DataMigrationSetup.ClientSetup.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Binds the client cabinet combo to all filing cabinets, showing Name and using
        /// FilingCabinetId as the value. It then reselects the saved default. Without a cabinet set
        /// the combo is unbound and left empty.
        /// </summary>
        protected void LoadDefaultClient_FilingCabinetCombo()
        {
            if (_dsFilingCabinet!=null)
            {
                cmbDef_FC_Clients.DataSource = _dsFilingCabinet.dtGetFilingCabAll;
                cmbDef_FC_Clients.DisplayMember = "Name";
                cmbDef_FC_Clients.ValueMember = "FilingCabinetId";
                // Index -1 clears the first-item selection that binding would make, so the combo
                // shows a choice only when a saved default matches.
                cmbDef_FC_Clients.SelectedIndex = -1;
                // Set the selected Client
                if (!_docMigration.DefaultClientFilingCabinet.IsNull())
                {
                    // A stored key whose id is not in the table leaves the combo empty instead of
                    // setting a value that matches no item. Validation then reports the missing
                    // cabinet.
                    string selectQuery = string.Format("{0} = {1}", "FilingCabinetId", _docMigration.DefaultClientFilingCabinet);
                    if (_dsFilingCabinet.dtGetFilingCabAll.Select(selectQuery).Length > 0)
                        cmbDef_FC_Clients.SelectedValue = _docMigration.DefaultClientFilingCabinet.ToInt();
                }
            }
            else
            {
                cmbDef_FC_Clients.DataSource = null;
            }
        }

        #endregion

        #region "Client Document Validation"

        private void InitialResourceText_ClientDocValidation()
        {
        }

        /// <summary>
        /// Builds a readable summary of the client levels and checks the rules that the setup grid
        /// does not enforce. Every level needs filing info. Exactly one level must map to Client
        /// Code, Client Name or Contact Name. At most one level may map to Filing Cabinet. No extra
        /// field may be used twice. The outcome is shown in the status box and stored in
        /// _bIsClientDocSetupError.
        /// </summary>
        private void ResetClientDocValidationPage()
        {
            ExtraFieldsTDSet dsExt = ExtraFieldsTDSet.GetDataSet();

            string clientDirErrors = string.Empty;
            string clientDirSummary = "You have set the client documents directory mapping as:" + Environment.NewLine;
            int clientFCCount = 0;
            int clientNameCount = 0;
            ArrayList existingClientExtraFields = new ArrayList();
            bool duplicatedExtraField = false;

            DataMigrationSetupTDSet.ClientSetupRow[] rowsInSortOrder = _docMigration.DataMigrationSetup.GetClientSetupSortedRows();
            foreach(DataMigrationSetupTDSet.ClientSetupRow clientDir in rowsInSortOrder)
            {
                // The message is added once for each row without filing info, so two such rows
                // list it twice.
                if (clientDir.DirFilingInfo.Length == 0)
                {
                    clientDirErrors += "Directory Filing Information has not been specified.";
                    clientDirErrors += Environment.NewLine;
                }

                // Each level adds one summary line, for example "Level 2 = Extra Field - "
                // followed by the extra field's name.
                clientDirSummary += string.Format("Level {0} = {1}", clientDir.DirLevel, clientDir.MapToDMField);
                switch (clientDir.MapToDMField)
                {
                    case "Extra Field":
                        FolderExtraValueMappingTDSet extraMapData = _docMigration.DataMigrationSetup.GetClientLevelMappingData(clientDir.ClientLevelId) as FolderExtraValueMappingTDSet;
                        // An Extra Field level with no stored mapping, or with a null field id,
                        // adds no name and is left out of the duplicate check.
                        if (extraMapData != null && !extraMapData.ExtraFieldId.IsNull())
                        {
                            clientDirSummary += string.Format(" - {0}", dsExt.GetExtraFieldName(extraMapData.ExtraFieldId));
                            int extraIdInt = extraMapData.ExtraFieldId.ToInt();
                            // ArrayList.Contains compares boxed ints by value, so the same field
                            // id on two levels sets the duplicate flag.
                            if (existingClientExtraFields.Contains(extraIdInt))
                            {
                                duplicatedExtraField = true;
                            }
                            else
                            {
                                existingClientExtraFields.Add(extraIdInt);
                            }
                        }
                        break;

                    case "Filing Cabinet":
                        clientFCCount++;
                        break;

                    // Client Code, Client Name and Contact Name all count toward the same total.
                    // Mapping Client Code at level 1 and Client Name at level 2 gives 2, which
                    // reports the more-than-one-level error.
                    case "Client Code":
                    case "Client Name":
                    case "Contact Name":
                        clientNameCount++;
                        break;
                }

                clientDirSummary += Environment.NewLine;

            }
            
            tbClientSetupSummary.Text = clientDirSummary;

            if (clientNameCount == 0)
            {
                clientDirErrors += "Client Code or Client Name directory has not been specified.";
                clientDirErrors += Environment.NewLine;
            }

            if (clientNameCount > 1)
            {
                clientDirErrors += "Client Code or Client Name has been mapped to more than one level.";
                clientDirErrors += Environment.NewLine;
            }

            if (clientFCCount > 1)
            {
                clientDirErrors += "Filing Cabinet has been mapped to more than one level.";
                clientDirErrors += Environment.NewLine;
            }

            if (duplicatedExtraField)
            {
                clientDirErrors += "Same Extra Field has been mapped to more than one level.";
                clientDirErrors += Environment.NewLine;
            }

            // An empty error text means no rule failed; any message turns the status red and sets
            // the error flag.
            if (clientDirErrors == string.Empty)
            {
                tbClientSetupStatus.Text = "Validation Okay!";
                tbClientSetupStatus.ForeColor = System.Drawing.Color.Blue;
                _bIsClientDocSetupError = false;
            }
            else
            {
                tbClientSetupStatus.Text = "Validation Errors:" + Environment.NewLine + clientDirErrors;
                tbClientSetupStatus.ForeColor = System.Drawing.Color.Red;
                _bIsClientDocSetupError = true;
            }
        }

        private void SaveClientDocValidationPage()
        {
        }

        /// <summary>
        /// Reports a single error while the flag set by ResetClientDocValidationPage is true, which
        /// blocks leaving the page until the setup is fixed.
        /// </summary>
        private ErrorCollection ValidateClientDocValidationPage()
        {
            ErrorCollection listOfErrors = new ErrorCollection();
            if (_bIsClientDocSetupError)
            {
                listOfErrors.Add(tbClientSetupStatus.Name, "You must correct all errors first.");
            }
            return listOfErrors;
        }

        #endregion

        #region "Contact Document Setup Page"

        private void InitialResourceText_ContactDocSetupPage()
        {            
        }

        /// <summary>
        /// Works like the client reset under its own _bContactDocSetupReset guard. In VPM mode the
        /// path and default contact levels come from configuration. A saved profile, key 2, is
        /// loaded only in DirStructure mode with the separate-contact-structure option checked. In
        /// all other cases the start path stays empty.
        /// </summary>
        private void ResetContactDocSetupPage()
        {
            if (!_bContactDocSetupReset)
                return;

            string startupPath = string.Empty;

            if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
            {
                startupPath = CentralConfiguration.GetConfigurationValue("DocumentCreationStartUpPath");
                string contactCode = CentralConfiguration.GetConfigurationValue("DocumentCreationContact");
                _docMigration.CreateDefaultContactDocDirLevel(contactCode);
            }

            //If contact details is stored in a different directory structure
            if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure 
                && chkOption_Contacts_DirStruct.Checked)
            {
                BePrimaryKey filingCabinetKey = new BePrimaryKey(2);
                DMMigrationMappingProfileTDSet dsMappping = _docMigration.GetClientDirMapping(filingCabinetKey);
                if (dsMappping != null)
                {
                    foreach (DMMigrationMappingProfileTDSet.DMMigrationMappingProfileRow mapRow in dsMappping.DMMigrationMappingProfile.Rows)
                    {
                        string mappingXML = mapRow.MapXML;
                        LoadContactDirectoryMapping(mappingXML);
                    }
                    startupPath = _docMigration.DocumentStartUpLocation_Contact;
                }
            }

            tbContactStartLocation.Text = startupPath;
            LoadDefaultContact_FilingCabinetCombo();
            RefreshContactDirLevelGrid();
            _bContactDocSetupReset = false;
        }

        /// <summary>
        /// Copies the contact cabinet key and the trimmed contact start location into
        /// _docMigration.
        /// </summary>
        private void SaveContactDocSetupPage()
        {
            _docMigration.DefaultContactFilingCabinet = DefaultContact_FilingCabinetKey;
            _docMigration.DocumentStartUpLocation_Contact = tbContactStartLocation.Text.Trim();
        }

        /// <summary>
        /// Unlike the client page, the contact start location must be non-blank and must exist in
        /// every mode, not only in DirStructure. The cabinet and map-completed checks match the
        /// client page.
        /// </summary>
        private ErrorCollection ValidateContactDocSetupPage()
        {
            ErrorCollection listOfErrors = new ErrorCollection();
            gridContactDirLevel.UpdateData();
            string startLocation = tbContactStartLocation.Text.Trim();
            
            if ( startLocation == string.Empty)
            {
                listOfErrors.Add(tbContactStartLocation.Name, DMCentralPlugIn.Properties.Resources.DocMigrate_StartLocation_Blank);
            }
            else if (!Directory.Exists(startLocation))
            {
                listOfErrors.Add(tbContactStartLocation.Name, DMCentralPlugIn.Properties.Resources.DocMigrate_StartLocation_Not_Exist);
            }

            if (DefaultContact_FilingCabinetKey.IsNull())
            {
                listOfErrors.Add(cmbDef_FC_Contacts.Name, DMCentralPlugIn.Properties.Resources.DOCMigration_Error_Contact_FC);
            }

            if (!_docMigration.DataMigrationSetup.ValidateAllContactSetupMapCompleted())
            {
                listOfErrors.Add(gridContactDirLevel.Name, DMCentralPlugIn.Properties.Resources.DOCMigration_Error_Contact_NOT_MAP);
            }

            return listOfErrors;
        }

        #endregion
    }
}
