using System;
using System.Data;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    /// <summary>
    /// An employee loaded from the Employee table, with the DM roles kept in the employee settings.
    /// </summary>
    public class CentralEmployee
    {
        public const string COL_CONTACT_ID = "ContactId";
        public const string COL_EMPLOYEE_CODE = "EmployeeCode";
        public const string COL_DISPLAY_NAME = "DisplayName";

        protected BePrimaryKey _employeeID = BePrimaryKey.NULL_PRIMARY_KEY;
        protected BePrimaryKey _contactID = BePrimaryKey.NULL_PRIMARY_KEY;
        protected string _employeeCode = string.Empty;
        protected string _displayName = string.Empty;

        // Loading happens in the constructor, so every instance queries the database once unless
        // the id is null.
        public CentralEmployee(BePrimaryKey employeeID)
        {
            this._employeeID = employeeID;
            LoadEmployee();
        }

        public BePrimaryKey EmployeeID
        {
            get { return _employeeID; }
        }

        /// <summary>
        /// The employee's own contact; the null key when the employee was not found.
        /// </summary>
        public BePrimaryKey CentralContactId
        {
            get { return _contactID; }
        }

        public string EmployeeCode
        {
            get { return _employeeCode; }
        }

        public string DisplayName
        {
            get { return _displayName; }
        }

        /// <summary>
        /// Loads the employee. An unknown employee or a data-access error leaves the empty values.
        /// </summary>
        public void LoadEmployee()
        {
            if (_employeeID.IsNull())
            {
                return;
            }

            try
            {
                string SP_COMMAND = "DM_pGetEmployeeDetails";
                SqlParameter[] spParams =
                    DAC.GetSpParameterSet(BoInit.DMConnectionString, SP_COMMAND);
                spParams[0].Value = _employeeID.ToInt();

                DataSet ds = DAC.ExecSP(BoInit.DMConnectionString, SP_COMMAND, spParams);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    if (row[COL_CONTACT_ID] != DBNull.Value)
                    {
                        _contactID = new BePrimaryKey(Convert.ToInt32(row[COL_CONTACT_ID]));
                    }
                    _employeeCode = row[COL_EMPLOYEE_CODE] as string ?? string.Empty;
                    _displayName = row[COL_DISPLAY_NAME] as string ?? string.Empty;
                }
            }
            catch (DACException ex)
            {
                ValnevikLog.Error("CentralEmployee.LoadEmployee. Error = " + ex.Message);
            }
        }

        #region Static Methods

        /// <summary>
        /// True when the employee's IsDMAdministrator setting is "Yes".
        /// </summary>
        public static bool IsDMAdministrator(BePrimaryKey employeeId)
        {
            return DMEmployeeSetting.GetConfigurationBooleanValue(employeeId, DMEmployeeSetting.IS_DM_ADMINISTRATOR);
        }

        /// <summary>
        /// True when the employee's IsApprover setting is "Yes".
        /// </summary>
        public static bool IsApprover(BePrimaryKey employeeId)
        {
            return DMEmployeeSetting.GetConfigurationBooleanValue(employeeId, DMEmployeeSetting.IS_APPROVER);
        }

        #endregion
    }
}
