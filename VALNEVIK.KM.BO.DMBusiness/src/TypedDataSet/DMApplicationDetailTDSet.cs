/*
 * Handles the Document Manager's data about applications: GetDetails loads one application's id,
 * name and default open mode into the Details table through DM_pGetApplicationDetail.
 * GetApplicationIDFromDocumentType uses DM_pGetDocTypeApplicationId as a scalar call and returns a
 * key without filling any table. Both methods place the id in the first parameter of the set that
 * DAC returns, log a DACException at debug level and rethrow it. The set and the table build their
 * schema between BeginInit and EndInit and cache references to the table and its columns. The
 * Clone overrides refresh those references with InitVars.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The details of one application (Word, Excel, ...) known to the Document Manager.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DMApplicationDetailTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// The table constructor, InitVars and GetMapping all use this name, and the loaded rows
        /// arrive only while the three agree.
        /// </summary>
        public const string DETAILS_TABLE_NAME = "Details";

        public const string COL_ApplicationID = "ApplicationID";
        public const string COL_Application = "Application";
        public const string COL_DefaultOpenMode = "DefaultOpenMode";
        #endregion

        /// <summary>
        /// Cached reference to the Details table. InitClass sets it and InitVars resets it on a
        /// clone.
        /// </summary>
        private DetailsDataTable tableDetails;

        public DMApplicationDetailTDSet()
        {
            // InitClass runs between BeginInit and EndInit, the ISupportInitialize pair that
            // DataSet implements, so the schema is set up as one initialization.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public DetailsDataTable Details
        {
            get { return this.tableDetails; }
        }

        public override DataSet Clone()
        {
            DMApplicationDetailTDSet cln = (DMApplicationDetailTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Looks the table up by name and casts it to DetailsDataTable. When that name is missing,
        /// the field becomes null and the columns are left unrefreshed.
        /// </summary>
        internal void InitVars()
        {
            this.tableDetails = (DetailsDataTable)base.Tables[DETAILS_TABLE_NAME];
            if (this.tableDetails != null)
            {
                this.tableDetails.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DMApplicationDetailTDSet";
            this.tableDetails = new DetailsDataTable();
            base.Tables.Add(this.tableDetails);
        }

        #region Methods
        /// <summary>
        /// Returns the application's detail row.
        /// </summary>
        public static DMApplicationDetailTDSet GetDetails(BePrimaryKey applicationId)
        {
            DMApplicationDetailTDSet tdSet = new DMApplicationDetailTDSet();
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetApplicationDetail");
                // The code takes the first entry of the parameter set to be the application id.
                parameters[0].Value = applicationId.ToInt();
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetApplicationDetail", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMApplicationDetailTDSet.GetDetails: " + dacEx.Message);
                // A bare throw passes the same exception on after logging, so the caller gets no
                // set at all.
                throw;
            }
            return tdSet;
        }

        /// <summary>
        /// Returns the id of the application the document type belongs to, or the null key when
        /// the type has none.
        /// </summary>
        public static BePrimaryKey GetApplicationIDFromDocumentType(BePrimaryKey documentTypeId)
        {
            // This default is returned whenever the scalar is missing or DBNull.
            BePrimaryKey applicationId = BePrimaryKey.NULL_PRIMARY_KEY;
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetDocTypeApplicationId");
                parameters[0].Value = documentTypeId.ToInt();
                // ExecSPScalar returns one value. Both null and DBNull are checked, because a
                // result with no rows and a result holding NULL can each occur.
                object result = DAC.ExecSPScalar(BoInit.DMConnectionString, "DM_pGetDocTypeApplicationId", parameters);
                if (result != null && result != DBNull.Value)
                {
                    // An unboxing cast, so the scalar must be a boxed int. Any other type throws
                    // InvalidCastException, which the DACException handler does not catch.
                    applicationId = new BePrimaryKey((int)result);
                }
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMApplicationDetailTDSet.GetApplicationIDFromDocumentType: " + dacEx.Message);
                throw;
            }
            return applicationId;
        }

        private static DataTableMapping[] GetMapping()
        {
            // Maps "Table", the data adapter's name for the first result set, onto Details. Each
            // column keeps its own name.
            return new DataTableMapping[] {
                new DataTableMapping("Table", DETAILS_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_ApplicationID, COL_ApplicationID),
                    new DataColumnMapping(COL_Application, COL_Application),
                    new DataColumnMapping(COL_DefaultOpenMode, COL_DefaultOpenMode)
                })
            };
        }
        #endregion

        #region Nested Class
        /// <summary>
        /// A typed table with three columns that refuse DBNull. Enumerating it through
        /// TypedTableBase yields DetailsRow items.
        /// </summary>
        public class DetailsDataTable : TypedTableBase<DetailsRow>
        {
            private DataColumn columnApplicationID;
            private DataColumn columnApplication;
            private DataColumn columnDefaultOpenMode;

            public DetailsDataTable()
            {
                this.TableName = DETAILS_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ApplicationIDColumn { get { return this.columnApplicationID; } }
            public DataColumn ApplicationColumn { get { return this.columnApplication; } }
            public DataColumn DefaultOpenModeColumn { get { return this.columnDefaultOpenMode; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// The index runs over Rows in their current order. Outside 0 to Count - 1, Rows
            /// throws.
            /// </summary>
            public DetailsRow this[int index]
            {
                get { return (DetailsRow)this.Rows[index]; }
            }

            public override DataTable Clone()
            {
                DetailsDataTable cln = (DetailsDataTable)base.Clone();
                // Clone creates new column objects for the copy, so InitVars looks them up by name
                // to keep the accessors pointing at the copy.
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // DataTable.Clone builds the copy through this method, which makes the cast in
                // Clone valid.
                return new DetailsDataTable();
            }

            internal void InitVars()
            {
                this.columnApplicationID = base.Columns[COL_ApplicationID];
                this.columnApplication = base.Columns[COL_Application];
                this.columnDefaultOpenMode = base.Columns[COL_DefaultOpenMode];
            }

            private void InitClass()
            {
                // The column types (int, string, char) match the casts in DetailsRow. All three
                // columns refuse DBNull, so adding a row that lacks a value throws
                // NoNullAllowedException.
                this.columnApplicationID = new DataColumn(COL_ApplicationID, typeof(int));
                base.Columns.Add(this.columnApplicationID);
                this.columnApplication = new DataColumn(COL_Application, typeof(string));
                base.Columns.Add(this.columnApplication);
                // The open mode is a single char. A database value has to convert to char when it
                // is loaded into this column.
                this.columnDefaultOpenMode = new DataColumn(COL_DefaultOpenMode, typeof(char));
                base.Columns.Add(this.columnDefaultOpenMode);
                this.columnApplicationID.AllowDBNull = false;
                this.columnApplication.AllowDBNull = false;
                this.columnDefaultOpenMode.AllowDBNull = false;
            }

            /// <summary>
            /// The table creates every row through this method, including loaded rows, so each row
            /// is a DetailsRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DetailsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DetailsRow);
            }
        }

        public class DetailsRow : DataRow
        {
            private DetailsDataTable tableDetails;

            internal DetailsRow(DataRowBuilder rb)
                : base(rb)
            {
                // The owning table is cast once so that the properties can use its column
                // accessors.
                this.tableDetails = (DetailsDataTable)this.Table;
            }

            public int ApplicationID
            {
                // A row whose id has not been set holds DBNull, and this cast then throws
                // InvalidCastException. The other two properties fail in the same way.
                get { return (int)this[this.tableDetails.ApplicationIDColumn]; }
                set { this[this.tableDetails.ApplicationIDColumn] = value; }
            }

            public string Application
            {
                get { return (string)this[this.tableDetails.ApplicationColumn]; }
                set { this[this.tableDetails.ApplicationColumn] = value; }
            }

            public char DefaultOpenMode
            {
                get { return (char)this[this.tableDetails.DefaultOpenModeColumn]; }
                set { this[this.tableDetails.DefaultOpenModeColumn] = value; }
            }
        }
        #endregion
    }
}
