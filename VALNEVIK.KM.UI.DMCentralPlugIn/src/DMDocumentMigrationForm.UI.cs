/*
 * Drives the contact-document and later pages of a document migration wizard. All state lives on
 * the shared _docMigration object. The user builds an ordered list of contact directory levels
 * (ContactSetup rows, numbered by DirLevel) and picks what each level maps to. Per-level mapping
 * dialogs store their results in ContactDirLevelMapData under the level's ContactLevelId. The
 * validation page rechecks those choices and records the outcome in _bIsContactDocSetupError,
 * which its Validate method turns into a blocking error. Further pages set author, document status
 * and source, application-to-document-type defaults and file extensions not to migrate, each
 * through the same Initial/Reset/Save/Validate method set.
 */
using System;
using System.Collections;
using VALNEVIK.KM.Lib.Core;
using System.Windows.Forms;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using Janus.Windows.GridEX;
using System.Data;
using TypedDataSet = VALNEVIK.KM.BO.DMBusiness.TypedDataSet;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    partial class DMDocumentMigrationForm
    {
        /// <summary>
        /// Binds the level grid to the ContactSetup table, sorts it by DirLevel and fills the
        /// drop-down lists of two columns. Each call adds a sort key and list items without
        /// clearing earlier ones. Any exception is shown to the user and logged instead of being
        /// rethrown.
        /// </summary>
        void RefreshContactDirLevelGrid()
        {
            try
            {
                this.gridContactDirLevel.SetDataBinding(_docMigration.DataMigrationSetup.ContactSetup, string.Empty);

                // Ascending DirLevel order makes the grid show levels in the same order that the
                // move up/down buttons and Reset_Contacts_DirLevels use.
                GridEXSortKey sortKey = new GridEXSortKey(this.gridContactDirLevel.RootTable.Columns["DirLevel"], Janus.Windows.GridEX.SortOrder.Ascending);
                this.gridContactDirLevel.RootTable.SortKeys.Add(sortKey);

                GridEXColumn column = this.gridContactDirLevel.RootTable.Columns["DirFilingInfo"];
                column.HasValueList = true;
                // Each item's value equals its display text, so the bound column stores the
                // literal label string.
                column.ValueList.Add(new GridEXValueListItem("Contact Name", "Contact Name"));
                column.ValueList.Add(new GridEXValueListItem("Assignment Type", "Assignment Type"));
                column.ValueList.Add(new GridEXValueListItem("Partner Name", "Partner Name"));
                column.ValueList.Add(new GridEXValueListItem("Office", "Office"));
                column.ValueList.Add(new GridEXValueListItem("Department", "Department"));
                column.ValueList.Add(new GridEXValueListItem("Date", "Date"));
                column.ValueList.Add(new GridEXValueListItem("Document Year", "Document Year"));
                column.ValueList.Add(new GridEXValueListItem("Other", "Other"));

                // The stored texts "Filing Cabinet", "Extra Field" and "Contact Name" are the
                // exact strings that DoContactDirLevelMapping and ResetContactDocValidationPage
                // branch on. "None" matches no branch there, so it opens no dialog and is not
                // counted.
                column = this.gridContactDirLevel.RootTable.Columns["MapToDMField"];
                column.HasValueList = true;
                column.ValueList.Add(new GridEXValueListItem("None", "None"));
                column.ValueList.Add(new GridEXValueListItem("Contact Name", "Contact Name"));
                column.ValueList.Add(new GridEXValueListItem("Filing Cabinet", "Filing Cabinet"));
                column.ValueList.Add(new GridEXValueListItem("Extra Field", "Extra Field"));
            }
            catch (Exception ex)
            {
                string msg = "Fail to refresh VPM Contact DirLevel Grid." + "\nReason : " + ex.Message;
                DMMessageBox.ShowErrorMessage(this, msg);
                ValnevikLog.Error(msg);
            }
        }

        /// <summary>
        /// Returns the ContactSetup row behind the grid's current row, or null when there is none
        /// or it is the new-record row.
        /// </summary>
        TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow GetSelectedContactDocSetupDataRow()
        {
            return GetContactDocSetupRow(this.gridContactDirLevel.GetRow());
        }

        TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow GetContactDocSetupRow(GridEXRow gridRow)
        {
            TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow row = null;

            // Grid rows are matched to ContactSetup through the bound data row, so the grid's
            // sort order does not matter. It returns null for the new-record row (index
            // < 0) or an index out of range.
            if (gridRow != null && gridRow.RowIndex >= 0 && gridRow.RowIndex < _docMigration.DataMigrationSetup.ContactSetup.Count)
            {
                // If the grid row is not backed by a DataRowView, the result stays null.
                DataRowView rowView = gridRow.DataRow as DataRowView;
                row = (rowView != null) ? rowView.Row as TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow : null;
            }
            return row;
        }

        /// <summary>
        /// Acts only on a click in the RequiredMapping column. UpdateData first commits pending
        /// cell edits to the bound row, so DoContactDirLevelMapping reads the current MapToDMField.
        /// If the commit fails, no dialog opens.
        /// </summary>
        void gridContactDirLevel_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow row = GetSelectedContactDocSetupDataRow();
            if (row != null && e.Column.Key == "RequiredMapping")
            {
                if (gridContactDirLevel.UpdateData())
                {
                    DoContactDirLevelMapping(row);
                }
            }
        }

        /// <summary>
        /// Keeps the RequiredMapping, MapCompleted and DirLevel cells consistent with what the user
        /// just chose in the MapToDMField or DirFilingInfo column.
        /// </summary>
        void gridContactDirLevel_CellEdited(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key == "MapToDMField")
            {
                //update the Require Mapping and Map Completed columns
                GridEXRow row = this.gridContactDirLevel.GetRow();
                // A negative index is the grid's new-record row. No ContactSetup row exists for it
                // yet, so only its cells are filled. DirLevel is set to RowCount + 1 to place it
                // after the existing levels; with 3 rows the new level is 4.
                if (row.RowIndex < 0)
                {
                    //this is the dummy row
                    string dmField = row.Cells["MapToDMField"].Text;
                    // The need for a mapping dialog is derived from the chosen field text alone.
                    bool requireMap = DMDocMigration.IsDMFieldRequireMapping(dmField);
                    row.Cells["RequiredMapping"].Value = DataMigrationSetupTDSet.GetRequireMappingText(requireMap);
                    // A freshly chosen field never has a completed mapping, so MapCompleted always
                    // starts in the not-completed state.
                    row.Cells["MapCompleted"].Value = DataMigrationSetupTDSet.GetMappingCompletedText(requireMap, false);
                    row.Cells["DirLevel"].Value = this.gridContactDirLevel.RowCount + 1;
                }
                else
                {
                    TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow dirRow = GetSelectedContactDocSetupDataRow();

                    string dmField = row.Cells["MapToDMField"].Text;
                    // Changing the target field of an existing level discards its stored mapping
                    // set. The old set's type belongs to the previous field and could not be
                    // reused by the new one.
                    _docMigration.DataMigrationSetup.RemoveContactLevelMappingData(dirRow.ContactLevelId);

                    bool requireMap = DMDocMigration.IsDMFieldRequireMapping(dmField);
                    row.Cells["RequiredMapping"].Value = DataMigrationSetupTDSet.GetRequireMappingText(requireMap);
                    row.Cells["MapCompleted"].Value = DataMigrationSetupTDSet.GetMappingCompletedText(requireMap, false);
                }
            }
            else if (e.Column.Key == "DirFilingInfo")
            {
                // A new row started from the DirFilingInfo column also gets a DirLevel, so the
                // level is set whichever column the user fills first.
                GridEXRow row = this.gridContactDirLevel.GetRow();
                if (row.RowIndex < 0)
                {
                    //this is the dummy row
                    row.Cells["DirLevel"].Value = this.gridContactDirLevel.RowCount + 1;
                }
            }
        }

        /// <summary>
        /// Cancelling the event when the user answers No keeps the row and leaves the levels
        /// unchanged.
        /// </summary>
        void gridContactDirLevel_DeletingRecord(object sender, RowActionCancelEventArgs e)
        {
            if (DMMessageBox.ShowYesNoMessage(Properties.Resources.DocMigrate_Confirm_Delete_Dir_Level) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Renumbers after a delete so the remaining levels close the gap.
        /// </summary>
        void gridContactDirLevel_RecordsDeleted(object sender, EventArgs e)
        {
            Reset_Contacts_DirLevels();
        }

        /// <summary>
        /// Renumbers after an add so the new row fits the 1..n sequence.
        /// </summary>
        void gridContactDirLevel_RecordAdded(object sender, EventArgs e)
        {
            Reset_Contacts_DirLevels();
        }

        /// <summary>
        /// Renumbers all contact levels as 1, 2, 3… in their current sorted order, for example
        /// levels 1, 2, 4 after a delete become 1, 2, 3. The move buttons rely on this contiguous
        /// numbering.
        /// </summary>
        void Reset_Contacts_DirLevels()
        {
            //Reset DirLevel
            _docMigration.DataMigrationSetup.ContactSetup.AcceptChanges(); //there is no need to save to DB at this point.
            // The first AcceptChanges has already committed the add or delete, so rows marked
            // deleted are gone from the table before this sorted array is built.
            TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow[] sortedRows = _docMigration.DataMigrationSetup.GetContactSetupSortedRows();
            int newDirLevel = 1;
            foreach (TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow row in sortedRows)
            {
                row.DirLevel = newDirLevel;
                newDirLevel++;
            }
            // Commits the renumbered values so the rows are left unchanged rather than modified.
            _docMigration.DataMigrationSetup.ContactSetup.AcceptChanges();
        }

        /// <summary>
        /// Swaps the selected level with the one directly above it. For example, selected level 3
        /// becomes 2 and the row at level 2 becomes 3. Level 1 cannot move up.
        /// </summary>
        void btnMoveUpContactDirLevel_Click(object sender, EventArgs e)
        {
            TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow row = GetSelectedContactDocSetupDataRow();
            if (row != null && row.DirLevel > 1)
            {
                int newDirLevel = row.DirLevel - 1;
                TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow prevRow = _docMigration.DataMigrationSetup.GetContactSetupRowAtDirLevel(newDirLevel);
                // If no row holds the target level, nothing is swapped.
                if (prevRow != null)
                {
                    prevRow.DirLevel = row.DirLevel;
                    row.DirLevel = newDirLevel;
                    _docMigration.DataMigrationSetup.ContactSetup.AcceptChanges(); //there is no need to save to DB at this point.
                }
            }
        }

        void btnMoveDnContactDirLevel_Click(object sender, EventArgs e)
        {
            TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow row = GetSelectedContactDocSetupDataRow();
            // The row count is the highest level only while levels run 1..n without gaps, as
            // Reset_Contacts_DirLevels keeps them.
            if (row != null && row.DirLevel < _docMigration.DataMigrationSetup.ContactSetup.Count)
            {
                int newDirLevel = row.DirLevel + 1;
                TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow nextRow = _docMigration.DataMigrationSetup.GetContactSetupRowAtDirLevel(newDirLevel);
                if (nextRow != null)
                {
                    nextRow.DirLevel = row.DirLevel;
                    row.DirLevel = newDirLevel;
                    _docMigration.DataMigrationSetup.ContactSetup.AcceptChanges(); //there is no need to save to DB at this point.
                }
            }
        }

        void tbContactStartLocation_ButtonClick(object sender, EventArgs e)
        {
            // Opens on the current start location. The text box changes only when the user
            // confirms with OK.
            FolderBrowserDialog browseDialog = new FolderBrowserDialog();
            browseDialog.Description = "Select the start location of documents to be migrated";
            browseDialog.SelectedPath = this.tbContactStartLocation.Text;
            browseDialog.ShowNewFolderButton = false;
            DialogResult result = browseDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                this.tbContactStartLocation.Text = browseDialog.SelectedPath;
            }
        }

        void btnContactPreviewDir_Click(object sender, EventArgs e)
        {
            // Shows the folder tree under the start location for browsing; the form's fields are
            // not changed afterwards.
            FolderBrowserDialog browseDialog = new FolderBrowserDialog();
            browseDialog.Description = "Preview Structure";
            browseDialog.SelectedPath = this.tbContactStartLocation.Text;
            browseDialog.ShowNewFolderButton = false;
            browseDialog.ShowDialog(this);
        }

        /// <summary>
        /// Opens the mapping dialog that matches a level's MapToDMField and stores what the user
        /// entered. The three branches share one pattern. The stored set is looked up by
        /// ContactLevelId and cast to the expected type; if none is found, an empty set is created.
        /// On OK the dialog's data is copied into that set, a new set is registered in
        /// ContactDirLevelMapData, and the level is marked completed. On Cancel nothing is stored.
        /// </summary>
        void DoContactDirLevelMapping(TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow dirRow)
        {
            if (dirRow == null) return;

            // Levels whose RequiredMapping text is anything other than "map" open no dialog.
            if (dirRow.RequiredMapping == "map")
            {
                if (dirRow.MapToDMField == "Filing Cabinet")
                {
                    TypedDataSet.FolderFCMappingTDSet fcMappingSet
                        = _docMigration.DataMigrationSetup.GetContactLevelMappingData(dirRow.ContactLevelId) as TypedDataSet.FolderFCMappingTDSet;
                    bool existingMapping = true;
                    if (fcMappingSet == null)
                    {
                        fcMappingSet = new TypedDataSet.FolderFCMappingTDSet();
                        existingMapping = false;
                    }

                    DocMigrateFCMappingForm fcMappingForm = new DocMigrateFCMappingForm();
                    // The filing cabinet dataset is passed so the dialog can offer the known
                    // cabinets for this level number.
                    fcMappingForm.InitData(Properties.Resources.Contact, dirRow.DirLevel, fcMappingSet, _dsFilingCabinet);
                    if (fcMappingForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Copying into the existing set updates the instance already held in
                        // ContactDirLevelMapData in place. This is why only new sets need the Add
                        // below.
                        fcMappingSet.CopyDataFrom(fcMappingForm.FolderFCMappingSet);
                        if (!existingMapping)
                        {
                            _docMigration.DataMigrationSetup.ContactDirLevelMapData.Add(dirRow.ContactLevelId, fcMappingSet);
                        }
                        dirRow.MapCompleted = "Yes";
                        // Commits the MapCompleted change on the in-memory table.
                        _docMigration.DataMigrationSetup.ContactSetup.AcceptChanges();
                    }
                }
                else if (dirRow.MapToDMField == "Extra Field")
                {
                    TypedDataSet.FolderExtraValueMappingTDSet extraValSet
                        = _docMigration.DataMigrationSetup.GetContactLevelMappingData(dirRow.ContactLevelId) as TypedDataSet.FolderExtraValueMappingTDSet;
                    bool existingMapping = true;
                    if (extraValSet == null)
                    {
                        extraValSet = new TypedDataSet.FolderExtraValueMappingTDSet();
                        existingMapping = false;
                    }

                    DocMigrateExtraFieldMappingForm extraFieldForm = new DocMigrateExtraFieldMappingForm();
                    extraFieldForm.InitData(Properties.Resources.Contact, dirRow.DirLevel, extraValSet);
                    if (extraFieldForm.ShowDialog(this) == DialogResult.OK)
                    {
                        extraValSet.CopyDataFrom(extraFieldForm.FolderExtraValueMappingSet);
                        if (!existingMapping)
                        {
                            _docMigration.DataMigrationSetup.ContactDirLevelMapData.Add(dirRow.ContactLevelId, extraValSet);
                        }
                        dirRow.MapCompleted = "Yes";
                        _docMigration.DataMigrationSetup.ContactSetup.AcceptChanges();
                    }
                }
                else if (dirRow.MapToDMField == "Contact Name")
                {
                    TypedDataSet.FolderContactNameMappingTDSet contactNameMappingSet
                        = _docMigration.DataMigrationSetup.GetContactLevelMappingData(dirRow.ContactLevelId) as TypedDataSet.FolderContactNameMappingTDSet;
                    bool existingMapping = true;
                    if (contactNameMappingSet == null)
                    {
                        contactNameMappingSet = new TypedDataSet.FolderContactNameMappingTDSet();
                        existingMapping = false;
                    }

                    DocMigrateContactNameMappingForm conNameForm = new DocMigrateContactNameMappingForm();
                    conNameForm.InitData(Properties.Resources.Contact, dirRow.DirLevel, contactNameMappingSet);
                    if (conNameForm.ShowDialog(this) == DialogResult.OK)
                    {
                        contactNameMappingSet.CopyDataFrom(conNameForm.FolderContactNameMappingSet);
                        if (!existingMapping)
                        {
                            _docMigration.DataMigrationSetup.ContactDirLevelMapData.Add(dirRow.ContactLevelId, contactNameMappingSet);
                        }
                        dirRow.MapCompleted = "Yes";
                        _docMigration.DataMigrationSetup.ContactSetup.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Returns NULL_PRIMARY_KEY when nothing is selected. It also returns NULL_PRIMARY_KEY when
        /// the selected value cannot be cast to int, because that exception is swallowed.
        /// </summary>
        public BePrimaryKey DefaultContact_FilingCabinetKey
        {
            get
            {
                BePrimaryKey key = BePrimaryKey.NULL_PRIMARY_KEY;
                try
                {
                    if (this.cmbDef_FC_Contacts.SelectedValue != null)
                    {
                        key = new BePrimaryKey((int)this.cmbDef_FC_Contacts.SelectedValue);
                    }
                }
                catch (Exception)
                {
                }
                return key;
            }
        }

        protected void LoadDefaultContact_FilingCabinetCombo()
        {
            // With no filing cabinet data loaded, the combo is unbound instead of showing stale
            // items.
            if (_dsFilingCabinet != null)
            {
                cmbDef_FC_Contacts.DataSource = _dsFilingCabinet.dtGetFilingCabAll;
                cmbDef_FC_Contacts.DisplayMember = "Name";
                cmbDef_FC_Contacts.ValueMember = "FilingCabinetId";

                // Starts with no selection, so the combo stays blank unless the saved default is
                // found below.
                cmbDef_FC_Contacts.SelectedIndex = -1;
                if (_docMigration.DefaultContactFilingCabinet.IsNull() == false)
                {
                    // Builds a DataTable filter of the form "FilingCabinetId = 12" from the saved
                    // default key.
                    string expression = string.Format("{0} = {1}", "FilingCabinetId", _docMigration.DefaultContactFilingCabinet);
                    // The saved default is selected only if that cabinet is still in the loaded
                    // list.
                    if (_dsFilingCabinet.dtGetFilingCabAll.Select(expression).Length > 0)
                    {
                        cmbDef_FC_Contacts.SelectedValue = _docMigration.DefaultContactFilingCabinet.ToInt();
                    }
                }
            }
            else
            {
                cmbDef_FC_Contacts.DataSource = null;
            }
        }

        #region " Contact Doc Validation Page "

        void InitialResourceText_ContactDocValidation()
        {

        }

        /// <summary>
        /// Rebuilds the summary and status text from the current levels, in DirLevel order. For
        /// example, Contact Name, Extra Field and Filing Cabinet on three levels gives lines such
        /// as "Level 1 = Contact Name". The rules are: exactly one level mapped to Contact Name, at
        /// most one to Filing Cabinet, and no extra field used on two levels. The outcome is kept
        /// in _bIsContactDocSetupError for the Validate method.
        /// </summary>
        void ResetContactDocValidationPage()
        {
            TypedDataSet.ExtraFieldsTDSet extraFieldSet = TypedDataSet.ExtraFieldsTDSet.GetDataSet();
            string strSummary = "You have set the contact documents directory mapping as:" + Environment.NewLine;
            string strStatus = string.Empty;

            int contactMapCount = 0;
            int fcMapCount = 0;
            ArrayList usedExtraFields = new ArrayList();
            bool requireExtraMapping = false;

            TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow[] sortedRows = _docMigration.DataMigrationSetup.GetContactSetupSortedRows();
            foreach (TypedDataSet.DataMigrationSetupTDSet.ContactSetupRow row in sortedRows)
            {
                // Each level contributes one summary line; an extra-field level also gets the
                // chosen field's name appended below.
                strSummary += string.Format("Level {0} = {1}", row.DirLevel, row.MapToDMField);
                switch (row.MapToDMField)
                {
                    case "Extra Field":

                        TypedDataSet.FolderExtraValueMappingTDSet extraValSet
                            = _docMigration.DataMigrationSetup.GetContactLevelMappingData(row.ContactLevelId) as TypedDataSet.FolderExtraValueMappingTDSet;
                        // Extra-field levels with no stored set, or with no field chosen yet, add
                        // no name and take no part in the duplicate check.
                        if (extraValSet != null && !extraValSet.ExtraFieldId.IsNull())
                        {
                            strSummary += string.Format(" - {0}", extraFieldSet.GetExtraFieldName(extraValSet.ExtraFieldId));
                            int extraFieldId = extraValSet.ExtraFieldId.ToInt();
                            // The second level using the same extra field id raises the flag. For
                            // example, two levels both mapped to field 5 fail. The ArrayList
                            // compares boxed ints by value.
                            if (usedExtraFields.Contains(extraFieldId))
                            {
                                requireExtraMapping = true;
                            }
                            else
                            {
                                usedExtraFields.Add(extraFieldId);
                            }
                        }
                        break;
                    case "Filing Cabinet":
                        fcMapCount++;
                        break;
                    case "Contact Name":
                        contactMapCount++;
                        break;
                }

                strSummary += Environment.NewLine;
            }
            tbContactSetupSummary.Text = strSummary;

            strStatus = string.Empty;
            // Zero Contact Name levels is an error, as is more than one.
            if (contactMapCount == 0)
            {
                strStatus += "Contact Name directory has not been specified.";
                strStatus += Environment.NewLine;
            }
            if (contactMapCount > 1)
            {
                strStatus += "Contact Name has been mapped to more than one level.";
                strStatus += Environment.NewLine;
            }
            if (fcMapCount > 1)
            {
                strStatus += "Filing Cabinet has been mapped to more than one level.";
                strStatus += Environment.NewLine;
            }
            if (requireExtraMapping)
            {
                strStatus += "Same Extra Field has been mapped to more than one level.";
                strStatus += Environment.NewLine;
            }

            // An empty status means every rule passed.
            if (strStatus == string.Empty)
            {
                tbContactSetupStatus.Text = "Validation Okay!";
                tbContactSetupStatus.ForeColor = System.Drawing.Color.Blue;
                _bIsContactDocSetupError = false;
            }
            else
            {
                tbContactSetupStatus.Text = "Validation Errors:" + Environment.NewLine + strStatus;
                tbContactSetupStatus.ForeColor = System.Drawing.Color.Red;
                _bIsContactDocSetupError = true;
            }
        }

        void SaveContactDocValidationPage()
        {
        }

        /// <summary>
        /// Reads the flag left by ResetContactDocValidationPage, so the page must have been reset
        /// before it is validated.
        /// </summary>
        ErrorCollection ValidateContactDocValidationPage()
        {
            ErrorCollection errors = new ErrorCollection();

            if (_bIsContactDocSetupError)
            {
                errors.Add(this.tbContactSetupStatus.Name, "You must correct all errors first.");
            }

            return errors;
        }
        #endregion

        #region " Additional Details Page "

        /// <summary>
        /// Loads the page's label and radio button texts from resources.
        /// </summary>
        void InitialResourceText_AdditionalDetailsPage()
        {
            this.lbAdditionDetailsNote.Text = VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.DocMigration_AdditionDetails_Note;
            this.lbStatusProgressComplete.Text = VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.DocMigration_AdditionDetails_Status;
            this.lbStatusOutboundInbound.Text = VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.DocMigration_AdditionDetails_Source;
            this.radOutbound.Text = VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.Outbound_RadioBtn_Label;
            this.radInbound.Text = VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.Inbound_RadioBtn_Label;
            this.radComplete.Text = VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.Complete_RadioBtn_Label;
            this.radInProgress.Text = VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.InProgress_RadioBtn_Label;
        }

        void ResetAdditionalDetailsPage()
        {
            // Fills the author box from the stored author id.
            SetAuthor(_docMigration.AuthorId);

            // Each radio pair is set explicitly. The button that should be on is checked before
            // its partner is cleared, so the shared handlers always see the intended state.
            if (_docMigration.DocStatus == DocumentStatus.Complete)
            {
                radComplete.Checked = true;
                radInProgress.Checked = false;
            }
            else
            {
                radInProgress.Checked = true;
                radComplete.Checked = false;
            }
            if (_docMigration.DocumentSource == DMDocMigration.DefaultSource.Outbound)
            {
                radOutbound.Checked = true;
                radInbound.Checked = false;
            }
            else
            {
                radInbound.Checked = true;
                radOutbound.Checked = false;
            }
        }

        void SaveAdditionalDetailsPage()
        {
        }

        /// <summary>
        /// The only rule on this page is that an author has been chosen.
        /// </summary>
        ErrorCollection ValidateAdditionalDetailsPage()
        {
            ErrorCollection errors = new ErrorCollection();

            if (_docMigration.AuthorId.IsNull())
            {
                errors.Add(this.tbAuthor.Name, "Author cannot be blank.");
            }

            return errors;
        }

        /// <summary>
        /// Stores the id on _docMigration before updating the display. A null key clears the text
        /// box; otherwise the display name comes from the employee record.
        /// </summary>
        void SetAuthor(BePrimaryKey authorId)
        {
            _docMigration.AuthorId = authorId;
            if (authorId.IsNull() == false)
            {
                CentralEmployee author = new CentralEmployee(authorId);
                tbAuthor.Text = author.DisplayName;
            }
            else
            {
                tbAuthor.Text = string.Empty;
            }
        }

        /// <summary>
        /// Opens the contact finder and uses only the first result. An empty result or an id of
        /// zero or less leaves the current author unchanged.
        /// </summary>
        void tbAuthor_ButtonClick(object sender, EventArgs e)
        {
            CSSInterface.CSSFindResult[] results = CSS.CssContext.Instance.Find(CSSInterface.EntityType.Contact, true, null);
            if (results.Length > 0)
            {
                CSSInterface.CSSFindResult result = results[0];
                if (result.Id > 0)
                {
                    SetAuthor(new BePrimaryKey(result.Id));
                }
            }
        }

        /// <summary>
        /// Both radio buttons share this handler. It reads radInProgress rather than the sender, so
        /// either button firing stores the same status.
        /// </summary>
        void radInProgressAndComplete_CheckedChanged(object sender, EventArgs e)
        {
            _docMigration.DocStatus = (this.radInProgress.Checked ? DocumentStatus.InProgress : DocumentStatus.Complete);
        }

        /// <summary>
        /// Same shared-handler approach for the source pair, decided by radInbound's state.
        /// </summary>
        void radInboundAndOutbound_CheckedChanged(object sender, EventArgs e)
        {
            _docMigration.DocumentSource = (this.radInbound.Checked ? DMDocMigration.DefaultSource.Inbound : DMDocMigration.DefaultSource.Outbound);
        }


        #endregion

        #region " Application Type-Document Type Mapping Page "

        void InitialResourceText_ApplicationTypePage()
        {
            lbAppTypeHeader.Text = Properties.Resources.DocMigrate_AppTypePage_Header;
        }

        /// <summary>
        /// Runs the reload only while _bApplicationTypePageReset is true, then clears the flag.
        /// Later visits therefore keep the user's edits in the mapping grid.
        /// </summary>
        void ResetApplicationTypePage()
        {
            if (!_bApplicationTypePageReset) return;

            //Do the initialization because the DataBase setting might have changed after
            //the last time the user accessed this page

            _docMigration.AllFileExtAppSet = TypedDataSet.ApplicationFileExtTDSet.GetAllApplicationExtension();

            _docMigration.DocTypeAppMappingSet = TypedDataSet.DMDocTypeApplicationTDSet.GetDocTypeApplication();
            _docMigration.ApplicationSet = TypedDataSet.DMApplicationListSet.GetApplicationList();

            // The OTHER application is found by this fixed name, which must match the stored
            // application list.
            _docMigration.OtherAppId = _docMigration.ApplicationSet.GetApplicationId("OTHER"); //do not translate

            // The grid is built only after both sets have been reloaded, since InitAppMappingGrid
            // reads ApplicationSet and DocTypeAppMappingSet.
            InitAppMappingGrid();

            _bApplicationTypePageReset = false;
        }

        void SaveApplicationTypePage()
        {
        }

        /// <summary>
        /// Commits grid edits first. It reports one error for the first application with a blank
        /// document type and moves the grid to that row. A failed commit is reported as its own
        /// error.
        /// </summary>
        ErrorCollection ValidateApplicationTypePage()
        {
            ErrorCollection errors = new ErrorCollection();

            if (this.gridAppMapping.UpdateData() == true)
            {
                foreach (GridEXRow gridRow in this.gridAppMapping.GetRows())
                {
                    if (gridRow.Cells["DocumentTypeName"].Value.ToString().Trim() == string.Empty)
                    {
                        errors.Add(this.gridAppMapping.Name, "Document Type must be entered for all Applications");
                        this.gridAppMapping.MoveTo(gridRow);
                        break;
                    }
                }
            }
            else
            {
                errors.Add(this.gridAppMapping.Name, "Fail to update data for the grid");
            }

            return errors;
        }

        /// <summary>
        /// Rebuilds the mapping table with one row per application. Each row is pre-filled with the
        /// default document type of the first matching entry in DocTypeAppMappingSet. Applications
        /// with no match keep a blank type, which ValidateApplicationTypePage reports until the
        /// user picks one.
        /// </summary>
        void InitAppMappingGrid()
        {
            this._docMigration.AppDocTypeMappingSet.Mapping.Clear();
            foreach (TypedDataSet.DMApplicationListSet.ApplicationRow appRow in this._docMigration.ApplicationSet.Application)
            {
                TypedDataSet.ApplicationDocumentTypeMapSet.MappingRow appMappingRow = this._docMigration.AppDocTypeMappingSet.Mapping.NewMappingRow();
                appMappingRow.ApplicationId = appRow.ApplicationID;
                appMappingRow.Application = appRow.Application;
                TypedDataSet.DMDocTypeApplicationTDSet.ApplicationTypeRow[] docTypeArray = _docMigration.DocTypeAppMappingSet.GetDocTypeRowByApplicationId(new BePrimaryKey(appMappingRow.ApplicationId));
                if (docTypeArray.Length > 0)
                {
                    appMappingRow.DocumentTypeId = docTypeArray[0].DefaultDocumentTypeId;
                    appMappingRow.DocumentTypeName = docTypeArray[0].DefaultDocumentTypeName;
                }

                _docMigration.AppDocTypeMappingSet.Mapping.AddMappingRow(appMappingRow);
            }

            // Committing marks the generated rows unchanged, so they are not treated as pending
            // user edits.
            this._docMigration.AppDocTypeMappingSet.AcceptChanges();

            this.gridAppMapping.SetDataBinding(this._docMigration.AppDocTypeMappingSet, this._docMigration.AppDocTypeMappingSet.Tables[0].TableName);

            this.gridAppMapping.MoveFirst();
        }

        /// <summary>
        /// Sets each record row's icon from its application name.
        /// </summary>
        void gridAppMapping_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                string application = e.Row.Cells["Application"].Value.ToString().Trim();
                e.Row.Cells["Icon"].Image = DMDocTypeImages.GetAppTypeImage(application);
            }
        }

        /// <summary>
        /// Returns null when the grid row has no DataRowView behind it, for example a non-record
        /// row.
        /// </summary>
        TypedDataSet.ApplicationDocumentTypeMapSet.MappingRow GetAppMappingRow(GridEXRow gridRow)
        {
            TypedDataSet.ApplicationDocumentTypeMapSet.MappingRow row = null;

            if (gridRow != null && gridRow.DataRow is DataRowView)
            {
                row = ((DataRowView)gridRow.DataRow).Row as TypedDataSet.ApplicationDocumentTypeMapSet.MappingRow;
            }
            return row;
        }

        /// <summary>
        /// Before a DocumentTypeName cell is edited, its drop-down is rebuilt with only the
        /// document types linked to that row's application. For example, an application with two
        /// linked types offers exactly those two.
        /// </summary>
        void gridAppMapping_EditingCell(object sender, EditingCellEventArgs e)
        {
            GridEXColumn column = e.Column;
            if (column != null && column.Key == "DocumentTypeName")
            {
                GridEXRow gridRow = this.gridAppMapping.GetRow();
                TypedDataSet.ApplicationDocumentTypeMapSet.MappingRow row = GetAppMappingRow(gridRow);
                if (row != null)
                {
                    TypedDataSet.DMDocTypeApplicationTDSet.ApplicationTypeRow[] rows
                        = _docMigration.DocTypeAppMappingSet.GetDocTypeRowByApplicationId(new BePrimaryKey(row.ApplicationId));

                    column.HasValueList = true;
                    column.ValueList.Clear();

                    foreach (TypedDataSet.DMDocTypeApplicationTDSet.ApplicationTypeRow appRow in rows)
                    {
                        string value = appRow.DocumentTypeName;
                        column.ValueList.Add(new GridEXValueListItem(value, value));
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the document type links from the database. The grid rows are not rebuilt, but
        /// newly loaded types appear the next time a DocumentTypeName cell is edited, since
        /// gridAppMapping_EditingCell reads this set.
        /// </summary>
        void btnRefresh_Click(object sender, EventArgs e)
        {
            _docMigration.DocTypeAppMappingSet = TypedDataSet.DMDocTypeApplicationTDSet.GetDocTypeApplication();
        }
        #endregion

        #region " File Extension Not Migrated Page "

        void InitialResourceText_FileExtNotMigratedPage()
        {
        }

        void ResetFileExtNotMigratedPage()
        {
            RefreshFileExtNotMigratedGrid();
        }

        /// <summary>
        /// Commits grid edits and then has the set rebuild its list of extensions not to migrate.
        /// If the commit fails, the list is left as it was.
        /// </summary>
        void SaveFileExtNotMigratedPage()
        {
            if (this.gridFileExtNotMigrated.UpdateData() == true)
            {
                _docMigration.FileExtNotMigratedSet.MakeValidNotMigratedFileExtensionList();
            }
        }

        /// <summary>
        /// This page has no rules and always returns an empty collection.
        /// </summary>
        ErrorCollection ValidateFileExtNotMigratedPage()
        {
            ErrorCollection errors = new ErrorCollection();

            return errors;
        }
        #endregion
    }
}
