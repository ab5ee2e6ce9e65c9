/*
 * Runs several pages of the document migration wizard on this form: the grid of file extensions to
 * skip, the page of extra field values for each filing cabinet, the confirmation summary, and
 * saving the client directory mapping. All of these read and write the shared _docMigration object
 * and look up cabinet names in _dsFilingCabinet. Resetting the extra value page builds the mapping
 * set and then refreshes the grid. The refresh runs DoFCExtraFieldMapping on every row without a
 * dialog, which gives cabinets that have no entry yet a default extra field set in
 * FilingCabinetExtraFieldMapData. Validation later checks those entries for mandatory values.
 * ResetConfirmationPage reads the resulting state to write the plain-text summary.
 */
#region include

using System;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Xml;
using Janus.Windows.GridEX;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.UI.CommonUI.DM.WinForm;

#endregion

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public partial class DMDocumentMigrationForm : CommonUI.Common.KMBaseForm, ICSSDisplayMainArea
    {
        #region Others

        /// <summary>
        /// Binds the grid to the FileExtNotMigrated table held by _docMigration. Any exception is
        /// shown in a message box and logged rather than rethrown, so the wizard keeps running with
        /// the grid left as it was.
        /// </summary>
        private void RefreshFileExtNotMigratedGrid()
        {
            try
            {
                gridFileExtNotMigrated.SetDataBinding(_docMigration.FileExtNotMigratedSet.FileExtNotMigrated, string.Empty);
            }
            catch (Exception ex)
            {
                string sError = "Fail to refresh File Ext Not Migrated Grid.\nReason : " + ex.Message;
                DMMessageBox.ShowErrorMessage(this, sError);
                ValnevikLog.Error(sError);
            }
        }

        /// <summary>
        /// Runs before the grid removes a row. Answering No sets e.Cancel, so the extension stays
        /// in the bound table that ResetConfirmationPage later lists as excluded. Any other answer
        /// lets the delete go ahead.
        /// </summary>
        private void gridFileExtNotMigrated_DeletingRecord(object sender, RowActionCancelEventArgs e)
        {
            DialogResult result = DMMessageBox.ShowYesNoMessage(Properties.Resources.DocMigrate_Confirm_Delete_File_Ext);

            if (result == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
        }

        #endregion

        #region FilingCabinetExtraValuePage
        private void InitialResourceText_FilingCabinetExtraValuePage()
        {
        }

        /// <summary>
        /// In directory view with VPM mode the mapping set is always rebuilt, for only the cabinet
        /// whose id comes from DefaulCentral_FilingCabinetKey. In every other case it is rebuilt
        /// from all of _dsFilingCabinet only while _bFilingCabinetExtraValuePageReset is true.
        /// Because the flag is cleared at the end, a later call in that case keeps the existing
        /// mapping set and its edits until the flag is set true again.
        /// </summary>
        private void ResetFilingCabinetExtraValuePage()
        {                        
            if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView &&
                _docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
            {
                _docMigration.FilingCabinetExtraValueMappingSet.InitMappingDataForSelectedId(_dsFilingCabinet, DefaulCentral_FilingCabinetKey.ToInt());
            }
            else
            {
                if (_bFilingCabinetExtraValuePageReset)
                {
                    _docMigration.FilingCabinetExtraValueMappingSet.InitMappingData(_dsFilingCabinet);

                    _bFilingCabinetExtraValuePageReset = true;
                }
            }

            // The refresh also creates default extra field data for any listed cabinet that has
            // none, so it must run after the mapping set is rebuilt.
            RefreshFilingCabinetExtraValueGrid();

            _bFilingCabinetExtraValuePageReset = false;
        }

        /// <summary>
        /// Only commits pending grid edits into the bound Mapped table. The cabinet extra field
        /// sets themselves already sit in _docMigration, put there by reset, refresh and the
        /// mapping dialog.
        /// </summary>
        private void SaveFilingCabinetExtraValuePage()
        {
            // Prepare filing cabinet extra field data for migration process.
            gridFCExtraFieldMap.UpdateData();

            // Filing cabinet extra field mapping data are initialized in the page (Reset), no need to redo it.
        }

        /// <summary>
        /// Checks every cabinet that has an entry in FilingCabinetExtraFieldMapData and collects
        /// the names of those whose set lacks a mandatory value. The names are joined with commas
        /// and no space, then placed between two resource strings as one error keyed by the grid's
        /// name. Example: if cabinets 3 and 7 are incomplete and named Tax and Audit, the list part
        /// reads "Tax,Audit". An empty collection means the page passes.
        /// </summary>
        private ErrorCollection ValidateFilingCabinetExtraValuePage()
        {
            ErrorCollection errorCollection = new ErrorCollection();
            string cabinets = string.Empty;

            // Commits any pending cell edit in the grid before the mapping data is checked.
            gridFCExtraFieldMap.UpdateData();

            foreach (int filingCabinetId in _docMigration.FilingCabinetExtraFieldMapData.Keys)
            {
                BePrimaryKey bePK = new BePrimaryKey(filingCabinetId);
                FilingCabinetExtraFieldsTDSet filingCabinetExtraFieldsSet = _docMigration.GetFilingCabinetExtraFieldMappingData(filingCabinetId);

                if (filingCabinetExtraFieldsSet.IsAllMandatoryFieldsEntered() == false)
                {
                    // The first failing name starts the list and each later one is appended after
                    // a comma, so the names keep the order of the dictionary's keys.
                    if (cabinets == string.Empty)
                    {
                        cabinets = _dsFilingCabinet.GetFilingCabinetName(bePK);
                    }
                    else
                    {
                        cabinets += ',' + _dsFilingCabinet.GetFilingCabinetName(bePK);
                    }
                }
            }

            // The error is added only when at least one cabinet failed, so a fully entered page
            // returns an empty collection.
            if (cabinets != string.Empty)
            {
                string message = Properties.Resources.DocMigrationFilingCabinet + ' ' + cabinets + ' ' + Properties.Resources.DocMigrationExtraFieldsMandatory;

                errorCollection.Add(gridFCExtraFieldMap.Name, message);
            }

            return errorCollection;
        }

        /// <summary>
        /// Rebinds the grid to the Mapped table, then runs DoFCExtraFieldMapping on every row with
        /// the dialog suppressed. Cabinets that already have data keep it, and those without get
        /// their linked extra fields with default values added to the migration data. Any exception
        /// from binding or mapping is shown and logged instead of being thrown.
        /// </summary>
        private void RefreshFilingCabinetExtraValueGrid()
        {
            try
            {
                gridFCExtraFieldMap.SetDataBinding(_docMigration.FilingCabinetExtraValueMappingSet.Mapped, string.Empty);

                foreach (DocMigrateFilingCabinetExtraFieldMapTDSet.MappedRow row in _docMigration.FilingCabinetExtraValueMappingSet.Mapped.Rows)
                {
                    DoFCExtraFieldMapping(row, false);
                }
            }
            catch (Exception ex)
            {
                string error = "Fail to refresh Filing Cabinet Extra Value Grid.\nReason : " + ex.Message;
                DMMessageBox.ShowErrorMessage(this, error);
                ValnevikLog.Error(error);
            }
        }

        private DocMigrateFilingCabinetExtraFieldMapTDSet.MappedRow GetSelectedFCExtraFieldDataRow()
        {
            // Returns null when the grid has no current row or that row carries no DataRowView.
            // Callers pass the result on to DoFCExtraFieldMapping, which ignores null.
            return GetFCExtraFieldDataRow(gridFCExtraFieldMap.GetRow());
        }

        /// <summary>
        /// Unwraps the grid row's DataRowView to the typed MappedRow. The 'as' cast also yields
        /// null when the underlying row belongs to another table type.
        /// </summary>
        private DocMigrateFilingCabinetExtraFieldMapTDSet.MappedRow GetFCExtraFieldDataRow(GridEXRow gridRow)
        {
            DocMigrateFilingCabinetExtraFieldMapTDSet.MappedRow row = null;

            // A grid row with no bound data gives null, for example when nothing is selected.
            // Callers must handle null.
            if (gridRow != null
            && gridRow.DataRow is System.Data.DataRowView)
            {
                row = ((System.Data.DataRowView)gridRow.DataRow).Row as DocMigrateFilingCabinetExtraFieldMapTDSet.MappedRow;
            }

            return row;
        }

        /// <summary>
        /// Only clicks in the IsMapped column open the mapping dialog. Both conditions must hold:
        /// the column key must match and gridClientDirLevel.UpdateData() must return true. The
        /// selected row may be null, in which case nothing happens.
        /// </summary>
        private void gridFCExtraFieldMap_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key == "IsMapped"
            && gridClientDirLevel.UpdateData())
            {
                DocMigrateFilingCabinetExtraFieldMapTDSet.MappedRow row = GetSelectedFCExtraFieldDataRow();

                DoFCExtraFieldMapping(row, true);
            }
        }

        /// <summary>
        /// Gets the extra field set for the row's cabinet. If there is none, it loads the cabinet's
        /// linked extra fields, applies their default values and marks the set as new. The dialog
        /// form is always created and given the set. With showFilingCabinetExtraValueForm true, the
        /// form is shown and its data is copied back only on OK. With false, the form's data is
        /// copied back at once. A new set is then added to FilingCabinetExtraFieldMapData under the
        /// cabinet id, and AcceptChanges marks the Mapped rows as unchanged.
        /// </summary>
        private void DoFCExtraFieldMapping(DocMigrateFilingCabinetExtraFieldMapTDSet.MappedRow filingCabinetRow, bool showFilingCabinetExtraValueForm)
        {
            if (filingCabinetRow == null)
            {
                return;
            }

            // Due to data from filing cabinet extra field mapping is initialised, always get the data from mapping set.
            BePrimaryKey fcKey = new BePrimaryKey(filingCabinetRow.FilingCabinetId);
            FilingCabinetExtraFieldsTDSet filingCabinetExtraFields = _docMigration.GetFilingCabinetExtraFieldMappingData(filingCabinetRow.FilingCabinetId);
            bool filingCabinetExtraFieldHasMapping = true;

            // Null means the migration data holds nothing for this cabinet yet, so a default set
            // is built and later added rather than updated in place.
            if (filingCabinetExtraFields == null)
            {
                filingCabinetExtraFields = FilingCabinetExtraFieldsTDSet.GetLinkedExtraFields(fcKey);
                filingCabinetExtraFields.SetDefaultValues();
                filingCabinetExtraFieldHasMapping = false;                
            }            

            // Display filing cabinet extra fields using mapping.
            SetFilingCabinetExtraValueForm frmSetFilingCabinetExtraValue = new SetFilingCabinetExtraValueForm();
            frmSetFilingCabinetExtraValue.InitData(fcKey, filingCabinetExtraFields);

            if (showFilingCabinetExtraValueForm)
            {
                if (frmSetFilingCabinetExtraValue.ShowDialog(this) == DialogResult.OK)
                {
                    // Existing sets are updated in place here, so they need no re-adding to the
                    // dictionary; only new ones fall through to the Add below.
                    filingCabinetExtraFields.CopyDataFrom(frmSetFilingCabinetExtraValue.FilingCabinetExtraFieldsSet);

                    if (filingCabinetExtraFieldHasMapping == false)
                    {
                        // In directory view with VPM mode, clearing the dictionary first leaves at
                        // most one cabinet's extra field set in it after the Add.
                        if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView &&
                            _docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
                        {
                            // Only allow one target FC in ViewPoint filing.
                            _docMigration.FilingCabinetExtraFieldMapData.Clear();
                        }

                        // Reached only when GetFilingCabinetExtraFieldMappingData returned null
                        // for this cabinet id. Cancelling the dialog skips this, so a new set is
                        // not stored.
                        _docMigration.FilingCabinetExtraFieldMapData.Add(filingCabinetRow.FilingCabinetId, filingCabinetExtraFields);
                    }

                    // Commit any changes in mapping set table (view buffer).
                    _docMigration.FilingCabinetExtraValueMappingSet.Mapped.AcceptChanges();
                }
            }
            else
            {                
                // Even without the dialog, the data goes through the form, so the stored set takes
                // whatever InitData left in the form's FilingCabinetExtraFieldsSet.
                filingCabinetExtraFields.CopyDataFrom(frmSetFilingCabinetExtraValue.FilingCabinetExtraFieldsSet);

                if (filingCabinetExtraFieldHasMapping == false)
                {
                    // If filing cabinet extra field data mapping is not initialised.
                    if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView &&
                       _docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
                    {
                        // Only allow one target FC in ViewPoint filing
                        _docMigration.FilingCabinetExtraFieldMapData.Clear();
                    }
                    // As in the dialog path, a new set is stored under its cabinet id, after
                    // clearing the dictionary in directory view with VPM mode.
                    _docMigration.FilingCabinetExtraFieldMapData.Add(filingCabinetRow.FilingCabinetId, filingCabinetExtraFields);
                }

                // Commit any changes in mapping set table (view buffer).
                _docMigration.FilingCabinetExtraValueMappingSet.Mapped.AcceptChanges();
            }
        }

        #endregion

        #region ConfirmationPage

        #region Others
        private void InitialResourceText_ConfirmationPage()
        {
        }

        /// <summary>
        /// Each call appends the line plus Environment.NewLine to the text box. The whole Text
        /// string is rebuilt every time, so the cost grows with the length of the summary.
        /// </summary>
        private void AppendConfirmationText(string sLine)
        {
            tbConfirmation.Text += sLine + Environment.NewLine;
        }

        /// <summary>
        /// Clears the box and writes the summary in a fixed order: target location, profile
        /// settings, target cabinet, application type mapping, assignment mapping, client levels,
        /// contact levels, cabinet extra fields and excluded extensions. Empty lines separate the
        /// sections. It only reads state and changes no migration data.
        /// </summary>
        private void ResetConfirmationPage()
        {
            tbConfirmation.Text = string.Empty;

            // location
            AppendConfirmationText(string.Format("Documents will be copied to {0}", _sFileStoreLocation));
            AppendConfirmationText(string.Empty);

            // profile
            AppendConfirmationText("Document Profiling Details:");
            AppendConfirmationText(string.Format("Default Author: " + tbAuthor.Text));
            // Any status other than Complete is shown as In Progress, and any source other than
            // Inbound is shown as Outbound.
            AppendConfirmationText(string.Format("Document Status: " + (_docMigration.DocStatus == DocumentStatus.Complete ? "Complete" : "In Progress")));
            AppendConfirmationText(string.Format("Document Source: " + (_docMigration.DocumentSource == DMDocMigration.DefaultSource.Inbound ? "Inbound" : "Outbound")));
            AppendConfirmationText(string.Format("Include closed contacts: {0}", (_docMigration.IsMigratedClosedContacts ? "Yes" : "No")));

            if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
            {
                // This line appears only in VPM mode. Central.Instance.IsAoMode picks which
                // database name the text uses, and the Yes/No comes from IsUseVPMDocTitle.
                AppendConfirmationText(string.Format((Central.Instance.IsAoMode) ? "Use document title from VALNEVIK Accountants Office database where exists : {0}"
                                                                                 : "Use document title from VALNEVIK Accountants Enterprise database where exists : {0}", (_docMigration.IsUseVPMDocTitle ? "Yes" : "No")));
            }



            // default target filing cabinet
            if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView &&
                radViztopia.Checked)
            {
                // Directory view with radViztopia checked labels the cabinet "Selected"; every
                // other case labels it "Default". Both print the name of
                // DefaultCentralFilingCabinet.
                AppendConfirmationText(string.Format("Selected Filing Cabinet: " + _dsFilingCabinet.GetFilingCabinetName(_docMigration.DefaultCentralFilingCabinet)));
            }
            else
            {
                AppendConfirmationText(string.Format("Default Filing cabinet: " + _dsFilingCabinet.GetFilingCabinetName(_docMigration.DefaultCentralFilingCabinet)));
            }
            
            AppendConfirmationText(string.Empty);

            // app type and doc type mapping
            AppendConfirmationText("Application Types to Document Types mapping:");
            // Lists each application type with its document type in the order of the rows in the
            // Mapping table.
            foreach (ApplicationDocumentTypeMapSet.MappingRow row in _docMigration.AppDocTypeMappingSet.Mapping)
            {
                AppendConfirmationText(string.Format("{0} to {1}", row.Application, row.DocumentTypeName));
            }

            AppendConfirmationText(string.Empty);

            // assignment type and filing cabinet mapping
            string sFilingCabinetName;
            // The assignment section, including its trailing blank line, is written only when
            // IsMigrate_VPM_Assignments_Doc is set. Each row's cabinet id is resolved to a name.
            if (_docMigration.IsMigrate_VPM_Assignments_Doc)
            {
                AppendConfirmationText("Assignment Type to Filing Cabinet mapping:");
                foreach (DataMigrationSetupTDSet.AssignmentSetupRow assignmentRow in _docMigration.DataMigrationSetup.AssignmentSetup)
                {
                    sFilingCabinetName = _dsFilingCabinet.GetFilingCabinetName(new BePrimaryKey(assignmentRow.FilingCabinetId));
                    AppendConfirmationText(string.Format("{0} to {1}", assignmentRow.AssignmentTypeName, sFilingCabinetName));
                }

                AppendConfirmationText(string.Empty);
            }

            // Extra field names are loaded once here and shared by the client and contact sections
            // below.
            ExtraFieldsTDSet dsExtraFields = ExtraFieldsTDSet.GetDataSet();

            // clients directory mapping
            if (_docMigration.IsMigrate_Clients_Doc)
            {
                // The startup location and heading appear only in directory view with radViztopia
                // unchecked. The level lines below print in every mode.
                if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView &&
                    radViztopia.Checked == false)
                {
                    AppendConfirmationText("Client documents startup location: " + _docMigration.DocumentStartUpLocation_Client);
                    AppendConfirmationText("Client documents directory mapping:");
                }

                // Levels come in the order given by GetClientSetupSortedRows. MapToDMField is
                // matched against fixed strings, and a value that matches none of them prints
                // nothing for that level.
                foreach (DataMigrationSetupTDSet.ClientSetupRow row in _docMigration.DataMigrationSetup.GetClientSetupSortedRows())
                {
                    int iClientLevelId = row.ClientLevelId;

                    if (row.MapToDMField == "None")
                    {
                        AppendConfirmationText(string.Format("Dir Level {0} to {1}", row.DirLevel, "None"));
                    }
                    else if (row.MapToDMField == "Filing Cabinet")
                    {
                        AppendConfirmationText(string.Format("Dir Level {0} to {1}", row.DirLevel, "Filing Cabinet"));

                        AppendConfirmationText("   Folder name mapped as Filing Cabinet:");
                        // For a Filing Cabinet level, the level's mapping data is read as a
                        // FolderFCMappingTDSet. Each folder name is listed with its cabinet,
                        // followed by the cabinet that gets unmatched folders.
                        FolderFCMappingTDSet folderFCMappingSet = _docMigration.DataMigrationSetup.GetClientLevelMappingData(iClientLevelId) as FolderFCMappingTDSet;
                        foreach (FolderFCMappingTDSet.MappingRow mapRow in folderFCMappingSet.Mapping)
                        {
                            AppendConfirmationText(string.Format("   {0} to {1}", mapRow.FolderName, _dsFilingCabinet.GetFilingCabinetName(new BePrimaryKey(mapRow.FilingCabinetId))));
                        }
                        AppendConfirmationText(string.Format("   Unmatched folder name to {0}", _dsFilingCabinet.GetFilingCabinetName(folderFCMappingSet.DefaultFilingCabinetKey)));
                    }
                    else if (row.MapToDMField == "Extra Field")
                    {
                        FolderExtraValueMappingTDSet folderExtraValueMappingTDSet = _docMigration.DataMigrationSetup.GetClientLevelMappingData(iClientLevelId) as FolderExtraValueMappingTDSet;
                        string extraFieldName = dsExtraFields.GetExtraFieldName(folderExtraValueMappingTDSet.ExtraFieldId);
                        AppendConfirmationText(string.Format("Dir Level {0} to {1}: {2}", row.DirLevel, "Extra Field", extraFieldName));
                        // For a category field, each folder name maps to one of the field's
                        // values, shown by looking up ExtraFieldValuesTDSet.GetAllValues. For any
                        // other field, the folder name itself becomes the value.
                        if (folderExtraValueMappingTDSet.IsExtraFieldCategory)
                        {
                            AppendConfirmationText(string.Format("   Folder name mapped as {0} value:", extraFieldName));
                            ExtraFieldValuesTDSet extraFieldValueSet = ExtraFieldValuesTDSet.GetAllValues(folderExtraValueMappingTDSet.ExtraFieldId);
                            foreach (FolderExtraValueMappingTDSet.MappingRow mapRow in folderExtraValueMappingTDSet.Mapping)
                            {
                                AppendConfirmationText(string.Format("   {0} to {1}", mapRow.FolderName, extraFieldValueSet.GetExtraValue(new BePrimaryKey(mapRow.ExtraValueId))));
                            }
                            AppendConfirmationText(string.Format("   Unmatched folder name to {0}", extraFieldValueSet.GetExtraValue(folderExtraValueMappingTDSet.DefaultCategoryValueId)));
                        }
                        else
                        {
                            AppendConfirmationText("   The Folder name will be set as the value of this Extra field");
                        }
                    }
                    else if (row.MapToDMField == "Client Code")
                    {
                        AppendConfirmationText(string.Format("Dir Level {0} to {1}", row.DirLevel, "Client Code"));
                    }
                    else if (row.MapToDMField == "Client Name" || row.MapToDMField == "Contact Name")
                    {
                        // Client Name and Contact Name share one branch. The rule text comes from
                        // GetRuleFormatString on the level's FolderContactNameMappingTDSet.
                        AppendConfirmationText(string.Format("Dir Level {0} to {1}", row.DirLevel, row.MapToDMField));
                        FolderContactNameMappingTDSet folderContactNameMappingSet = _docMigration.DataMigrationSetup.GetClientLevelMappingData(iClientLevelId) as FolderContactNameMappingTDSet;
                        AppendConfirmationText(string.Format("   {0} mapped as {1}", row.MapToDMField, folderContactNameMappingSet.GetRuleFormatString()));
                    }
                }

                // The closing blank line is written in document view, or in directory view with
                // radViztopia unchecked, which mirrors when the heading above was shown.
                if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DocumentView ||
                   (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView && radViztopia.Checked == false))
                {
                    AppendConfirmationText(string.Empty);
                }
            }

            // Contacts directory mapping
            if (_docMigration.IsMigrate_Contacts_Doc)
            {
                // Mirrors the client section but uses the contact startup location,
                // GetContactSetupSortedRows and GetContactLevelMappingData keyed by
                // ContactLevelId.
                if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView &&
                    radViztopia.Checked == false)
                {
                    AppendConfirmationText("Contact documents startup location: " + _docMigration.DocumentStartUpLocation_Contact);
                    AppendConfirmationText("Contact documents directory mapping:");
                }

                foreach (DataMigrationSetupTDSet.ContactSetupRow row in _docMigration.DataMigrationSetup.GetContactSetupSortedRows())
                {
                    int iContactLevelId = row.ContactLevelId;
                    if (row.MapToDMField == "None")
                    {
                        AppendConfirmationText(string.Format("Dir Level {0} to {1}", row.DirLevel, "None"));
                    }
                    else if (row.MapToDMField == "Filing Cabinet")
                    {
                        AppendConfirmationText(string.Format("Dir Level {0} to {1}", row.DirLevel, "Filing Cabinet"));

                        AppendConfirmationText("   Folder name mapped as Filing Cabinet:");
                        FolderFCMappingTDSet folderFCMappingSet = _docMigration.DataMigrationSetup.GetContactLevelMappingData(iContactLevelId) as FolderFCMappingTDSet;
                        foreach (FolderFCMappingTDSet.MappingRow mapRow in folderFCMappingSet.Mapping)
                        {
                            AppendConfirmationText(string.Format("   {0} to {1}", mapRow.FolderName, _dsFilingCabinet.GetFilingCabinetName(new BePrimaryKey(mapRow.FilingCabinetId))));
                        }
                        AppendConfirmationText(string.Format("   Unmatched folder name to {0}", _dsFilingCabinet.GetFilingCabinetName(folderFCMappingSet.DefaultFilingCabinetKey)));
                    }
                    else if (row.MapToDMField == "Extra Field")
                    {
                        FolderExtraValueMappingTDSet folderExtraValueMappingTDSet = _docMigration.DataMigrationSetup.GetContactLevelMappingData(iContactLevelId) as FolderExtraValueMappingTDSet;
                        string extraFieldName = dsExtraFields.GetExtraFieldName(folderExtraValueMappingTDSet.ExtraFieldId);
                        AppendConfirmationText(string.Format("Dir Level {0} to {1}: {2}", row.DirLevel, "Extra Field", extraFieldName));
                        if (folderExtraValueMappingTDSet.IsExtraFieldCategory)
                        {
                            AppendConfirmationText(string.Format("   Folder name mapped as {0} value:", extraFieldName));
                            ExtraFieldValuesTDSet extraFieldValueSet = ExtraFieldValuesTDSet.GetAllValues(folderExtraValueMappingTDSet.ExtraFieldId);
                            foreach (FolderExtraValueMappingTDSet.MappingRow mapRow in folderExtraValueMappingTDSet.Mapping)
                            {
                                AppendConfirmationText(string.Format("   {0} to {1}", mapRow.FolderName, extraFieldValueSet.GetExtraValue(new BePrimaryKey(mapRow.ExtraValueId))));
                            }
                            AppendConfirmationText(string.Format("   Unmatched folder name to {0}", extraFieldValueSet.GetExtraValue(folderExtraValueMappingTDSet.DefaultCategoryValueId)));
                        }
                        else
                        {
                            AppendConfirmationText("   The Folder name will be set as the value of this Extra field");
                        }
                    }
                    else if (row.MapToDMField == "Client Code")
                    {
                        AppendConfirmationText(string.Format("Dir Level {0} to {1}", row.DirLevel, "Client Code"));
                    }
                    else if (row.MapToDMField == "Client Name" || row.MapToDMField == "Contact Name")
                    {
                        AppendConfirmationText(string.Format("Dir Level {0} to {1}", row.DirLevel, row.MapToDMField));
                        FolderContactNameMappingTDSet folderContactNameMappingSet = _docMigration.DataMigrationSetup.GetContactLevelMappingData(iContactLevelId) as FolderContactNameMappingTDSet;
                        AppendConfirmationText(string.Format("   {0} mapped as {1}", row.MapToDMField, folderContactNameMappingSet.GetRuleFormatString()));
                    }
                }

                if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DocumentView ||
                   (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView && radViztopia.Checked == false))
                {
                    AppendConfirmationText(string.Empty);
                }
            }

            // filing cabinet extra fields
            foreach (DMGetFilingCabAllTDSet.dtGetFilingCabAllRow filingCabinetRowFc in _dsFilingCabinet.dtGetFilingCabAll)
            {
                // Walks every cabinet in _dsFilingCabinet but prints only those that have an extra
                // field set in the migration data. A null CategoryValue leaves the text after the
                // colon empty.
                FilingCabinetExtraFieldsTDSet filingCabinetExtraFieldsSet = _docMigration.GetFilingCabinetExtraFieldMappingData(filingCabinetRowFc.FilingCabinetId);
                if (filingCabinetExtraFieldsSet != null)
                {
                    AppendConfirmationText(string.Format("Default Extra Fields for Filing Cabinet - '{0}':", filingCabinetRowFc.Name));

                    foreach (FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow linkedExtraFieldsRow in filingCabinetExtraFieldsSet.LinkedExtraFields)
                    {
                        string line = linkedExtraFieldsRow.FieldName + " : ";

                        if (linkedExtraFieldsRow.IsCategoryValueNull() == false)
                        {
                            line += linkedExtraFieldsRow.CategoryValue;
                        }

                        AppendConfirmationText(line);
                    }

                    AppendConfirmationText(string.Empty);
                }
            }

            // file ext not migrated
            if (_docMigration.FileExtNotMigratedSet.FileExtNotMigrated.Count > 0)
            {
                // The section is left out entirely when no extensions are listed. Otherwise each
                // extension is printed on its own line.
                AppendConfirmationText("Documents with these file extensions will not be migrated:");
                foreach (FileExtNotMigratedTDSet.FileExtNotMigratedRow extRow in _docMigration.FileExtNotMigratedSet.FileExtNotMigrated)
                {
                    AppendConfirmationText(extRow.Extension);
                }
                AppendConfirmationText(string.Empty);
            }
        }

        #endregion
        /// <summary>
        /// Writes the client directory mapping as XML to a memory stream, reloads it and hands the
        /// root element's text to UpdateClientDirMapping. The root element holds the startup
        /// location, the default client cabinet and one ClientSetup element per level, in sorted
        /// order. Only client levels are written, not contact levels.
        /// </summary>
        private void SaveClientDirMapping()
        {
            // build xml to save client dir mapping
            MemoryStream memStream = new MemoryStream();
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memStream, System.Text.Encoding.UTF8);

            xmlTextWriter.WriteStartDocument();
            xmlTextWriter.WriteStartElement("ClientDocumentMapping");

            //add info
            xmlTextWriter.WriteElementString("DocumentStartUpLocation", _docMigration.DocumentStartUpLocation_Client);
            xmlTextWriter.WriteElementString("DefaultClientFilingCabinet", _docMigration.DefaultClientFilingCabinet.ToString());
            xmlTextWriter.WriteStartElement("ClientSetups");

            foreach (DataMigrationSetupTDSet.ClientSetupRow row in _docMigration.DataMigrationSetup.GetClientSetupSortedRows())
            {
                xmlTextWriter.WriteStartElement("ClientSetup");
                int iClientLevelId = row.ClientLevelId;

                xmlTextWriter.WriteElementString("MapToDMField", row.MapToDMField);
                xmlTextWriter.WriteElementString("ClientLevelId", iClientLevelId.ToString());
                xmlTextWriter.WriteElementString("DirLevel", row.DirLevel.ToString());
                xmlTextWriter.WriteElementString("DirFilingInfo", row.DirFilingInfo);
                xmlTextWriter.WriteElementString("MapCompleted", row.MapCompleted);

                // Levels of type None and Client Code write an empty RequiredMapping. The other
                // listed kinds copy row.RequiredMapping, and a MapToDMField value outside the
                // listed kinds writes no RequiredMapping element.
                if (row.MapToDMField == "None")
                {
                    xmlTextWriter.WriteElementString("RequiredMapping", "");
                }
                else if (row.MapToDMField == "Filing Cabinet")
                {
                    xmlTextWriter.WriteElementString("RequiredMapping", row.RequiredMapping);
                    FolderFCMappingTDSet folderFCMappingSet = _docMigration.DataMigrationSetup.GetClientLevelMappingData(iClientLevelId) as FolderFCMappingTDSet;
                    // The default cabinet key is written twice: as DefaultFilingCabinetKey before
                    // FCMapping and as DefaultFC after it.
                    xmlTextWriter.WriteElementString("DefaultFilingCabinetKey", folderFCMappingSet.DefaultFilingCabinetKey.ToString());
                    xmlTextWriter.WriteStartElement("FCMapping");
                    foreach (FolderFCMappingTDSet.MappingRow mapRow in folderFCMappingSet.Mapping)
                    {
                        xmlTextWriter.WriteStartElement("Mapping");
                        xmlTextWriter.WriteElementString("FolderName", System.Security.SecurityElement.Escape(mapRow.FolderName));
                        xmlTextWriter.WriteElementString("FilingCabinetId", mapRow.FilingCabinetId.ToString());
                        xmlTextWriter.WriteEndElement();
                    }
                    xmlTextWriter.WriteEndElement();
                    xmlTextWriter.WriteElementString("DefaultFC", folderFCMappingSet.DefaultFilingCabinetKey.ToString());

                }
                else if (row.MapToDMField == "Extra Field")
                {
                    FolderExtraValueMappingTDSet folderExtraValueMappingTDSet = _docMigration.DataMigrationSetup.GetClientLevelMappingData(iClientLevelId) as FolderExtraValueMappingTDSet;
                    xmlTextWriter.WriteElementString("RequiredMapping", row.RequiredMapping);
                    // Both category and plain fields write IsExtraFieldCategory,
                    // DefaultCategoryValueId and ExtraFieldId. Only a category field adds an
                    // EXMapping list of folder name to value id pairs.
                    if (folderExtraValueMappingTDSet.IsExtraFieldCategory)
                    {
                        xmlTextWriter.WriteElementString("IsExtraFieldCategory", "Yes");
                        xmlTextWriter.WriteElementString("DefaultCategoryValueId", folderExtraValueMappingTDSet.DefaultCategoryValueId.ToString());
                        xmlTextWriter.WriteElementString("ExtraFieldId", folderExtraValueMappingTDSet.ExtraFieldId.ToString());
                        ExtraFieldValuesTDSet extraFieldValuesTDSet = ExtraFieldValuesTDSet.GetAllValues(folderExtraValueMappingTDSet.ExtraFieldId);
                        xmlTextWriter.WriteStartElement("EXMapping");
                        foreach (FolderExtraValueMappingTDSet.MappingRow mapRow in folderExtraValueMappingTDSet.Mapping)
                        {
                            xmlTextWriter.WriteStartElement("Mapping");
                            xmlTextWriter.WriteElementString("FolderName", System.Security.SecurityElement.Escape(mapRow.FolderName));
                            xmlTextWriter.WriteElementString("ExtraValueId", mapRow.ExtraValueId.ToString());
                            xmlTextWriter.WriteEndElement();
                        }
                        xmlTextWriter.WriteEndElement();
                    }
                    else
                    {
                        xmlTextWriter.WriteElementString("IsExtraFieldCategory", "No");
                        xmlTextWriter.WriteElementString("DefaultCategoryValueId", folderExtraValueMappingTDSet.DefaultCategoryValueId.ToString());
                        xmlTextWriter.WriteElementString("ExtraFieldId", folderExtraValueMappingTDSet.ExtraFieldId.ToString());
                    }
                }
                else if (row.MapToDMField == "Client Code")
                {
                    xmlTextWriter.WriteElementString("RequiredMapping", "");
                }
                else if (row.MapToDMField == "Client Name" || row.MapToDMField == "Contact Name")
                {
                    xmlTextWriter.WriteElementString("RequiredMapping", row.RequiredMapping);
                    FolderContactNameMappingTDSet folderContactNameMappingSet = _docMigration.DataMigrationSetup.GetClientLevelMappingData(iClientLevelId) as FolderContactNameMappingTDSet;
                    // Each name rule row keeps its NameId, NameItem and Order, so the parts and
                    // their sequence can be rebuilt.
                    xmlTextWriter.WriteStartElement("NameMapping");
                    foreach (FolderContactNameMappingTDSet.MappingRow mapRow in folderContactNameMappingSet.Mapping)
                    {
                        xmlTextWriter.WriteStartElement("Mapping");
                        xmlTextWriter.WriteElementString("NameId", mapRow.NameId.ToString());
                        xmlTextWriter.WriteElementString("NameItem", System.Security.SecurityElement.Escape(mapRow.NameItem.ToString()));
                        xmlTextWriter.WriteElementString("Order", mapRow.Order.ToString());
                        xmlTextWriter.WriteEndElement();
                    }
                    xmlTextWriter.WriteEndElement();
                }
                // Closes this ClientSetup. The two calls after the loop close ClientSetups and the
                // root element, in that order, before the document ends.
                xmlTextWriter.WriteEndElement();
            }
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteEndDocument();
            xmlTextWriter.Flush();

            //need to rewind the stream
            memStream.Seek(0, SeekOrigin.Begin);

            // The stream was rewound first, so the reader starts at the XML declaration the writer
            // produced.
            XmlTextReader reader = new XmlTextReader(memStream);
            XmlDocument doc = new XmlDocument();
            doc.Load(reader);
            // The result is rebuilt from the root's name and InnerXml, so it carries no XML
            // declaration and no root attributes. It has the form
            // "<ClientDocumentMapping>...</ClientDocumentMapping>".
            string sResult = "<" + doc.DocumentElement.Name + ">" + doc.DocumentElement.InnerXml + "</" + doc.DocumentElement.Name + ">";

            _docMigration.UpdateClientDirMapping(sResult);
        }
        #endregion
    }
}
