/*
 * Lets the user choose which extra fields belong to the system default extra-field view, using two
 * grids: fields still available on the left and fields in the view on the right. On load, the
 * saved view is split into one row per field in _dsViewExtraField. The available list is then
 * built as a copy of the cached full field list, minus those rows. The link and unlink buttons
 * move rows between the two data sets and set _bModified. OK saves the view only when something
 * changed, and it closes the dialog only if the save succeeds or nothing needed saving.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
	using System.Windows.Forms;
	using VALNEVIK.KM.Lib.Core;
	using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
	using VALNEVIK.KM.UI.CommonUI.Common;
	using System.Data;

	/// <summary>
	/// Summary description for SetupExtraFieldViewForm.
	/// </summary>
	public class SetupExtraFieldViewForm : KMBaseForm
	{
		/// <summary>
		/// Holds one row per field currently in the view. It is the data source of gridViewField
		/// and is the table that OK saves.
		/// </summary>
		DMExtraFieldTDSet _dsViewExtraField = new DMExtraFieldTDSet();

		/// <summary>
		/// The system default view as loaded, kept so that its field slots can be read back.
		/// </summary>
		ExtraFieldViewTDSet _dsExtraFieldView_orig;

		/// <summary>
		/// The full field list, fetched once and reused each time the available list is rebuilt or
		/// a field is unlinked.
		/// </summary>
		DMExtraFieldTDSet _dsAllDMExtraField;
		/// <summary>
		/// A copy of the full list with the view's fields removed. It is bound to gridAvailField.
		/// </summary>
		DMExtraFieldTDSet _dsAvailDMExtraField;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Janus.Windows.EditControls.UIButton btnCancel;
		private Janus.Windows.EditControls.UIButton btnOK;
		private System.Windows.Forms.Label lbFCSecuritySettings;
		private System.Windows.Forms.Label lbAvailSecurityGroup;
		private Janus.Windows.EditControls.UIButton btnUnLinkAll;
		private Janus.Windows.EditControls.UIButton btnUnLink;
		private Janus.Windows.EditControls.UIButton btnLinkAll;
		private Janus.Windows.EditControls.UIButton btnLink;
		private VALNEVIK.KM.UI.CommonUI.FlatGrid gridViewField;
		private VALNEVIK.KM.UI.CommonUI.FlatGrid gridAvailField;

		/// <summary>
		/// Stays NULL_PRIMARY_KEY when no default view exists, and is passed to the save in that
		/// state.
		/// </summary>
		BePrimaryKey _viewId = BePrimaryKey.NULL_PRIMARY_KEY;
		private System.Windows.Forms.Label lbViewName;
		private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox tbViewName;
		private System.Windows.Forms.Label lbHeader;

		/// <summary>
		/// Set by every link and unlink action. When it is false, OK closes the dialog without
		/// saving.
		/// </summary>
		bool _bModified;

		public SetupExtraFieldViewForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// initial resource
			InitialResourceText();
		}
		private void InitialResourceText()
		{
			this.btnCancel.Text		= Properties.Resources.Cancel;
			this.btnOK.Text			= Properties.Resources.OK;
			this.lbHeader.Text		= Properties.Resources.Header_Setup_FC_View;

			this.lbViewName.Text			= Properties.Resources.View_Name_Label;
			this.lbAvailSecurityGroup.Text	= Properties.Resources.Available_Field_Cat_Label;
			this.lbFCSecuritySettings.Text	= Properties.Resources.Show_Field_in_view_Label;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Window Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupExtraFieldViewForm));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			this.btnCancel = new Janus.Windows.EditControls.UIButton();
			this.btnOK = new Janus.Windows.EditControls.UIButton();
			this.lbFCSecuritySettings = new System.Windows.Forms.Label();
			this.lbAvailSecurityGroup = new System.Windows.Forms.Label();
			this.btnUnLinkAll = new Janus.Windows.EditControls.UIButton();
			this.btnUnLink = new Janus.Windows.EditControls.UIButton();
			this.btnLinkAll = new Janus.Windows.EditControls.UIButton();
			this.btnLink = new Janus.Windows.EditControls.UIButton();
			this.gridViewField = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
			this.gridAvailField = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
			this.lbViewName = new System.Windows.Forms.Label();
			this.tbViewName = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
			this.lbHeader = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.gridViewField)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAvailField)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(624, 443);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(542, 443);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lbFCSecuritySettings
			// 
			this.lbFCSecuritySettings.AutoSize = true;
			this.lbFCSecuritySettings.Location = new System.Drawing.Point(378, 68);
			this.lbFCSecuritySettings.Name = "lbFCSecuritySettings";
			this.lbFCSecuritySettings.Size = new System.Drawing.Size(120, 13);
			this.lbFCSecuritySettings.TabIndex = 20;
			this.lbFCSecuritySettings.Text = "Field Shown in the View";
			// 
			// lbAvailSecurityGroup
			// 
			this.lbAvailSecurityGroup.AutoSize = true;
			this.lbAvailSecurityGroup.Location = new System.Drawing.Point(12, 68);
			this.lbAvailSecurityGroup.Name = "lbAvailSecurityGroup";
			this.lbAvailSecurityGroup.Size = new System.Drawing.Size(122, 13);
			this.lbAvailSecurityGroup.TabIndex = 19;
			this.lbAvailSecurityGroup.Text = "Available Field/Category";
			// 
			// btnUnLinkAll
			// 
			this.btnUnLinkAll.Location = new System.Drawing.Point(308, 303);
			this.btnUnLinkAll.Name = "btnUnLinkAll";
			this.btnUnLinkAll.Size = new System.Drawing.Size(46, 23);
			this.btnUnLinkAll.TabIndex = 6;
			this.btnUnLinkAll.Text = "<=";
			this.btnUnLinkAll.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnUnLinkAll.Click += new System.EventHandler(this.btnUnLinkAll_Click);
			// 
			// btnUnLink
			// 
			this.btnUnLink.Location = new System.Drawing.Point(308, 230);
			this.btnUnLink.Name = "btnUnLink";
			this.btnUnLink.Size = new System.Drawing.Size(46, 23);
			this.btnUnLink.TabIndex = 5;
			this.btnUnLink.Text = "<-";
			this.btnUnLink.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnUnLink.Click += new System.EventHandler(this.btnUnLink_Click);
			// 
			// btnLinkAll
			// 
			this.btnLinkAll.Location = new System.Drawing.Point(308, 160);
			this.btnLinkAll.Name = "btnLinkAll";
			this.btnLinkAll.Size = new System.Drawing.Size(46, 23);
			this.btnLinkAll.TabIndex = 4;
			this.btnLinkAll.Text = "=>";
			this.btnLinkAll.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnLinkAll.Click += new System.EventHandler(this.btnLinkAll_Click);
			// 
			// btnLink
			// 
			this.btnLink.Location = new System.Drawing.Point(308, 87);
			this.btnLink.Name = "btnLink";
			this.btnLink.Size = new System.Drawing.Size(46, 23);
			this.btnLink.TabIndex = 3;
			this.btnLink.Text = "->";
			this.btnLink.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnLink.Click += new System.EventHandler(this.btnLink_Click);
			// 
			// gridViewField
			// 
			this.gridViewField.AlternatingColors = true;
			this.gridViewField.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.gridViewField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.gridViewField.ColumnAutoResize = true;
			this.gridViewField.Cursor = System.Windows.Forms.Cursors.Default;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.gridViewField.DesignTimeLayout = gridEXLayout1;
			this.gridViewField.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
			this.gridViewField.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.gridViewField.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridViewField.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.gridViewField.GridLineColor = System.Drawing.SystemColors.ScrollBar;
			this.gridViewField.GroupByBoxVisible = false;
			this.gridViewField.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Formatted;
			this.gridViewField.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridViewField.Location = new System.Drawing.Point(379, 87);
			this.gridViewField.Name = "gridViewField";
			this.gridViewField.SelectedFormatStyle.Blend = 0.5F;
			this.gridViewField.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.gridViewField.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridViewField.Size = new System.Drawing.Size(332, 338);
			this.gridViewField.TabIndex = 2;
			this.gridViewField.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.gridViewField.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
			this.gridViewField.SelectionChanged += new System.EventHandler(this.gridViewField_SelectionChanged);
			// 
			// gridAvailField
			// 
			this.gridAvailField.AlternatingColors = true;
			this.gridAvailField.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.gridAvailField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Bottom));
			this.gridAvailField.ColumnAutoResize = true;
			this.gridAvailField.Cursor = System.Windows.Forms.Cursors.Default;
			gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.gridAvailField.DesignTimeLayout = gridEXLayout2;
			this.gridAvailField.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
			this.gridAvailField.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.gridAvailField.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridAvailField.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.gridAvailField.GridLineColor = System.Drawing.SystemColors.ScrollBar;
			this.gridAvailField.GroupByBoxVisible = false;
			this.gridAvailField.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Formatted;
			this.gridAvailField.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridAvailField.Location = new System.Drawing.Point(12, 87);
			this.gridAvailField.Name = "gridAvailField";
			this.gridAvailField.SelectedFormatStyle.Blend = 0.5F;
			this.gridAvailField.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.gridAvailField.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridAvailField.Size = new System.Drawing.Size(275, 338);
			this.gridAvailField.TabIndex = 1;
			this.gridAvailField.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.gridAvailField.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
			this.gridAvailField.SelectionChanged += new System.EventHandler(this.gridAvailField_SelectionChanged);
			// 
			// lbViewName
			// 
			this.lbViewName.AutoSize = true;
			this.lbViewName.Location = new System.Drawing.Point(12, 45);
			this.lbViewName.Name = "lbViewName";
			this.lbViewName.Size = new System.Drawing.Size(67, 13);
			this.lbViewName.TabIndex = 21;
			this.lbViewName.Text = "View Name: ";
			// 
			// tbViewName
			// 
			this.tbViewName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Top)));
			this.tbViewName.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tbViewName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tbViewName.Location = new System.Drawing.Point(105, 41);
			this.tbViewName.MandatoryField = false;
			this.tbViewName.Name = "tbViewName";
			this.tbViewName.Size = new System.Drawing.Size(606, 20);
			this.tbViewName.TabIndex = 0;
			this.tbViewName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// lbHeader
			// 
			this.lbHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Top)));
			this.lbHeader.Location = new System.Drawing.Point(12, 9);
			this.lbHeader.Name = "lbHeader";
			this.lbHeader.Size = new System.Drawing.Size(699, 29);
			this.lbHeader.TabIndex = 23;
			this.lbHeader.Text = "This defines the extra fields and categories that can be selected to be displayed" +
				" as columns in the Find Documents page and Documents tabs.";
			// 
			// SetupExtraFieldViewForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(723, 478);
			this.Controls.Add(this.lbHeader);
			this.Controls.Add(this.tbViewName);
			this.Controls.Add(this.lbViewName);
			this.Controls.Add(this.lbFCSecuritySettings);
			this.Controls.Add(this.lbAvailSecurityGroup);
			this.Controls.Add(this.btnUnLinkAll);
			this.Controls.Add(this.btnUnLink);
			this.Controls.Add(this.btnLinkAll);
			this.Controls.Add(this.btnLink);
			this.Controls.Add(this.gridViewField);
			this.Controls.Add(this.gridAvailField);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Name = "SetupExtraFieldViewForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Setup Default View for Document Extra Fields";
			this.Load += new System.EventHandler(this.SetupExtraFieldViewForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridViewField)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAvailField)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void SetupExtraFieldViewForm_Load(object sender, System.EventArgs e)
		{
			// The view name is shown read-only, so the save always sends the name that was loaded.
			this.tbViewName.Enabled = false;
			this.LoadUIData();
		}

		/// <summary>
		/// The order matters: the view fields must be converted first, because the available list
		/// is built by subtracting them from the full list.
		/// </summary>
		protected void LoadUIData()
		{
			// get system default extra field view
			this._dsExtraFieldView_orig = ExtraFieldViewTDSet.GetSystemDefaultView();
			if (this._dsExtraFieldView_orig.ExtraFieldView.Count > 0)
			{
				// Only the first returned view row is used. If there is none, both the name and
				// _viewId keep their defaults and the view starts empty.
				ExtraFieldViewTDSet.ExtraFieldViewRow row = this._dsExtraFieldView_orig.ExtraFieldView[0];

				this.tbViewName.Text = row.ViewName;
				this._viewId = new BePrimaryKey(row.ExtraFieldViewId);

				this.ConvertViewExtraFieldColumnToDS(row);
			}

			// load available extra field grid
			this.LoadAvailableExtraFieldGrid();

			// load view field grid
			this.LoadViewFieldGrid();
		}

		protected void ConvertViewExtraFieldColumnToDS(ExtraFieldViewTDSet.ExtraFieldViewRow row)
		{
			BePrimaryKey extraFieldId = BePrimaryKey.NULL_PRIMARY_KEY;

			// Field slots are numbered from 1 up to and including MAX_NUM_EXTRA_FIELD. Empty slots
			// give a null key and are skipped, so the row count equals the number of filled slots.
			for (int i=1; i<=ExtraFieldViewTDSet.MAX_NUM_EXTRA_FIELD; i++)
			{
				extraFieldId = this._dsExtraFieldView_orig.GetExtraFieldId(i);

				if ( !extraFieldId.IsNull() )
				{
					this._dsViewExtraField.ExtraField.AddExtraFieldRow(extraFieldId.ToInt(), _dsExtraFieldView_orig.GetExtraFieldName(extraFieldId));
				}
			}
			// Marks the loaded rows as unchanged, so they form the baseline the user edits.
			this._dsViewExtraField.AcceptChanges();
		}

		// ************* ***** handle the grid

		#region Handle Show Auailable ExtraField Grid
		private void LoadAvailableExtraFieldGrid()
		{
			try
			{
				// The full list is queried only on the first call. Later rebuilds, such as from
				// unlink-all, reuse the cached set.
				if (this._dsAllDMExtraField == null)
				{
					this._dsAllDMExtraField = DMExtraFieldTDSet.GetAllDMExtraField();
				}

				this._dsAvailDMExtraField = this._dsAllDMExtraField.Copy() as DMExtraFieldTDSet; 
				
				// remove selected data rows
				string filterString;
				DMExtraFieldTDSet.ExtraFieldRow[] selRow;
				foreach (DMExtraFieldTDSet.ExtraFieldRow _row in this._dsViewExtraField.ExtraField)
				{					
					// For an id of 12 this gives the filter "ExtraFieldId=12". Only the first
					// matching row is removed.
					filterString = string.Format("{0}={1}", "ExtraFieldId", _row.ExtraFieldId);
					selRow = this._dsAvailDMExtraField.ExtraField.Select(filterString) as DMExtraFieldTDSet.ExtraFieldRow[];
					if (selRow.Length > 0){
						this._dsAvailDMExtraField.ExtraField.RemoveExtraFieldRow(selRow[0]);
					}
				}
				this._dsAvailDMExtraField.ExtraField.AcceptChanges();


				this.gridAvailField.SetDataBinding(this._dsAvailDMExtraField, "ExtraField");

				Janus.Windows.GridEX.GridEXSortKey sortKey1 = new Janus.Windows.GridEX.GridEXSortKey(this.gridAvailField.RootTable.Columns["FieldName"], Janus.Windows.GridEX.SortOrder.Ascending);
				this.gridAvailField.RootTable.SortKeys.Add(sortKey1);

				// Enables the link buttons only when the new binding already has a selection.
				// After that, gridAvailField_SelectionChanged keeps them in step.
				bool bAvailSelected = this.gridAvailField.SelectedItems.Count > 0;
				this.btnLinkAll.Enabled = this.btnLink.Enabled = bAvailSelected;
			}
			catch(System.Exception error)
			{
				// A failure is reported to the user and then swallowed, so the form stays open
				// with whatever was bound.
				MessageBox.Show("LoadAvailableExtraFieldGrid : " + error.Message,
					Properties.Resources.Document_Manager);
			}

			
		}

		private Janus.Windows.GridEX.GridEXRow GetSelectedAvailExtraFieldRow()
		{
			if (this.gridAvailField.SelectedItems.Count > 0)
			{
				Janus.Windows.GridEX.GridEXRow row = this.gridAvailField.SelectedItems[0].GetRow();
				return row;
			}
			return null;
		}
		#endregion 

		#region Handle Show view Field Grid
		private void LoadViewFieldGrid()
		{
			try
			{
				this.gridViewField.SetDataBinding(this._dsViewExtraField.ExtraField, string.Empty);
			
				Janus.Windows.GridEX.GridEXSortKey sortKey1 = new Janus.Windows.GridEX.GridEXSortKey(this.gridViewField.RootTable.Columns["FieldName"], Janus.Windows.GridEX.SortOrder.Ascending);
				this.gridViewField.RootTable.SortKeys.Add(sortKey1);

				this.gridViewField.Refresh();

				bool bViewSelected = this.gridViewField.SelectedItems.Count > 0;
				this.btnUnLinkAll.Enabled = this.btnUnLink.Enabled = bViewSelected;
			}
			catch(System.Exception error)
			{
				MessageBox.Show("LoadViewFieldGrid : " + error.Message,
					Properties.Resources.Document_Manager);
			}		
		}

		private Janus.Windows.GridEX.GridEXRow GetSelectedViewExtraFieldRow()
		{
			if (this.gridViewField.SelectedItems.Count > 0)
			{
				Janus.Windows.GridEX.GridEXRow row = this.gridViewField.SelectedItems[0].GetRow();
				return row;
			}
			return null;
		}
		#endregion

		private void LinkExtraField(Janus.Windows.GridEX.GridEXRow row, bool bRefresh, bool bDeleteRow)
		{
			// The id and name are taken from the grid cells' display text, not from the bound data
			// row.
			BePrimaryKey extraFieldId = new BePrimaryKey(row.Cells["ExtraFieldId"].Text);
			string fieldName = row.Cells["FieldName"].Text;
			
			this._dsViewExtraField.SetExtraField(extraFieldId, fieldName);

			// remove it in the available extra field Dataset
			if (bDeleteRow)
			{
				// The grid row's DataRow is a DataRowView over the available table, so removing
				// its Row takes the field out of that table directly.
				System.Data.DataRowView drv = (DataRowView)row.DataRow;
				DMExtraFieldTDSet.ExtraFieldRow[] selRow = new DMExtraFieldTDSet.ExtraFieldRow[]{(DMExtraFieldTDSet.ExtraFieldRow)drv.Row};
				if(selRow.Length > 0)
				{
					this._dsAvailDMExtraField.ExtraField.RemoveExtraFieldRow(selRow[0]);
					this._dsAvailDMExtraField.ExtraField.AcceptChanges();
				}
			}

			// Link-all passes false here and refreshes once after its loop, instead of once for
			// every row.
			if(bRefresh)
			{
				this.gridAvailField.Refresh();
				this.gridViewField.Refresh();
			}
			this._bModified = true;
		}

		private void btnLink_Click(object sender, System.EventArgs e)
		{
			Janus.Windows.GridEX.GridEXRow row = this.GetSelectedAvailExtraFieldRow();
			if (row != null)
			{
				this.LinkExtraField(row, true, true);
			}
		}

		private void btnLinkAll_Click(object sender, System.EventArgs e)
		{
			// Each row is copied into the view without being deleted. The whole available table is
			// then cleared in one step after the loop.
			Janus.Windows.GridEX.GridEXRow[] rows = this.gridAvailField.GetRows();
			foreach(Janus.Windows.GridEX.GridEXRow row in rows)
			{
				this.LinkExtraField(row, false, false);
			}
			
			this._dsAvailDMExtraField.ExtraField.Clear();
			this._dsAvailDMExtraField.ExtraField.AcceptChanges();
			this.gridAvailField.Refresh();
			this.gridViewField.Refresh();

			this._bModified = true;
		}

		private void btnUnLink_Click(object sender, System.EventArgs e)
		{
			Janus.Windows.GridEX.GridEXRow row = this.GetSelectedViewExtraFieldRow();
			if (row != null)
			{
				this.UnLinkExtraField(row, true, true);
			}
		}

		private void btnUnLinkAll_Click(object sender, System.EventArgs e)
		{
			// With the view empty, the rebuild subtracts nothing, so the available list becomes a
			// full copy of the cached field list again.
			this._dsViewExtraField.RemoveAllExtraField();
			this.LoadAvailableExtraFieldGrid();

			this.gridAvailField.Refresh();
			this.gridViewField.Refresh();

			this._bModified = true;
		}

		private void UnLinkExtraField(Janus.Windows.GridEX.GridEXRow row, bool bRefresh, bool bAddRow)
		{
			BePrimaryKey extraFieldId = new BePrimaryKey(row.Cells["ExtraFieldId"].Text);

			// Removing is by id alone, so the field leaves the view even if the lookup below finds
			// no row.
			this._dsViewExtraField.RemoveExtraField(extraFieldId);
			
			// add row into the available dataset
			if(bAddRow)
			{
				string filterString = string.Format("{0}={1}", "ExtraFieldId", extraFieldId.ToInt());
				// The name is looked up in the full cached list. If the id is not there, nothing
				// is added back to the available list.
				DMExtraFieldTDSet.ExtraFieldRow[] selRow = this._dsAllDMExtraField.ExtraField.Select(filterString) as DMExtraFieldTDSet.ExtraFieldRow[];
				if (selRow.Length > 0)
				{
					DMExtraFieldTDSet.ExtraFieldRow _row = selRow[0];
					this._dsAvailDMExtraField.ExtraField.AddExtraFieldRow(_row.ExtraFieldId , _row.FieldName);
					this._dsAvailDMExtraField.ExtraField.AcceptChanges();				
				}
			}

			if(bRefresh)
			{
				this.gridAvailField.Refresh();
				this.gridViewField.Refresh();
			}

			this._bModified = true;
		}

		private void gridAvailField_SelectionChanged(object sender, System.EventArgs e)
		{
			bool bSelected = this.gridAvailField.SelectedItems.Count > 0;
			this.btnLinkAll.Enabled = this.btnLink.Enabled = bSelected;
		}

		private void gridViewField_SelectionChanged(object sender, System.EventArgs e)
		{
			bool bSelected = this.gridViewField.SelectedItems.Count > 0;
			this.btnUnLinkAll.Enabled = this.btnUnLink.Enabled = bSelected;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Stays true unless a save was attempted and threw an error.
			bool bProceedClose = true;
			if (this._bModified)
			{
				try
				{
					// Saves the view under the id loaded at start-up, with a null second key and
					// the current view-field table.
					ExtraFieldViewTDSet.UpdateExtraFieldView(this._viewId, BePrimaryKey.NULL_PRIMARY_KEY, this.tbViewName.Text, this._dsViewExtraField.ExtraField);
				}
				catch (System.Exception error)
				{
					string errMsg = string.Format("Fail to update Extra Field view." +
												"\nreason : {0}", error.Message);
					MessageBox.Show(this, errMsg,
						Properties.Resources.Document_Manager,
						MessageBoxButtons.OK, MessageBoxIcon.Stop);

					// On failure the dialog stays open, so the user can retry or cancel without
					// losing their edits.
					bProceedClose = false;
				}
			}
			
			//close dialog
			if (bProceedClose)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
	}
}
