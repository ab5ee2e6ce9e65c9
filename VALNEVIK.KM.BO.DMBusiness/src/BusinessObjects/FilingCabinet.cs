/*
 * Represents one filing cabinet whose flags are copied into fields from a loaded detail row, while
 * its security permissions and extra-field columns are read straight from the typed dataset it
 * holds. Security groups are edited only in memory on that dataset, and each change is accepted
 * immediately. Save writes everything through stored procedures: it creates the cabinet first when
 * it has no key, then updates the cabinet row, its linked extra fields and its security links, in
 * that order. To save security, the caller must supply the table as it was before editing so that
 * removed groups can be unlinked.
 */
using System;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Collections.Generic;

using VALNEVIK.KM.Lib.Core;
using DataAccess = VALNEVIK.KM.Lib.Core.Data.DAC;

using TableAdapter = VALNEVIK.KM.BO.DMBusiness.TypedDataSet.FilingCabinetDetailTDSetTableAdapters.DetailTableAdapter;
using DataRow = VALNEVIK.KM.BO.DMBusiness.TypedDataSet.FilingCabinetDetailTDSet.DetailRow;
using DataTable = VALNEVIK.KM.BO.DMBusiness.TypedDataSet.FilingCabinetDetailTDSet.DetailDataTable;
using System.Data;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class FilingCabinet
    {
        #region Fields

        /// <summary>
        /// Extra-field columns in the detail row are named with the prefix below plus a 1-based
        /// number, for example ExtraFieldId_3.
        /// </summary>
        public const int MAX_CONFIG_EXTA_FIELD = 20;

        public const string EXTRA_FIELD_COL_NAME_PREFIX = "ExtraFieldId_";

        protected BePrimaryKey _filingCabinetId = BePrimaryKey.NULL_PRIMARY_KEY;
        protected string _sName = string.Empty;

        protected bool _bIsArchived = false;
        protected bool _bIsActive = true;
        protected bool _bHasAssignment = false;
        protected bool _bIsAssignmentMandatory = false;
        /// <summary>
        /// This counter is static, so it is shared by every instance in the process and is never
        /// stored. It only numbers the default names made by New.
        /// </summary>
        private static int m_creationCount;

        protected BePrimaryKey[] _extraFieldArray = new BePrimaryKey[MAX_CONFIG_EXTA_FIELD];

        /// <summary>
        /// The dataset starts empty so that DetailRow, SecuritySettings and the security methods
        /// work on a cabinet that was never loaded.
        /// </summary>
        private TypedDataSet.FilingCabinetDetailTDSet _dsDetails =
            new BO.DMBusiness.TypedDataSet.FilingCabinetDetailTDSet();

        #endregion Fields

        #region Constructor

        public FilingCabinet()
        {
        }

        public FilingCabinet(BePrimaryKey key)
        {
            // The loaded dataset replaces the empty one, including its security table, even when
            // no detail row is found.
            _dsDetails = TypedDataSet.FilingCabinetDetailTDSet.GetFilingCabinetDetail(key);

            // With no row the key stays null, so a later Save creates a new cabinet instead of
            // updating this key.
            if (_dsDetails.Detail.Count > 0)
            {
                TypedDataSet.FilingCabinetDetailTDSet.DetailRow rowFilingCabinet = _dsDetails.Detail[0];
                _filingCabinetId = key;
                _sName = rowFilingCabinet.FilingCabinetName;
                _bIsArchived = rowFilingCabinet.IsArchived;

                // A null IsActive column counts as active, which matches the field's default.
                if (rowFilingCabinet.IsIsActiveNull())
                {
                    _bIsActive = true;
                }
                else
                {
                    _bIsActive = rowFilingCabinet.IsActive;
                }

                _bHasAssignment = rowFilingCabinet.HasAssignment;
                _bIsAssignmentMandatory = rowFilingCabinet.IsAssignmentMandatory;
            }
        }

        /// <summary>
        /// Names are numbered per process run: the first call gives "New Filing Cabinet 1" and the
        /// second gives "New Filing Cabinet 2". The counter restarts with the process and is not
        /// compared against stored names. The key stays null, so Save will create the cabinet.
        /// </summary>
        public static FilingCabinet New()
        {
            m_creationCount++;
            return new FilingCabinet { Name = string.Format("New Filing Cabinet {0}", m_creationCount) };
        }

        #endregion Constructor

        #region Properties

        public BePrimaryKey FilingCabinetId
        {
            get
            {
                return _filingCabinetId;
            }
            set
            {
                _filingCabinetId = value;
            }
        }

        public string Name
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }
        }

        public bool IsArchived
        {
            get
            {
                return _bIsArchived;
            }
            set
            {
                _bIsArchived = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return _bIsActive;
            }
            set
            {
                _bIsActive = value;
            }
        }

        public bool HasAssignment
        {
            get
            {
                return _bHasAssignment;
            }
            set
            {
                _bHasAssignment = value;
            }
        }

        public bool IsAssignmentMandatory
        {
            get
            {
                return _bIsAssignmentMandatory;
            }
            set
            {
                _bIsAssignmentMandatory = value;
            }
        }

        /// <summary>
        /// Returns the first detail row, or null for a new or unfound cabinet.
        /// </summary>
        public TypedDataSet.FilingCabinetDetailTDSet.DetailRow DetailRow
        {
            get
            {
                if (_dsDetails.Detail.Count > 0)
                    return _dsDetails.Detail[0];
                return null;
            }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Reads the named column of the detail row as text and parses it into an int key. Any
        /// failure is swallowed and gives the null key, for example a missing column, or a DBNull
        /// value whose empty text fails int.Parse. A missing row also gives the null key.
        /// </summary>
        public BePrimaryKey GetExtraFieldId(string sFieldName)
        {
            BePrimaryKey result = BePrimaryKey.NULL_PRIMARY_KEY;

            try
            {
                TypedDataSet.FilingCabinetDetailTDSet.DetailRow oRow = DetailRow;
                if (oRow != null)
                {
                    result = new BePrimaryKey(int.Parse(oRow[sFieldName].ToString()));
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        public BePrimaryKey GetExtraFieldId(int fieldNum)
        {
            BePrimaryKey result = BePrimaryKey.NULL_PRIMARY_KEY;
            // Numbers below 1 give the null key. There is no upper bound check, so a number with
            // no matching column fails inside the string overload and also gives the null key. For
            // example, 3 reads column ExtraFieldId_3.
            if (fieldNum >= 1)
            {
                string sFieldName = EXTRA_FIELD_COL_NAME_PREFIX + fieldNum.ToString();
                return GetExtraFieldId(sFieldName);
            }
            return result;
        }

        public TypedDataSet.FilingCabinetExtraFieldsTDSet GetLinkedExtraFields()
        {
            return TypedDataSet.FilingCabinetExtraFieldsTDSet.GetLinkedExtraFields(FilingCabinetId);
        }

        /// <summary>
        /// Return true if there is no document assigned to this Filing cabinet.
        /// </summary>
        public bool CanDelete()
        {
            bool bResult = false;
            try
            {
                SqlParameter[] parms = DataAccess.GetSpParameterSet(BoInit.DMConnectionString,
                    "DM_pHasDocInFilingCabinet");
                // The key must already be set, and the procedure reports whether the cabinet holds
                // any document.
                parms[0].Value = FilingCabinetId.ToInt();

                object objResult = DataAccess.ExecSPScalar(BoInit.DMConnectionString,
                    "DM_pHasDocInFilingCabinet", parms);

                // A null or DBNull result leaves the answer false, so deletion is refused when the
                // check gives no answer.
                if ((objResult != null) && (objResult != DBNull.Value))
                {
                    bool bHasDocInFilingCabinet = (bool)objResult;
                    // If no document, return true
                    bResult = !bHasDocInFilingCabinet;
                }
            }
            catch (VALNEVIK.KM.Lib.Core.Data.DACException eMDA)
            {
                ValnevikLog.Debug("SqlException FilingCabinet.CanDelete: " + eMDA.Message);
                throw eMDA;
            }

            return bResult;
        }

        #endregion Public Methods

        #region Security

        public TypedDataSet.FilingCabinetDetailTDSet.SecurityDataTable SecuritySettings
        {
            get
            {
                return _dsDetails.Security;
            }
        }

        public TypedDataSet.FilingCabinetDetailTDSet.SecurityRow GetSecurityGroup(BePrimaryKey securityGroupId)
        {
            // The row filter is built from the integer key, so key 42 gives SecurityGroupId=42.
            string sQuery = string.Format("{0}={1}",
                "SecurityGroupId",
                securityGroupId.ToInt());

            TypedDataSet.FilingCabinetDetailTDSet.SecurityRow[] resultArr =
                _dsDetails.Security.Select(sQuery) as TypedDataSet.FilingCabinetDetailTDSet.SecurityRow[];
            // Returns the first match or null, and SetSecurityGroup, RemoveSecurityGroup and
            // UpdateGroupSecurityToDB treat null as not present.
            if (resultArr.Length > 0)
            {
                return resultArr[0];
            }
            return null;
        }

        public void SetSecurityGroup(BePrimaryKey securityGroupId,
            bool bCanRead, bool bCanEdit, bool bCanDelete, bool bCanArchive, bool bCanCreate, string sGroupName)
        {
            TypedDataSet.FilingCabinetDetailTDSet.SecurityRow existRow = GetSecurityGroup(securityGroupId);
            // The group name is stored only when a row is added, so updating an existing row keeps
            // its old name.
            if (existRow == null)
            {
                _dsDetails.Security.AddSecurityRow(securityGroupId.ToInt(),
                    bCanRead, bCanEdit, bCanDelete, bCanArchive, bCanCreate,
                    sGroupName);
            }
            else
            {
                existRow.CanRead = bCanRead;
                existRow.CanEdit = bCanEdit;
                existRow.CanDelete = bCanDelete;
                existRow.CanArchive = bCanArchive;
                existRow.CanCreate = bCanCreate;
            }

            // Accepting changes clears the row states, so saving cannot rely on them.
            // UpdateGroupSecurityToDB instead compares against the caller's original table and
            // re-links every current row.
            _dsDetails.Security.AcceptChanges();
        }

        public void RemoveSecurityGroup(BePrimaryKey securityGroupId)
        {
            TypedDataSet.FilingCabinetDetailTDSet.SecurityRow existRow = GetSecurityGroup(securityGroupId);
            // Removing a group that is not present does nothing.
            if (existRow != null)
            {
                _dsDetails.Security.RemoveSecurityRow(existRow);
            }
            _dsDetails.Security.AcceptChanges();
        }

        public void RemoveAllSecurityGroup()
        {
            _dsDetails.Security.Clear();
            _dsDetails.Security.AcceptChanges();
        }

        /// <summary>
        /// Return true if there is at least 1 security group with all permissions granted.
        /// </summary>
        public bool CheckIfAnySecurityGroupHasFullAccessRight()
        {
            return _dsDetails.CheckIfAnySecurityGroupHasFullAccessRight();
        }

        #endregion

        #region Updates

        /// <summary>
        /// dsExtraFields must not be null, because Update calls into it. dtOriginalSecurity may be
        /// null, in which case no group is unlinked.
        /// </summary>
        public void Save(TypedDataSet.FilingCabinetExtraFieldsTDSet dsExtraFields, List<int> unlinkedFields,
            BO.DMBusiness.TypedDataSet.FilingCabinetDetailTDSet.SecurityDataTable dtOriginalSecurity)
        {
            // Create runs first for a new cabinet so that Update has a real key for the extra
            // fields and security links.
            if (FilingCabinetId == BePrimaryKey.NULL_PRIMARY_KEY) Create();
            Update(dsExtraFields, unlinkedFields, dtOriginalSecurity);
        }

        private void Create()
        {
            try
            {
                SqlParameter[] parms = DataAccess.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddFilingCab");
                parms[0].Value = Name;
                // Only the name and the archived flag are sent on insert, and the other flags
                // reach the database through the Update that Save runs next.
                parms[1].Value = IsArchived;
                parms[2].Value = DBNull.Value;

                DataAccess.ExecSP(BoInit.DMConnectionString, "DM_pAddFilingCab", parms);

                // The new key comes back in the output parameter at index 2.
                FilingCabinetId = new BePrimaryKey((int)parms[2].Value);
            }
            catch (VALNEVIK.KM.Lib.Core.Data.DACException eMDA)
            {
                ValnevikLog.Debug("FilingCabinet.Create: " + eMDA.Message);
                throw eMDA;
            }
        }

        private void Update(BO.DMBusiness.TypedDataSet.FilingCabinetExtraFieldsTDSet dsExtraFields,
            List<int> unlinkedFields, BO.DMBusiness.TypedDataSet.FilingCabinetDetailTDSet.SecurityDataTable dtOriginalSecurity)
        {
            try
            {
                var parms = DataAccess.GetSpParameterSet(BoInit.DMConnectionString, "DM_pUpdateFilingCab");
                parms[0].Value = FilingCabinetId.ToInt();
                parms[1].Value = Name;
                parms[2].Value = IsArchived;
                parms[3].Value = IsActive;
                parms[4].Value = HasAssignment;
                parms[5].Value = IsAssignmentMandatory;

                // The three writes are separate calls, so if a later one throws, the earlier ones
                // have already been made.
                DataAccess.ExecSP(BoInit.DMConnectionString, "DM_pUpdateFilingCab",parms);

                // Update the Extra Field
                dsExtraFields.UpdateLinkedExtraFields(FilingCabinetId, unlinkedFields);

                // Update the Group Security.
                UpdateGroupSecurityToDB(dtOriginalSecurity);
            }
            catch (VALNEVIK.KM.Lib.Core.Data.DACException eMDA)
            {
                ValnevikLog.Debug("FilingCabinet.Update: " + eMDA.Message);
                throw eMDA;
            }
        }

        public void UpdateGroupSecurityToDB(BO.DMBusiness.TypedDataSet.FilingCabinetDetailTDSet.SecurityDataTable dtOriginalSecurity)
        {
            // First check what's being deleted.
            BePrimaryKey securityGroupId;
            // For example, with original groups 1 and 2 and current groups 2 and 3, group 1 is
            // unlinked here and then groups 2 and 3 are linked in the next loop.
            if (dtOriginalSecurity != null)
            {
                foreach (TypedDataSet.FilingCabinetDetailTDSet.SecurityRow oRow in dtOriginalSecurity)
                {
                    securityGroupId = new BePrimaryKey(oRow.SecurityGroupId);
                    // A group is unlinked only when it was in the original table and is no longer
                    // in the in-memory table.
                    if (GetSecurityGroup(securityGroupId) == null)
                    {
                        try
                        {
                            SqlParameter[] parms = DataAccess.GetSpParameterSet(BoInit.DMConnectionString,
                                "DM_pUnLinkSecurityGroupToFilingCabinet");
                            parms[0].Value = FilingCabinetId.ToInt();
                            parms[1].Value = securityGroupId.ToInt();

                            DataAccess.ExecSP(BoInit.DMConnectionString, "DM_pUnLinkSecurityGroupToFilingCabinet", parms);
                        }
                        catch (VALNEVIK.KM.Lib.Core.Data.DACException eMDA)
                        {
                            ValnevikLog.Debug("FilingCabinet.UpdateGroupSecurityToDB - unlink: " + eMDA.Message);
                            throw eMDA;
                        }
                    }
                }
            }


            // Every current group is sent with its permissions, whether it is new or unchanged, so
            // the link procedure receives all of them on each save.
            foreach (TypedDataSet.FilingCabinetDetailTDSet.SecurityRow row in _dsDetails.Security)
            {
                try
                {
                    var parms = DataAccess.GetSpParameterSet(BoInit.DMConnectionString, "DM_pLinkSecurityGroupToFilingCabinet");
                    parms[0].Value = FilingCabinetId.ToInt();
                    parms[1].Value = row.SecurityGroupId;
                    parms[2].Value = row.CanRead;
                    parms[3].Value = row.CanEdit;
                    parms[4].Value = row.CanDelete;
                    parms[5].Value = row.CanArchive;
                    parms[6].Value = row.CanCreate;

                    DataAccess.ExecSP(BoInit.DMConnectionString, "DM_pLinkSecurityGroupToFilingCabinet", parms);
                }
                catch (VALNEVIK.KM.Lib.Core.Data.DACException eMDA)
                {
                    ValnevikLog.Debug("FilingCabinet.UpdateGroupSecurityToDB - link: " + eMDA.Message);
                    throw eMDA;
                }
            }
        }

        public void DeleteFilingCabinet()
        {
            // CanDelete is not called first, so callers decide whether deletion is allowed.
            try
            {
                var parms = DataAccess.GetSpParameterSet(BoInit.DMConnectionString, "DM_pDeleteFilingCab");
                parms[0].Value = FilingCabinetId.ToInt();

                DataAccess.ExecSP(BoInit.DMConnectionString, "DM_pDeleteFilingCab",parms);
            }
            catch (VALNEVIK.KM.Lib.Core.Data.DACException eMDA)
            {
                ValnevikLog.Debug("FilingCabinet.DeleteFilingCabinet: " + eMDA.Message);
                throw eMDA;
            }
        }

        #endregion
    }
}
