// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.Class): moves document versions through the approval
// statuses (In Progress, Awaiting Approval, Rework, Approved/Complete) through the business layer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.UI.CommonUI.DM.Class
{
    public class DMApprovalController
    {
        /// <summary>One ticked document version of a multiple approval action.</summary>
        public class DocInfoMultiApproval
        {
            public BePrimaryKey _docId;
            public BePrimaryKey _verId;
            public BePrimaryKey _approverId;
            public BePrimaryKey _requestorId;

            public DocInfoMultiApproval(BePrimaryKey docId, BePrimaryKey verId, BePrimaryKey approverId, BePrimaryKey requestorId)
            {
                _docId = docId;
                _verId = verId;
                _approverId = approverId;
                _requestorId = requestorId;
            }
        }

        private readonly BePrimaryKey _employeeId;
        private readonly BePrimaryKey _docId;
        private readonly BePrimaryKey _verId;

        public DMApprovalController(BePrimaryKey employeeId, BePrimaryKey docId, BePrimaryKey verId)
        {
            _employeeId = employeeId;
            _docId = docId;
            _verId = verId;
        }

        public bool DoInProgess() { return Confirm(DocumentStatus.InProgress) && SetStatus(_docId, _verId, DocumentStatus.InProgress, _employeeId, true); }
        public bool DoRework() { return Confirm(DocumentStatus.Rework) && SetStatus(_docId, _verId, DocumentStatus.Rework, _employeeId, true); }
        public bool DoAwaitingApproval() { return Confirm(DocumentStatus.AwaitingApproval) && SetStatus(_docId, _verId, DocumentStatus.AwaitingApproval, _employeeId, true); }

        /// <summary>Approves a version that needs approval, otherwise completes it.</summary>
        public bool DoApproveOrComplete()
        {
            DocumentStatus status = new DocumentVersionInfo(_docId, _verId).IsApprovalRequired ? DocumentStatus.Approved : DocumentStatus.Complete;
            return Confirm(status) && SetStatus(_docId, _verId, status, _employeeId, true);
        }

        /// <summary>Shows the version's status and lets the user set another; true when it was changed.</summary>
        public bool DoShowStatus()
        {
            DocumentVersionInfo info = new DocumentVersionInfo(_docId, _verId);
            bool changed = false;
            using (Form form = new Form())
            {
                form.Text = "Approval Status - " + DMDocument.MakeReferenceNumber(_docId, _verId);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ClientSize = new Size(330, 190);
                form.Controls.Add(new Label { Text = "Current status: " + info.DocumentStatus.Description, Bounds = new Rectangle(10, 10, 310, 20) });
                List<DocumentStatus> choices = new List<DocumentStatus> { DocumentStatus.InProgress, DocumentStatus.Complete };
                if (info.IsApprovalRequired)
                {
                    choices = new List<DocumentStatus> { DocumentStatus.InProgress, DocumentStatus.AwaitingApproval, DocumentStatus.Rework, DocumentStatus.Approved };
                }
                int top = 40;
                foreach (DocumentStatus choice in choices)
                {
                    DocumentStatus status = choice;
                    Button button = new Button { Text = status.Description, Bounds = new Rectangle(10, top, 150, 25), Enabled = !status.Equals(info.DocumentStatus) };
                    button.Click += delegate
                    {
                        changed = SetStatus(_docId, _verId, status, _employeeId, true);
                        form.Close();
                    };
                    form.Controls.Add(button);
                    top += 30;
                }
                Button close = new Button { Text = "Close", Bounds = new Rectangle(240, 155, 80, 25), DialogResult = DialogResult.Cancel };
                form.Controls.Add(close);
                form.CancelButton = close;
                form.ShowDialog();
            }
            return changed;
        }

        public static bool DoMultipleRework(List<DocInfoMultiApproval> docInfos, BePrimaryKey approverId)
        {
            return SetStatusOfAll(docInfos, DocumentStatus.Rework, approverId);
        }

        public static bool DoMultipleInProgress(List<DocInfoMultiApproval> docInfos, BePrimaryKey approverId)
        {
            return SetStatusOfAll(docInfos, DocumentStatus.InProgress, approverId);
        }

        public static bool DoMultipleAwaitingApproval(List<DocInfoMultiApproval> docInfos, BePrimaryKey approverId)
        {
            return SetStatusOfAll(docInfos, DocumentStatus.AwaitingApproval, approverId);
        }

        /// <summary>Approves the versions that need approval and completes the others.</summary>
        public static bool DoMultipleApproveAndComplete(List<DocInfoMultiApproval> requiredApproval, List<DocInfoMultiApproval> notRequiredApproval, BePrimaryKey approverId)
        {
            if (requiredApproval.Count + notRequiredApproval.Count == 0
                || DMMessageBox.ShowYesNoMessage(string.Format("Set {0} document(s) to {1} and {2} document(s) to {3}?",
                    requiredApproval.Count, DocumentStatus.Approved.Description, notRequiredApproval.Count, DocumentStatus.Complete.Description)) != DialogResult.Yes)
            {
                return false;
            }
            bool changed = false;
            foreach (DocInfoMultiApproval info in requiredApproval)
            {
                changed |= SetStatus(info._docId, info._verId, DocumentStatus.Approved, approverId, true);
            }
            foreach (DocInfoMultiApproval info in notRequiredApproval)
            {
                changed |= SetStatus(info._docId, info._verId, DocumentStatus.Complete, approverId, true);
            }
            return changed;
        }

        private static bool SetStatusOfAll(List<DocInfoMultiApproval> docInfos, DocumentStatus status, BePrimaryKey approverId)
        {
            if (docInfos.Count == 0
                || DMMessageBox.ShowYesNoMessage(string.Format("Set {0} document(s) to {1}?", docInfos.Count, status.Description)) != DialogResult.Yes)
            {
                return false;
            }
            bool changed = false;
            foreach (DocInfoMultiApproval info in docInfos)
            {
                changed |= SetStatus(info._docId, info._verId, status, approverId, true);
            }
            return changed;
        }

        private static bool Confirm(DocumentStatus status)
        {
            return DMMessageBox.ShowYesNoMessage(string.Format("Set the document status to {0}?", status.Description)) == DialogResult.Yes;
        }

        /// <summary>Writes the version's new status and records the step in its approval details.</summary>
        private static bool SetStatus(BePrimaryKey docId, BePrimaryKey verId, DocumentStatus status, BePrimaryKey employeeId, bool bShowError)
        {
            try
            {
                DocumentVersionInfo info = new DocumentVersionInfo(docId, verId);
                string previousStatus = info.DocumentStatus == null ? string.Empty : info.DocumentStatus.Description;
                info.DocumentStatus = status;
                info.UpdateToDB();
                ApprovalDetailTDSet.SetApprovalDetails(docId, verId, BePrimaryKey.NULL_PRIMARY_KEY, BePrimaryKey.NULL_PRIMARY_KEY,
                    status.DocumentStatusId, employeeId, string.Empty, employeeId, BePrimaryKey.NULL_PRIMARY_KEY, DateTime.Now,
                    new DMDocument(docId).Title, employeeId);
                DMAuditTrail.AddAuditTrail(docId, verId, DMAuditTrail.Activity_Status, employeeId, DateTime.Now, previousStatus, status.Description);
                return true;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("DMApprovalController.SetStatus: " + ExceptionHelper.GetExceptionDetails(ex));
                if (bShowError) DMMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }
    }
}
