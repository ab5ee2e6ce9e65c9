/*
 * Edits a contact name mapping set in a grid and shows the rule it produces as read-only text.
 * InitData fills the form's own set and sets the title, and Load binds the grid to that set's
 * Mapping table and shows its rule string. Each grid add, delete or update, and each move up or
 * down, renumbers Order from 1 in sorted order and then rebuilds the rule text. OK needs a
 * non-blank rule and a successful grid commit before it closes with DialogResult.OK, and the
 * caller reads the result through FolderContactNameMappingSet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public partial class DocMigrateContactNameMappingForm : KMBaseForm
    {
        /// <summary>
        /// The grid is bound to this set and FolderContactNameMappingSet returns it. It starts
        /// empty until InitData fills it.
        /// </summary>
        private FolderContactNameMappingTDSet _dsFolderContactNameMapping = new FolderContactNameMappingTDSet();

        public DocMigrateContactNameMappingForm()
        {
            InitializeComponent();
        }

        #region public function

        public void InitData( string sLevelText, int nDirLevel, FolderContactNameMappingTDSet dsFolderContactNameMapping )
        {
            // Rows are brought into the form's own set, which Load later binds to the grid.
            _dsFolderContactNameMapping.CopyDataFrom( dsFolderContactNameMapping );
            Text = string.Format( Properties.Resources.FolderContactNameMapping_Title, sLevelText, nDirLevel );
        }

        public FolderContactNameMappingTDSet FolderContactNameMappingSet
        {
            get
            {
                return _dsFolderContactNameMapping;
            }
        }
        #endregion

        #region private method and events

        private void DocMigrateContactNameMappingForm_Load( object sender, EventArgs e )
        {
            tbRule.Text = _dsFolderContactNameMapping.GetRuleFormatString();
            RefreshMappingGrid();
        }

        private void RefreshMappingGrid()
        {
            try
            {
                // An empty data member binds the Mapping table itself, so grid edits go straight
                // to its rows.
                gridMapping.SetDataBinding( _dsFolderContactNameMapping.Mapping, string.Empty );

                // set ValueList for nameItem
                Janus.Windows.GridEX.GridEXColumn col = gridMapping.RootTable.Columns["NameItem"];
                // These six entries are the choices offered for NameItem. Value and display text
                // are the same string, so the stored value is exactly the text shown.
                col.HasValueList = true;
                col.ValueList.Add( new Janus.Windows.GridEX.GridEXValueListItem( "<Surname>", "<Surname>" ) );
                col.ValueList.Add( new Janus.Windows.GridEX.GridEXValueListItem( "<First Name>", "<First Name>" ) );
                col.ValueList.Add( new Janus.Windows.GridEX.GridEXValueListItem( "<Contact Name>", "<Contact Name>" ) );
                col.ValueList.Add( new Janus.Windows.GridEX.GridEXValueListItem( "<Full Contact Name>", "<Full Contact Name>" ) );
                col.ValueList.Add( new Janus.Windows.GridEX.GridEXValueListItem( "<space>", "<space>" ) );
                col.ValueList.Add( new Janus.Windows.GridEX.GridEXValueListItem( "<comma>", "<comma>" ) );
            }
            catch ( Exception ex )
            {
                // Binding failures are shown and logged instead of thrown, so the form still
                // opens.
                string sMessage = "Fail to refresh Contact Name mapping Grid.\nReason : " + ex.Message;
                DMMessageBox.ShowErrorMessage( this, sMessage );
                ValnevikLog.Error( sMessage );
            }
        }

        private void btnOK_Click( object sender, EventArgs e )
        {
            // Clears error marks from an earlier OK attempt before validating again.
            ResetAllErrors();

            ErrorCollection errors = new ErrorCollection();

            // tbRule is read-only and filled from GetRuleFormatString, so a blank value means the
            // current rows give an empty rule.
            if ( tbRule.Text.Trim() == string.Empty )
            {
                errors.Add( tbRule.Name, "Mapping Rule cannot be blank." );
            }

            if ( errors.Count > 0 )
            {
                DisplayErrors( errors );
                return;
            }

            // Commits any row still being edited in the grid. If that fails, the dialog stays open
            // with no result set.
            if ( !gridMapping.UpdateData() )
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        private void UpdateRuleText()
        {
            // Renumbering runs first because the rule string is built from the rows' Order values.
            Reset_NameOrder();
            tbRule.Text = _dsFolderContactNameMapping.GetRuleFormatString();
        }

        private void gridMapping_RecordAdded( object sender, EventArgs e )
        {
            UpdateRuleText();
        }

        private void gridMapping_RecordsDeleted( object sender, EventArgs e )
        {
            UpdateRuleText();
        }

        private void gridMapping_RecordUpdated( object sender, EventArgs e )
        {
            UpdateRuleText();
        }

        private void Reset_NameOrder()
        {
            // AcceptChanges commits pending edits and drops rows marked deleted, so deleted rows
            // are neither sorted nor renumbered.
            _dsFolderContactNameMapping.Mapping.AcceptChanges();
            FolderContactNameMappingTDSet.MappingRow[] rowArray = _dsFolderContactNameMapping.GetSortedRuleItems();

            // Orders are made consecutive from 1 in sorted order. For example, rows sorted with
            // orders 1, 3 and 4 become 1, 2 and 3, which closes the gap a deleted row left.
            Int32 nOrder = 1;
            foreach ( FolderContactNameMappingTDSet.MappingRow row in rowArray )
            {
                row.Order = nOrder;
                nOrder++;
            }
            // Commits the new Order values so they are not left as pending row changes.
            _dsFolderContactNameMapping.Mapping.AcceptChanges();
        }

        private FolderContactNameMappingTDSet.MappingRow GetSelectedNameDataRow()
        {
            return GetNameDataRow( gridMapping.GetRow() );
        }

        private FolderContactNameMappingTDSet.MappingRow GetNameDataRow( Janus.Windows.GridEX.GridEXRow gridRow )
        {
            FolderContactNameMappingTDSet.MappingRow row = null;
            // The table row is taken from the grid row's bound data, so a new-item row or a row
            // without bound data gives null instead of throwing.
            if ( gridRow != null &&
                gridRow.RowIndex >= 0 &&
                gridRow.DataRow is DataRowView )
            {
                // user select 1 record
                row = ( ( DataRowView )gridRow.DataRow ).Row as FolderContactNameMappingTDSet.MappingRow;
            }

            return row;
        }

        /// <summary>
        /// Swaps Order with the row just above. For example, a row at 3 takes 2 and the row at 2
        /// takes 3. The rule text is rebuilt even if no row holds the lower order.
        /// </summary>
        private void btnMoveUpContactDirLevel_Click( object sender, EventArgs e )
        {
            FolderContactNameMappingTDSet.MappingRow row = GetSelectedNameDataRow();
            if ( row != null )
            {
                if ( row.Order > 1 )
                {
                    int nNewOrder = row.Order - 1;
                    FolderContactNameMappingTDSet.MappingRow anotherRow = _dsFolderContactNameMapping.GetNameRowatOrder( nNewOrder );
                    if ( anotherRow != null )
                    {
                        anotherRow.Order = row.Order;
                        row.Order = nNewOrder;
                        _dsFolderContactNameMapping.Mapping.AcceptChanges();
                    }

                    UpdateRuleText();
                }
            }

        }

        private void btnMoveDnContactDirLevel_Click( object sender, EventArgs e )
        {
            FolderContactNameMappingTDSet.MappingRow row = GetSelectedNameDataRow();
            if ( row != null )
            {
                // Order below Count works as "not last" only because Reset_NameOrder keeps orders
                // at 1..Count after each change.
                if ( row.Order < _dsFolderContactNameMapping.Mapping.Count )
                {
                    int nNewOrder = row.Order + 1;
                    FolderContactNameMappingTDSet.MappingRow anotherRow = _dsFolderContactNameMapping.GetNameRowatOrder( nNewOrder );
                    if ( anotherRow != null )
                    {
                        anotherRow.Order = row.Order;
                        row.Order = nNewOrder;
                        _dsFolderContactNameMapping.Mapping.AcceptChanges();
                    }

                    UpdateRuleText();
                }
            }

        }

        private void gridMapping_CellEdited( object sender, Janus.Windows.GridEX.ColumnActionEventArgs e )
        {
            if ( e.Column.Key == "NameItem" )
            {
                // need to setup Order for newly added Name mapping
                Janus.Windows.GridEX.GridEXRow gridRow = gridMapping.GetRow();
                // A negative RowIndex marks the new-item row that is not yet added. It gets
                // RowCount + 1, so with three rows it takes Order 4 and sorts last.
                if ( gridRow.RowIndex < 0 )
                {
                    gridRow.Cells["Order"].Value = ( Int32 )( gridMapping.RowCount + 1 );
                }
            }

        }

        private void gridMapping_AddingRecord( object sender, CancelEventArgs e )
        {
            bool bCancel = false;
            // A NameItem that is missing, blank or not a string cancels the add after a message,
            // so no row can have an empty name item.
            string sEditText = gridMapping.GetValue( "NameItem" ) as string;
            if ( sEditText != null && sEditText != String.Empty )
            {
                bCancel = false;
            }
            else
            {
                DMMessageBox.ShowMessage( "Name Item cannot be blank" );
                bCancel = true;
            }
            e.Cancel = bCancel;

        }
        #endregion
    }
}
