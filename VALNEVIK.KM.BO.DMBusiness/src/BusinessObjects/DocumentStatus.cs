/*
 * Models document statuses as objects identified by a primary key, and builds five predefined
 * instances once, in the static constructor, from the full status table. Each row's description is
 * matched case-insensitively against fixed names, so the id of each predefined status comes from
 * the data rather than from code. GetStatus maps a key back to one of these shared instances and
 * falls back to the NULL_DOC_STATUS sentinel. IsNull and GetStandardSubjectText test for that
 * sentinel by reference. Equality and hashing look only at the status id.
 */
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using static VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentStatusTDSet;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class DocumentStatus
    {
        #region Predefined Statuses
        /// <summary>
        /// The definition of any null object of DocumentStatus
        /// </summary>
        public static DocumentStatus NULL_DOC_STATUS { get; private set; }

        public static DocumentStatus InProgress { get; private set; }

        public static DocumentStatus Complete { get; private set; }

        public static DocumentStatus AwaitingApproval { get; private set; }

        public static DocumentStatus Rework { get; private set; }

        public static DocumentStatus Approved { get; private set; }

        /// <summary>
        /// Static field initializers run before the static constructor body, so this table is
        /// already loaded when the loop below reads its rows.
        /// </summary>
        private static TypedDataSet.DocumentStatusTDSet _allDocStatus = TypedDataSet.DocumentStatusTDSet.GetAllStatus();
        #endregion

        static DocumentStatus()
        {
            // Define NULL_DOC_STATUS first, otherwise when you call GetStatus, it gets NULL object issue
            NULL_DOC_STATUS = new DocumentStatus();

            // Find predefined statuses based on description instead of statuts id
            // The reason is that statuss id is configurable, only name is unchangable after deployed
            foreach(StatusRow status in _allDocStatus.Status)
            {
                // Both sides are upper-cased, so a stored "in progress" still matches. If two rows
                // share a description, the later row overwrites the earlier instance.
                if (status.Description.ToUpper() == "In Progress".ToUpper())
                {
                    InProgress = new DocumentStatus(new BePrimaryKey(status.DocumentStatusId), status.Description);
                }
                else if (status.Description.ToUpper() == "Complete".ToUpper())
                {
                    Complete = new DocumentStatus(new BePrimaryKey(status.DocumentStatusId), status.Description);
                }
                else if (status.Description.ToUpper() == "Awaiting Approval".ToUpper())
                {
                    AwaitingApproval = new DocumentStatus(new BePrimaryKey(status.DocumentStatusId), status.Description);
                }
                else if (status.Description.ToUpper() == "Rework".ToUpper())
                {
                    Rework = new DocumentStatus(new BePrimaryKey(status.DocumentStatusId), status.Description);
                }
                else if (status.Description.ToUpper() == "Approved".ToUpper())
                {
                    Approved = new DocumentStatus(new BePrimaryKey(status.DocumentStatusId), status.Description);
                }
            }
        }

        /// <summary>
        /// Used for the sentinel: it gets the null key and an empty description.
        /// </summary>
        internal DocumentStatus()
            : this(BePrimaryKey.NULL_PRIMARY_KEY, string.Empty)
        {
        }

        private string _description = string.Empty;
        private BePrimaryKey _docStatusId = BePrimaryKey.NULL_PRIMARY_KEY;

        /// <summary>
		/// DocumentStatus constructor.
        /// </summary>
        /// <param name="statusID">Status ID</param>
        /// <param name="description">Status's description</param>
        public DocumentStatus(BePrimaryKey statusID, string description)
        {
            _docStatusId = statusID;
            _description = description;
        }
        /// <summary>
        /// DocumentStatus ID
        /// </summary>
        public BePrimaryKey DocumentStatusId
        {
            get
            {
                return _docStatusId;
            }
            set
            {
                _docStatusId = value;
            }
        }

        /// <summary>
        /// DocumentStatus description
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// The comparison is by reference, so only the shared sentinel counts as null. Another
        /// instance built with the null key returns false here, even though Equals treats it as
        /// equal to the sentinel.
        /// </summary>
        public bool IsNull()
        {
            bool isNull = false;
            if (this == NULL_DOC_STATUS)
            {
                isNull = true;
            }
            return isNull;
        }

        /// <summary>
        /// Hashes on the id alone, which keeps it consistent with Equals below.
        /// </summary>
        public override int GetHashCode()
        {
            return _docStatusId.GetHashCode();
        }

        /// <summary>
        /// Two statuses are equal when their ids match, whatever their descriptions. An instance of
        /// a subclass never equals a DocumentStatus, because the runtime types must be identical.
        /// </summary>
        public override bool Equals(object objA)
        {
            // Case check: Different object type
            if (objA == null || objA.GetType() != GetType()) return false;

            var target = (DocumentStatus)objA;
            return target._docStatusId == _docStatusId;
        }

        /// <summary>
        /// Returns the shared predefined instance rather than a new object, which lets callers
        /// compare results by reference. The checks run in a fixed order, and an id that matches
        /// none of them yields NULL_DOC_STATUS.
        /// </summary>
        public static DocumentStatus GetStatus(BePrimaryKey docStatusId)
        {
            // if the current status is In Progress status
            if (docStatusId == InProgress.DocumentStatusId)
            {
                return InProgress;
            }

            // if the current status is Complete status
            if (docStatusId == Complete.DocumentStatusId)
            {
                return Complete;
            }

            // if the current status is Awaiting Approval
            if (docStatusId == AwaitingApproval.DocumentStatusId)
            {
                return AwaitingApproval;
            }

            // if the current status is Rework
            if (docStatusId == Rework.DocumentStatusId)
            {
                return Rework;
            }

            // if the current status is Approved
            if (docStatusId == Approved.DocumentStatusId)
            {
                return Approved;
            }

            return NULL_DOC_STATUS;
        }

        /// <summary>
        /// For the sentinel it returns an empty string without touching the database. For any other
        /// status it reads one scalar from a stored procedure keyed by the status id.
        /// </summary>
        public static string GetStandardSubjectText(DocumentStatus status)
        {
            if (status == NULL_DOC_STATUS) return string.Empty;

            string standardSubjectText = string.Empty;
            try
            {
                var sqlParameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetDocStatusStandardSubject");
                // Assumes the procedure's first parameter is the status id, passed as an int.
                sqlParameters[0].Value = status.DocumentStatusId.ToInt();

                object scalar = DAC.ExecSPScalar(BoInit.DMConnectionString, "DM_pGetDocStatusStandardSubject", sqlParameters);
                // Both a null result and a database NULL leave the result as the empty string.
                if (scalar != null && scalar != System.DBNull.Value)
                {
                    standardSubjectText = (string)scalar;
                }
            }
            catch (DACException ex)
            {
                // The exception is logged and then rethrown unchanged, so callers still see the
                // failure.
                ValnevikLog.Debug("SqlException DocumentStatus.GetStandardSubjectText: " + ex.Message);
                throw;
            }
            return standardSubjectText;
        }
    }
}
