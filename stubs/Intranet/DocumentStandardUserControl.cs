// Stand-in for the maker's intranet library (VALNEVIK.KM.Intranet.API): a control to choose an intranet standard and its stationery.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.Intranet.API
{
    public class IntranetApiApplication
    {
        public enum ApplicationType
        {
            WordOutlook
        }
    }

    public class DocumentStandardUserControl : UserControl
    {
        private const string NoneEntry = "<None>";
        public ComboBox cmbStandards;
        private ComboBox cmbStationery;
        private CheckBox chkMailingLabels;
        private List<DocumentInfo> _standards = new List<DocumentInfo>();
        private List<DocumentInfo> _stationery = new List<DocumentInfo>();

        public DocumentStandardUserControl()
        {
            cmbStandards = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 0, Top = 0, Width = 250 };
            cmbStationery = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 255, Top = 0, Width = 250 };
            chkMailingLabels = new CheckBox { Text = "Mailing labels", Left = 0, Top = 26, AutoSize = true };
            Controls.Add(cmbStandards);
            Controls.Add(cmbStationery);
            Controls.Add(chkMailingLabels);
            SelectedDocumentTypeId = BePrimaryKey.NULL_PRIMARY_KEY;
        }

        public string ConnectionString { get; set; }
        public IntranetApiApplication.ApplicationType DefaultApplication { get; set; }

        /// <summary>The document type whose standards are listed; the null key lists all.</summary>
        public BePrimaryKey SelectedDocumentTypeId { get; set; }

        /// <summary>Fills both lists from the intranet, each with a none entry first when includeNone is set.</summary>
        public void LoadIntranetData(string connectionString, BePrimaryKey documentTypeId, bool includeNone)
        {
            ConnectionString = connectionString;
            SelectedDocumentTypeId = documentTypeId;
            IntranetController intranet = new IntranetController(connectionString);
            _standards = Fill(cmbStandards, intranet.GetDocuments(false, documentTypeId.ToInt()), includeNone);
            _stationery = Fill(cmbStationery, intranet.GetDocuments(true, 0), includeNone);
        }

        private static List<DocumentInfo> Fill(ComboBox combo, List<DocumentInfo> documents, bool includeNone)
        {
            if (includeNone)
            {
                documents.Insert(0, new DocumentInfo { Title = NoneEntry, PhysicalFileName = string.Empty });
            }
            combo.Items.Clear();
            foreach (DocumentInfo document in documents)
            {
                combo.Items.Add(document.Title);
            }
            if (combo.Items.Count > 0)
            {
                combo.SelectedIndex = 0;
            }
            return documents;
        }

        public void SelectStandard(int standardId)
        {
            int index = _standards.FindIndex(d => d.DocumentId == standardId);
            if (index >= 0)
            {
                cmbStandards.SelectedIndex = index;
            }
        }

        public void DisableMailingLabelControls()
        {
            chkMailingLabels.Checked = false;
            chkMailingLabels.Enabled = false;
        }

        public BePrimaryKey SelectedStandardId
        {
            get { return new BePrimaryKey(Selected(cmbStandards, _standards).DocumentId); }
        }

        public BePrimaryKey SelectedStationeryId
        {
            get { return new BePrimaryKey(Selected(cmbStationery, _stationery).DocumentId); }
        }

        public bool IsStandardATemplate
        {
            get { return IsTemplate(Selected(cmbStandards, _standards)); }
        }

        public bool IsStationeryATemplate
        {
            get { return IsTemplate(Selected(cmbStationery, _stationery)); }
        }

        private static DocumentInfo Selected(ComboBox combo, List<DocumentInfo> documents)
        {
            return combo.SelectedIndex >= 0 && combo.SelectedIndex < documents.Count ? documents[combo.SelectedIndex] : new DocumentInfo();
        }

        /// <summary>A Word template (.dot, .dotx, .dotm) rather than a document.</summary>
        private static bool IsTemplate(DocumentInfo document)
        {
            string ext = Path.GetExtension(document.PhysicalFileName ?? string.Empty).ToLower();
            return ext == ".dot" || ext == ".dotx" || ext == ".dotm";
        }
    }
}
