// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.UserControls): the list of the documents an employee
// has checked out (DocumentsCheckoutByTDSet), asking its host to open a row's document, contact, assignment, author or tasks.
using System;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.UI.CommonUI.Events;

namespace VALNEVIK.KM.UI.CommonUI.DM.UserControls
{
    public class MyCheckedOutDocControl : UserControl
    {
        public event EventHandler<OpenAssignmentEventArgs> OpenAssignment;
        public event EventHandler<OpenContactEventArgs> OpenContact;
        public event EventHandler<OpenEmployeeEventArgs> OpenEmployee;
        public event EventHandler<OpenDocumentVersionEventArgs> OpenDocumentVersion;
        public event EventHandler<ViewTaskListEventArgs> ViewTaskList;

        private readonly DataGridView _grid = new DataGridView();
        private BePrimaryKey _employeeId = BePrimaryKey.NULL_PRIMARY_KEY;
        private DocumentsCheckoutByTDSet _dsDocuments = new DocumentsCheckoutByTDSet();

        public MyCheckedOutDocControl()
        {
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.AllowUserToOrderColumns = true;
            _grid.RowHeadersVisible = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.MultiSelect = false;
            _grid.AutoGenerateColumns = false;
            AddColumn(DocumentsCheckoutByTDSet.COL_ReferenceNo, "Reference No.", 80);
            AddColumn(DocumentsCheckoutByTDSet.COL_Title, "Title", 200);
            AddColumn(DocumentsCheckoutByTDSet.COL_ContactName, "Contact", 120);
            AddColumn(DocumentsCheckoutByTDSet.COL_AssignmentName, "Assignment", 120);
            AddColumn(DocumentsCheckoutByTDSet.COL_AuthorName, "Author", 100);
            AddColumn(DocumentsCheckoutByTDSet.COL_ApplicationTypeName, "Application", 80);
            AddColumn(DocumentsCheckoutByTDSet.COL_CheckedOutTime, "Checked Out", 110);
            AddColumn(DocumentsCheckoutByTDSet.COL_CheckedOutLocation, "Location", 150);
            AddColumn(DocumentsCheckoutByTDSet.COL_CheckedOutMachine, "Machine", 80);
            _grid.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) RaiseOpenDocument(); };

            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Open Document", null, delegate { RaiseOpenDocument(); });
            menu.Items.Add("Open Contact", null, delegate
            {
                DocumentsCheckoutByTDSet.DocumentRow row = SelectedRow;
                if (row != null && OpenContact != null && !row.IsNull(DocumentsCheckoutByTDSet.COL_ContactId))
                    OpenContact(this, new OpenContactEventArgs(row.ContactId));
            });
            menu.Items.Add("Open Assignment", null, delegate
            {
                DocumentsCheckoutByTDSet.DocumentRow row = SelectedRow;
                if (row != null && OpenAssignment != null && !row.IsNull(DocumentsCheckoutByTDSet.COL_AssignmentId))
                    OpenAssignment(this, new OpenAssignmentEventArgs(row.AssignmentId));
            });
            menu.Items.Add("Open Author", null, delegate
            {
                DocumentsCheckoutByTDSet.DocumentRow row = SelectedRow;
                if (row != null && OpenEmployee != null && !row.IsNull(DocumentsCheckoutByTDSet.COL_AuthorId))
                    OpenEmployee(this, new OpenEmployeeEventArgs(row.AuthorId));
            });
            menu.Items.Add("View Task List", null, delegate
            {
                DocumentsCheckoutByTDSet.DocumentRow row = SelectedRow;
                if (row != null && ViewTaskList != null)
                    ViewTaskList(this, new ViewTaskListEventArgs(new BePrimaryKey(row.DocumentId), new BePrimaryKey(row.Version), row.Title));
            });
            _grid.ContextMenuStrip = menu;
            Controls.Add(_grid);
        }

        private void AddColumn(string dataPropertyName, string headerText, int width)
        {
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = dataPropertyName, DataPropertyName = dataPropertyName, HeaderText = headerText, Width = width });
        }

        private DocumentsCheckoutByTDSet.DocumentRow SelectedRow
        {
            get
            {
                if (_grid.CurrentRow == null) return null;
                System.Data.DataRowView view = _grid.CurrentRow.DataBoundItem as System.Data.DataRowView;
                return view == null ? null : (DocumentsCheckoutByTDSet.DocumentRow)view.Row;
            }
        }

        private void RaiseOpenDocument()
        {
            DocumentsCheckoutByTDSet.DocumentRow row = SelectedRow;
            if (row != null && OpenDocumentVersion != null)
            {
                OpenDocumentVersion(this, new OpenDocumentVersionEventArgs(new BePrimaryKey(row.DocumentId)));
            }
        }

        /// <summary>Sets whose checked-out documents are listed; loadData reads them at once.</summary>
        public void Initialize(BePrimaryKey employeeId, bool loadData)
        {
            _employeeId = employeeId;
            if (loadData)
            {
                LoadData(false, false);
            }
        }

        /// <summary>Reads the employee's checked-out documents, on a background thread when asked.</summary>
        public void LoadData(bool cache, bool startNewThread)
        {
            if (_employeeId.IsNull()) return;
            if (!startNewThread || !IsHandleCreated)
            {
                Bind(DocumentsCheckoutByTDSet.GetDocumentsCheckedOutBy(_employeeId));
                return;
            }
            BePrimaryKey employeeId = _employeeId;
            ThreadPool.QueueUserWorkItem(delegate
            {
                DocumentsCheckoutByTDSet data = DocumentsCheckoutByTDSet.GetDocumentsCheckedOutBy(employeeId);
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(new Action<DocumentsCheckoutByTDSet>(Bind), data);
                }
            });
        }

        private void Bind(DocumentsCheckoutByTDSet data)
        {
            foreach (DocumentsCheckoutByTDSet.DocumentRow row in data.Document)
            {
                if (row.IsNull(DocumentsCheckoutByTDSet.COL_ReferenceNo))
                    row.ReferenceNo = DMDocument.MakeReferenceNumber(row.DocumentId, row.Version);
            }
            _dsDocuments = data;
            _grid.DataSource = _dsDocuments.Document;
        }

        /// <summary>The grid's column order, widths and visibility as XML.</summary>
        public string GetMainGridLayoutXml()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement layout = doc.CreateElement("GridLayout");
            doc.AppendChild(layout);
            foreach (DataGridViewColumn column in _grid.Columns)
            {
                XmlElement element = doc.CreateElement("Column");
                element.SetAttribute("Name", column.Name);
                element.SetAttribute("Width", column.Width.ToString());
                element.SetAttribute("DisplayIndex", column.DisplayIndex.ToString());
                element.SetAttribute("Visible", column.Visible.ToString());
                layout.AppendChild(element);
            }
            return doc.OuterXml;
        }

        public void RestoreMainGridLayout(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            foreach (XmlElement element in doc.GetElementsByTagName("Column"))
            {
                DataGridViewColumn column = _grid.Columns[element.GetAttribute("Name")];
                if (column == null) continue;
                column.Width = int.Parse(element.GetAttribute("Width"));
                column.DisplayIndex = Math.Min(int.Parse(element.GetAttribute("DisplayIndex")), _grid.Columns.Count - 1);
                column.Visible = bool.Parse(element.GetAttribute("Visible"));
            }
        }
    }
}
