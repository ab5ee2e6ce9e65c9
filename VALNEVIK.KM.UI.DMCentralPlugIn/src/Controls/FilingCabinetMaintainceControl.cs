/*
 * Edits one filing cabinet across three tabs: its name and status flags, the extra fields linked
 * to it, and the security groups allowed to use it. SetFilingCabinet loads the business object,
 * snapshots its security table, clears pending unlinks and fills every tab through LoadUIData.
 * Extra fields live in the m_fieldDS dataset, and the ids of removed fields are kept in
 * m_unlinkedFields. Security groups move between a filtered copy of all groups and the cabinet's
 * own SecuritySettings table. SaveFilingCabinet commits grid edits, copies control values onto the
 * cabinet and hands the dataset, the unlinked ids and the original security snapshot to the
 * cabinet's Save.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.DM.UserControls;
using VALNEVIK.KM.UI.CommonUI.DM.WinForm;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
  /// <summary>
  /// Callers must call SetFilingCabinet before validating or saving, because ValidateSecurityPage
  /// and SaveFilingCabinet use _filingCabinet without a null check.
  /// </summary>
  public class FilingCabinetMaintainceControl : UserControl
  {
    private System.ComponentModel.IContainer components;
    private VALNEVIK.KM.UI.CommonUI.Components.KMTabControl mainTabControl;
    private Janus.Windows.UI.Tab.UITabPage mainTabPage;
    private Janus.Windows.UI.Tab.UITabPage extraFieldPage;
    private Janus.Windows.UI.Tab.UITabPage securityPage;
    private System.Windows.Forms.CheckBox chkAssignmentMandatory;
    private System.Windows.Forms.CheckBox chkHasAssignment;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox chkArchived;
    private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox txtName;
    private Janus.Windows.EditControls.UIButton btnDeleteExtraField;
    private Janus.Windows.EditControls.UIButton btnAddExtraField;
    private VALNEVIK.KM.UI.CommonUI.FlatGrid gridExtraFields;
    private VALNEVIK.KM.UI.CommonUI.FlatGrid gridFCSecurity;
    private VALNEVIK.KM.UI.CommonUI.FlatGrid gridAvailSecurityGroup;
    private Janus.Windows.EditControls.UIButton btnUnLinkAllGroup;
    private Janus.Windows.EditControls.UIButton btnUnLinkGroup;
    private Janus.Windows.EditControls.UIButton btnLinkAllGroup;
    private Janus.Windows.EditControls.UIButton btnLinkGroup;
    private System.Windows.Forms.Label lbAvailSecurityGroup;
    private System.Windows.Forms.Label lbFCSecuritySettings;
    private VALNEVIK.KM.UI.CommonUI.DM.UserControls.DocCategoryValueUserControl docCatValueCtrl;
    private System.Windows.Forms.CheckBox chkInactive;

    /// <summary>
    /// Cabinet being edited. It is null until the first SetFilingCabinet call and is replaced on
    /// each call with a different key.
    /// </summary>
    protected VALNEVIK.KM.BO.DMBusiness.BusinessObjects.FilingCabinet _filingCabinet;
    /// <summary>
    /// Ids of extra fields removed during this session. The delete handler adds each id at most
    /// once, re-linking a field takes its id back out, and SetFilingCabinet clears the list.
    /// </summary>
    private List<int> m_unlinkedFields = new List<int>();
    /// <summary>
    /// Linked extra fields loaded by LoadExtraFieldGrid and bound to gridExtraFields. Grid edits,
    /// additions and removals change this dataset in place before it is passed to Save.
    /// </summary>
    private FilingCabinetExtraFieldsTDSet m_fieldDS;
    /// <summary>
    /// Every security group, fetched again on each LoadAvailableSecurityGroupGrid.
    /// UnLinkSecurityGroup looks up a group's details here to restore it to the available list.
    /// </summary>
    private SecurityGroupTDSet _allSecurityGroup;
    /// <summary>
    /// Copy of _allSecurityGroup minus the groups already in the cabinet's SecuritySettings. It is
    /// bound to gridAvailSecurityGroup.
    /// </summary>
    private SecurityGroupTDSet _availSecurityGroup;
    /// <summary>
    /// Security settings as they were at load or at the last save. Save receives this table
    /// alongside the cabinet's current settings.
    /// </summary>
    private FilingCabinetDetailTDSet.SecurityDataTable _dtOrginalFCSecurity;

    /// <summary>
    /// Set by the edit handlers and cleared after loading and saving. Callers read it through
    /// Modified.
    /// </summary>
    private bool _bModified = false;

    public FilingCabinetMaintainceControl()
    {
      // Must run first, because the following lines use the controls it creates.
      this.InitializeComponent();
      this.mainTabControl.TabStripFormatStyle.BackColor = System.Drawing.Color.White;
      // Replaces the designer's fixed English captions and tooltips with resource strings.
      InitialResourceText();

      // In AO mode both assignment checkboxes are hidden. Their Checked state is still loaded and
      // still written back on save.
      if (CentralDBInfo.IsAoMode)
      {
        this.chkHasAssignment.Visible = false;
        this.chkAssignmentMandatory.Visible = false;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Besides placing the controls, it attaches every event handler in this
    /// class, so a renamed handler must also be renamed here. The three grid layouts are read from
    /// resource strings.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilingCabinetMaintainceControl));
      Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
      this.label1 = new System.Windows.Forms.Label();
      this.mainTabControl = new VALNEVIK.KM.UI.CommonUI.Components.KMTabControl();
      this.mainTabPage = new Janus.Windows.UI.Tab.UITabPage();
      this.chkInactive = new System.Windows.Forms.CheckBox();
      this.chkAssignmentMandatory = new System.Windows.Forms.CheckBox();
      this.chkHasAssignment = new System.Windows.Forms.CheckBox();
      this.chkArchived = new System.Windows.Forms.CheckBox();
      this.extraFieldPage = new Janus.Windows.UI.Tab.UITabPage();
      this.docCatValueCtrl = new VALNEVIK.KM.UI.CommonUI.DM.UserControls.DocCategoryValueUserControl();
      this.gridExtraFields = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
      this.btnDeleteExtraField = new Janus.Windows.EditControls.UIButton();
      this.btnAddExtraField = new Janus.Windows.EditControls.UIButton();
      this.securityPage = new Janus.Windows.UI.Tab.UITabPage();
      this.lbFCSecuritySettings = new System.Windows.Forms.Label();
      this.lbAvailSecurityGroup = new System.Windows.Forms.Label();
      this.btnUnLinkAllGroup = new Janus.Windows.EditControls.UIButton();
      this.btnUnLinkGroup = new Janus.Windows.EditControls.UIButton();
      this.btnLinkAllGroup = new Janus.Windows.EditControls.UIButton();
      this.btnLinkGroup = new Janus.Windows.EditControls.UIButton();
      this.gridFCSecurity = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
      this.gridAvailSecurityGroup = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
      this.txtName = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
      ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
      this.mainTabControl.SuspendLayout();
      this.mainTabPage.SuspendLayout();
      this.extraFieldPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridExtraFields)).BeginInit();
      this.securityPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridFCSecurity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridAvailSecurityGroup)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(24, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(38, 13);
      this.label1.TabIndex = 26;
      this.label1.Text = "Name:";
      // 
      // mainTabControl
      // 
      this.mainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.mainTabControl.Controls.Add(this.mainTabPage);
      this.mainTabControl.Controls.Add(this.extraFieldPage);
      this.mainTabControl.Controls.Add(this.securityPage);
      this.mainTabControl.Location = new System.Drawing.Point(8, 55);
      this.mainTabControl.Name = "mainTabControl";
      this.mainTabControl.PanelFormatStyle.BackColor = System.Drawing.Color.White;
      this.mainTabControl.Size = new System.Drawing.Size(797, 336);
      this.mainTabControl.TabIndex = 0;
      this.mainTabControl.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.mainTabPage,
            this.extraFieldPage,
            this.securityPage});
      this.mainTabControl.TabsStateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
      this.mainTabControl.TabStripFormatStyle.BackColor = System.Drawing.Color.White;
      this.mainTabControl.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
      // 
      // mainTabPage
      // 
      this.mainTabPage.Controls.Add(this.chkInactive);
      this.mainTabPage.Controls.Add(this.chkAssignmentMandatory);
      this.mainTabPage.Controls.Add(this.chkHasAssignment);
      this.mainTabPage.Controls.Add(this.chkArchived);
      this.mainTabPage.Location = new System.Drawing.Point(1, 21);
      this.mainTabPage.Name = "mainTabPage";
      this.mainTabPage.Size = new System.Drawing.Size(795, 314);
      this.mainTabPage.TabIndex = 0;
      this.mainTabPage.Text = "Main";
      // 
      // chkInactive
      // 
      this.chkInactive.AutoSize = true;
      this.chkInactive.Location = new System.Drawing.Point(18, 36);
      this.chkInactive.Name = "chkInactive";
      this.chkInactive.Size = new System.Drawing.Size(64, 17);
      this.chkInactive.TabIndex = 1;
      this.chkInactive.Text = "Inactive";
      this.chkInactive.UseVisualStyleBackColor = true;
      this.chkInactive.CheckedChanged += new System.EventHandler(this.chkInactive_CheckedChanged);
      // 
      // chkAssignmentMandatory
      // 
      this.chkAssignmentMandatory.AutoSize = true;
      this.chkAssignmentMandatory.Location = new System.Drawing.Point(18, 105);
      this.chkAssignmentMandatory.Name = "chkAssignmentMandatory";
      this.chkAssignmentMandatory.Size = new System.Drawing.Size(336, 17);
      this.chkAssignmentMandatory.TabIndex = 4;
      this.chkAssignmentMandatory.Text = "Make Assignment field mandatory when creating a new document";
      this.chkAssignmentMandatory.UseVisualStyleBackColor = true;
      this.chkAssignmentMandatory.CheckedChanged += new System.EventHandler(this.chkAssignmentMandatory_CheckedChanged);
      // 
      // chkHasAssignment
      // 
      this.chkHasAssignment.AutoSize = true;
      this.chkHasAssignment.Location = new System.Drawing.Point(18, 82);
      this.chkHasAssignment.Name = "chkHasAssignment";
      this.chkHasAssignment.Size = new System.Drawing.Size(341, 17);
      this.chkHasAssignment.TabIndex = 3;
      this.chkHasAssignment.Text = "Allow user to select an Assignment when creating a new document";
      this.chkHasAssignment.UseVisualStyleBackColor = true;
      this.chkHasAssignment.CheckedChanged += new System.EventHandler(this.chkHasAssignment_CheckedChanged);
      // 
      // chkArchived
      // 
      this.chkArchived.AutoSize = true;
      this.chkArchived.Enabled = false;
      this.chkArchived.Location = new System.Drawing.Point(18, 59);
      this.chkArchived.Name = "chkArchived";
      this.chkArchived.Size = new System.Drawing.Size(134, 17);
      this.chkArchived.TabIndex = 2;
      this.chkArchived.Text = "Archived Filing Cabinet";
      this.chkArchived.UseVisualStyleBackColor = true;
      this.chkArchived.CheckedChanged += new System.EventHandler(this.chkArchived_CheckedChanged);
      // 
      // extraFieldPage
      // 
      this.extraFieldPage.Controls.Add(this.docCatValueCtrl);
      this.extraFieldPage.Controls.Add(this.gridExtraFields);
      this.extraFieldPage.Controls.Add(this.btnDeleteExtraField);
      this.extraFieldPage.Controls.Add(this.btnAddExtraField);
      this.extraFieldPage.Location = new System.Drawing.Point(1, 21);
      this.extraFieldPage.Name = "extraFieldPage";
      this.extraFieldPage.Size = new System.Drawing.Size(795, 314);
      this.extraFieldPage.TabIndex = 1;
      this.extraFieldPage.Text = "Extra Fields";
      // 
      // docCatValueCtrl
      // 
      this.docCatValueCtrl.Location = new System.Drawing.Point(679, 286);
      this.docCatValueCtrl.Name = "docCatValueCtrl";
      this.docCatValueCtrl.SelectedExtraValueIds = "";
      this.docCatValueCtrl.Size = new System.Drawing.Size(105, 25);
      this.docCatValueCtrl.TabIndex = 26;
      this.docCatValueCtrl.Visible = false;
      // 
      // gridExtraFields
      // 
      this.gridExtraFields.AlternatingColors = true;
      this.gridExtraFields.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.gridExtraFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.gridExtraFields.ColumnAutoResize = true;
      this.gridExtraFields.Cursor = System.Windows.Forms.Cursors.Default;
      gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
      this.gridExtraFields.DesignTimeLayout = gridEXLayout1;
      this.gridExtraFields.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.gridExtraFields.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
      this.gridExtraFields.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.gridExtraFields.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.gridExtraFields.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.gridExtraFields.GridLineColor = System.Drawing.SystemColors.ScrollBar;
      this.gridExtraFields.GroupByBoxVisible = false;
      this.gridExtraFields.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
      this.gridExtraFields.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
      this.gridExtraFields.Location = new System.Drawing.Point(8, 18);
      this.gridExtraFields.Name = "gridExtraFields";
      this.gridExtraFields.SelectedFormatStyle.Blend = 0.5F;
      this.gridExtraFields.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.gridExtraFields.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.gridExtraFields.Size = new System.Drawing.Size(734, 278);
      this.gridExtraFields.TabIndex = 4;
      this.gridExtraFields.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ColumnNavigation;
      this.gridExtraFields.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
      this.gridExtraFields.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.gridExtraFields_EndCustomEdit);
      this.gridExtraFields.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridExtraFields_CellEdited);
      this.gridExtraFields.SelectionChanged += new System.EventHandler(this.gridExtraFields_SelectionChanged);
      this.gridExtraFields.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridExtraFields_FormattingRow);
      this.gridExtraFields.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.gridExtraFields_InitCustomEdit);
      // 
      // btnDeleteExtraField
      // 
      this.btnDeleteExtraField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDeleteExtraField.Appearance = Janus.Windows.UI.Appearance.Flat;
      this.btnDeleteExtraField.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteExtraField.Image")));
      this.btnDeleteExtraField.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
      this.btnDeleteExtraField.ImageIndex = 1;
      this.btnDeleteExtraField.Location = new System.Drawing.Point(758, 142);
      this.btnDeleteExtraField.Name = "btnDeleteExtraField";
      this.btnDeleteExtraField.Size = new System.Drawing.Size(26, 26);
      this.btnDeleteExtraField.TabIndex = 25;
      this.btnDeleteExtraField.ToolTipText = "Unlink an extra fields from the filing cabinet";
      this.btnDeleteExtraField.Click += new System.EventHandler(this.btnDeleteExtraField_Click);
      // 
      // btnAddExtraField
      // 
      this.btnAddExtraField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAddExtraField.Image = ((System.Drawing.Image)(resources.GetObject("btnAddExtraField.Image")));
      this.btnAddExtraField.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
      this.btnAddExtraField.Location = new System.Drawing.Point(758, 90);
      this.btnAddExtraField.Name = "btnAddExtraField";
      this.btnAddExtraField.Size = new System.Drawing.Size(26, 26);
      this.btnAddExtraField.TabIndex = 24;
      this.btnAddExtraField.ToolTipText = "Link extra fields to the filing cabinet";
      this.btnAddExtraField.Click += new System.EventHandler(this.btnAddExtraField_Click);
      // 
      // securityPage
      // 
      this.securityPage.Controls.Add(this.lbFCSecuritySettings);
      this.securityPage.Controls.Add(this.lbAvailSecurityGroup);
      this.securityPage.Controls.Add(this.btnUnLinkAllGroup);
      this.securityPage.Controls.Add(this.btnUnLinkGroup);
      this.securityPage.Controls.Add(this.btnLinkAllGroup);
      this.securityPage.Controls.Add(this.btnLinkGroup);
      this.securityPage.Controls.Add(this.gridFCSecurity);
      this.securityPage.Controls.Add(this.gridAvailSecurityGroup);
      this.securityPage.Location = new System.Drawing.Point(1, 21);
      this.securityPage.Name = "securityPage";
      this.securityPage.Size = new System.Drawing.Size(795, 314);
      this.securityPage.TabIndex = 2;
      this.securityPage.Text = "Security";
      // 
      // lbFCSecuritySettings
      // 
      this.lbFCSecuritySettings.AutoSize = true;
      this.lbFCSecuritySettings.Location = new System.Drawing.Point(281, 20);
      this.lbFCSecuritySettings.Name = "lbFCSecuritySettings";
      this.lbFCSecuritySettings.Size = new System.Drawing.Size(152, 13);
      this.lbFCSecuritySettings.TabIndex = 12;
      this.lbFCSecuritySettings.Text = "Filing Cabinet Security Settings";
      // 
      // lbAvailSecurityGroup
      // 
      this.lbAvailSecurityGroup.AutoSize = true;
      this.lbAvailSecurityGroup.Location = new System.Drawing.Point(8, 20);
      this.lbAvailSecurityGroup.Name = "lbAvailSecurityGroup";
      this.lbAvailSecurityGroup.Size = new System.Drawing.Size(128, 13);
      this.lbAvailSecurityGroup.TabIndex = 11;
      this.lbAvailSecurityGroup.Text = "Available Security Groups";
      // 
      // btnUnLinkAllGroup
      // 
      this.btnUnLinkAllGroup.Location = new System.Drawing.Point(214, 255);
      this.btnUnLinkAllGroup.Name = "btnUnLinkAllGroup";
      this.btnUnLinkAllGroup.Size = new System.Drawing.Size(46, 23);
      this.btnUnLinkAllGroup.TabIndex = 10;
      this.btnUnLinkAllGroup.Text = "<=";
      this.btnUnLinkAllGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
      this.btnUnLinkAllGroup.Click += new System.EventHandler(this.btnUnLinkAllGroup_Click);
      // 
      // btnUnLinkGroup
      // 
      this.btnUnLinkGroup.Location = new System.Drawing.Point(214, 182);
      this.btnUnLinkGroup.Name = "btnUnLinkGroup";
      this.btnUnLinkGroup.Size = new System.Drawing.Size(46, 23);
      this.btnUnLinkGroup.TabIndex = 9;
      this.btnUnLinkGroup.Text = "<-";
      this.btnUnLinkGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
      this.btnUnLinkGroup.Click += new System.EventHandler(this.btnUnLinkGroup_Click);
      // 
      // btnLinkAllGroup
      // 
      this.btnLinkAllGroup.Location = new System.Drawing.Point(214, 112);
      this.btnLinkAllGroup.Name = "btnLinkAllGroup";
      this.btnLinkAllGroup.Size = new System.Drawing.Size(46, 23);
      this.btnLinkAllGroup.TabIndex = 8;
      this.btnLinkAllGroup.Text = "=>";
      this.btnLinkAllGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
      this.btnLinkAllGroup.Click += new System.EventHandler(this.btnLinkAllGroup_Click);
      // 
      // btnLinkGroup
      // 
      this.btnLinkGroup.Location = new System.Drawing.Point(214, 39);
      this.btnLinkGroup.Name = "btnLinkGroup";
      this.btnLinkGroup.Size = new System.Drawing.Size(46, 23);
      this.btnLinkGroup.TabIndex = 7;
      this.btnLinkGroup.Text = "->";
      this.btnLinkGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
      this.btnLinkGroup.Click += new System.EventHandler(this.btnLinkGroup_Click);
      // 
      // gridFCSecurity
      // 
      this.gridFCSecurity.AlternatingColors = true;
      this.gridFCSecurity.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.gridFCSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.gridFCSecurity.ColumnAutoResize = true;
      this.gridFCSecurity.Cursor = System.Windows.Forms.Cursors.Default;
      gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
      this.gridFCSecurity.DesignTimeLayout = gridEXLayout2;
      this.gridFCSecurity.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
      this.gridFCSecurity.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.gridFCSecurity.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.gridFCSecurity.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.gridFCSecurity.GridLineColor = System.Drawing.SystemColors.ScrollBar;
      this.gridFCSecurity.GroupByBoxVisible = false;
      this.gridFCSecurity.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
      this.gridFCSecurity.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
      this.gridFCSecurity.Location = new System.Drawing.Point(281, 39);
      this.gridFCSecurity.Name = "gridFCSecurity";
      this.gridFCSecurity.SelectedFormatStyle.Blend = 0.5F;
      this.gridFCSecurity.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.gridFCSecurity.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.gridFCSecurity.Size = new System.Drawing.Size(483, 257);
      this.gridFCSecurity.TabIndex = 6;
      this.gridFCSecurity.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ColumnNavigation;
      this.gridFCSecurity.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
      this.gridFCSecurity.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridFCSecurity_CellEdited);
      this.gridFCSecurity.SelectionChanged += new System.EventHandler(this.gridFCSecurity_SelectionChanged);
      this.gridFCSecurity.DoubleClick += new System.EventHandler(this.gridFCSecurity_DoubleClick);
      // 
      // gridAvailSecurityGroup
      // 
      this.gridAvailSecurityGroup.AlternatingColors = true;
      this.gridAvailSecurityGroup.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.gridAvailSecurityGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.gridAvailSecurityGroup.ColumnAutoResize = true;
      this.gridAvailSecurityGroup.Cursor = System.Windows.Forms.Cursors.Default;
      gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
      this.gridAvailSecurityGroup.DesignTimeLayout = gridEXLayout3;
      this.gridAvailSecurityGroup.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
      this.gridAvailSecurityGroup.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.gridAvailSecurityGroup.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.gridAvailSecurityGroup.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.gridAvailSecurityGroup.GridLineColor = System.Drawing.SystemColors.ScrollBar;
      this.gridAvailSecurityGroup.GroupByBoxVisible = false;
      this.gridAvailSecurityGroup.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
      this.gridAvailSecurityGroup.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
      this.gridAvailSecurityGroup.Location = new System.Drawing.Point(8, 39);
      this.gridAvailSecurityGroup.Name = "gridAvailSecurityGroup";
      this.gridAvailSecurityGroup.SelectedFormatStyle.Blend = 0.5F;
      this.gridAvailSecurityGroup.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.gridAvailSecurityGroup.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.gridAvailSecurityGroup.Size = new System.Drawing.Size(189, 257);
      this.gridAvailSecurityGroup.TabIndex = 5;
      this.gridAvailSecurityGroup.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ColumnNavigation;
      this.gridAvailSecurityGroup.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
      this.gridAvailSecurityGroup.SelectionChanged += new System.EventHandler(this.gridAvailSecurityGroup_SelectionChanged);
      this.gridAvailSecurityGroup.DoubleClick += new System.EventHandler(this.gridAvailSecurityGroup_DoubleClick);
      // 
      // txtName
      // 
      this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtName.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.txtName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.txtName.Image = ((System.Drawing.Image)(resources.GetObject("txtName.Image")));
      this.txtName.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Far;
      this.txtName.Location = new System.Drawing.Point(89, 16);
      this.txtName.MandatoryField = true;
      this.txtName.Name = "txtName";
      this.txtName.Size = new System.Drawing.Size(695, 20);
      this.txtName.TabIndex = 23;
      this.txtName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
      // 
      // FilingCabinetMaintainceControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.mainTabControl);
      this.Controls.Add(this.txtName);
      this.Controls.Add(this.label1);
      this.Name = "FilingCabinetMaintainceControl";
      this.Size = new System.Drawing.Size(808, 394);
      ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
      this.mainTabControl.ResumeLayout(false);
      this.mainTabPage.ResumeLayout(false);
      this.mainTabPage.PerformLayout();
      this.extraFieldPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridExtraFields)).EndInit();
      this.securityPage.ResumeLayout(false);
      this.securityPage.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridFCSecurity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridAvailSecurityGroup)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void InitialResourceText()
    {
      this.lbAvailSecurityGroup.Text = Resources.Available_Security_Groups;
      this.lbFCSecuritySettings.Text = Resources.Filing_Cabinet_Security_Settings;

      this.chkArchived.Text = Resources.FC_Settings_Archived_Filing_Cabinet_Label;
      this.chkInactive.Text = Resources.FC_Settings_Inactive_Filing_Cabinet_Label;
      this.chkHasAssignment.Text = Resources.FC_Settings_Has_Assignment_Label;
      this.chkAssignmentMandatory.Text = Resources.FC_Settings_Mandatory_Assignment_Label;
      // Tool tip
      this.btnDeleteExtraField.ToolTipText = Resources.ToolTip_Delete_Extra_Field;
      this.btnAddExtraField.ToolTipText = Resources.ToolTip_Add_Extra_Field;
    }

    #region General Function

    /// <summary>
    /// Copies the cabinet's values into the controls and reloads all three grids. The assignments
    /// fire the change handlers, which set _bModified, and checking chkAssignmentMandatory also
    /// forces chkHasAssignment on and locks it. Does nothing while no cabinet is set.
    /// </summary>
    protected void LoadUIData()
    {
      if (_filingCabinet != null)
      {
        this.txtName.Text = _filingCabinet.Name;
        this.chkArchived.Checked = _filingCabinet.IsArchived;
        // The checkbox shows the negation of IsActive. SaveFilingCabinet inverts it back.
        this.chkInactive.Checked = !_filingCabinet.IsActive;
        this.chkHasAssignment.Checked = _filingCabinet.HasAssignment;
        this.chkAssignmentMandatory.Checked = _filingCabinet.IsAssignmentMandatory;

        LoadExtraFieldGrid();
        LoadAvailableSecurityGroupGrid();
        LoadFCSecurityGrid();
      }
    }


    /// <summary>
    /// Loads the cabinet for fcKey, or a new empty cabinet when the key is null. If the same key is
    /// already loaded, it returns at once and keeps any unsaved edits. For example, calling it
    /// twice with id 7 reloads nothing on the second call.
    /// </summary>
    public void SetFilingCabinet(BePrimaryKey fcKey)
    {
      if (_filingCabinet != null && _filingCabinet.FilingCabinetId == fcKey)
        return;

      if (!fcKey.IsNull())
      {
        _filingCabinet = new FilingCabinet(fcKey);
      }
      else
      {
        _filingCabinet = new FilingCabinet();
      }

      // The snapshot is taken before any UI edits, so it holds the stored state for Save to
      // compare against.
      _dtOrginalFCSecurity = _filingCabinet.SecuritySettings.Copy() as FilingCabinetDetailTDSet.SecurityDataTable;
      m_unlinkedFields.Clear();

      LoadUIData();
      // Cleared after LoadUIData, because filling the controls triggers handlers that set the
      // flag.
      _bModified = false;
    }

    /// <summary>
    /// Returns NULL_PRIMARY_KEY before any cabinet is set. ValidateFCName uses this key to tell the
    /// cabinet's own name apart from another cabinet using the same name.
    /// </summary>
    public BePrimaryKey FilingCabinetKey
    {
      get
      {
        if (_filingCabinet != null)
          return _filingCabinet.FilingCabinetId;
        else
          return BePrimaryKey.NULL_PRIMARY_KEY;
      }
    }

    public bool Modified
    {
      get
      {
        return _bModified;
      }
    }

    /// <summary>
    /// The tab control and its pages are exposed to callers. ValidateTabPages compares pages by
    /// reference against these properties.
    /// </summary>
    public VALNEVIK.KM.UI.CommonUI.Components.KMTabControl MainTabControl
    {
      get
      {
        return this.mainTabControl;
      }
    }

    public Janus.Windows.UI.Tab.UITabPage MainTabPage
    {
      get
      {
        return this.mainTabPage;
      }
    }

    public Janus.Windows.UI.Tab.UITabPage ExtraFieldPage
    {
      get
      {
        return this.extraFieldPage;
      }
    }

    public Janus.Windows.UI.Tab.UITabPage SecurityPage
    {
      get
      {
        return this.securityPage;
      }
    }

    #region Validation

    /// <summary>
    /// Full validation uses the security page check, which also includes the name check.
    /// </summary>
    public virtual ErrorCollection ValidateControl()
    {
      return ValidateSecurityPage();
    }

    /// <summary>
    /// Only previousPage, the tab being left, decides which check runs. A null or unrecognized page
    /// returns an empty collection.
    /// </summary>
    public virtual ErrorCollection ValidateTabPages(Janus.Windows.UI.Tab.UITabPage previousPage, Janus.Windows.UI.Tab.UITabPage page)
    {
      ErrorCollection R = new ErrorCollection();

      // validate previous page
      if (previousPage == MainTabPage)
      {
        R = ValidateMainPage();
      }
      else if (previousPage == ExtraFieldPage)
      {
        R = ValidateExtraFieldPage();
      }
      else if (previousPage == SecurityPage)
      {
        R = ValidateSecurityPage();
      }

      return R;
    }

    /// <summary>
    /// Trims the name and reports an error if it is blank. Otherwise it loads all cabinets and
    /// filters them on an exact Name match. Only the first match is checked, and it is an error
    /// only when its id differs from the edited cabinet. For example, renaming cabinet 7 to its own
    /// current name matches row 7 and passes.
    /// </summary>
    protected ErrorCollection ValidateFCName()
    {
      ErrorCollection R = new ErrorCollection();

      //FC Name
      string strFCName = this.txtName.Text.Trim();
      if (strFCName == string.Empty)
      {
        R.Add(this.txtName.Name, Resources.CreateFilingCabinet_Error_Name_Blank);
      }
      else // validate duplicate
      {
        var allFC = DMGetFilingCabAllTDSet.GetAllDMFilingCabinets(true, true);
        // The value goes through SQL_Valid_QueryValueString before being placed inside the quotes
        // of the DataTable.Select filter.
        string sql = string.Format("{0}='{1}'", "Name", StringUtil.SQL_Valid_QueryValueString(strFCName));
        DMGetFilingCabAllTDSet.dtGetFilingCabAllRow[] rows = allFC.dtGetFilingCabAll.Select(sql) as DMGetFilingCabAllTDSet.dtGetFilingCabAllRow[];
        if (rows.Length > 0)
        {
          if (rows[0].FilingCabinetId != FilingCabinetKey.ToInt())
          {
            R.Add(this.txtName.Name, string.Format(Resources.FC_Name_already_In_Use_Format, strFCName));
          }
        }
      }

      return R;
    }
    protected ErrorCollection ValidateMainPage()
    {
      ErrorCollection R = ValidateFCName();

      return R;
    }

    #endregion

    #endregion

    #region Event

    private void txtName_TextChanged(object sender, System.EventArgs e)
    {
      this._bModified = true;
    }

    private void chkHasAssignment_CheckedChanged(object sender, System.EventArgs e)
    {
      this._bModified = true;
    }

    private void chkArchived_CheckedChanged(object sender, System.EventArgs e)
    {
      this._bModified = true;
    }

    private void chkInactive_CheckedChanged(object sender, System.EventArgs e)
    {
      this._bModified = true;
    }

    /// <summary>
    /// Mandatory implies allowed: checking Mandatory forces HasAssignment on and disables it.
    /// Unchecking only re-enables HasAssignment and leaves it checked.
    /// </summary>
    private void chkAssignmentMandatory_CheckedChanged(object sender, System.EventArgs e)
    {
      if (this.chkAssignmentMandatory.Checked)
      {
        this.chkHasAssignment.Checked = true;
        this.chkHasAssignment.Enabled = false;
      }
      else
      {
        this.chkHasAssignment.Enabled = true;
      }
      this._bModified = true;
    }

    #endregion

    #region ---- TAB: ExtraField page -----

    protected ErrorCollection ValidateExtraFieldPage()
    {
      ErrorCollection R = ValidateFCName();

      return R;
    }

    /// <summary>
    /// load extra fields
    /// </summary>
    private void LoadExtraFieldGrid()
    {
      // Fetches the linked fields for the current cabinet id and rebinds the grid, replacing
      // m_fieldDS. A failure is shown in a message box instead of being thrown.
      try
      {
        // Load Data
        this.m_fieldDS = FilingCabinetExtraFieldsTDSet.GetLinkedExtraFields(this._filingCabinet.FilingCabinetId);
        // Bind Data
        this.gridExtraFields.SetDataBinding(this.m_fieldDS, "LinkedExtraFields");
        GridEXSortKey col1SortKey = new GridEXSortKey(this.gridExtraFields.RootTable.Columns["FieldName"], Janus.Windows.GridEX.SortOrder.Ascending);
        this.gridExtraFields.RootTable.SortKeys.Add(col1SortKey);

        this.gridExtraFields.Refresh();
      }
      catch (System.Exception ex)
      {
        MessageBox.Show("FilingCabinetEdit.LoadExtraFieldGrid : " + ex.Message, Resources.Document_Manager);
      }
    }

    /// <summary>
    /// Delete is enabled only while a row is selected.
    /// </summary>
    private void gridExtraFields_SelectionChanged(object sender, System.EventArgs e)
    {
      if (this.gridExtraFields.SelectedItems.Count > 0)
      {
        this.btnDeleteExtraField.Enabled = true;
      }
      else
      {
        this.btnDeleteExtraField.Enabled = false;
      }
    }

    /// <summary>
    /// Opens the picker with the already linked fields excluded. Each chosen field is copied into a
    /// new linked row. Null default text and default id stay null, and null IsMandatory and
    /// IsCategoryMultiValue become false.
    /// </summary>
    private void btnAddExtraField_Click(object sender, System.EventArgs e)
    {
      ExtraFieldSelect extraField = new ExtraFieldSelect();
      extraField.SetExcludedFieldSet(m_fieldDS);
      if (extraField.ShowDialog(this) == DialogResult.OK)
      {
        ExtraFieldsTDSet.FieldInfoDataTable selFields = extraField.SelectedExtraFields;
        ExtraFieldViewTDSet view = ExtraFieldViewTDSet.GetSystemDefaultView();
        bool msgDone = false;
        foreach (ExtraFieldsTDSet.FieldInfoRow fieldInfo in selFields)
        {
          FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow newFCField = m_fieldDS.LinkedExtraFields.NewLinkedExtraFieldsRow();
          newFCField.ExtraFieldID = fieldInfo.ExtraFieldID;
          newFCField.FieldName = fieldInfo.FieldName;
          newFCField.DataTypeID = fieldInfo.ExtraDataTypeID;
          newFCField.DataType = fieldInfo.DataType;
          newFCField.IsCategory = fieldInfo.IsCategory;
          if (!fieldInfo.IsDefaultValueStrNull())
            newFCField.DefaultValueStr = fieldInfo.DefaultValueStr;
          if (!fieldInfo.IsDefaultValueIdNull())
            newFCField.DefaultValueId = fieldInfo.DefaultValueId;
          if (!fieldInfo.IsIsMandatoryNull())
            newFCField.IsMandatory = fieldInfo.IsMandatory;
          else
            newFCField.IsMandatory = false;
          if (!fieldInfo.IsIsCategoryMultiValueNull())
            newFCField.IsCategoryMultiValue = fieldInfo.IsCategoryMultiValue;
          else
            newFCField.IsCategoryMultiValue = false;

          m_fieldDS.LinkedExtraFields.AddLinkedExtraFieldsRow(newFCField);

          // A field removed earlier and added back is taken out of the unlinked list, so Save does
          // not receive its id as unlinked.
          if (m_unlinkedFields.Contains(fieldInfo.ExtraFieldID))
            m_unlinkedFields.Remove(fieldInfo.ExtraFieldID);

          // Add the field to ExtraField View.
          if (!msgDone && view.AppendExtraFieldToView(fieldInfo.ExtraFieldID) == ExtraFieldViewTDSet.AddExtraFieldResult.Not_Added_Max_Limit_Reached)
          {
            msgDone = true;
            DMMessageBox.ShowMessage(Resources.MSG_ExtraFieldView_ReachLimit);
          }
        }


        // Commits the new rows as Unchanged, so their RowState no longer marks them as added.
        m_fieldDS.AcceptChanges();
        this.gridExtraFields.Refresh();
        this._bModified = true;
      }
    }

    /// <summary>
    /// Unlinks only the first selected row. Its id is recorded once in m_unlinkedFields and the row
    /// is removed from the table, so the list is the only record of the removal. The modified flag
    /// is set even when nothing is selected.
    /// </summary>
    private void btnDeleteExtraField_Click(object sender, System.EventArgs e)
    {
      if (this.gridExtraFields.SelectedItems.Count > 0)
      {
        GridEXRow row = this.gridExtraFields.SelectedItems[0].GetRow();

        DataRowView dataRow = row.DataRow as DataRowView;
        FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow linkedField = dataRow.Row as FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow;

        if (!m_unlinkedFields.Contains(linkedField.ExtraFieldID))
          m_unlinkedFields.Add(linkedField.ExtraFieldID);

        m_fieldDS.LinkedExtraFields.RemoveLinkedExtraFieldsRow(linkedField);
      }

      this._bModified = true;
    }

    private void gridExtraFields_CellEdited(object sender, ColumnActionEventArgs e)
    {
      this._bModified = true;
    }


    /// <summary>
    /// Category fields get a multi-value or single-value list editor depending on
    /// IsCategoryMultiValue. Other fields compare DataType without regard to case, so "NUMBER"
    /// gives ET_NUMBER, "date" gives ET_DATE and anything else gives ET_TEXT.
    /// </summary>
    protected DocCategoryValueUserControl.EDIT_TYPE GetEditType(FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow dataRow)
    {
      DocCategoryValueUserControl.EDIT_TYPE result = DocCategoryValueUserControl.EDIT_TYPE.ET_TEXT;

      if (dataRow.IsCategory)
      {
        if (dataRow.IsCategoryMultiValue)
          result = DocCategoryValueUserControl.EDIT_TYPE.ET_MULTI_VALUE_LIST;
        else
          result = DocCategoryValueUserControl.EDIT_TYPE.ET_SINGLE_VALUE_LIST;
      }
      else if (dataRow.DataType.ToLower() == "Number".ToLower())
      {
        result = DocCategoryValueUserControl.EDIT_TYPE.ET_NUMBER;
      }
      else if (dataRow.DataType.ToLower() == "Date".ToLower())
      {
        result = DocCategoryValueUserControl.EDIT_TYPE.ET_DATE;
      }
      else
      {
        result = DocCategoryValueUserControl.EDIT_TYPE.ET_TEXT;
      }

      return result;
    }

    /// <summary>
    /// Acts only on the DefaultValueStr column. For category rows it loads all values of the field,
    /// primes docCatValueCtrl with the current text and value ids, and uses it as the cell editor.
    /// No edit control is assigned here for non-category rows.
    /// </summary>
    private void gridExtraFields_InitCustomEdit(object sender, InitCustomEditEventArgs e)
    {
      GridEXColumn col = e.Column;
      if (col != null && col.Key == "DefaultValueStr")
      {
        GridEXRow row = this.gridExtraFields.GetRow();
        if (row != null && row.RowIndex >= 0 && row.DataRow is DataRowView)
        {
          FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow rowData = ((DataRowView)row.DataRow).Row as FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow;
          string strDefValue = string.Empty;
          if (e.Value != null)
          {
            strDefValue = e.Value.ToString();
          }

          BePrimaryKey pk = new BePrimaryKey(rowData.ExtraFieldID);
          ExtraFieldValuesTDSet valueSet = new ExtraFieldValuesTDSet();
          if (rowData.IsCategory)
          {
            valueSet = ExtraFieldValuesTDSet.GetAllValues(pk);
            string strDefValueID = string.Empty;
            // Read through the untyped indexer, so a DBNull becomes an empty string instead of
            // raising the typed accessor's null exception.
            strDefValueID = ((DataRow)rowData)["DefaultValueId"].ToString();

            DocCategoryValueUserControl.EDIT_TYPE editType = GetEditType(rowData);

            this.docCatValueCtrl.ResetData(editType, valueSet, strDefValue, strDefValueID);

            e.EditControl = this.docCatValueCtrl;
          }
        }
      }
    }

    /// <summary>
    /// Marks DataChanged for every DefaultValueStr edit. When the category control was the editor,
    /// its display text becomes the cell value and its selected ids go to DefaultValueId.
    /// </summary>
    private void gridExtraFields_EndCustomEdit(object sender, EndCustomEditEventArgs e)
    {
      GridEXColumn col = e.Column;
      if (col != null && col.Key == "DefaultValueStr")
      {
        e.DataChanged = true;
        if (e.EditControl == this.docCatValueCtrl)
        {
          e.Value = docCatValueCtrl.GetValueText();
          string tmp = docCatValueCtrl.SelectedExtraValueIds;
          // An empty selection clears the DefaultValueId along with the text value.
          if (tmp != string.Empty)
          {
            e.Row.Cells["DefaultValueId"].Value = docCatValueCtrl.SelectedExtraValueIds;
          }
          else
          {
            e.Row.Cells["DefaultValueId"].Value = System.DBNull.Value;
          }
        }
      }
    }

    /// <summary>
    /// Display only: the IsCategory cell shows Yes when its value's text is "true" in any case, and
    /// No otherwise. The underlying value is unchanged.
    /// </summary>
    private void gridExtraFields_FormattingRow(object sender, RowLoadEventArgs e)
    {
      if (e.Row.RowType == RowType.Record)
      {
        bool blnIsCategory = e.Row.Cells["IsCategory"].Value.ToString().Trim().ToLower() == "true";
        e.Row.Cells["IsCategory"].Text = blnIsCategory ? Resources.Yes : Resources.No;
      }
    }

    /// <summary>
    /// Returns the typed row behind the grid's current row, or null when there is none.
    /// </summary>
    private FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow GetSelectedExtraFieldDataRow()
    {
      FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow result = null;

      GridEXRow row = this.gridExtraFields.GetRow();
      if (row != null && row.DataRow is DataRowView)
      {
        result = ((DataRowView)row.DataRow).Row as FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow;
      }
      return result;
    }
    #endregion

    #region ---- TAB: Security page -----

    /// <summary>
    /// Adds to the name errors an error when the cabinet reports no group with full access. In that
    /// case it also switches to the security tab so the grid is visible.
    /// </summary>
    protected ErrorCollection ValidateSecurityPage()
    {
      ErrorCollection R = ValidateFCName();

      if (!_filingCabinet.CheckIfAnySecurityGroupHasFullAccessRight())
      {
        R.Add(this.gridFCSecurity.Name, Resources.MSG_FC_Security_Full_Right_Error);
        this.mainTabControl.SelectedTab = SecurityPage;
      }

      return R;
    }

    /// <summary>
    /// Refetches all groups, copies them, and removes from the copy each group already in the
    /// cabinet's settings, matching on id. AcceptChanges makes the removals final before binding.
    /// The link buttons follow the current selection.
    /// </summary>
    private void LoadAvailableSecurityGroupGrid()
    {
      try
      {
        this._allSecurityGroup = SecurityGroupTDSet.GetSecurityGroup();
        _availSecurityGroup = this._allSecurityGroup.Copy() as SecurityGroupTDSet;
        // remove existing security group
        string sql;
        SecurityGroupTDSet.SecurityGroupRow[] rows;
        foreach (FilingCabinetDetailTDSet.SecurityRow r in _filingCabinet.SecuritySettings)
        {
          sql = string.Format("{0}={1}", "SecurityGroupId", r.SecurityGroupId);
          rows = _availSecurityGroup.SecurityGroup.Select(sql) as SecurityGroupTDSet.SecurityGroupRow[];
          if (rows.Length > 0)
            _availSecurityGroup.SecurityGroup.RemoveSecurityGroupRow(rows[0]);
        }
        _availSecurityGroup.SecurityGroup.AcceptChanges();

        // bind the data
        this.gridAvailSecurityGroup.SetDataBinding(this._availSecurityGroup, "SecurityGroup");
        GridEXSortKey col1SortKey = new GridEXSortKey(this.gridAvailSecurityGroup.RootTable.Columns["Name"], Janus.Windows.GridEX.SortOrder.Ascending);
        this.gridAvailSecurityGroup.RootTable.SortKeys.Add(col1SortKey);
        bool bAvailGroupSelected = this.gridAvailSecurityGroup.SelectedItems.Count > 0;
        this.btnLinkAllGroup.Enabled = bAvailGroupSelected;
        this.btnLinkGroup.Enabled = bAvailGroupSelected;
      }
      catch (System.Exception ex)
      {
        MessageBox.Show("LoadAvailableSecurityGroupGrid : " + ex.Message, Resources.Document_Manager);
      }
    }

    /// <summary>
    /// Returns the first selected row, or null.
    /// </summary>
    private GridEXRow GetSelectedAvailSecurityGroupRow()
    {
      if (this.gridAvailSecurityGroup.SelectedItems.Count > 0)
      {
        GridEXRow row = this.gridAvailSecurityGroup.SelectedItems[0].GetRow();
        return row;
      }
      return null;
    }

    private void LoadFCSecurityGrid()
    {
      try
      {
        // Binds directly to the cabinet's SecuritySettings table, so cell edits are written into
        // the cabinet object itself.
        this.gridFCSecurity.SetDataBinding(_filingCabinet.SecuritySettings, string.Empty);
        GridEXSortKey col1SortKey = new GridEXSortKey(this.gridFCSecurity.RootTable.Columns["GroupName"], Janus.Windows.GridEX.SortOrder.Ascending);
        this.gridFCSecurity.RootTable.SortKeys.Add(col1SortKey);
        this.gridFCSecurity.Refresh();
        bool bSelected = this.gridFCSecurity.SelectedItems.Count > 0;
        this.btnUnLinkAllGroup.Enabled = bSelected;
        this.btnUnLinkGroup.Enabled = bSelected;
      }
      catch (System.Exception ex)
      {
        MessageBox.Show("LoadFCSecurityGrid : " + ex.Message, Resources.Document_Manager);
      }
    }

    private GridEXRow GetSelectedFCSecurityGroupRow()
    {
      if (this.gridFCSecurity.SelectedItems.Count > 0)
      {
        GridEXRow row = this.gridFCSecurity.SelectedItems[0].GetRow();
        return row;
      }
      return null;
    }

    /// <summary>
    /// Adds the row's group to the cabinet with all five rights set to true. The single-link button
    /// passes true for both flags. Link-all passes false and clears the available table once
    /// afterwards instead of removing rows one by one.
    /// </summary>
    private void LinkSecurityGroup(GridEXRow row, bool bRefresh, bool bDeleteRow)
    {
      // The id is read from the cell text and parsed into a key.
      BePrimaryKey pk = new BePrimaryKey(row.Cells["SecurityGroupId"].Text);
      string name = row.Cells["Name"].Text;
      _filingCabinet.SetSecurityGroup(pk, true, true, true, true, true, name);

      if (bDeleteRow)
      {
        DataRowView dataRow = row.DataRow as DataRowView;
        SecurityGroupTDSet.SecurityGroupRow sr = dataRow.Row as SecurityGroupTDSet.SecurityGroupRow;
        _availSecurityGroup.SecurityGroup.RemoveSecurityGroupRow(sr);
        _availSecurityGroup.SecurityGroup.AcceptChanges();
      }

      if (bRefresh)
      {
        this.gridAvailSecurityGroup.Refresh();
        this.gridFCSecurity.Refresh();
      }
      this._bModified = true;
    }

    private void btnLinkGroup_Click(object sender, System.EventArgs e)
    {
      GridEXRow row = this.GetSelectedAvailSecurityGroupRow();
      if (row != null)
      {
        LinkSecurityGroup(row, true, true);
      }
    }

    /// <summary>
    /// Links every row the available grid returns with full rights, then empties the available list
    /// and refreshes both grids once.
    /// </summary>
    private void btnLinkAllGroup_Click(object sender, System.EventArgs e)
    {
      GridEXRow[] rows = this.gridAvailSecurityGroup.GetRows();
      foreach (GridEXRow r in rows)
      {
        LinkSecurityGroup(r, false, false);
      }

      _availSecurityGroup.SecurityGroup.Clear();
      _availSecurityGroup.SecurityGroup.AcceptChanges();

      this.gridAvailSecurityGroup.Refresh();
      this.gridFCSecurity.Refresh();
      this._bModified = true;
    }

    private void btnUnLinkGroup_Click(object sender, System.EventArgs e)
    {
      GridEXRow row = this.GetSelectedFCSecurityGroupRow();
      if (row != null)
      {
        UnLinkSecurityGroup(row, true, true);
      }
    }

    /// <summary>
    /// Removes every group from the cabinet, then rebuilds the available list from a fresh fetch,
    /// which also refreshes _allSecurityGroup.
    /// </summary>
    private void btnUnLinkAllGroup_Click(object sender, System.EventArgs e)
    {
      _filingCabinet.RemoveAllSecurityGroup();
      LoadAvailableSecurityGroupGrid();
      this.gridAvailSecurityGroup.Refresh();
      this.gridFCSecurity.Refresh();
      this._bModified = true;
    }

    /// <summary>
    /// Removes the group from the cabinet by id. With bAddRow set, it copies the group's details
    /// from _allSecurityGroup back into the available list, using an empty string for a null
    /// description. A group missing from that snapshot is not re-added.
    /// </summary>
    private void UnLinkSecurityGroup(GridEXRow row, bool bRefresh, bool bAddRow)
    {
      BePrimaryKey pk = new BePrimaryKey(row.Cells["SecurityGroupId"].Text);
      _filingCabinet.RemoveSecurityGroup(pk);

      // add the deleted record to the avaliable security group list
      if (bAddRow)
      {
        string sql = string.Format("{0}={1}", "SecurityGroupId", pk.ToInt());
        SecurityGroupTDSet.SecurityGroupRow[] rows = _allSecurityGroup.SecurityGroup.Select(sql) as SecurityGroupTDSet.SecurityGroupRow[];
        if (rows.Length > 0)
        {
          SecurityGroupTDSet.SecurityGroupRow r = rows[0];
          _availSecurityGroup.SecurityGroup.AddSecurityGroupRow(
            r.SecurityGroupID, r.Name, r.IsDescriptionNull() ? string.Empty : r.Description, r.SuperUser);
          _availSecurityGroup.SecurityGroup.AcceptChanges();
        }
      }

      if (bRefresh)
      {
        this.gridAvailSecurityGroup.Refresh();
        this.gridFCSecurity.Refresh();
      }
      this._bModified = true;
    }

    /// <summary>
    /// Both link buttons depend on a row being selected in the available grid.
    /// </summary>
    private void gridAvailSecurityGroup_SelectionChanged(object sender, System.EventArgs e)
    {
      bool bAvailGroupSelected = this.gridAvailSecurityGroup.SelectedItems.Count > 0;
      this.btnLinkAllGroup.Enabled = bAvailGroupSelected;
      this.btnLinkGroup.Enabled = bAvailGroupSelected;
    }

    /// <summary>
    /// Both unlink buttons depend on a row being selected in the cabinet's grid.
    /// </summary>
    private void gridFCSecurity_SelectionChanged(object sender, System.EventArgs e)
    {
      bool bSelected = this.gridFCSecurity.SelectedItems.Count > 0;
      this.btnUnLinkAllGroup.Enabled = bSelected;
      this.btnUnLinkGroup.Enabled = bSelected;
    }

    /// <summary>
    /// Keeps the rights consistent on the selected row. CanEdit on sets Read and Create; CanRead
    /// off clears Edit, Delete and Archive; CanDelete or CanArchive on sets Read and Edit. For
    /// example, unticking CanRead on a full-rights row leaves only Create set.
    /// </summary>
    private void gridFCSecurity_CellEdited(object sender, ColumnActionEventArgs e)
    {
      this._bModified = true;

      if (e.Column.Key == "CanEdit")
      {
        GridEXRow row = GetSelectedFCSecurityGroupRow();
        if (row != null)
        {
          bool bEdit = (bool)row.Cells["CanEdit"].Value;
          if (bEdit)
          {
            row.Cells["CanRead"].Value = true;
            row.Cells["CanCreate"].Value = true;
          }
        }
      }
      else if (e.Column.Key == "CanRead")
      {
        GridEXRow row = GetSelectedFCSecurityGroupRow();
        if (row != null)
        {
          bool bEdit = (bool)row.Cells["CanRead"].Value;
          if (!bEdit)
          {
            row.Cells["CanEdit"].Value = false;
            row.Cells["CanDelete"].Value = false;
            row.Cells["CanArchive"].Value = false;
          }
        }
      }
      else if (e.Column.Key == "CanDelete")
      {
        GridEXRow row = GetSelectedFCSecurityGroupRow();
        if (row != null)
        {
          bool bDelete = (bool)row.Cells["CanDelete"].Value;
          if (bDelete)
          {
            row.Cells["CanRead"].Value = true;
            row.Cells["CanEdit"].Value = true;
          }
        }
      }
      else if (e.Column.Key == "CanArchive")
      {
        GridEXRow row = GetSelectedFCSecurityGroupRow();
        if (row != null)
        {
          bool bArchive = (bool)row.Cells["CanArchive"].Value;
          if (bArchive)
          {
            row.Cells["CanRead"].Value = true;
            row.Cells["CanEdit"].Value = true;
          }
        }
      }
    }

    // save
    public bool SaveFilingCabinet()
    {
      // Returns false and saves nothing unless both grids commit their pending cell edits. Because
      // of the short-circuit, the extra-field grid is not committed if the security grid fails.
      bool result = false;
      if (gridFCSecurity.UpdateData() && gridExtraFields.UpdateData())
      {
        _filingCabinet.Name = this.txtName.Text;
        _filingCabinet.HasAssignment = this.chkHasAssignment.Checked;
        _filingCabinet.IsAssignmentMandatory = this.chkAssignmentMandatory.Checked;
        _filingCabinet.IsArchived = this.chkArchived.Checked;
        _filingCabinet.IsActive = !this.chkInactive.Checked;

        // Save gets the edited field dataset, the ids unlinked this session and the security
        // settings as they were loaded. The current security settings are already inside the
        // cabinet.
        _filingCabinet.Save(
          this.m_fieldDS,
          this.m_unlinkedFields,
          this._dtOrginalFCSecurity);
        // A new snapshot is taken, so the next save compares against what was just stored.
        this._dtOrginalFCSecurity = _filingCabinet.SecuritySettings.Copy() as FilingCabinetDetailTDSet.SecurityDataTable;
        this._bModified = false;
        result = true;
      }
      return result;
    }

    /// <summary>
    /// Double-clicking links the selected group only when the link button is enabled. The handler
    /// is called with null arguments, which it does not read.
    /// </summary>
    private void gridAvailSecurityGroup_DoubleClick(object sender, System.EventArgs e)
    {
      if (this.btnLinkGroup.Enabled)
      {
        this.btnLinkGroup_Click(null, null);
      }
    }

    /// <summary>
    /// Double-clicking unlinks the selected group only when the unlink button is enabled.
    /// </summary>
    private void gridFCSecurity_DoubleClick(object sender, System.EventArgs e)
    {
      if (this.btnUnLinkGroup.Enabled)
      {
        this.btnUnLinkGroup_Click(null, null);
      }
    }

    #endregion
  }
}
