using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using VALNEVIK.AF.Core.CommonControls;
using VALNEVIK.AF.Core.CommonControls.Styles;
using VALNEVIK.CSS;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.UI.CommonUI.DM.Collection;
using VALNEVIK.KM.UI.CommonUI.DM.Commands.Documents;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents;
using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Tasks;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using VALNEVIK.KM.UI.CommonUI.DM.WinForm;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;


namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
	/// <summary>
	/// Summary description for DMAdministrationHomePageControl.
	/// </summary>
	public sealed class DMAdministrationHomePageControl : DMBaseHomePageControl
	{
		#region Constants for grid display formating
		private const string GridDateFormat = "dd/MM/yyyy";
		#endregion Constants for grid display formating

		#region Columns Key for Grid
		private const string ColIcon = "Icon";
		private const string ColSelector = "Selector";
		private const string ColHasError = "HasError";
		#endregion Columns Key for Grid

		#region Column Indexes

		/// <summary>
		/// These stay -1 until the grid builders run. FormattingRow uses them as cell indexes.
		/// </summary>
		private int _columnIndexIconForCheckedOutAll = -1;
		private int _columnIndexCheckedOutByForCheckedOutAll = -1;
		private int _columnIndexDocumentIdForCheckedOutAll = -1;
		private int _columnIndexTitleForCheckedOutAll = -1;
		private int _columnIndexAppicationForCheckedOutAll = -1;
		private int _columnIndexCheckedOutByNameForCheckedOutAll = -1;

		private int _columnIndexIconForAllOutstanding = -1;
		private int _columnIndexLinkStatusForAllOutstanding = -1;
		private int _columnIndexCheckedOutByForAllOutstanding = -1;
		private int _columnIndexDocumentIdForAllOutstanding = -1;
		private int _columnIndexStatusForAllOutstanding = -1;
		private int _columnIndexTitleForAllOutstanding = -1;

		#endregion Column Indexes

		private bool _isAdminErrorMsgDisplayed;

		/// <summary>
		/// The member names are written as text into saved customisations and matched on restore.
		/// </summary>
		private enum CurrentGrid
		{
			CheckedOutAll,
			AllOutStandingDoc
		}
		private DocumentsCheckOutAllTDSet _dsDocuments = new DocumentsCheckOutAllTDSet();
		private DocumentsOutstandingAllDocTDSet _dsDocAllOutstanding = new DocumentsOutstandingAllDocTDSet();
		private CurrentGrid _curSelectedGrid;
		/// <summary>
		/// Starts as the null key and is filled with the logged-in employee on the first
		/// outstanding refresh.
		/// </summary>
		private BePrimaryKey _currentApproverId = BePrimaryKey.NULL_PRIMARY_KEY;

		#region Designer Fields
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip gridContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem mItemFieldChosser;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mItemOpen;
		private System.Windows.Forms.ToolStripMenuItem mItemView;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mItemCheckIn;
		private System.Windows.Forms.ToolStripMenuItem mItemUndoCheckout;
		private System.Windows.Forms.ToolStripMenuItem mItemCheckedOutInfo;
		private System.Windows.Forms.ToolStripMenuItem mItemExport;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mItemVersions;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem mItemAuditTrail;
		private System.Windows.Forms.ToolStripMenuItem mItemProperties;
		private System.Windows.Forms.TableLayoutPanel tplCheckedOutAll;
		private System.Windows.Forms.Panel pnlCheckedOutAllBottom;
		private VALNEVIKButton btnPrint;
		private VALNEVIKButton btnLinkDoc;
		private VALNEVIKGrid gridDocument;
		private VALNEVIKButton btnCheckoutInfo;
		private VALNEVIKButton btnCheckIn;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripAllOutstandingDoc;
		private System.Windows.Forms.ToolStripMenuItem mItemOSFieldChooser;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem mItemOSView;
		private System.Windows.Forms.ToolStripMenuItem mItemOSVersions;
		private System.Windows.Forms.ToolStripMenuItem mitemOSViewStatus;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem mItemOSAuditTrail;
		private System.Windows.Forms.ToolStripMenuItem mItemOSProperties;
		private System.Windows.Forms.ToolStripMenuItem mItemCO_AllOutstandingDoc;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem mItemOS_AllCheckedOutDoc;
		private System.Windows.Forms.TableLayoutPanel tplAllOutstandingDoc;
		private System.Windows.Forms.Panel pnlAllOutstandingDocBottom;
		private VALNEVIKButton btnPrintAllOutstanding;
		private VALNEVIKButton btnOutStandingDocLink;
		private VALNEVIKButton btnAwaitingApproval;
		private VALNEVIKButton btnInProgress;
		private VALNEVIKButton btnApproved;
		private VALNEVIKButton btnRework;
		private System.Windows.Forms.GroupBox gbFilterDate;
		private VALNEVIKCalendarCombo calDateTo;
		private System.Windows.Forms.Label lbTo;
		private VALNEVIKCalendarCombo calDateFrom;
		private System.Windows.Forms.Label lbFrom;
		private VALNEVIKGrid gridAllOutstandingDoc;
		private System.Windows.Forms.ToolStripMenuItem mItemOSOpen;
		private System.Windows.Forms.ToolStripMenuItem mItemCO_AllCheckedOutDoc;
		private System.Windows.Forms.ToolStripMenuItem mItemOS_AllOutstandingDoc;
		private VALNEVIKButton btnExportToExcel;
		private VALNEVIKButton btnExportToExcel_Outstanding;
		private System.Windows.Forms.ToolStripMenuItem mItemToDo;
		private System.Windows.Forms.ToolStripMenuItem mItemAddNewToDo;
		private System.Windows.Forms.ToolStripMenuItem mItemViewTaskList;
		private System.Windows.Forms.ToolStripMenuItem mItemOSToDo;
		private System.Windows.Forms.ToolStripMenuItem mItemOSAddNewToDo;
		private System.Windows.Forms.ToolStripMenuItem mItemOSViewTaskList;
		#endregion Designer Fields


		/// <summary>
		/// RefreshGridLayout runs here, so constructing the control builds both grids and fetches
		/// their data on the calling thread.
		/// </summary>
		public DMAdministrationHomePageControl()
		{
			InitializeComponent();
			this.MinimumSize = MinSize;
			this.ToolBoxImage = Resources.HomePageAdministration.ToBitmap();
			this.ToolBoxImageTransparentColor = Color.Yellow;

			// The approval button images are set in code after InitializeComponent, replacing the
			// designer icons.
			btnApproved.Image = VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Approval_Approved;
			btnRework.Image = VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Approval_Rework;

			RefreshGridLayout();
		}


		public override string DisplayName
		{
			get { return "Administration"; }
		}

		private const string Personal_Setting_Name = "VALNEVIK.KM.UI.DMCentralPlugIn.Controls.DMAdminstrationHomePageControl";
		public override void RestoreCustomisation(System.Xml.XmlElement Customisation)
		{
			try
			{
				string curMode = string.Empty;
				// An empty customisation element leaves the default layout and grid that
				// RefreshGridLayout set up.
				if (Customisation.InnerXml != string.Empty)
				{
					foreach (XmlNode node in Customisation.ChildNodes)
					{
						XmlDocument doc = new XmlDocument();
						// The saved child holds only inner setting nodes, so it is wrapped in a
						// DM_HomePage root before loading, which gives DMHomePageCustomXML the
						// document shape it reads.
						string settings = "<DM_HomePage>" + node.InnerXml + "</DM_HomePage>";
						doc.LoadXml(settings);

						DMHomePageCustomXML myCustomXML = new DMHomePageCustomXML(doc);
						// A child with a Mode item is the main block, naming the grid that was on
						// top when saved. A child without one is the other grid's raw layout,
						// written after the main block by SaveCustomisation.
						XmlNode modenode = myCustomXML.FindSettingItem("Mode");
						if (null != modenode)
						{
							// Mode is compared, ignoring case, against the CurrentGrid member
							// names. Renaming CheckedOutAll or AllOutStandingDoc would stop
							// earlier saved customisations from matching.
							if (String.Compare(modenode.InnerText, CurrentGrid.CheckedOutAll.ToString(), System.StringComparison.InvariantCultureIgnoreCase) == 0)
							{
								XmlNode niceLayoutNode = myCustomXML.FindSettingItem("Main_GridLayout");
								if (null != niceLayoutNode)
								{
									string layout = niceLayoutNode.InnerText;
									gridDocument.RestoreGridLayout(layout);
									// curMode is set only when a layout node was found. The
									// mode-less child that follows is restored only if curMode was
									// set by a preceding main block.
									curMode = CurrentGrid.CheckedOutAll.ToString();
									SetCheckedOutAllAsCurrentGrid();
								}
								// Data is refetched even when no layout node exists, so the grid
								// is never left with an unbound or stale data set after a restore.
								RefreshDocumentsGrid();
							}
							else if (String.Compare(modenode.InnerText, CurrentGrid.AllOutStandingDoc.ToString(), System.StringComparison.InvariantCultureIgnoreCase) == 0)
							{
								XmlNode niceLayoutNode = myCustomXML.FindSettingItem("Main_GridLayout");
								if (null != niceLayoutNode)
								{
									string layout = niceLayoutNode.InnerText;
									gridAllOutstandingDoc.RestoreGridLayout(layout);
									curMode = CurrentGrid.AllOutStandingDoc.ToString();
									SetAllOutStandingDocAsCurrentGrid();
								}
								RefreshAllOutstandingDocGrid();
							}
						}
						else
						{
							// This is the layout of the grid that was not on top. When the main
							// block named the outstanding grid, this one belongs to gridDocument,
							// and the reverse.
							string layout = node.InnerXml;
							if (String.Compare(curMode, CurrentGrid.AllOutStandingDoc.ToString(), System.StringComparison.InvariantCultureIgnoreCase) == 0) { gridDocument.RestoreGridLayout(layout); }
							else if (String.Compare(curMode, CurrentGrid.CheckedOutAll.ToString(), System.StringComparison.InvariantCultureIgnoreCase) == 0) { gridAllOutstandingDoc.RestoreGridLayout(layout); }
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure while parsing or restoring is swallowed, so a broken saved layout
				// leaves the control usable with whatever was applied before the failure.
				string debugStr = ex.Message;
			}

			// This runs whether or not the restore succeeded.
			this.BackColor = Color.WhiteSmoke;
		}

		public override void SaveCustomisation(XmlTextWriter XW)
		{
			try
			{
				DMHomePageCustomXML xmlConstructor = new DMHomePageCustomXML();

				XmlNode modeNode = xmlConstructor.FindSettingItem("Mode");

				// Exactly one pair of toggle items is checked after SetCheckedOutAllAsCurrentGrid
				// or SetAllOutStandingDocAsCurrentGrid. If neither were checked, nothing would be
				// written.
				if (mItemCO_AllCheckedOutDoc.Checked)
				{
					xmlConstructor.SetNodeText(modeNode, CurrentGrid.CheckedOutAll.ToString());

					string oriLayout = gridDocument.GetGridLayoutXml();
					XmlNode niceLayoutNode = xmlConstructor.FindSettingItem("Main_GridLayout");
					xmlConstructor.SetNodeText(niceLayoutNode, oriLayout);
					// The main block with Mode is written first, then the other grid's layout.
					// RestoreCustomisation depends on this order, because curMode must be known
					// before the mode-less layout is read.
					XW.WriteRaw(xmlConstructor.XmlDoc.InnerXml);

					// The grid not on top is saved through the host personalisation service, so
					// its layout survives alongside the main block.
					string layoutForDetailGrid = VALNEVIK.CSS.CssContext.Instance.Host.Personalisation.SaveGridLayout(gridAllOutstandingDoc);
					XW.WriteRaw(layoutForDetailGrid);
				}
				else if (mItemOS_AllOutstandingDoc.Checked)
				{
					xmlConstructor.SetNodeText(modeNode, CurrentGrid.AllOutStandingDoc.ToString());

					string oriLayout = gridAllOutstandingDoc.GetGridLayoutXml();
					XmlNode niceLayoutNode = xmlConstructor.FindSettingItem("Main_GridLayout");
					xmlConstructor.SetNodeText(niceLayoutNode, oriLayout);
					XW.WriteRaw(xmlConstructor.XmlDoc.InnerXml);

					string layoutForDetailGrid = VALNEVIK.CSS.CssContext.Instance.Host.Personalisation.SaveGridLayout(gridDocument);
					XW.WriteRaw(layoutForDetailGrid);
				}
			}
			catch (Exception ex) { string debugStr = ex.Message; }
			
		}

		/// <summary>
		/// Rebuilds both grids from scratch, fetches their data and resets the date filter and the
		/// visible grid. It is called from the constructor, so creating the control already loads
		/// data synchronously.
		/// </summary>
		public override void RefreshGridLayout()
		{
			// This must run before the captions and columns, which read the same IsAoMode flag to
			// hide approval-only items.
			InitialSegmentation();

			//Init Grid for All Check Out
			InitCheckOutAllGrid();

			//Check Out All
			GetCheckOutAllData();

			//Init grid for All Outstanding
			InitAllOutstandingGrid();
			// Both root tables must exist before the calendar values are set below. Setting a
			// value raises ValueChanged, and SetCreateDateFilter looks up the DateCreated column
			// by key.
			GetAllOutstandingDocData();

			gridDocument.TableHeaders = VALNEVIKGridInheritableBoolean.True;

			gridDocument.RootTable.Caption = "Documents Currently Checked Out By All Employees";
			gridDocument.FilterMode = VALNEVIKFilterMode.Programmed;

			gridAllOutstandingDoc.RootTable.Caption = VALNEVIK.KM.UI.DMCentralPlugIn.Classes.CentralDBInfo.IsAoMode ?
				"All Documents That Are Current And Are Not Complete"
				: "All Documents That Are Current And Are Not Complete/Approved";
			gridAllOutstandingDoc.FilterMode = VALNEVIKFilterMode.Programmed;

			// The default window is the last month. For example, if today is 15 March, documents
			// created from 15 February to 15 March are shown.
			calDateTo.Value = DateTime.Today;
			calDateFrom.Value = DateTime.Today.AddMonths(-1);

			// The column is found by key and then indexed by position, because the filter
			// condition needs the column object from the root table's collection.
			VALNEVIKGridColumn gCol = gridAllOutstandingDoc.RootTable.GetColumnByKey(DocumentsOutstandingAllDocTDSet.DateCreatedKey);
			VALNEVIKGridFilterCondition filter = new VALNEVIKGridFilterCondition(gridAllOutstandingDoc.RootTable.Columns[gCol.Index],
									VALNEVIKConditionOperator.GreaterThanOrEqualTo, calDateFrom.Value);
			filter.AddCondition(VALNEVIKLogicalOperator.And, new VALNEVIKGridFilterCondition(gridAllOutstandingDoc.RootTable.Columns[gCol.Index],
													VALNEVIKConditionOperator.LessThanOrEqualTo, DateUtil.MakeEndOfDate(calDateTo.Value)));
			gridAllOutstandingDoc.RootTable.ApplyFilter(filter);

			//Init Control
			InitControl();
		}

		/// <summary>
		/// With StartNewThread, both data sets are fetched at once on two background threads. Each
		/// refresh marshals its binding back to the UI thread. Without a new thread, cached data is
		/// kept unless Cache is false.
		/// </summary>
		public override void LoadData(bool Cache, bool StartNewThread)
		{
			base.LoadData(Cache, StartNewThread);
			if (StartNewThread)
			{
				// Each thread writes only its own data set field and binds only its own grid, so
				// the two fetches do not share state.
				Thread thCheckedOutAll = new Thread(new ThreadStart(GetCheckOutAllData));
				Thread thAllOutstanding = new Thread(new ThreadStart(GetAllOutstandingDocData));
				thCheckedOutAll.Start();
				thAllOutstanding.Start();
			}
			else
			{
				if (!Cache)
				{
					GetCheckOutAllData();
					GetAllOutstandingDocData();
				}
			}
		}

		/// <summary>
		/// Only DM administrators get data. Everyone else sees a validation background image on the
		/// checked-out grid, and the outstanding grid stays empty.
		/// </summary>
		private void GetCheckOutAllData()
		{
			//Only Administration can access this page
			if (CentralEmployee.IsDMAdministrator(CentralHelper.GetCurrentLoginEmployeeId()))
			{
				RefreshDocumentsGrid();
			}
			else
			{
				// This may run on a thread started by LoadData, so the image is set on the UI thread
				// once the handle exists, with the same handle rule as RefreshDocumentsGrid.
				if (gridDocument.IsHandleCreated)
				{
					gridDocument.Invoke((MethodInvoker)delegate { gridDocument.BackgroundImage = (Image)Resources.ImgAdminValidationMsg; });
				}
				else
				{
					gridDocument.BackgroundImage = (Image)Resources.ImgAdminValidationMsg;
				}
				// The flag is set only once and is not read in this class.
				if (!_isAdminErrorMsgDisplayed)
				{
					_isAdminErrorMsgDisplayed = true;
				}
			}
		}

		private void GetAllOutstandingDocData()
		{
			//Only Administration can access this page
			if (CentralEmployee.IsDMAdministrator(CentralHelper.GetCurrentLoginEmployeeId()))
			{
				RefreshAllOutstandingDocGrid();
			}
		}

		#region Set Data Binding
		/// <summary>
		/// Raised from "RefreshDocumentsGrid" to invoke from main thread
		/// Bind the refreshed data to the grid
		/// </summary>
		private void BindCheckOutAllData(object sender, EventArgs e)
		{
			// Must run on the UI thread. RefreshDocumentsGrid either invokes it or calls it
			// directly before the handle exists.
			gridDocument.SetDataBinding(_dsDocuments, "tDocListCheckedOutAll");
		}
		private void BindAllOutstandingDocData(object sender, EventArgs e)
		{
			gridAllOutstandingDoc.SetDataBinding(_dsDocAllOutstanding, "tAllOutstandingDoc");
			gridAllOutstandingDoc.Refresh();
		}
		#endregion Set Data Binding

		#region Init Grid
		/// <summary>
		/// Builds a new root table, so any earlier layout or filter on gridDocument is discarded.
		/// Columns are added in a fixed order, and the stored indexes below depend on that order.
		/// </summary>
		private void InitCheckOutAllGrid()
		{
			VALNEVIKGridTable table = new VALNEVIKGridTable(gridDocument);
			gridDocument.RootTable = table;

			VALNEVIKGridColumn column;

			// The selector column has no data member. GetCheckedRows, used by print and link,
			// depends on it.
			column = AddColumn(gridDocument, string.Empty, ColSelector, 20, string.Empty, VALNEVIKGridColumnType.Boolean);
			column.ActAsSelector = true;
			column.UseHeaderSelector = true;
			column.Selectable = true;
			column.AllowSize = false;
			column.AllowDrag = false;
			gridDocument.RootTable.Columns.Add(column);

			// The icon column is bound to the application type name. FormattingRow replaces the
			// cell with an image looked up from that name.
			column = AddColumn(gridDocument, string.Empty, ColIcon, 21, DocumentsCheckOutAllTDSet.ApplicationTypeNameKey, VALNEVIKGridColumnType.Image);
			column.AllowSize = false;
			gridDocument.RootTable.Columns.Add(column);
			// The icon index is taken from Index while the other indexes use Position.
			// FormattingRow uses both as cell indexes, so they only line up while no column has
			// been moved ahead of them.
			this._columnIndexIconForCheckedOutAll = column.Index;

			// This image cell is bound to the CheckedOutBy id. FormattingRow reads the id as text
			// to choose the icon and tooltip.
			column = AddColumn(gridDocument, string.Empty, "CheckedOutBy", 21, DocumentsCheckOutAllTDSet.CheckedOutByKey, VALNEVIKGridColumnType.Image);
			column.AllowSize = false;
			gridDocument.RootTable.Columns.Add(column);

			this._columnIndexCheckedOutByForCheckedOutAll = column.Position;

			// The cell value stays the raw document id. FormattingRow overwrites only the
			// displayed text with the reference number.
			column = AddColumn(gridDocument, Resources.GridColumnTextReferenceNo, DocumentsCheckOutAllTDSet.DocumentIdKey, 54, DocumentsCheckOutAllTDSet.DocumentIdKey, VALNEVIKGridColumnType.Number);
			gridDocument.RootTable.Columns.Add(column);

			this._columnIndexDocumentIdForCheckedOutAll = column.Position;

			column = AddColumn(gridDocument, Resources.GridColumnTextDocumentTitle, DocumentsCheckOutAllTDSet.TitleKey, 93, DocumentsCheckOutAllTDSet.TitleKey, VALNEVIKGridColumnType.TextBox);
			gridDocument.RootTable.Columns.Add(column);

			this._columnIndexTitleForCheckedOutAll = column.Position;

			column = AddColumn(gridDocument, Resources.GridColumnTextAuthor, DocumentsCheckOutAllTDSet.AuthorNameKey, 59, DocumentsCheckOutAllTDSet.AuthorNameKey, VALNEVIKGridColumnType.Number);
			gridDocument.RootTable.Columns.Add(column);

			column = AddColumn(gridDocument, Resources.GridColumnTextContact, DocumentsCheckOutAllTDSet.ContactNameKey, 84, DocumentsCheckOutAllTDSet.ContactNameKey, VALNEVIKGridColumnType.TextBox);
			gridDocument.RootTable.Columns.Add(column);

			column = AddColumn(gridDocument, Resources.GridColumnTextApplication, DocumentsCheckOutAllTDSet.ApplicationTypeNameKey, 58, DocumentsCheckOutAllTDSet.ApplicationTypeNameKey, VALNEVIKGridColumnType.Number);
			gridDocument.RootTable.Columns.Add(column);

			this._columnIndexAppicationForCheckedOutAll = column.Position;

			column = AddColumn(gridDocument, Resources.GridColumnTextCheckedOutBy, DocumentsCheckOutAllTDSet.CheckedOutByNameKey, 59, DocumentsCheckOutAllTDSet.CheckedOutByNameKey, VALNEVIKGridColumnType.Number);
			gridDocument.RootTable.Columns.Add(column);

			this._columnIndexCheckedOutByNameForCheckedOutAll = column.Position;

			column = AddColumn(gridDocument, Resources.GridColumnTextCheckedOutTime, DocumentsCheckOutAllTDSet.CheckedOutTimeKey, 44, DocumentsCheckOutAllTDSet.CheckedOutTimeKey, VALNEVIKGridColumnType.Number);
			gridDocument.RootTable.Columns.Add(column);

			column = AddColumn(gridDocument, Resources.GridColumnTextCheckedOutLocation, DocumentsCheckOutAllTDSet.CheckedOutLocationKey, 45, DocumentsCheckOutAllTDSet.CheckedOutLocationKey, VALNEVIKGridColumnType.Number);
			gridDocument.RootTable.Columns.Add(column);

			column = AddColumn(gridDocument, Resources.GridColumnTextCheckedOutMachine, DocumentsCheckOutAllTDSet.CheckedOutMachineKey, 40, DocumentsCheckOutAllTDSet.CheckedOutMachineKey, VALNEVIKGridColumnType.Number);
			gridDocument.RootTable.Columns.Add(column);

			/////////////// HIDDEN FIELD ///////////////

			column = AddColumn(gridDocument, Resources.GridColumnTextVersion, DocumentsCheckOutAllTDSet.VersionKey, 100, DocumentsCheckOutAllTDSet.VersionKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridDocument.RootTable.Columns.Add(column);

			column = AddColumn(gridDocument, Resources.GridColumnTextAssignmentCode, DocumentsCheckOutAllTDSet.AssignmentCodeKey, 100, DocumentsCheckOutAllTDSet.AssignmentCodeKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = !VALNEVIK.KM.UI.DMCentralPlugIn.Classes.CentralDBInfo.IsAoMode;
			column.Visible = false;
			gridDocument.RootTable.Columns.Add(column);

			column = AddColumn(gridDocument, Resources.GridColumnTextAssignmentName, DocumentsCheckOutAllTDSet.AssignmentNameKey, 100, DocumentsCheckOutAllTDSet.AssignmentNameKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = !VALNEVIK.KM.UI.DMCentralPlugIn.Classes.CentralDBInfo.IsAoMode;
			column.Visible = false;
			gridDocument.RootTable.Columns.Add(column);

			column = AddColumn(gridDocument, Resources.GridColumnTextDateCreated, DocumentsCheckOutAllTDSet.DateCreatedKey, 100, DocumentsCheckOutAllTDSet.DateCreatedKey, VALNEVIKGridColumnType.Number);
			column.FormatString = GridDateFormat;
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridDocument.RootTable.Columns.Add(column);

			column = AddColumn(gridDocument, Resources.GridColumnTextCreatedBy, DocumentsCheckOutAllTDSet.CreatedByNameKey, 100, DocumentsCheckOutAllTDSet.CreatedByNameKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridDocument.RootTable.Columns.Add(column);

			column = AddColumn(gridDocument, Resources.GridColumnTextClientPartner, DocumentsCheckOutAllTDSet.ClientPartnerKey, 100, DocumentsCheckOutAllTDSet.ClientPartnerKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridDocument.RootTable.Columns.Add(column);

			column = AddColumn(gridDocument, Resources.GridColumnTextClientDepartment, DocumentsCheckOutAllTDSet.ClientDeptKey, 100, DocumentsCheckOutAllTDSet.ClientDeptKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridDocument.RootTable.Columns.Add(column);

			column = AddColumn(gridDocument, Resources.GridColumnTextClientOffice, DocumentsCheckOutAllTDSet.ClientOfficeKey, 100, DocumentsCheckOutAllTDSet.ClientOfficeKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridDocument.RootTable.Columns.Add(column);

			column = AddColumn(gridDocument, Resources.GridColumnTextClientCompany, DocumentsCheckOutAllTDSet.ClientCompanyKey, 100, DocumentsCheckOutAllTDSet.ClientCompanyKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridDocument.RootTable.Columns.Add(column);

			// Kept hidden and out of the field chooser, so the id is present in the grid but never
			// offered to users.
			column = AddColumn(gridDocument, "ClientPartnerId", "ClientPartnerId", 100, "ClientPartnerId", VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = false;
			column.Visible = false;
			gridDocument.RootTable.Columns.Add(column);

			gridDocument.ColumnAutoSizeMode = VALNEVIKGridColumnAutoSizeMode.DisplayedCellsHeader;
			gridDocument.ColumnAutoResize = true;
			gridDocument.RowHeaders = VALNEVIKGridInheritableBoolean.True;
			gridDocument.TabKeyBehavior = VALNEVIKGridTabKeyBehavior.CellControlsNavigation;
		}
		/// <summary>
		/// Same pattern as the checked-out grid. The icon, link status, checked-out-by, document
		/// id, status and title indexes are captured for FormattingRow, while other cells are
		/// looked up by key at format time.
		/// </summary>
		private void InitAllOutstandingGrid()
		{
			VALNEVIKGridTable table = new VALNEVIKGridTable(gridAllOutstandingDoc);
			gridAllOutstandingDoc.RootTable = table;

			VALNEVIKGridColumn column;
			column = AddColumn(gridAllOutstandingDoc, string.Empty, ColSelector, 20, string.Empty, VALNEVIKGridColumnType.Boolean);
			column.ActAsSelector = true;
			column.UseHeaderSelector = true;
			column.Selectable = true;
			column.AllowSize = false;
			column.AllowDrag = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, string.Empty, ColIcon, 21, DocumentsOutstandingAllDocTDSet.ApplicationTypeNameKey, VALNEVIKGridColumnType.Image);
			column.AllowSize = false;
			column.AllowDrag = false;
			// The image columns cannot be removed, because FormattingRow writes to them by stored
			// index for every data row.
			column.AllowRemove = VALNEVIKGridInheritableBoolean.False;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);
			this._columnIndexIconForAllOutstanding = column.Index;

			column = AddColumn(gridAllOutstandingDoc, string.Empty, DocumentsOutstandingAllDocTDSet.LinkStatusKey, 21, DocumentsOutstandingAllDocTDSet.LinkStatusKey, VALNEVIKGridColumnType.Image);
			column.AllowSize = false;
			column.AllowRemove = VALNEVIKGridInheritableBoolean.False;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);
			this._columnIndexLinkStatusForAllOutstanding = column.Index;

			column = AddColumn(gridAllOutstandingDoc, string.Empty, DocumentsOutstandingAllDocTDSet.CheckedOutByKey, 21, DocumentsOutstandingAllDocTDSet.CheckedOutByKey, VALNEVIKGridColumnType.Image);
			column.AllowSize = false;
			column.AllowDrag = false;
			column.AllowRemove = VALNEVIKGridInheritableBoolean.False;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);
			this._columnIndexCheckedOutByForAllOutstanding = column.Position;

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextReferenceNo, DocumentsOutstandingAllDocTDSet.DocumentIdKey, 81, DocumentsOutstandingAllDocTDSet.DocumentIdKey, VALNEVIKGridColumnType.Number);
			gridAllOutstandingDoc.RootTable.Columns.Add(column);
			this._columnIndexDocumentIdForAllOutstanding = column.Position;

			// The status cell also carries the error image set in FormattingRow, so it is kept
			// non-removable.
			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextStatus, DocumentsOutstandingAllDocTDSet.StatusKey, 50, DocumentsOutstandingAllDocTDSet.StatusKey, VALNEVIKGridColumnType.Select);
			column.AllowRemove = VALNEVIKGridInheritableBoolean.False;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);
			this._columnIndexStatusForAllOutstanding = column.Position;

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextDocumentTitle, DocumentsOutstandingAllDocTDSet.TitleKey, 165, DocumentsOutstandingAllDocTDSet.TitleKey, VALNEVIKGridColumnType.TextBox);
			gridAllOutstandingDoc.RootTable.Columns.Add(column);
			this._columnIndexTitleForAllOutstanding = column.Position;

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextAuthor, DocumentsOutstandingAllDocTDSet.AuthorNameKey, 76, DocumentsOutstandingAllDocTDSet.AuthorNameKey, VALNEVIKGridColumnType.TextBox);
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextContact, DocumentsOutstandingAllDocTDSet.ContactNameKey, 71, DocumentsOutstandingAllDocTDSet.ContactNameKey, VALNEVIKGridColumnType.TextBox);
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextRequestedBy, DocumentsOutstandingAllDocTDSet.RequestedByNameKey, 69, DocumentsOutstandingAllDocTDSet.RequestedByNameKey, VALNEVIKGridColumnType.TextBox);
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			// Bound to a boolean. FormattingRow replaces its text with the Yes or No resource, so
			// the column must exist even while hidden.
			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextApprovalRequired, DocumentsOutstandingAllDocTDSet.IsApprovalRequiredKey, 76, DocumentsOutstandingAllDocTDSet.IsApprovalRequiredKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = !CentralDBInfo.IsAoMode;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextApprover, DocumentsOutstandingAllDocTDSet.ApproverNameKey, 21, DocumentsOutstandingAllDocTDSet.ApproverNameKey, VALNEVIKGridColumnType.TextBox);
			column.ShowInFieldChooser = !CentralDBInfo.IsAoMode;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextSubject, DocumentsOutstandingAllDocTDSet.SubjectKey, 41, DocumentsOutstandingAllDocTDSet.SubjectKey, VALNEVIKGridColumnType.TextBox);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextPriority, DocumentsOutstandingAllDocTDSet.PriorityKey, 44, DocumentsOutstandingAllDocTDSet.PriorityKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextDueDate, DocumentsOutstandingAllDocTDSet.DueDateKey, 41, DocumentsOutstandingAllDocTDSet.DueDateKey, VALNEVIKGridColumnType.Number);
			column.FormatString = GridDateFormat;
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			// The key and data member here are literal strings, not the typed data set key
			// constants used by the other columns.
			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextAssignmentCode, "Assignmentcode", 100, "Assignmentcode", VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = !CentralDBInfo.IsAoMode;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextAssignment, DocumentsOutstandingAllDocTDSet.AssignmentNameKey, 100, DocumentsCheckOutAllTDSet.AssignmentNameKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = !CentralDBInfo.IsAoMode;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextCheckedOutBy, DocumentsOutstandingAllDocTDSet.CheckedOutByNameKey, 100, DocumentsCheckOutAllTDSet.CheckedOutByNameKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextCheckedOutTime, DocumentsOutstandingAllDocTDSet.CheckedOutTimeKey, 100, DocumentsCheckOutAllTDSet.CheckedOutTimeKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextCheckedOutMachine, DocumentsOutstandingAllDocTDSet.CheckedOutMachineKey, 100, DocumentsCheckOutAllTDSet.CheckedOutMachineKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextCheckedOutLocation, DocumentsOutstandingAllDocTDSet.CheckedOutLocationKey, 100, DocumentsCheckOutAllTDSet.CheckedOutLocationKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextDateCreated, DocumentsOutstandingAllDocTDSet.DateCreatedKey, 73, DocumentsOutstandingAllDocTDSet.DateCreatedKey, VALNEVIKGridColumnType.Number);
			column.FormatString = GridDateFormat;
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextClientPartner, DocumentsOutstandingAllDocTDSet.ClientPartnerKey, 100, DocumentsCheckOutAllTDSet.ClientPartnerKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextClientDepartment, DocumentsOutstandingAllDocTDSet.ClientDeptKey, 100, DocumentsCheckOutAllTDSet.ClientDeptKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextClientOffice, DocumentsOutstandingAllDocTDSet.ClientOfficeKey, 100, DocumentsCheckOutAllTDSet.ClientOfficeKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextClientCompany, DocumentsOutstandingAllDocTDSet.ClientCompanyKey, 100, DocumentsCheckOutAllTDSet.ClientCompanyKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextCreatedBy, DocumentsOutstandingAllDocTDSet.CreatedByNameKey, 100, DocumentsCheckOutAllTDSet.CreatedByNameKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextVersion, DocumentsOutstandingAllDocTDSet.VersionIdKey, 100, DocumentsOutstandingAllDocTDSet.VersionIdKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextApplication, DocumentsOutstandingAllDocTDSet.ApplicationTypeNameKey, 100, DocumentsCheckOutAllTDSet.ApplicationTypeNameKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = true;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			// The approval and priority id columns are carried but never shown or offered in the
			// field chooser.
			column = AddColumn(gridAllOutstandingDoc, DocumentsOutstandingAllDocTDSet.ApprovalHeaderIdKey, DocumentsOutstandingAllDocTDSet.ApprovalHeaderIdKey, 100, DocumentsOutstandingAllDocTDSet.ApprovalHeaderIdKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = false;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, DocumentsOutstandingAllDocTDSet.ApprovalDetailIdKey, DocumentsOutstandingAllDocTDSet.ApprovalDetailIdKey, 100, DocumentsOutstandingAllDocTDSet.ApprovalDetailIdKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = false;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextSendViaPost, DocumentsOutstandingAllDocTDSet.SendViaPostKey, 100, DocumentsOutstandingAllDocTDSet.SendViaPostKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = false;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, DocumentsOutstandingAllDocTDSet.ApproverEmailKey, DocumentsOutstandingAllDocTDSet.ApproverEmailKey, 100, DocumentsOutstandingAllDocTDSet.ApproverEmailKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = false;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, Resources.GridColumnTextEmail, DocumentsOutstandingAllDocTDSet.RequestedByEmailKey, 38, DocumentsOutstandingAllDocTDSet.RequestedByEmailKey, VALNEVIKGridColumnType.TextBox);
			column.ShowInFieldChooser = false;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			column = AddColumn(gridAllOutstandingDoc, DocumentsOutstandingAllDocTDSet.PriorityIdKey, DocumentsOutstandingAllDocTDSet.PriorityIdKey, 100, DocumentsOutstandingAllDocTDSet.PriorityIdKey, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = false;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);

			// HasError has no data member. The error flag is read from the data row, not from this
			// cell.
			column = AddColumn(gridAllOutstandingDoc, string.Empty, ColHasError, 100, string.Empty, VALNEVIKGridColumnType.Number);
			column.ShowInFieldChooser = false;
			column.Visible = false;
			gridAllOutstandingDoc.RootTable.Columns.Add(column);


			gridAllOutstandingDoc.ColumnAutoSizeMode = VALNEVIKGridColumnAutoSizeMode.DisplayedCellsHeader;
			gridAllOutstandingDoc.ColumnAutoResize = true;
			gridAllOutstandingDoc.RowHeaders = VALNEVIKGridInheritableBoolean.True;
			gridAllOutstandingDoc.TabKeyBehavior = VALNEVIKGridTabKeyBehavior.CellControlsNavigation;
		}

		/// <summary>
		/// Every column starts visible, resizable and read-only (NoEdit). Callers override
		/// visibility, sizing and dragging afterwards. The column is not added to the table here.
		/// </summary>
		private static VALNEVIKGridColumn AddColumn(VALNEVIKGrid grid, string caption, string key, int width, string dataMember, VALNEVIKGridColumnType columnType)
		{
			VALNEVIKGridColumn column = new VALNEVIKGridColumn(grid, dataMember, columnType);
			column.Key = key;
			column.DataMember = dataMember;
			column.Caption = caption;
			column.Visible = true;

			column.AllowSize = true;
			column.EditTarget = VALNEVIKGridEditTarget.Default;
			column.EditType = VALNEVIKGridEditType.NoEdit;
			column.FilterEditType = VALNEVIKFilterEditType.Default;
			column.Width = width;
			return column;
		}
		#endregion Init Grid

		#region Init Control
		/// <summary>
		/// Init for Control (i.e. Calendar Control)
		/// </summary>
		private void InitControl()
		{
			mItemCO_AllCheckedOutDoc.Checked = true;
			mItemOS_AllCheckedOutDoc.Checked = true;
			mItemCO_AllOutstandingDoc.Checked = false;
			mItemOS_AllOutstandingDoc.Checked = false;
			tplCheckedOutAll.Dock = DockStyle.Fill;
			tplCheckedOutAll.BringToFront();
			tplAllOutstandingDoc.Dock = DockStyle.Fill;
			tplAllOutstandingDoc.SendToBack();
		}
		#endregion Init Control

		#region Segmentation - Modify for AO-Mode
		/// <summary>
		/// Segmentation setting with AO Mode 
		/// </summary>
		private void InitialSegmentation()
		{
			//AO-Mode
			if (CentralDBInfo.IsAoMode)
			{
				mItemToDo.Visible = false;
				mItemOSToDo.Visible = false;
				btnAwaitingApproval.Visible = false;
			}

			btnApproved.ToolTip = CentralDBInfo.IsAoMode ? Resources.Complete : Resources.Approved_OR_Complete;
		}
		#endregion Segmentation - Modify for AO-Mode

		#region Refresh Grid and Get Data
		/// <summary>
		/// Refresh the Document grid by refetching the data
		/// </summary>
		private void RefreshDocumentsGrid()
		{
			// Refetches the checked-out list and rebinds it. Any failure is shown to the user with
			// its stack trace rather than being thrown.
			try
			{
				// Initialised before every fetch, because the refresh may run on a background
				// thread started by LoadData.
				CentralDBInfo.InitDocumentManagerBO();
				//Use the secured method to fetch the documents list
				_dsDocuments = DocumentsCheckOutAllTDSet.GetDocumentsCheckedOutAll();
				// Invoke needs a window handle. Before the handle exists, for example during the
				// constructor, the binding is done directly on the calling thread.
				if (gridDocument.IsHandleCreated)
				{
					gridDocument.Invoke(new EventHandler(BindCheckOutAllData));
				}
				else
				{
					BindCheckOutAllData(gridDocument, EventArgs.Empty);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("DMAdminstrationHomePageControl.RefreshDocumentsGrid Error: " +
					e.Message + Environment.NewLine + e.StackTrace);
			}
		}
		#endregion Refresh Grid and Get Data

		#region Grid Events
		/// <summary>
		/// Runs once per displayed row. Only data rows are decorated; group and header rows are
		/// skipped.
		/// </summary>
		private void gridDocument_FormattingRow(object sender, VALNEVIKRowLoadEventArgs valnevikRowLoadEventArgs)
		{
			if (valnevikRowLoadEventArgs.Row.RowType == VALNEVIKGridRowType.DataRow)
			{
				// Despite its name, this holds the application type name from the Application
				// column, which selects the icon.
				string strContactId = valnevikRowLoadEventArgs.Row.Cells[this._columnIndexAppicationForCheckedOutAll].Value.ToString().Trim();

				valnevikRowLoadEventArgs.Row.Cells[this._columnIndexIconForCheckedOutAll].Image = DMDocTypeImages.GetAppTypeImage(strContactId);

				string strCheckoutEmpId = valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForCheckedOutAll].Value.ToString().Trim();
				// An empty id means the document is not checked out, so the image is cleared
				// (index -1) and a generic status tooltip is shown.
				if (strCheckoutEmpId == string.Empty)
				{
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForCheckedOutAll].ToolTipText = Resources.Checked_out_status_ToolTip;
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForCheckedOutAll].ImageIndex = -1;
				}
				else if (strCheckoutEmpId == CentralHelper.GetCurrentLoginEmployeeId().ToString())
				{
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForCheckedOutAll].Image =
						DMCommonImages.Image_DocCheckedOut;
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForCheckedOutAll].ToolTipText =
						Resources.CheckedOutByToolTip +
						valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByNameForCheckedOutAll].Value;
				}
				else
				{
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForCheckedOutAll].Image =
						DMCommonImages.Image_DocCheckedOutByOther;
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForCheckedOutAll].ToolTipText =
						Resources.CheckedOutByToolTip +
						valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByNameForCheckedOutAll].Value;
				}


				// The version column is hidden, so it is found by key rather than by a stored
				// index.
				VALNEVIKGridColumn gridColVer = valnevikRowLoadEventArgs.Row.GridEX.RootTable.GetColumnByKey(DocumentsCheckOutAllTDSet.VersionKey);
				// Only the displayed text changes. Value keeps the plain id that
				// SetApprovalRequiredError and the task list read.
				valnevikRowLoadEventArgs.Row.Cells[this._columnIndexDocumentIdForCheckedOutAll].Text =
					DMDocument.MakeReferenceNumber(valnevikRowLoadEventArgs.Row.Cells[this._columnIndexDocumentIdForCheckedOutAll].Value.ToString(), valnevikRowLoadEventArgs.Row.Cells[gridColVer.Index].Value.ToString());
			}
		}
		/// <summary>
		/// Get selected row object from the grid
		/// </summary>
		/// <returns></returns>
		private DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow GetSelectedDocumentDataRow()
		{
			// Returns null when the grid has no current row, so callers check for null before
			// acting.
			return GetSelectedDocumentDataRow(gridDocument.GetRow());
		}

		private DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow GetSelectedDocumentDataRow(VALNEVIKGridRow curRow)
		{
			DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow tdRow = null;
			// The typed row is the one bound to the grid row, whatever the grid's order. A row
			// with no bound data, or a null row, yields null.
			if (curRow != null &&
				curRow.DataRow is DataRowView)
			{
				tdRow = ((DataRowView)curRow.DataRow).Row as DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow;
			}
			return tdRow;
		}

		/// <summary>
		/// Handle the Link Clicked event
		/// if Author/Created By/Contact column is clicked then open the central contact or employee
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void gridDocument_LinkClicked(object sender, VALNEVIKColumnActionEventArgs eventArgs)
		{
			DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc = GetSelectedDocumentDataRow();
			if (rowDoc != null)
			{
				VALNEVIK.CSSInterface.ICSSHost cssHost = CssContext.Instance.Host;
				//Contact Link
				if (eventArgs.Column.Key == DocumentsCheckOutAllTDSet.ContactNameKey)
				{
					CentralHelper.OpenCentralContact(new BePrimaryKey(rowDoc.ContactId));
				}
				//Authour Link
				else if (eventArgs.Column.Key == DocumentsCheckOutAllTDSet.AuthorNameKey)
				{
					if (rowDoc.AuthorId > 0)
					{
						cssHost.OpenEmployee(rowDoc.AuthorId);
					}
				}
					//Created By Link
				else if (eventArgs.Column.Key == DocumentsCheckOutAllTDSet.CreatedByNameKey)
				{
					if (rowDoc.CreatedById > 0)
					{
						cssHost.OpenEmployee(rowDoc.CreatedById);
					}
				}
				else if (eventArgs.Column.Key == DocumentsCheckOutAllTDSet.AssignmentCodeKey ||
						eventArgs.Column.Key == DocumentsCheckOutAllTDSet.AssignmentNameKey)
				{
					if (!rowDoc.IsAssignmentIdNull() && rowDoc.AssignmentId > 0)
					{
						cssHost.OpenAssignment(rowDoc.AssignmentId);
					}
				}
				else if (eventArgs.Column.Key == DocumentsCheckOutAllTDSet.TitleKey)
				{
					OpenSelectedDocument(DMOpenDocController.OpenDocMode.Default);
				}
			}
		}

		private void gridDocument_RowDoubleClick(object sender, VALNEVIKRowActionEventArgs e)
		{
			if (e.Row.RowType == VALNEVIKGridRowType.DataRow)
			{
				OpenSelectedDocument(DMOpenDocController.OpenDocMode.Default);
			}
		}
		/// <summary>
		/// Opens the current row's document in the given mode after a contact team security check.
		/// </summary>
		private void OpenSelectedDocument(DMOpenDocController.OpenDocMode openMode)
		{
			DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc = GetSelectedDocumentDataRow();
			if (rowDoc != null)
			{
				string _errMsg = string.Empty;
				BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);

				try
				{
					BePrimaryKey contactId = new BePrimaryKey(rowDoc.ContactId);
					DMSecurity dmTeamSecurityObj = DMSecurity.GetContactTeamSecurityForEmployee(
						CentralHelper.GetCurrentLoginEmployeeId(), contactId);
					// When team security is on for the contact and the user is not a member,
					// opening stops here with a notice and nothing is refreshed.
					if (dmTeamSecurityObj.IsContactTeamSecurityOn && !dmTeamSecurityObj.IsEmployeeContactTeamMember)
					{
						MessageBox.Show("You are not part of the team security group for this contact.", "VALNEVIK Document Manager", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}

					BePrimaryKey version = new BePrimaryKey(rowDoc.Version);
					Cmd_OpenDocument.Execute(null, docId, version, string.Empty, openMode);
					// View-only does not change checkout state, so only the other modes refetch
					// the list.
					if (openMode != DMOpenDocController.OpenDocMode.ViewOnly)
					{
						RefreshDocumentsGrid();
					}
				}
				catch (Exception ex)
				{
					DMMessageBox.ShowErrorMessage(this, "Fail to open the document."
							+ "\nReason :" + ex.Message);
				}
			}
		}

		#endregion Grid Events

		#region Context Menu
		/// <summary>
		/// Items that need a row are disabled when no row is selected.
		/// </summary>
		private void gridContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc = GetSelectedDocumentDataRow();

			bool doPouplateMenu = !(null == rowDoc);
			mItemOpen.Enabled = doPouplateMenu;
			mItemView.Enabled = doPouplateMenu;
			mItemVersions.Enabled = doPouplateMenu;
			mItemProperties.Enabled = doPouplateMenu;
			mItemAuditTrail.Enabled = doPouplateMenu;

			// isDocLockedByOther is never set true in this method, so check-in, undo and export
			// depend only on whether a row is selected.
			bool isDocLockedByOther = false;
			bool isCheckedOutByCurUser = false;
			bool isCheckedOutByOtherUser = false;

			if (null != rowDoc && !rowDoc.IsCheckedOutByNull())
			{
				BePrimaryKey curEmpId = CentralHelper.GetCurrentLoginEmployeeId();
				isCheckedOutByCurUser = curEmpId.ToInt() == rowDoc.CheckedOutBy;
				// Computed only when CheckedOutBy is not null, so Checked-out info stays disabled
				// for rows with no checkout.
				isCheckedOutByOtherUser = !(curEmpId.ToInt() == rowDoc.CheckedOutBy);
			}
			//For Admin
			// they can check-in the document synchronously when the same document version is Open by any user. 
			mItemCheckIn.Enabled = doPouplateMenu && !isDocLockedByOther;
			mItemUndoCheckout.Enabled = doPouplateMenu && !isDocLockedByOther;
			mItemCheckedOutInfo.Enabled = doPouplateMenu
												 && !isDocLockedByOther
												 && (isCheckedOutByOtherUser || isCheckedOutByCurUser);
			mItemExport.Enabled = doPouplateMenu && !isDocLockedByOther;
		}
		private void mItemFieldChosser_Click(object sender, EventArgs e)
		{
			//Case 41649
			gridDocument.ShowFieldChooser(this.ParentForm);
			// The field chooser is found among the parent form's owned forms by its type name and
			// moved to the mouse position. A renamed type would leave it where it opened.
			foreach (Form f in this.ParentForm.OwnedForms)
			{
				if (f.GetType().FullName == "Janus.Windows.GridEX.GridEXFieldChooser")
				{
					f.Location = Control.MousePosition;
				}
			}
		}
		private void mItemOpen_Click(object sender, EventArgs e)
		{
			OpenSelectedDocument(DMOpenDocController.OpenDocMode.Open);
		}
		private void mItemView_Click(object sender, EventArgs e)
		{
			OpenSelectedDocument(DMOpenDocController.OpenDocMode.ViewOnly);
		}
		private void mItemCheckIn_Click(object sender, EventArgs e)
		{
			DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc = GetSelectedDocumentDataRow();
			if (rowDoc != null)
			{
				BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
				BePrimaryKey version = new BePrimaryKey(rowDoc.Version);

				// Refreshes only when the command reports success, so a cancelled check-in keeps
				// the current list.
				if (Cmd_CheckInDocument.Execute(null, docId, version, CentralHelper.GetCurrentLoginEmployeeId()))
				{
					RefreshDocumentsGrid();
				}
			}
		}
		private void mItemUndoCheckout_Click(object sender, EventArgs e)
		{
			DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc = GetSelectedDocumentDataRow();
			if (rowDoc != null)
			{
				BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
				BePrimaryKey version = new BePrimaryKey(rowDoc.Version);

				if (Cmd_UndoCheckOut.Execute(null, docId, version, CentralHelper.GetCurrentLoginEmployeeId()))
				{
					RefreshDocumentsGrid();
				}
			}
		}
		private void mItemCheckedOutInfo_Click(object sender, EventArgs e)
		{
			DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc = GetSelectedDocumentDataRow();
			if (rowDoc != null)
			{
				BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
				BePrimaryKey version = new BePrimaryKey(rowDoc.Version);

				Cmd_CheckedOutInfo.Execute(docId, version);
			}
		}
		private void mItemExport_Click(object sender, EventArgs e)
		{
			DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc = GetSelectedDocumentDataRow();
			if (rowDoc != null)
			{
				BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
				BePrimaryKey version = new BePrimaryKey(rowDoc.Version);

				Cmd_ExportDocument.Execute(null, docId, version);
			}
		}
		private void mItemVersions_Click(object sender, EventArgs e)
		{
			DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc = GetSelectedDocumentDataRow();
			if (rowDoc != null)
			{
				BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
				BePrimaryKey version = new BePrimaryKey(rowDoc.Version);

				// Only the document id is passed, so the versions view is not tied to the row's
				// version.
				Cmd_DocumentVersions.Execute(docId);
			}

		}

		private void mItemAuditTrail_Click(object sender, EventArgs e)
		{
			DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc = GetSelectedDocumentDataRow();
			if (rowDoc != null)
			{
				BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);

				Cmd_DocumentAuditHistory.Execute(docId);
			}
		}
		private void mItemProperties_Click(object sender, EventArgs e)
		{
			DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc = GetSelectedDocumentDataRow();
			if (rowDoc != null)
			{
				BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
				BePrimaryKey verId = new BePrimaryKey(rowDoc.Version);

				if (Cmd_DocumentProperties.Execute(docId, verId))
				{
					RefreshDocumentsGrid();
				}
			}
		}

		private void mItemAllOutstandingDoc_Click(object sender, EventArgs e)
		{
			SetAllOutStandingDocAsCurrentGrid();
		}

		#endregion Context Menu

		#region ToDo Menu
		/// <summary>
		/// Permission to create tasks is checked first. Without it, a warning is shown and the
		/// selection is not read.
		/// </summary>
		private void mItemAddNewToDo_Click(object sender, EventArgs e)
		{
			//Check permission
			bool doAccessGrantted = DMSecurity.HasPermission(DMTask.ContactFollowUp);
			if (doAccessGrantted)
			{
				DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc = GetSelectedDocumentDataRow();
				if (null != rowDoc)
				{
					// No batch applies from this page, so the null key is passed.
					BePrimaryKey batchId = BePrimaryKey.NULL_PRIMARY_KEY;

					DMFollowUpController followUpDoc = new DMFollowUpController();
					followUpDoc.AddDocument(new FollowUpDocument(
						new BePrimaryKey(rowDoc.DocumentId),
						new BePrimaryKey(rowDoc.Version),
						batchId,
						rowDoc.ApplicationTypeName,
						rowDoc.Title));

					int contactId = rowDoc.ContactId;
					followUpDoc.ShowNewTask(contactId);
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

		#endregion ToDo Menu

		#region ViewTaskList
		/// <summary>
		/// Reads the current grid row directly, not the typed data row. It needs a current row, and
		/// it casts the document id and version cells to int.
		/// </summary>
		private void mItemViewTaskList_Click(object sender, EventArgs e)
		{
			VALNEVIKGridRow rowDoc = gridDocument.GetRow();
			if (rowDoc == null || rowDoc.RowType != VALNEVIKGridRowType.Record)
			{
				return;
			}
			VALNEVIKGridColumn columnVer = rowDoc.GridEX.RootTable.GetColumnByKey(DocumentsCheckOutAllTDSet.VersionKey);
			BePrimaryKey docId = new BePrimaryKey((int)rowDoc.Cells[this._columnIndexDocumentIdForCheckedOutAll].Value);
			BePrimaryKey version = new BePrimaryKey((int)rowDoc.Cells[columnVer.Index].Value);
			string existingDocTitle = rowDoc.Cells[this._columnIndexTitleForCheckedOutAll].Value.ToString();

			Cmd_FollowUpTasList.Execute(docId, version, existingDocTitle);
		}
		#endregion

		#region Button Events
		private void btnCheckIn_Click(object sender, System.EventArgs e)
		{
			// The button reuses the menu handler, which acts on the current row, not on the ticked
			// rows.
			this.mItemCheckIn_Click(null, null);
		}

		private void btnCheckoutInfo_Click(object sender, EventArgs e)
		{
			this.mItemCheckedOutInfo_Click(null, null);
		}

		private void btnLinkDoc_Click(object sender, EventArgs e)
		{
			// The link form opens even when nothing is ticked. Ticked rows that do not map to a
			// data row are skipped.
			VALNEVIKGridRow[] checkedRows = gridDocument.GetCheckedRows();

			LinkDocumentsForm linkDocForm = new LinkDocumentsForm();

			//Add documents to the form
			if (checkedRows.Length > 0)
			{
				DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc;

				foreach (VALNEVIKGridRow rowItem in checkedRows)
				{
					rowDoc = GetSelectedDocumentDataRow(rowItem);

					if (null != rowDoc)
					{
					    string appTypeName = string.Empty;
						// A null application type is passed as an empty string, because the typed
						// accessor would throw on a null value.
						if(!rowDoc.IsApplicationTypeNameNull())
						{
							appTypeName = rowDoc.ApplicationTypeName;
						}

						linkDocForm.AddDocumentToBeLinked(new BePrimaryKey(rowDoc.DocumentId), rowDoc.Title, 
							rowDoc.ContactName, rowDoc.AuthorName, rowDoc.DateCreated, appTypeName);
					}
				}
			}
			linkDocForm.ShowDialog(this);
		}

		/// <summary>
		/// Prints each ticked document after one printer dialog. A cancelled dialog prints nothing.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			if (!CheckDocTicked()) return;

			VALNEVIKGridRow[] checkedRows = gridDocument.GetCheckedRows();

			PrintDialog printDialog = new PrintDialog();
			// The default printer is read before the dialog and replaced by the chosen printer
			// only after OK.
			string strPrinterName = printDialog.PrinterSettings.PrinterName;

			Cursor.Current = Cursors.Arrow;

			if (printDialog.ShowDialog(this) == DialogResult.OK
				&& checkedRows.Length > 0)
			{
				strPrinterName = printDialog.PrinterSettings.PrinterName;

				BePrimaryKey empId = CentralHelper.GetCurrentLoginEmployeeId();
				for (int i = 0; i < checkedRows.Length; i++)
				{
					VALNEVIKGridRow rowItem = checkedRows[i];
					DocumentsCheckOutAllTDSet.tDocListCheckedOutAllRow rowDoc = GetSelectedDocumentDataRow(rowItem);

					if (null != rowDoc)
					{
						BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
						BePrimaryKey version = new BePrimaryKey(rowDoc.Version);

						string strNewFilePath = string.Empty;
							// The document is fetched first only to learn its file extension from
							// the returned path.
							DocumentManager.Document_Get(docId, version
								, empId
								, string.Empty
								, ref strNewFilePath);

							string strFileExtension = Path.GetExtension(strNewFilePath);
							// Only JPG and BMP files are sent to the chosen printer. Every other
							// type goes through the print call without a printer name.
							if (strFileExtension.ToUpper().Trim() == ".JPG"
								 || strFileExtension.ToUpper().Trim() == ".BMP")
							{
								DMPrintController.PrintDocument(docId, version, empId, strPrinterName);
							}
							else
							{
								DMPrintController.PrintDocument(docId, version, empId);
							}
						}
				}
			}
		}

		/// <summary>
		/// Check For Rework
		/// </summary>
		/// <returns></returns>
		private bool CheckDocTicked()
		{
			bool bReturn = true;
			if (_curSelectedGrid == CurrentGrid.CheckedOutAll)
			{
				if (gridDocument.GetCheckedRows().Length == 0)
				{
					DMMessageBox.ShowWarningMessage(Resources.Pls_Tick_Document);
					bReturn = false;
				}
			}
			else if (_curSelectedGrid == CurrentGrid.AllOutStandingDoc)
			{
				if (gridAllOutstandingDoc.GetCheckedRows().Length == 0)
				{
					DMMessageBox.ShowWarningMessage(Resources.Pls_Tick_Document);
					bReturn = false;
				}
			}
			return bReturn;
		}
		#endregion Button Events

		#region Right Click Menu (also refresh the content of the main grid)

		//Handle unprocessed Right Button Click - OPEN RIGHT CLICK Menu
		private void gridDocument_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				gridContextMenuStrip.Show(Control.MousePosition);
			}
		}

		private void mItemAllCheckedOutDoc_Click(object sender, EventArgs e)
		{
			SetCheckedOutAllAsCurrentGrid();
		}
		#endregion Right Click Menu (also refresh the content of the main grid)

		#region All Outstanding Document Grid
		/// <summary>
		/// Refetches the outstanding list and rebinds it, with the same handle rule as
		/// RefreshDocumentsGrid. This replaces the data set, so any HasError flags set in memory
		/// are lost.
		/// </summary>
		private void RefreshAllOutstandingDocGrid()
		{
			try
			{
				CentralDBInfo.InitDocumentManagerBO();
				// The approver defaults to the logged-in employee once. Every approval action
				// below acts under this id.
				if (this._currentApproverId.IsNull()) this._currentApproverId = CentralHelper.GetCurrentLoginEmployeeId();
				//Use the secured method to fetch the documents list
				_dsDocAllOutstanding = DocumentsOutstandingAllDocTDSet.GetAllOutstandingDocList();
				if (gridAllOutstandingDoc.IsHandleCreated)
				{
					gridAllOutstandingDoc.Invoke(new EventHandler(BindAllOutstandingDocData));
				}
				else
				{
					BindAllOutstandingDocData(gridAllOutstandingDoc, EventArgs.Empty);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("DMCheckedOutAllHomePageControl.RefreshAllOutstandingDocGrid Error: " +
					e.Message + Environment.NewLine + e.StackTrace);
			}
		}

		/// <summary>
		/// Besides the icons shared with the checked-out grid, this marks error rows, sets link
		/// status images and renders approval-required as Yes or No.
		/// </summary>
		private void gridAllOutstandingDoc_FormattingRow(object sender, VALNEVIKRowLoadEventArgs valnevikRowLoadEventArgs)
		{
			if (valnevikRowLoadEventArgs.Row.RowType == VALNEVIKGridRowType.DataRow)
			{
				VALNEVIKGridColumn cCol = valnevikRowLoadEventArgs.Row.GridEX.RootTable.GetColumnByKey(DocumentsOutstandingAllDocTDSet.ApplicationTypeNameKey);
				string strAppType = valnevikRowLoadEventArgs.Row.Cells[cCol.Index].Value.ToString().Trim();
				valnevikRowLoadEventArgs.Row.Cells[this._columnIndexIconForAllOutstanding].Image = DMDocTypeImages.GetAppTypeImage(strAppType);

				VALNEVIKGridColumn gridColCheckedOut = valnevikRowLoadEventArgs.Row.GridEX.RootTable.GetColumnByKey(DocumentsOutstandingAllDocTDSet.CheckedOutByNameKey);
				string strCheckoutEmpId = valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForAllOutstanding].Value.ToString().Trim();
				if (strCheckoutEmpId == string.Empty)
				{
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForAllOutstanding].ToolTipText = Resources.Checked_out_status_ToolTip;
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForAllOutstanding].ImageIndex = -1;
				}
				else if (strCheckoutEmpId == CentralHelper.GetCurrentLoginEmployeeId().ToString())
				{
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForAllOutstanding].Image =
						DMCommonImages.Image_DocCheckedOut;
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForAllOutstanding].ToolTipText =
						Resources.CheckedOutByToolTip +
						valnevikRowLoadEventArgs.Row.Cells[gridColCheckedOut.Index].Value;
				}
				else
				{
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForAllOutstanding].Image =
						DMCommonImages.Image_DocCheckedOutByOther;
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexCheckedOutByForAllOutstanding].ToolTipText =
						Resources.CheckedOutByToolTip +
						valnevikRowLoadEventArgs.Row.Cells[gridColCheckedOut.Index].Value;
				}


				//Mark rows flagged with an approval error
				DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc = GetOutstandingDocumentDataRow(valnevikRowLoadEventArgs.Row);
				if (!rowDoc.IsHasErrorNull() && rowDoc.HasError)
				{
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexStatusForAllOutstanding].Image = DMCommonImages.Image_RowError;
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexStatusForAllOutstanding].ToolTipText
						= Resources.ToolTip_Error_Doc_Must_Req_Approved;
				}

				VALNEVIKGridColumn gridColVer = valnevikRowLoadEventArgs.Row.GridEX.RootTable.GetColumnByKey(DocumentsOutstandingAllDocTDSet.VersionIdKey);
				valnevikRowLoadEventArgs.Row.Cells[this._columnIndexDocumentIdForAllOutstanding].Text =
					DMDocument.MakeReferenceNumber(valnevikRowLoadEventArgs.Row.Cells[this._columnIndexDocumentIdForAllOutstanding].Value.ToString(), valnevikRowLoadEventArgs.Row.Cells[gridColVer.Index].Value.ToString());

				// The link status cell is cast to bool, so a null value in that column would throw
				// while formatting.
				bool isLinked = (bool)valnevikRowLoadEventArgs.Row.Cells[this._columnIndexLinkStatusForAllOutstanding].Value;
				if (isLinked)
				{
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexLinkStatusForAllOutstanding].Image = DMCommonImages.Image_LinkStatus;
				}
				else
				{
					valnevikRowLoadEventArgs.Row.Cells[this._columnIndexLinkStatusForAllOutstanding].ImageIndex = -1;
				}


				VALNEVIKGridColumn gridColApprReq = valnevikRowLoadEventArgs.Row.GridEX.RootTable.GetColumnByKey(DocumentsOutstandingAllDocTDSet.IsApprovalRequiredKey);
				bool isApprovalRequired = (bool)valnevikRowLoadEventArgs.Row.Cells[gridColApprReq.Index].Value;
				if (isApprovalRequired)
				{
					valnevikRowLoadEventArgs.Row.Cells[gridColApprReq.Index].Text = Resources.Yes;
				}
				else
				{
					valnevikRowLoadEventArgs.Row.Cells[gridColApprReq.Index].Text = Resources.No;
				}
			}


		}
		/// <summary>
		/// Get selected row object from the grid
		/// </summary>
		/// <returns></returns>
		private DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow GetSelectedOutstandingDocumentDataRow()
		{
			return GetOutstandingDocumentDataRow(gridAllOutstandingDoc.GetRow());
		}
		private DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow GetOutstandingDocumentDataRow(VALNEVIKGridRow curRow)
		{
			DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow tdRow = null;
			if (curRow != null &&
				curRow.DataRow is DataRowView)
			{
				tdRow = ((DataRowView)curRow.DataRow).Row as DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow;
			}
			return tdRow;
		}

		/// <summary>
		/// Collects every ticked outstanding document with the current approver id. Rows whose
		/// fields throw on read are skipped.
		/// </summary>
		private List<DMApprovalController.DocInfoMultiApproval> GetCheckedOutstandingDocumentVersion()
		{
			List<DMApprovalController.DocInfoMultiApproval> docInfos = new List<DMApprovalController.DocInfoMultiApproval>();
			DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc;
			VALNEVIKGridRow[] checkedRows = gridAllOutstandingDoc.GetCheckedRows();
			foreach (VALNEVIKGridRow curRow in checkedRows)
			{
				rowDoc = GetOutstandingDocumentDataRow(curRow);

				if (null != rowDoc)
				{
					try
					{
						BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
						BePrimaryKey verId = new BePrimaryKey(rowDoc.VersionId);
						BePrimaryKey curUserId = this._currentApproverId;
                        BePrimaryKey reqById = BePrimaryKey.NULL_PRIMARY_KEY;

						// A null requester is passed as the null key rather than skipping the row.
						if (!rowDoc.IsRequestedByIdNull())
							reqById = new BePrimaryKey(rowDoc.RequestedById);

						DMApprovalController.DocInfoMultiApproval docInfo = 
							new DMApprovalController.DocInfoMultiApproval(docId, verId, curUserId, reqById);

						docInfos.Add(docInfo);
					}
					catch (Exception) { continue; }
				}
			}
			return docInfos;
		}

		/// <summary>
		/// Same as the overload above, but keeps only the rows whose IsApprovalRequired equals
		/// bRequiredApproval. Calling it with true and then false splits the ticked rows into two
		/// lists that do not overlap.
		/// </summary>
		private List<DMApprovalController.DocInfoMultiApproval> GetCheckedOutstandingDocumentVersion(bool bRequiredApproval)
		{
			List<DMApprovalController.DocInfoMultiApproval> docInfos = new List<DMApprovalController.DocInfoMultiApproval>();
			DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc;
			VALNEVIKGridRow[] checkedRows = gridAllOutstandingDoc.GetCheckedRows();
			foreach (VALNEVIKGridRow curRow in checkedRows)
			{
				rowDoc = GetOutstandingDocumentDataRow(curRow);

				if (null != rowDoc)
				{
					try
					{
						BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
						BePrimaryKey verId = new BePrimaryKey(rowDoc.VersionId);
						BePrimaryKey curUserId = this._currentApproverId;
                        BePrimaryKey reqById = BePrimaryKey.NULL_PRIMARY_KEY;

						if (!rowDoc.IsRequestedByIdNull())
							reqById = new BePrimaryKey(rowDoc.RequestedById);

						if(bRequiredApproval == rowDoc.IsApprovalRequired)
						{
							DMApprovalController.DocInfoMultiApproval docInfo = 
								new DMApprovalController.DocInfoMultiApproval(docId, verId, curUserId, reqById);
							docInfos.Add(docInfo);
						}
					}
					catch (Exception) { continue; }
				}
			}
			return docInfos;
		}

	    private void SendEmail(string sEmail)
	    {
            // Starts the default mail client through a mailto link. An empty address still opens a
            // blank message.
            System.Diagnostics.Process.Start(String.Format("mailto:{0}", sEmail));
	    }
	    private void gridAllOutstandingDoc_LinkClicked(object sender, VALNEVIKColumnActionEventArgs eventArgs)
		{
			DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc = GetSelectedOutstandingDocumentDataRow();
			if (rowDoc != null)
			{
				VALNEVIK.CSSInterface.ICSSHost cssHost = CssContext.Instance.Host;
				//Contact Link
				if (eventArgs.Column.Key == DocumentsOutstandingAllDocTDSet.ContactNameKey)
				{
					CentralHelper.OpenCentralContact(new BePrimaryKey(rowDoc.ContactId));
				}
                else if (eventArgs.Column.Key == DocumentsOutstandingAllDocTDSet.RequestedByNameKey)
                {
                    string sEmail = string.Empty;
                    if (!rowDoc.IsRequestedByEmailNull()) sEmail = rowDoc.RequestedByEmail;
                    SendEmail(sEmail);
                }
                else if (eventArgs.Column.Key == DocumentsOutstandingAllDocTDSet.ApproverNameKey)
                {
                    string sEmail = string.Empty;
                    if (!rowDoc.IsApproverEmailNull()) sEmail = rowDoc.ApproverEmail;
                    SendEmail(sEmail);
                }
                else if (eventArgs.Column.Key == DocumentsOutstandingAllDocTDSet.SubjectKey)
                {
                    ViewApprovalDetail(
                        new BePrimaryKey(rowDoc.DocumentId), new BePrimaryKey(rowDoc.VersionId));
                }
				else if (eventArgs.Column.Key == DocumentsOutstandingAllDocTDSet.TitleKey)
				{
					OpenSelectedOutstandingDocument(DMOpenDocController.OpenDocMode.Default);
				}
			}
		}

		private void gridAllOutstandingDoc_RowDoubleClick(object sender, VALNEVIKRowActionEventArgs e)
		{
			if (e.Row.RowType == VALNEVIKGridRowType.DataRow)
			{
				OpenSelectedOutstandingDocument(DMOpenDocController.OpenDocMode.Default);
			}
		}
		private void OpenSelectedOutstandingDocument(DMOpenDocController.OpenDocMode openMode)
		{
			DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc = GetSelectedOutstandingDocumentDataRow();
			if (rowDoc != null)
			{
				string _errMsg = string.Empty;
				BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
				try
				{
					BePrimaryKey contactId = new BePrimaryKey(rowDoc.ContactId);
					DMSecurity dmTeamSecurityObj = DMSecurity.GetContactTeamSecurityForEmployee(
						CentralHelper.GetCurrentLoginEmployeeId(), contactId);
					if (dmTeamSecurityObj.IsContactTeamSecurityOn && !dmTeamSecurityObj.IsEmployeeContactTeamMember)
					{
						MessageBox.Show("You are not part of the team security group for this contact.", "VALNEVIK Document Manager", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}

					BePrimaryKey version = new BePrimaryKey(rowDoc.VersionId);
					Cmd_OpenDocument.Execute(null, docId, version, string.Empty, openMode);
					if (openMode != DMOpenDocController.OpenDocMode.ViewOnly)
					{
						RefreshAllOutstandingDocGrid();
					}
				}
				catch (Exception ex)
				{
					DMMessageBox.ShowErrorMessage(this, "Fail to open the document."
							+ "\nReason :" + ex.Message);
				}
			}
		}
		#endregion All Outstanding Document Grid

		#region Right Click Menu -->All Outstanding Document Grid
		/// <summary>
		/// Items that need a row are disabled when there is no current row. The To Do and grid
		/// toggle items stay enabled.
		/// </summary>
		private void contextMenuStripAllOutstandingDoc_Opening(object sender, CancelEventArgs e)
		{
			DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc = GetSelectedOutstandingDocumentDataRow();

			bool doPouplateMenu = !(null == rowDoc);
			mItemOSOpen.Enabled = doPouplateMenu;
			mItemOSView.Enabled = doPouplateMenu;
			mItemOSVersions.Enabled = doPouplateMenu;
            mItemOSProperties.Enabled = doPouplateMenu;
            mitemOSViewStatus.Enabled = doPouplateMenu;
			mItemOSAuditTrail.Enabled = doPouplateMenu;
		}

		private void mItemOSOpen_Click(object sender, EventArgs e)
		{
			OpenSelectedOutstandingDocument(DMOpenDocController.OpenDocMode.Open);
		}
		private void mItemOSView_Click(object sender, EventArgs e)
		{
			OpenSelectedOutstandingDocument(DMOpenDocController.OpenDocMode.ViewOnly);
		}
		private void mItemOSAuditTrail_Click(object sender, EventArgs e)
		{
			DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc = GetSelectedOutstandingDocumentDataRow();
			if (rowDoc != null)
			{
				BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);

				Cmd_DocumentAuditHistory.Execute(docId);
			}
		}

		private void mItemOSFieldChooser_Click(object sender, EventArgs e)
		{
			//Case 41649
			gridAllOutstandingDoc.ShowFieldChooser(this.ParentForm);
			foreach (Form f in this.ParentForm.OwnedForms)
			{
				if (f.GetType().FullName == "Janus.Windows.GridEX.GridEXFieldChooser")
				{
					f.Location = Control.MousePosition;
				}
			}
		}

		private void mItemOSVersions_Click(object sender, EventArgs e)
		{
			DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc = GetSelectedOutstandingDocumentDataRow();
			if (rowDoc != null)
			{
				BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
				BePrimaryKey version = new BePrimaryKey(rowDoc.VersionId);

				Cmd_DocumentVersions.Execute(docId);
			}

		}
		private void mItemOSProperties_Click(object sender, EventArgs e)
		{
			DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc = GetSelectedOutstandingDocumentDataRow();
			if (rowDoc != null)
			{
				BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
				BePrimaryKey verId = new BePrimaryKey(rowDoc.VersionId);

				if (Cmd_DocumentProperties.Execute(docId, verId))
				{
					RefreshAllOutstandingDocGrid();
				}
			}
		}

        private void mitemOSViewStatus_Click(object sender, EventArgs e)
        {
            DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc = GetSelectedOutstandingDocumentDataRow();
            if (rowDoc != null)
            {
                BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
                BePrimaryKey verId = new BePrimaryKey(rowDoc.VersionId);
                ViewApprovalDetail(docId, verId);
            }
        }

		private void mItemOSAddNewToDo_Click(object sender, EventArgs e)
		{
			//Check permission
			bool doAccessGrantted = DMSecurity.HasPermission(DMTask.ContactFollowUp);
			if (doAccessGrantted)
			{
				DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc = GetSelectedOutstandingDocumentDataRow();
				if (null != rowDoc)
				{
					BePrimaryKey batchId = BePrimaryKey.NULL_PRIMARY_KEY;

					DMFollowUpController followUpDoc = new DMFollowUpController();
					followUpDoc.AddDocument(new FollowUpDocument(
						new BePrimaryKey(rowDoc.DocumentId),
						new BePrimaryKey(rowDoc.VersionId),
						batchId,
						rowDoc.ApplicationTypeName,
						rowDoc.Title));

					int contactId = rowDoc.ContactId;
					followUpDoc.ShowNewTask(contactId);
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

		private void mItemOSViewTaskList_Click(object sender, EventArgs e)
		{
			VALNEVIKGridRow rowDoc = gridAllOutstandingDoc.GetRow();
			if (rowDoc == null || rowDoc.RowType != VALNEVIKGridRowType.Record)
			{
				return;
			}
			VALNEVIKGridColumn columnVer = rowDoc.GridEX.RootTable.GetColumnByKey(DocumentsOutstandingAllDocTDSet.VersionIdKey);
			BePrimaryKey docId = new BePrimaryKey((int)rowDoc.Cells[this._columnIndexDocumentIdForAllOutstanding].Value);
			BePrimaryKey version = new BePrimaryKey((int)rowDoc.Cells[columnVer.Index].Value);
			string existingDocTitle = rowDoc.Cells[this._columnIndexTitleForAllOutstanding].Value.ToString();

			Cmd_FollowUpTasList.Execute(docId, version, existingDocTitle);
		}
		#endregion Right Click Menu -->All Outstanding Document Grid

		#region Button events for All Outstanding Doc

		#region Rework
		/// <summary>
		/// Rework applies only to documents that require approval. Ticked documents that do not
		/// require approval are flagged as errors in the grid instead.
		/// </summary>
		private void btnRework_Click(object sender, EventArgs e)
		{
			if (!CheckDocTicked()) return;

			List<DMApprovalController.DocInfoMultiApproval>
								reqApprovalInfos = GetCheckedOutstandingDocumentVersion(true),
								noReqApprovalInfos = GetCheckedOutstandingDocumentVersion(false);

			bool isSuccess = false;
			// The controller is not called with an empty list.
			if (reqApprovalInfos.Count > 0 && DMApprovalController.DoMultipleRework(reqApprovalInfos, _currentApproverId))
			{
				RefreshAllOutstandingDocGrid();
				isSuccess = true;
			}

			if (noReqApprovalInfos.Count > 0)
			{
				// The refresh must come before the error flags, because it replaces the data set.
				// isSuccess prevents a second refresh when one already ran above.
				if (!isSuccess)  RefreshAllOutstandingDocGrid();
				SetApprovalRequiredError(noReqApprovalInfos);
			}
		}

		/// <summary>
		/// Marks each listed document's row: it is re-ticked, flagged with HasError and
		/// AcceptChanges is called so the flag does not count as a pending change. Focus moves to
		/// the first marked row.
		/// </summary>
		private void SetApprovalRequiredError(List<DMApprovalController.DocInfoMultiApproval> errorInfos)
		{
			DMApprovalController.DocInfoMultiApproval errInfo = null;
			VALNEVIKGridRow focusToThisRow = null;
			foreach (VALNEVIKGridRow curRow in gridAllOutstandingDoc.GetRows())
			{
				// Each error entry is removed once it is matched, so the scan stops as soon as
				// every entry has found a row.
				if (errorInfos.Count == 0) break;

				foreach (DMApprovalController.DocInfoMultiApproval curErrInfo in errorInfos)
				{
					// Rows are matched on the document id cell value as text, not on its formatted
					// reference text.
					if (curRow.Cells[this._columnIndexDocumentIdForAllOutstanding].Value.ToString() ==
						curErrInfo._docId.ToString())
					{
						try
						{
							curRow.IsChecked = true;
							DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc = GetOutstandingDocumentDataRow(curRow);
							rowDoc.HasError = true;
							rowDoc.AcceptChanges();

							errInfo = curErrInfo;
							if (null == focusToThisRow) focusToThisRow = curRow;
							break;
						}
						catch (Exception) { break; }
					}
				}
				if (null != errInfo)
				{
					errorInfos.Remove(errInfo);
					errInfo = null;
				}
			}

			if (null != focusToThisRow)
				gridAllOutstandingDoc.MoveTo(focusToThisRow.RowIndex);
		}


		#endregion Rework

		#region Approve and Complete
		private void btnApproved_Click(object sender, EventArgs e)
		{
			if (!CheckDocTicked()) return;

			List<DMApprovalController.DocInfoMultiApproval>
				reqApprovalInfos = GetCheckedOutstandingDocumentVersion(true),
				noReqApprovalInfos = GetCheckedOutstandingDocumentVersion(false);

			// Both lists go to the controller, which handles approval-required and non-approval
			// documents in one call. The grid refreshes only on success.
			if (DMApprovalController.DoMultipleApproveAndComplete(
						reqApprovalInfos,
						noReqApprovalInfos,
						_currentApproverId))
			{
				RefreshAllOutstandingDocGrid();
			}
		}

		#endregion Approve and Complete

		#region In Progress
		private void btnInProgress_Click(object sender, EventArgs e)
		{
			if (!CheckDocTicked()) return;

			// Non-approval documents are ignored here without any error marking, unlike Rework and
			// Awaiting Approval.
			List<DMApprovalController.DocInfoMultiApproval> reqApprovalInfos = GetCheckedOutstandingDocumentVersion(true);
			if (reqApprovalInfos.Count > 0 && DMApprovalController.DoMultipleInProgress(reqApprovalInfos, _currentApproverId))
			{
				RefreshAllOutstandingDocGrid();
			}
		}

		#endregion In Progress

		#region Awaiting Approve
		private void btnAwaitingApproval_Click(object sender, EventArgs e)
		{
			if (!CheckDocTicked()) return;
			// Same flow as Rework: refresh first, then flag the documents that do not require
			// approval.
			List<DMApprovalController.DocInfoMultiApproval>
				noReqApprovalInfos = GetCheckedOutstandingDocumentVersion(false),
				reqApprovalInfos = GetCheckedOutstandingDocumentVersion(true);

			bool isSuccess = false;
			if (reqApprovalInfos.Count > 0 && DMApprovalController.DoMultipleAwaitingApproval(reqApprovalInfos, _currentApproverId))
			{
				RefreshAllOutstandingDocGrid();
				isSuccess = true;
			}

			if (noReqApprovalInfos.Count > 0)
			{
				if (!isSuccess) RefreshAllOutstandingDocGrid();
				SetApprovalRequiredError(noReqApprovalInfos);
			}
		}
		#endregion Awaitng Approve

		#region View and Complete
        /// <summary>
        /// Shows the approval status for one document version under the current approver and
        /// refetches the list if the dialog reports a change.
        /// </summary>
        private void ViewApprovalDetail(BePrimaryKey docId, BePrimaryKey verId)
        {
        	DMApprovalController dmApprovalObj = new DMApprovalController(_currentApproverId, docId,verId);
            if (dmApprovalObj.DoShowStatus())
            {
                RefreshAllOutstandingDocGrid();
            }
		}

		private void btnPrintAllOutstanding_Click(object sender, EventArgs e)
		{
			if (!CheckDocTicked()) return;

			VALNEVIKGridRow[] checkedRows = gridAllOutstandingDoc.GetCheckedRows();
			// confirmNoApp is always true, so every ticked row that maps to a data row is printed.
			bool confirmNoApp = true;

			if (confirmNoApp && checkedRows.Length > 0)
			{
				BePrimaryKey empId = CentralHelper.GetCurrentLoginEmployeeId();
				for (int i = 0; i < checkedRows.Length; i++)
				{
					VALNEVIKGridRow rowItem = checkedRows[i];
					DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc = GetOutstandingDocumentDataRow(rowItem);

					if (null != rowDoc)
					{
						BePrimaryKey docId = new BePrimaryKey(rowDoc.DocumentId);
						BePrimaryKey version = new BePrimaryKey(rowDoc.VersionId);
						DMPrintController.PrintDocument(docId, version, empId);
					}
				}
			}
		}

		/// <summary>
		/// Outstanding Doc Link Documents button click event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOutStandingDocLink_Click(object sender, EventArgs e)
		{
			VALNEVIKGridRow[] checkedRows = gridAllOutstandingDoc.GetCheckedRows();
			LinkDocumentsForm linkDocForm = new LinkDocumentsForm();

			//Add documents to the form
			if (checkedRows.Length > 0)
			{
				DocumentsOutstandingAllDocTDSet.tAllOutstandingDocRow rowDoc;

				foreach (VALNEVIKGridRow rowItem in checkedRows)
				{
					rowDoc = GetOutstandingDocumentDataRow(rowItem);

					if (null != rowDoc)
					{
					    string appTypeName = string.Empty;
						if(!rowDoc.IsApplicationTypeNameNull())
						{
							appTypeName = rowDoc.ApplicationTypeName;
						}

						linkDocForm.AddDocumentToBeLinked(new BePrimaryKey(rowDoc.DocumentId), rowDoc.Title, 
							rowDoc.ContactName, rowDoc.AuthorName, rowDoc.DateCreated, appTypeName);
					}
				}
			}
			linkDocForm.ShowDialog(this);
		}

		#endregion View and Approve
		#endregion Button events for All Outstanding Doc

		#region Page Events
		#region Date Range Filter
		private void calDateFrom_ValueChanged(object sender, EventArgs e)
		{
			SetCreateDateFilter();
		}

		private void calDateTo_ValueChanged(object sender, EventArgs e)
		{
			SetCreateDateFilter();
		}

		/// <summary>
		/// Rebuilds the created date filter from both calendars. When both are empty (the "All"
		/// button), the filter is removed.
		/// </summary>
		private void SetCreateDateFilter()
		{
			// Layout is suspended while the filter is replaced and resumed on both paths.
			gridAllOutstandingDoc.SuspendLayout();
			bool clearFilter = calDateFrom.IsNullDate && calDateTo.IsNullDate;
			if (!clearFilter)
			{

				// An empty From leaves the lower bound at DateUtil.NULL_DATE, so only the upper
				// bound limits the rows.
				DateTime dateFrom = DateUtil.NULL_DATE, dateTo = DateUtil.NULL_DATE;

				if (!calDateFrom.IsNullDate)
				{
					dateFrom = calDateFrom.Value;
				}
				if (!calDateTo.IsNullDate)
				{
					dateTo = calDateTo.Value;
				}
				else
				{ dateTo = DateTime.Today; }

				// The upper bound is moved to the end of its day, so documents created on that day
				// are included. For example, a To of 15 March at midnight becomes the end of 15
				// March.
				dateTo = DateUtil.MakeEndOfDate(dateTo);

				VALNEVIKGridColumn gCol = gridAllOutstandingDoc.RootTable.GetColumnByKey(DocumentsOutstandingAllDocTDSet.DateCreatedKey);
				VALNEVIKGridFilterCondition filter = new VALNEVIKGridFilterCondition(gridAllOutstandingDoc.RootTable.Columns[gCol.Index],
										VALNEVIKConditionOperator.GreaterThanOrEqualTo, dateFrom);
				filter.AddCondition(VALNEVIKLogicalOperator.And, new VALNEVIKGridFilterCondition(gridAllOutstandingDoc.RootTable.Columns[gCol.Index],
														VALNEVIKConditionOperator.LessThanOrEqualTo, dateTo));
				gridAllOutstandingDoc.RootTable.ApplyFilter(filter);


			}
			else
			{
				gridAllOutstandingDoc.RootTable.RemoveFilter();
			}

			gridAllOutstandingDoc.ResumeLayout();
		}
		#endregion Date Range Filter

		#region Right Click Menu (also refresh the content of the main grid)
		//Handle unprocessed Right Button Click - OPEN RIGHT CLICK Menu
		private void gridAllOutstandingDoc_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				contextMenuStripAllOutstandingDoc.Show(Control.MousePosition);
			}
		}

		#endregion Right Click Menu (also refresh the content of the main grid)

		/// <summary>
		/// Exports the checked-out grid after a yes/no confirmation. The wait cursor is shown only
		/// while the export runs.
		/// </summary>
		private void btnExportToExcel_Click(object sender, EventArgs e)
		{
			if (DMMessageBox.ShowYesNoMessage(Resources.Confirm_Export_List_to_Excel) == DialogResult.Yes)
			{
				VALNEVIKGrid grid = gridDocument;
				if (grid != null)
				{
					Cursor = Cursors.WaitCursor;
					grid.ExportToExcel();
					Cursor = Cursors.Default;
				}
			}
		}
		private void btnExportToExcel_Outstanding_Click(object sender, EventArgs e)
		{
			if (DMMessageBox.ShowYesNoMessage(Resources.Confirm_Export_List_to_Excel) == DialogResult.Yes)
			{
				VALNEVIKGrid grid = gridAllOutstandingDoc;
				if (grid != null)
				{
					Cursor = Cursors.WaitCursor;
					grid.ExportToExcel();
					Cursor = Cursors.Default;
				}
			}
		}
		#endregion Page Events

		#region SetToggle grid & button
		/// <summary>
		/// Keeps the toggle items in both context menus in step. SaveCustomisation decides what to
		/// save from mItemCO_AllCheckedOutDoc and mItemOS_AllOutstandingDoc.
		/// </summary>
		internal void SetCheckedOutAllAsCurrentGrid()
		{
			mItemCO_AllCheckedOutDoc.Checked = true;
			mItemOS_AllCheckedOutDoc.Checked = true;
			mItemCO_AllOutstandingDoc.Checked = false;
			mItemOS_AllOutstandingDoc.Checked = false;
			// CheckDocTicked uses this to decide which grid's ticked rows a button checks.
			_curSelectedGrid = CurrentGrid.CheckedOutAll;

			// The other panel is hidden before this one is raised and shown, because both are
			// docked to fill the control.
			tplAllOutstandingDoc.Visible = false;
			tplCheckedOutAll.BringToFront();
			tplCheckedOutAll.Visible = true;
		}

		/// <summary>
		/// Mirror of SetCheckedOutAllAsCurrentGrid for the outstanding grid.
		/// </summary>
		internal void SetAllOutStandingDocAsCurrentGrid()
		{
			mItemCO_AllCheckedOutDoc.Checked = false;
			mItemOS_AllCheckedOutDoc.Checked = false;
			mItemCO_AllOutstandingDoc.Checked = true;
			mItemOS_AllOutstandingDoc.Checked = true;
			_curSelectedGrid = CurrentGrid.AllOutStandingDoc;

			tplCheckedOutAll.Visible = false;
			tplAllOutstandingDoc.BringToFront();
			tplAllOutstandingDoc.Visible = true;
		}
		#endregion SetToggle grid & button

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMAdministrationHomePageControl));
			this.gridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mItemFieldChosser = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemView = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemToDo = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemAddNewToDo = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemViewTaskList = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemCheckIn = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemUndoCheckout = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemCheckedOutInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemVersions = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemCO_AllCheckedOutDoc = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemCO_AllOutstandingDoc = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemAuditTrail = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.tplCheckedOutAll = new System.Windows.Forms.TableLayoutPanel();
			this.pnlCheckedOutAllBottom = new System.Windows.Forms.Panel();
			this.btnExportToExcel = new VALNEVIKButton();
			this.btnPrint = new VALNEVIKButton();
			this.btnLinkDoc = new VALNEVIKButton();
			this.gridDocument = new VALNEVIKGrid();
			this.btnCheckoutInfo = new VALNEVIKButton();
			this.btnCheckIn = new VALNEVIKButton();
			this.contextMenuStripAllOutstandingDoc = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mItemOSFieldChooser = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemOSOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemOSView = new System.Windows.Forms.ToolStripMenuItem();
			this.mitemOSViewStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemOSToDo = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemOSAddNewToDo = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemOSViewTaskList = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemOSVersions = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemOS_AllCheckedOutDoc = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemOS_AllOutstandingDoc = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemOSAuditTrail = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemOSProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.tplAllOutstandingDoc = new System.Windows.Forms.TableLayoutPanel();
			this.pnlAllOutstandingDocBottom = new System.Windows.Forms.Panel();
			this.btnExportToExcel_Outstanding = new VALNEVIKButton();
			this.btnPrintAllOutstanding = new VALNEVIKButton();
			this.btnOutStandingDocLink = new VALNEVIKButton();
			this.btnAwaitingApproval = new VALNEVIKButton();
			this.btnInProgress = new VALNEVIKButton();
			this.btnApproved = new VALNEVIKButton();
			this.btnRework = new VALNEVIKButton();
			this.gbFilterDate = new System.Windows.Forms.GroupBox();
			this.calDateTo = new VALNEVIKCalendarCombo(this.components);
			this.lbTo = new System.Windows.Forms.Label();
			this.calDateFrom = new VALNEVIKCalendarCombo(this.components);
			this.lbFrom = new System.Windows.Forms.Label();
			this.gridAllOutstandingDoc = new VALNEVIKGrid();
			this.gridContextMenuStrip.SuspendLayout();
			this.pnlCheckedOutAllBottom.SuspendLayout();
			this.tplCheckedOutAll.SuspendLayout();
			this.contextMenuStripAllOutstandingDoc.SuspendLayout();
			this.pnlAllOutstandingDocBottom.SuspendLayout();
			this.tplAllOutstandingDoc.SuspendLayout();
			this.gbFilterDate.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridContextMenuStrip
			// 
			this.gridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mItemFieldChosser,
				this.toolStripSeparator1,
				this.mItemOpen,
				this.mItemView,
				this.mItemToDo,
				this.toolStripSeparator2,
				this.mItemCheckIn,
				this.mItemUndoCheckout,
				this.mItemCheckedOutInfo,
				this.mItemExport,
				this.toolStripSeparator3,
				this.mItemVersions,
				this.toolStripSeparator4,
				this.mItemCO_AllCheckedOutDoc,
				this.mItemCO_AllOutstandingDoc,
				this.toolStripSeparator9,
				this.mItemAuditTrail,
				this.mItemProperties});
			this.gridContextMenuStrip.Name = "gridContextMenuStrip";
			this.gridContextMenuStrip.Size = new System.Drawing.Size(204, 342);
			this.gridContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenuStrip_Opening);
			// 
			// mItemFieldChosser
			// 
			this.mItemFieldChosser.Name = "mItemFieldChosser";
			this.mItemFieldChosser.Size = new System.Drawing.Size(203, 22);
			this.mItemFieldChosser.Text = "Field Chooser";
			this.mItemFieldChosser.Click += new System.EventHandler(this.mItemFieldChosser_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(200, 6);
			// 
			// mItemOpen
			// 
			this.mItemOpen.Name = "mItemOpen";
			this.mItemOpen.Size = new System.Drawing.Size(203, 22);
			this.mItemOpen.Text = "Edit";
			this.mItemOpen.Click += new System.EventHandler(this.mItemOpen_Click);
			// 
			// mItemView
			// 
			this.mItemView.Name = "mItemView";
			this.mItemView.Size = new System.Drawing.Size(203, 22);
			this.mItemView.Text = "View";
			this.mItemView.Click += new System.EventHandler(this.mItemView_Click);
			// 
			// mItemToDo
			// 
			this.mItemToDo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mItemAddNewToDo,
				this.mItemViewTaskList});
			this.mItemToDo.Name = "mItemToDo";
			this.mItemToDo.Size = new System.Drawing.Size(203, 22);
			this.mItemToDo.Text = "To Do";
			// 
			// mItemAddNewToDo
			// 
			this.mItemAddNewToDo.Name = "mItemAddNewToDo";
			this.mItemAddNewToDo.Size = new System.Drawing.Size(152, 22);
			this.mItemAddNewToDo.Text = "Add New To Do";
			this.mItemAddNewToDo.Click += new System.EventHandler(this.mItemAddNewToDo_Click);
			// 
			// mItemViewTaskList
			// 
			this.mItemViewTaskList.Name = "mItemViewTaskList";
			this.mItemViewTaskList.Size = new System.Drawing.Size(152, 22);
			this.mItemViewTaskList.Text = "View To Do";
			this.mItemViewTaskList.Click += new System.EventHandler(this.mItemViewTaskList_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(200, 6);
			// 
			// mItemCheckIn
			// 
			this.mItemCheckIn.Name = "mItemCheckIn";
			this.mItemCheckIn.Size = new System.Drawing.Size(203, 22);
			this.mItemCheckIn.Text = "Check in...";
			this.mItemCheckIn.Click += new System.EventHandler(this.mItemCheckIn_Click);
			// 
			// mItemUndoCheckout
			// 
			this.mItemUndoCheckout.Name = "mItemUndoCheckout";
			this.mItemUndoCheckout.Size = new System.Drawing.Size(203, 22);
			this.mItemUndoCheckout.Text = "Undo checkout...";
			this.mItemUndoCheckout.Click += new System.EventHandler(this.mItemUndoCheckout_Click);
			// 
			// mItemCheckedOutInfo
			// 
			this.mItemCheckedOutInfo.Name = "mItemCheckedOutInfo";
			this.mItemCheckedOutInfo.Size = new System.Drawing.Size(203, 22);
			this.mItemCheckedOutInfo.Text = "Checked out info...";
			this.mItemCheckedOutInfo.Click += new System.EventHandler(this.mItemCheckedOutInfo_Click);
			// 
			// mItemExport
			// 
			this.mItemExport.Name = "mItemExport";
			this.mItemExport.Size = new System.Drawing.Size(203, 22);
			this.mItemExport.Text = "Export...";
			this.mItemExport.Click += new System.EventHandler(this.mItemExport_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(200, 6);
			// 
			// mItemVersions
			// 
			this.mItemVersions.Name = "mItemVersions";
			this.mItemVersions.Size = new System.Drawing.Size(203, 22);
			this.mItemVersions.Text = "Versions";
			this.mItemVersions.Click += new System.EventHandler(this.mItemVersions_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(200, 6);
			// 
			// mItemCO_AllCheckedOutDoc
			// 
			this.mItemCO_AllCheckedOutDoc.Name = "mItemCO_AllCheckedOutDoc";
			this.mItemCO_AllCheckedOutDoc.Size = new System.Drawing.Size(203, 22);
			this.mItemCO_AllCheckedOutDoc.Text = "Checked Out All";
			this.mItemCO_AllCheckedOutDoc.Click += new System.EventHandler(this.mItemAllCheckedOutDoc_Click);
			// 
			// mItemCO_AllOutstandingDoc
			// 
			this.mItemCO_AllOutstandingDoc.Name = "mItemCO_AllOutstandingDoc";
			this.mItemCO_AllOutstandingDoc.Size = new System.Drawing.Size(203, 22);
			this.mItemCO_AllOutstandingDoc.Text = "All Outstanding Documents";
			this.mItemCO_AllOutstandingDoc.Click += new System.EventHandler(this.mItemAllOutstandingDoc_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(200, 6);
			// 
			// mItemAuditTrail
			// 
			this.mItemAuditTrail.Name = "mItemAuditTrail";
			this.mItemAuditTrail.Size = new System.Drawing.Size(203, 22);
			this.mItemAuditTrail.Text = "Audit Trail";
			this.mItemAuditTrail.Click += new System.EventHandler(this.mItemAuditTrail_Click);
			// 
			// mItemProperties
			// 
			this.mItemProperties.Name = "mItemProperties";
			this.mItemProperties.Size = new System.Drawing.Size(203, 22);
			this.mItemProperties.Text = "Properties";
			this.mItemProperties.Click += new System.EventHandler(this.mItemProperties_Click);
			// 
			// tplCheckedOutAll
			// 
			this.tplCheckedOutAll.ColumnCount = 1;
			this.tplCheckedOutAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tplCheckedOutAll.RowCount = 2;
			this.tplCheckedOutAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tplCheckedOutAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tplCheckedOutAll.Controls.Add(this.gridDocument);
			this.tplCheckedOutAll.Controls.Add(this.pnlCheckedOutAllBottom);
			this.tplCheckedOutAll.Location = new System.Drawing.Point(0, 0);
			this.tplCheckedOutAll.Name = "tplCheckedOutAll";
			this.tplCheckedOutAll.Size = new System.Drawing.Size(623, 348);
			this.tplCheckedOutAll.TabIndex = 2;
			// 
			// pnlCheckedOutAllBottom
			// 
			this.pnlCheckedOutAllBottom.Controls.Add(this.btnExportToExcel);
			this.pnlCheckedOutAllBottom.Controls.Add(this.btnPrint);
			this.pnlCheckedOutAllBottom.Controls.Add(this.btnLinkDoc);
			this.pnlCheckedOutAllBottom.Controls.Add(this.btnCheckoutInfo);
			this.pnlCheckedOutAllBottom.Controls.Add(this.btnCheckIn);
			this.pnlCheckedOutAllBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCheckedOutAllBottom.Location = new System.Drawing.Point(0, 310);
			this.pnlCheckedOutAllBottom.Name = "pnlCheckedOutAllBottom";
			this.pnlCheckedOutAllBottom.Size = new System.Drawing.Size(623, 30);
			this.pnlCheckedOutAllBottom.TabIndex = 3;
			// 
			// btnExportToExcel
			// 
			this.btnExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.btnExportToExcel.Image = ((System.Drawing.Icon)(resources.GetObject("btnExportToExcel.Icon"))).ToBitmap();
			this.btnExportToExcel.Location = new System.Drawing.Point(133, 0);
			this.btnExportToExcel.Name = "btnExportToExcel";
			this.btnExportToExcel.Size = new System.Drawing.Size(24, 24);
			this.btnExportToExcel.TabIndex = 15;
			this.btnExportToExcel.ToolTip = "Export to Excel";
			this.btnExportToExcel.Text = string.Empty;
			this.btnExportToExcel.Click += new VALNEVIKButton.ClickEventHandler(this.btnExportToExcel_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrint.Image = ((System.Drawing.Icon)(resources.GetObject("btnPrint.Icon"))).ToBitmap();
			this.btnPrint.Location = new System.Drawing.Point(73, 0);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(24, 24);
			this.btnPrint.TabIndex = 13;
			this.btnPrint.ToolTip = "Print";
			this.btnPrint.Text = string.Empty;
			this.btnPrint.Click += new VALNEVIKButton.ClickEventHandler(this.btnPrint_Click);
			// 
			// btnLinkDoc
			// 
			this.btnLinkDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.btnLinkDoc.Image = ((System.Drawing.Icon)(resources.GetObject("btnLinkDoc.Icon"))).ToBitmap();
			this.btnLinkDoc.Location = new System.Drawing.Point(103, 0);
			this.btnLinkDoc.Name = "btnLinkDoc";
			this.btnLinkDoc.Size = new System.Drawing.Size(24, 24);
			this.btnLinkDoc.TabIndex = 14;
			this.btnLinkDoc.ToolTip = "Link Documents";
			this.btnLinkDoc.Text = string.Empty;
			this.btnLinkDoc.Click += new VALNEVIKButton.ClickEventHandler(this.btnLinkDoc_Click);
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
			this.gridDocument.FilterMode = VALNEVIKFilterMode.Automatic;
			this.gridDocument.FirstRow = 0;
			this.gridDocument.FocusCellDisplayMode = VALNEVIKGridFocusCellDisplayMode.UseSelectedFormatStyle;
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
			this.gridDocument.Padding = new System.Windows.Forms.Padding(13, 13, 13, 0);
			this.gridDocument.RecordNavigator = false;
			this.gridDocument.RootTable = null;
			this.gridDocument.Row = -3;
			this.gridDocument.RowCheckStateBehavior = VALNEVIKGridRowCheckStateBehavior.CheckSelectedRows;
			this.gridDocument.RowHeaders = VALNEVIKGridInheritableBoolean.False;
			this.gridDocument.ScrollBars = VALNEVIKGridScrollBars.Automatic;
			this.gridDocument.ScrollBarWidth = 17;
			this.gridDocument.SelectionMode = VALNEVIKGridSelectionMode.SingleSelection;
			this.gridDocument.SelectOnExpand = true;
			this.gridDocument.ShowEmptyFields = true;
			this.gridDocument.ShowErrors = true;
			this.gridDocument.Size = new System.Drawing.Size(596, 291);
			this.gridDocument.TabIndex = 10;
			this.gridDocument.TabKeyBehavior = VALNEVIKGridTabKeyBehavior.CellControlsNavigation;
			this.gridDocument.TableHeaderFormatStyle.FontBold = VALNEVIKGridTriState.True;
			this.gridDocument.TableHeaderFormatStyle.LineAlignment = VALNEVIKGridTextAlignment.Center;
			this.gridDocument.TableHeaderFormatStyle.TextAlignment = VALNEVIKGridTextAlignment.Center;
			this.gridDocument.TableHeaders = VALNEVIKGridInheritableBoolean.True;
			this.gridDocument.Tag = "";
			this.gridDocument.TotalRow = VALNEVIKGridInheritableBoolean.False;
			this.gridDocument.TotalRowPosition = VALNEVIKGridTotalRowPosition.BottomFixed;
			this.gridDocument.UpdateMode = VALNEVIKGridUpdateMode.RowUpdate;
			this.gridDocument.UpdateOnLeave = true;
			this.gridDocument.UseGroupRowSelector = false;
			this.gridDocument.VerticalScrollPosition = 0;
			this.gridDocument.View = VALNEVIKGridView.TableView;
			this.gridDocument.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridDocument_MouseUp);
			this.gridDocument.FormattingRow += new VALNEVIKGrid.RowLoadEventHandler(this.gridDocument_FormattingRow);
			this.gridDocument.LinkClicked += new VALNEVIKGrid.ColumnActionEventHandler(this.gridDocument_LinkClicked);
			this.gridDocument.RowDoubleClick += new VALNEVIKGrid.RowActionEventHandler(this.gridDocument_RowDoubleClick);
			// 
			// btnCheckoutInfo
			// 
			this.btnCheckoutInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCheckoutInfo.Image = ((System.Drawing.Icon)(resources.GetObject("btnCheckoutInfo.Icon"))).ToBitmap();
			this.btnCheckoutInfo.Location = new System.Drawing.Point(43, 0);
			this.btnCheckoutInfo.Name = "btnCheckoutInfo";
			this.btnCheckoutInfo.Size = new System.Drawing.Size(24, 24);
			this.btnCheckoutInfo.TabIndex = 12;
			this.btnCheckoutInfo.ToolTip = "Checkout Info";
			this.btnCheckoutInfo.Text = string.Empty;
			this.btnCheckoutInfo.Click += new VALNEVIKButton.ClickEventHandler(this.btnCheckoutInfo_Click);
			// 
			// btnCheckIn
			// 
			this.btnCheckIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCheckIn.Image = ((System.Drawing.Icon)(resources.GetObject("btnCheckIn.Icon"))).ToBitmap();
			this.btnCheckIn.Location = new System.Drawing.Point(13, 0);
			this.btnCheckIn.Name = "btnCheckIn";
			this.btnCheckIn.Size = new System.Drawing.Size(24, 24);
			this.btnCheckIn.TabIndex = 11;
			this.btnCheckIn.ToolTip = "Checkin";
			this.btnCheckIn.Text = string.Empty;
			this.btnCheckIn.Click += new VALNEVIKButton.ClickEventHandler(this.btnCheckIn_Click);
			// 
			// contextMenuStripAllOutstandingDoc
			// 
			this.contextMenuStripAllOutstandingDoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mItemOSFieldChooser,
				this.toolStripSeparator6,
				this.mItemOSOpen,
				this.mItemOSView,
				this.mitemOSViewStatus,
				this.mItemOSToDo,
				this.mItemOSVersions,
				this.toolStripSeparator7,
				this.mItemOS_AllCheckedOutDoc,
				this.mItemOS_AllOutstandingDoc,
				this.toolStripSeparator8,
				this.mItemOSAuditTrail,
				this.mItemOSProperties});
			this.contextMenuStripAllOutstandingDoc.Name = "gridContextMenuStrip";
			this.contextMenuStripAllOutstandingDoc.Size = new System.Drawing.Size(204, 242);
			this.contextMenuStripAllOutstandingDoc.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripAllOutstandingDoc_Opening);
			// 
			// mItemOSFieldChooser
			// 
			this.mItemOSFieldChooser.Name = "mItemOSFieldChooser";
			this.mItemOSFieldChooser.Size = new System.Drawing.Size(203, 22);
			this.mItemOSFieldChooser.Text = "Field Chooser";
			this.mItemOSFieldChooser.Click += new System.EventHandler(this.mItemOSFieldChooser_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(200, 6);
			// 
			// mItemOSOpen
			// 
			this.mItemOSOpen.Name = "mItemOSOpen";
			this.mItemOSOpen.Size = new System.Drawing.Size(203, 22);
			this.mItemOSOpen.Text = "Open";
			this.mItemOSOpen.Click += new System.EventHandler(this.mItemOSOpen_Click);
			// 
			// mItemOSView
			// 
			this.mItemOSView.Name = "mItemOSView";
			this.mItemOSView.Size = new System.Drawing.Size(203, 22);
			this.mItemOSView.Text = "View";
			this.mItemOSView.Click += new System.EventHandler(this.mItemOSView_Click);
			// 
			// mitemOSViewStatus
			// 
			this.mitemOSViewStatus.Name = "mitemOSViewStatus";
			this.mitemOSViewStatus.Size = new System.Drawing.Size(203, 22);
			this.mitemOSViewStatus.Text = "Current Status";
			this.mitemOSViewStatus.Click += new System.EventHandler(this.mitemOSViewStatus_Click);
			// 
			// mItemOSToDo
			// 
			this.mItemOSToDo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mItemOSAddNewToDo,
				this.mItemOSViewTaskList});
			this.mItemOSToDo.Name = "mItemOSToDo";
			this.mItemOSToDo.Size = new System.Drawing.Size(203, 22);
			this.mItemOSToDo.Text = "To Do";
			// 
			// mItemOSAddNewToDo
			// 
			this.mItemOSAddNewToDo.Name = "mItemOSAddNewToDo";
			this.mItemOSAddNewToDo.Size = new System.Drawing.Size(152, 22);
			this.mItemOSAddNewToDo.Text = "Add New To Do";
			this.mItemOSAddNewToDo.Click += new System.EventHandler(this.mItemOSAddNewToDo_Click);
			// 
			// mItemOSViewTaskList
			// 
			this.mItemOSViewTaskList.Name = "mItemOSViewTaskList";
			this.mItemOSViewTaskList.Size = new System.Drawing.Size(152, 22);
			this.mItemOSViewTaskList.Text = "View To Do";
			this.mItemOSViewTaskList.Click += new System.EventHandler(this.mItemOSViewTaskList_Click);
			// 
			// mItemOSVersions
			// 
			this.mItemOSVersions.Name = "mItemOSVersions";
			this.mItemOSVersions.Size = new System.Drawing.Size(203, 22);
			this.mItemOSVersions.Text = "Versions";
			this.mItemOSVersions.Click += new System.EventHandler(this.mItemOSVersions_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(200, 6);
			// 
			// mItemOS_AllCheckedOutDoc
			// 
			this.mItemOS_AllCheckedOutDoc.Name = "mItemOS_AllCheckedOutDoc";
			this.mItemOS_AllCheckedOutDoc.Size = new System.Drawing.Size(203, 22);
			this.mItemOS_AllCheckedOutDoc.Text = "Checked Out All";
			this.mItemOS_AllCheckedOutDoc.Click += new System.EventHandler(this.mItemAllCheckedOutDoc_Click);
			// 
			// mItemOS_AllOutstandingDoc
			// 
			this.mItemOS_AllOutstandingDoc.Name = "mItemOS_AllOutstandingDoc";
			this.mItemOS_AllOutstandingDoc.Size = new System.Drawing.Size(203, 22);
			this.mItemOS_AllOutstandingDoc.Text = "All Outstanding Documents";
			this.mItemOS_AllOutstandingDoc.Click += new System.EventHandler(this.mItemAllOutstandingDoc_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(200, 6);
			// 
			// mItemOSAuditTrail
			// 
			this.mItemOSAuditTrail.Name = "mItemOSAuditTrail";
			this.mItemOSAuditTrail.Size = new System.Drawing.Size(203, 22);
			this.mItemOSAuditTrail.Text = "Audit Trail";
			this.mItemOSAuditTrail.Click += new System.EventHandler(this.mItemOSAuditTrail_Click);
			// 
			// mItemOSProperties
			// 
			this.mItemOSProperties.Name = "mItemOSProperties";
			this.mItemOSProperties.Size = new System.Drawing.Size(203, 22);
			this.mItemOSProperties.Text = "Properties";
			this.mItemOSProperties.Click += new System.EventHandler(this.mItemOSProperties_Click);
			// 
			// tplAllOutstandingDoc
			// 
			this.tplAllOutstandingDoc.ColumnCount = 1;
			this.tplAllOutstandingDoc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tplAllOutstandingDoc.RowCount = 2;
			this.tplAllOutstandingDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tplAllOutstandingDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tplAllOutstandingDoc.Controls.Add(this.gridAllOutstandingDoc);
			this.tplAllOutstandingDoc.Controls.Add(this.pnlAllOutstandingDocBottom);
			this.tplAllOutstandingDoc.Location = new System.Drawing.Point(0, 354);
			this.tplAllOutstandingDoc.Name = "tplAllOutstandingDoc";
			this.tplAllOutstandingDoc.Size = new System.Drawing.Size(623, 348);
			this.tplAllOutstandingDoc.TabIndex = 6;
			// 
			// pnlAllOutstandingDocBottom
			// 
			this.pnlAllOutstandingDocBottom.Controls.Add(this.btnExportToExcel_Outstanding);
			this.pnlAllOutstandingDocBottom.Controls.Add(this.btnPrintAllOutstanding);
			this.pnlAllOutstandingDocBottom.Controls.Add(this.btnOutStandingDocLink);
			this.pnlAllOutstandingDocBottom.Controls.Add(this.btnAwaitingApproval);
			this.pnlAllOutstandingDocBottom.Controls.Add(this.btnInProgress);
			this.pnlAllOutstandingDocBottom.Controls.Add(this.btnApproved);
			this.pnlAllOutstandingDocBottom.Controls.Add(this.btnRework);
			this.pnlAllOutstandingDocBottom.Controls.Add(this.gbFilterDate);
			this.pnlAllOutstandingDocBottom.Location = new System.Drawing.Point(0, 354);
			this.pnlAllOutstandingDocBottom.Name = "pnlAllOutstandingDocBottom";
			this.pnlAllOutstandingDocBottom.Size = new System.Drawing.Size(623, 50);
			this.pnlAllOutstandingDocBottom.TabIndex = 7;
			// 
			// btnExportToExcel_Outstanding
			// 
			this.btnExportToExcel_Outstanding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.btnExportToExcel_Outstanding.Image = ((System.Drawing.Icon)(resources.GetObject("btnExportToExcel_Outstanding.Icon"))).ToBitmap();
			this.btnExportToExcel_Outstanding.Location = new System.Drawing.Point(196, 16);
			this.btnExportToExcel_Outstanding.Name = "btnExportToExcel_Outstanding";
			this.btnExportToExcel_Outstanding.Size = new System.Drawing.Size(24, 24);
			this.btnExportToExcel_Outstanding.TabIndex = 56;
			this.btnExportToExcel_Outstanding.ToolTip = "Export to Excel";
			this.btnExportToExcel_Outstanding.Text = string.Empty;
			this.btnExportToExcel_Outstanding.Click += new VALNEVIKButton.ClickEventHandler(this.btnExportToExcel_Outstanding_Click);
			// 
			// btnPrintAllOutstanding
			// 
			this.btnPrintAllOutstanding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrintAllOutstanding.Image = ((System.Drawing.Icon)(resources.GetObject("btnPrintAllOutstanding.Icon"))).ToBitmap();
			this.btnPrintAllOutstanding.Location = new System.Drawing.Point(136, 16);
			this.btnPrintAllOutstanding.Name = "btnPrintAllOutstanding";
			this.btnPrintAllOutstanding.Size = new System.Drawing.Size(24, 24);
			this.btnPrintAllOutstanding.TabIndex = 54;
			this.btnPrintAllOutstanding.ToolTip = "Print";
			this.btnPrintAllOutstanding.Text = string.Empty;
			this.btnPrintAllOutstanding.Click += new VALNEVIKButton.ClickEventHandler(this.btnPrintAllOutstanding_Click);
			// 
			// btnOutStandingDocLink
			// 
			this.btnOutStandingDocLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOutStandingDocLink.Image = ((System.Drawing.Icon)(resources.GetObject("btnOutStandingDocLink.Icon"))).ToBitmap();
			this.btnOutStandingDocLink.Location = new System.Drawing.Point(166, 16);
			this.btnOutStandingDocLink.Name = "btnOutStandingDocLink";
			this.btnOutStandingDocLink.Size = new System.Drawing.Size(24, 24);
			this.btnOutStandingDocLink.TabIndex = 55;
			this.btnOutStandingDocLink.ToolTip = "Link Documents";
			this.btnOutStandingDocLink.Text = string.Empty;
			this.btnOutStandingDocLink.Click += new VALNEVIKButton.ClickEventHandler(this.btnOutStandingDocLink_Click);
			// 
			// btnAwaitingApproval
			// 
			this.btnAwaitingApproval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAwaitingApproval.Image = ((System.Drawing.Icon)(resources.GetObject("btnAwaitingApproval.Icon"))).ToBitmap();
			this.btnAwaitingApproval.Location = new System.Drawing.Point(75, 16);
			this.btnAwaitingApproval.Name = "btnAwaitingApproval";
			this.btnAwaitingApproval.Size = new System.Drawing.Size(24, 24);
			this.btnAwaitingApproval.TabIndex = 52;
			this.btnAwaitingApproval.ToolTip = "Awaiting Approval";
			this.btnAwaitingApproval.Text = string.Empty;
			this.btnAwaitingApproval.Click += new VALNEVIKButton.ClickEventHandler(this.btnAwaitingApproval_Click);
			// 
			// btnInProgress
			// 
			this.btnInProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.btnInProgress.Image = ((System.Drawing.Icon)(resources.GetObject("btnInProgress.Icon"))).ToBitmap();
			this.btnInProgress.Location = new System.Drawing.Point(13, 16);
			this.btnInProgress.Name = "btnInProgress";
			this.btnInProgress.Size = new System.Drawing.Size(24, 24);
			this.btnInProgress.TabIndex = 50;
			this.btnInProgress.ToolTip = "In Progress";
			this.btnInProgress.Text = string.Empty;
			this.btnInProgress.Click += new VALNEVIKButton.ClickEventHandler(this.btnInProgress_Click);
			// 
			// btnApproved
			// 
			this.btnApproved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApproved.Image = ((System.Drawing.Icon)(resources.GetObject("btnApproved.Icon"))).ToBitmap();
			this.btnApproved.Location = new System.Drawing.Point(106, 16);
			this.btnApproved.Name = "btnApproved";
			this.btnApproved.Size = new System.Drawing.Size(24, 24);
			this.btnApproved.TabIndex = 53;
			this.btnApproved.ToolTip = "Approved/Complete";
			this.btnApproved.Text = string.Empty;
			this.btnApproved.Click += new VALNEVIKButton.ClickEventHandler(this.btnApproved_Click);
			// 
			// btnRework
			// 
			this.btnRework.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRework.Image = ((System.Drawing.Icon)(resources.GetObject("btnRework.Icon"))).ToBitmap();
			this.btnRework.Location = new System.Drawing.Point(44, 16);
			this.btnRework.Name = "btnRework";
			this.btnRework.Size = new System.Drawing.Size(24, 24);
			this.btnRework.TabIndex = 51;
			this.btnRework.ToolTip = "Rework";
			this.btnRework.Text = string.Empty;
			this.btnRework.Click += new VALNEVIKButton.ClickEventHandler(this.btnRework_Click);
			// 
			// gbFilterDate
			// 
			this.gbFilterDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.gbFilterDate.Controls.Add(this.calDateTo);
			this.gbFilterDate.Controls.Add(this.lbTo);
			this.gbFilterDate.Controls.Add(this.calDateFrom);
			this.gbFilterDate.Controls.Add(this.lbFrom);
			this.gbFilterDate.Location = new System.Drawing.Point(234, 3);
			this.gbFilterDate.Name = "gbFilterDate";
			this.gbFilterDate.Size = new System.Drawing.Size(311, 45);
			this.gbFilterDate.TabIndex = 57;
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
			this.calDateTo.EditStyle = VALNEVIKCalendarComboEditStyle.Free;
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
			this.calDateFrom.EditStyle = VALNEVIKCalendarComboEditStyle.Free;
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
			// gridAllOutstandingDoc
			// 
			this.gridAllOutstandingDoc.AllowAddNew = VALNEVIKGridInheritableBoolean.False;
			this.gridAllOutstandingDoc.AllowChildTableGroups = false;
			this.gridAllOutstandingDoc.AllowDelete = VALNEVIKGridInheritableBoolean.False;
			this.gridAllOutstandingDoc.AllowEdit = VALNEVIKGridInheritableBoolean.True;
			this.gridAllOutstandingDoc.AllowRemoveColumns = VALNEVIKGridInheritableBoolean.True;
			this.gridAllOutstandingDoc.AlternatingColors = true;
			this.gridAllOutstandingDoc.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.gridAllOutstandingDoc.AutoEdit = false;
			this.gridAllOutstandingDoc.BoundMode = VALNEVIKGridBoundMode.Bound;
			this.gridAllOutstandingDoc.CellSelectionMode = VALNEVIKGridCellSelectionMode.SingleCell;
			this.gridAllOutstandingDoc.CellToolTip = VALNEVIKGridCellToolTip.UseCellToolTipText;
			this.gridAllOutstandingDoc.CellToolTipText = "";
			this.gridAllOutstandingDoc.Col = -1;
			this.gridAllOutstandingDoc.ColumnAutoResize = true;
			this.gridAllOutstandingDoc.ContextMenuStrip = this.contextMenuStripAllOutstandingDoc;
			this.gridAllOutstandingDoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridAllOutstandingDoc.ContinuousScroll = true;
			this.gridAllOutstandingDoc.CurrentCellDroppedDown = false;
			this.gridAllOutstandingDoc.CurrentColumn = null;
			this.gridAllOutstandingDoc.DataChanged = false;
			this.gridAllOutstandingDoc.DataMember = "";
			this.gridAllOutstandingDoc.DataSource = null;
			this.gridAllOutstandingDoc.DelayEditionOnClick = false;
			this.gridAllOutstandingDoc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAllOutstandingDoc.DynamicFiltering = true;
			this.gridAllOutstandingDoc.EmptyRows = false;
			this.gridAllOutstandingDoc.EnterKeyBehavior = VALNEVIKGridEnterKeyBehavior.None;
			this.gridAllOutstandingDoc.EventErrorHandling = true;
			this.gridAllOutstandingDoc.ExpandableGroups = VALNEVIKGridInheritableBoolean.True;
			this.gridAllOutstandingDoc.FilterMode = VALNEVIKFilterMode.Automatic;
			this.gridAllOutstandingDoc.FirstRow = 0;
			this.gridAllOutstandingDoc.FocusCellDisplayMode = VALNEVIKGridFocusCellDisplayMode.UseSelectedFormatStyle;
			this.gridAllOutstandingDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridAllOutstandingDoc.FrozenColumns = 0;
			this.gridAllOutstandingDoc.GridLines = VALNEVIKGridLines.Default;
			this.gridAllOutstandingDoc.GroupByBoxVisible = true;
			this.gridAllOutstandingDoc.GroupIndent = 16;
			this.gridAllOutstandingDoc.GroupMode = VALNEVIKGridGroupMode.Collapsed;
			this.gridAllOutstandingDoc.GroupTotals = VALNEVIKGridGroupTotals.Never;
			this.gridAllOutstandingDoc.HideColumnsWhenGrouped = VALNEVIKGridInheritableBoolean.False;
			this.gridAllOutstandingDoc.HideSelection = VALNEVIKGridHideSelection.HighlightInactive;
			this.gridAllOutstandingDoc.IncrementalSearchMode = VALNEVIKGridIncrementalSearchMode.AllCharacters;
			this.gridAllOutstandingDoc.InvalidValueAction = VALNEVIKGridInvalidValueAction.DiscardChanges;
			this.gridAllOutstandingDoc.KeepRowSettings = false;
			this.gridAllOutstandingDoc.Location = new System.Drawing.Point(0, 0);
			this.gridAllOutstandingDoc.Name = "gridAllOutstandingDoc";
			this.gridAllOutstandingDoc.Padding = new System.Windows.Forms.Padding(13, 13, 13, 0);
			this.gridAllOutstandingDoc.RecordNavigator = false;
			this.gridAllOutstandingDoc.RootTable = null;
			this.gridAllOutstandingDoc.Row = -3;
			this.gridAllOutstandingDoc.RowCheckStateBehavior = VALNEVIKGridRowCheckStateBehavior.CheckSelectedRows;
			this.gridAllOutstandingDoc.RowHeaders = VALNEVIKGridInheritableBoolean.False;
			this.gridAllOutstandingDoc.ScrollBars = VALNEVIKGridScrollBars.Automatic;
			this.gridAllOutstandingDoc.ScrollBarWidth = 17;
			this.gridAllOutstandingDoc.SelectionMode = VALNEVIKGridSelectionMode.SingleSelection;
			this.gridAllOutstandingDoc.SelectOnExpand = true;
			this.gridAllOutstandingDoc.ShowEmptyFields = true;
			this.gridAllOutstandingDoc.ShowErrors = true;
			this.gridAllOutstandingDoc.Size = new System.Drawing.Size(592, 281);
			this.gridAllOutstandingDoc.TabIndex = 2;
			this.gridAllOutstandingDoc.TabKeyBehavior = VALNEVIKGridTabKeyBehavior.CellControlsNavigation;
			this.gridAllOutstandingDoc.TableHeaderFormatStyle.FontBold = VALNEVIKGridTriState.True;
			this.gridAllOutstandingDoc.TableHeaderFormatStyle.LineAlignment = VALNEVIKGridTextAlignment.Center;
			this.gridAllOutstandingDoc.TableHeaderFormatStyle.TextAlignment = VALNEVIKGridTextAlignment.Center;
			this.gridAllOutstandingDoc.TableHeaders = VALNEVIKGridInheritableBoolean.True;
			this.gridAllOutstandingDoc.Tag = "";
			this.gridAllOutstandingDoc.TotalRow = VALNEVIKGridInheritableBoolean.False;
			this.gridAllOutstandingDoc.TotalRowPosition = VALNEVIKGridTotalRowPosition.BottomFixed;
			this.gridAllOutstandingDoc.UpdateMode = VALNEVIKGridUpdateMode.RowUpdate;
			this.gridAllOutstandingDoc.UpdateOnLeave = true;
			this.gridAllOutstandingDoc.UseGroupRowSelector = false;
			this.gridAllOutstandingDoc.VerticalScrollPosition = 0;
			this.gridAllOutstandingDoc.View = VALNEVIKGridView.TableView;
			this.gridAllOutstandingDoc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAllOutstandingDoc_MouseUp);
			this.gridAllOutstandingDoc.FormattingRow += new VALNEVIKGrid.RowLoadEventHandler(this.gridAllOutstandingDoc_FormattingRow);
			this.gridAllOutstandingDoc.LinkClicked += new VALNEVIKGrid.ColumnActionEventHandler(this.gridAllOutstandingDoc_LinkClicked);
			this.gridAllOutstandingDoc.RowDoubleClick += new VALNEVIKGrid.RowActionEventHandler(this.gridAllOutstandingDoc_RowDoubleClick);
			// 
			// DMAdministrationHomePageControl
			// 
			this.Controls.Add(this.tplAllOutstandingDoc);
			this.Controls.Add(this.tplCheckedOutAll);
			this.Name = "DMAdministrationHomePageControl";
			this.Size = new System.Drawing.Size(1199, 697);
			this.Controls.SetChildIndex(this.tplCheckedOutAll, 0);
			this.Controls.SetChildIndex(this.tplAllOutstandingDoc, 0);
			this.gridContextMenuStrip.ResumeLayout(false);
			this.pnlCheckedOutAllBottom.ResumeLayout(false);
			this.tplCheckedOutAll.ResumeLayout(false);
			this.tplCheckedOutAll.PerformLayout();
			this.contextMenuStripAllOutstandingDoc.ResumeLayout(false);
			this.pnlAllOutstandingDocBottom.ResumeLayout(false);
			this.tplAllOutstandingDoc.ResumeLayout(false);
			this.tplAllOutstandingDoc.PerformLayout();
			this.gbFilterDate.ResumeLayout(false);
			this.gbFilterDate.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion Component Designer generated code
	}
}
