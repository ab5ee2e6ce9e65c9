using System;
using System.Data;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// Approval details of document versions. Only the saver is used: it records an approval step of
    /// a version (status, approver, priority, due date and subject).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class ApprovalDetailTDSet : DataSet
    {
        public ApprovalDetailTDSet()
        {
            this.DataSetName = "ApprovalDetailTDSet";
        }

        /// <summary>
        /// Records an approval step of the document version. A null approval header id starts a new
        /// approval; a null approval detail id adds a new step rather than updating one.
        /// </summary>
        public static void SetApprovalDetails(BePrimaryKey documentId, BePrimaryKey versionId,
            BePrimaryKey approvalHeaderId, BePrimaryKey approvalDetailId,
            BePrimaryKey documentStatusId, BePrimaryKey approvedById, string sComment, BePrimaryKey staffId,
            BePrimaryKey priorityId, DateTime dtDue, string sSubject, BePrimaryKey createdById)
        {
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pSetApprovalDetails");
                parameters[0].Value = documentId.ToInt();
                parameters[1].Value = versionId.ToInt();
                parameters[2].Value = KeyOrNull(approvalHeaderId);
                parameters[3].Value = KeyOrNull(approvalDetailId);
                parameters[4].Value = KeyOrNull(documentStatusId);
                parameters[5].Value = KeyOrNull(approvedById);
                parameters[6].Value = sComment;
                parameters[7].Value = KeyOrNull(staffId);
                parameters[8].Value = KeyOrNull(priorityId);
                parameters[9].Value = dtDue;
                parameters[10].Value = sSubject;
                parameters[11].Value = KeyOrNull(createdById);
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pSetApprovalDetails", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException ApprovalDetailTDSet.SetApprovalDetails: " + dacEx.Message);
                throw dacEx;
            }
        }

        private static object KeyOrNull(BePrimaryKey key)
        {
            return key.IsNull() ? (object)DBNull.Value : key.ToInt();
        }
    }
}
