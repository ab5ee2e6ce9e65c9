/*
 * Loads the Document Manager's full list of applications into the Application table through
 * DM_pGetApplicationList. Each row holds an id, a name, a default open mode and an optional
 * default document type. SaveDefaultOpenMode writes the open mode and default type of one
 * application through DM_pUpdateApplicationDefault and returns nothing. GetApplicationId and
 * GetDefaultDocumentType are instance methods that search the rows already loaded in the set and
 * make no database call. The set and table build their schema between BeginInit and EndInit, cache
 * references to the table and columns, and refresh them with InitVars when cloned.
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
    /// Every application known to the Document Manager with its default open mode and default document type.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DMApplicationListSet : DataSet
    {
        #region Constants
        /// <summary>
        /// The constructor, InitVars and GetMapping all use this name, so the loaded rows reach the
        /// typed table.
        /// </summary>
        public const string APPLICATION_TABLE_NAME = "Application";

        public const string COL_ApplicationID = "ApplicationID";
        public const string COL_Application = "Application";
        public const string COL_DefaultOpenMode = "DefaultOpenMode";
        public const string COL_DefaultDocumentTypeId = "DefaultDocumentTypeId";
        #endregion

        /// <summary>
        /// Cached reference to the single table. InitClass sets it and InitVars refreshes it on a
        /// clone.
        /// </summary>
        private ApplicationDataTable tableApplication;

        public DMApplicationListSet()
        {
            // InitClass runs inside the BeginInit/EndInit pair that DataSet implements through
            // ISupportInitialize.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public ApplicationDataTable Application
        {
            get { return this.tableApplication; }
        }

        public override DataSet Clone()
        {
            DMApplicationListSet cln = (DMApplicationListSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Looks up the table by name and casts it. If the name is missing, the field becomes null
        /// and the column refresh is skipped.
        /// </summary>
        internal void InitVars()
        {
            this.tableApplication = (ApplicationDataTable)base.Tables[APPLICATION_TABLE_NAME];
            if (this.tableApplication != null)
            {
                this.tableApplication.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DMApplicationListSet";
            this.tableApplication = new ApplicationDataTable();
            base.Tables.Add(this.tableApplication);
        }

        #region Methods
        /// <summary>
        /// Returns every application.
        /// </summary>
        public static DMApplicationListSet GetApplicationList()
        {
            DMApplicationListSet tdSet = new DMApplicationListSet();
            try
            {
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetApplicationList");
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMApplicationListSet.GetApplicationList: " + dacEx.Message);
                // A bare throw rethrows the logged exception, so the caller gets no list.
                throw;
            }
            return tdSet;
        }

        /// <summary>
        /// Stores the application's default open mode and default document type (the null key
        /// clears the default type).
        /// </summary>
        public static void SaveDefaultOpenMode(BePrimaryKey applicationId, char defaultOpenMode, BePrimaryKey defaultDocumentTypeId)
        {
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pUpdateApplicationDefault");
                // The parameters are set by position: the code takes the first three entries to be
                // the id, the open mode and the default type.
                parameters[0].Value = applicationId.ToInt();
                // The char is sent as a one-character string.
                parameters[1].Value = defaultOpenMode.ToString();
                // The null key is stored as DBNull, which clears the application's default type.
                // Any other key is sent as its integer value.
                if (defaultDocumentTypeId.IsNull())
                {
                    parameters[2].Value = DBNull.Value;
                }
                else
                {
                    parameters[2].Value = defaultDocumentTypeId.ToInt();
                }
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pUpdateApplicationDefault", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMApplicationListSet.SaveDefaultOpenMode: " + dacEx.Message);
                // The failure is logged at debug level and passed on, so the caller knows the
                // update did not complete.
                throw;
            }
        }

        /// <summary>
        /// Returns the id of the application of that name (ignoring case), or the null key.
        /// </summary>
        public BePrimaryKey GetApplicationId(string sApplication)
        {
            // This is a linear scan over the loaded rows, and the first matching row wins, so of
            // two rows with the same name only the first is found. An empty table returns the null
            // key.
            foreach (ApplicationRow row in this.Application)
            {
                // Both sides are upper-cased, so "word" matches "Word". A null sApplication throws
                // NullReferenceException here, unless the table is empty.
                if (row.Application.ToUpper() == sApplication.ToUpper())
                {
                    return new BePrimaryKey(row.ApplicationID);
                }
            }
            return BePrimaryKey.NULL_PRIMARY_KEY;
        }

        /// <summary>
        /// Returns the application's default document type, or the null key when it has none.
        /// </summary>
        public BePrimaryKey GetDefaultDocumentType(BePrimaryKey applicationId)
        {
            foreach (ApplicationRow row in this.Application)
            {
                // The && order matters: IsDefaultDocumentTypeIdNull is checked before
                // DefaultDocumentTypeId is read, because that getter throws on DBNull. For
                // example, row 3 with a default type of 0 is passed over, because only ids above 0
                // count as a default.
                if (row.ApplicationID == applicationId.ToInt() && !row.IsDefaultDocumentTypeIdNull() && row.DefaultDocumentTypeId > 0)
                {
                    return new BePrimaryKey(row.DefaultDocumentTypeId);
                }
            }
            // Reached when no row has the id, or when the matching row has a null or non-positive
            // default type.
            return BePrimaryKey.NULL_PRIMARY_KEY;
        }

        private static DataTableMapping[] GetMapping()
        {
            // Maps "Table", the first result set, onto Application. The four result columns keep
            // their own names.
            return new DataTableMapping[] {
                new DataTableMapping("Table", APPLICATION_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_ApplicationID, COL_ApplicationID),
                    new DataColumnMapping(COL_Application, COL_Application),
                    new DataColumnMapping(COL_DefaultOpenMode, COL_DefaultOpenMode),
                    new DataColumnMapping(COL_DefaultDocumentTypeId, COL_DefaultDocumentTypeId)
                })
            };
        }
        #endregion

        #region Nested Class
        /// <summary>
        /// A typed table in which three columns refuse DBNull and DefaultDocumentTypeId allows it.
        /// Enumerating it yields ApplicationRow items, which the foreach loops in the search
        /// methods rely on.
        /// </summary>
        public class ApplicationDataTable : TypedTableBase<ApplicationRow>
        {
            private DataColumn columnApplicationID;
            private DataColumn columnApplication;
            private DataColumn columnDefaultOpenMode;
            private DataColumn columnDefaultDocumentTypeId;

            public ApplicationDataTable()
            {
                this.TableName = APPLICATION_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ApplicationIDColumn { get { return this.columnApplicationID; } }
            public DataColumn ApplicationColumn { get { return this.columnApplication; } }
            public DataColumn DefaultOpenModeColumn { get { return this.columnDefaultOpenMode; } }
            public DataColumn DefaultDocumentTypeIdColumn { get { return this.columnDefaultDocumentTypeId; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// The index runs over Rows in their current order, and an index outside 0 to Count - 1
            /// throws.
            /// </summary>
            public ApplicationRow this[int index]
            {
                get { return (ApplicationRow)this.Rows[index]; }
            }

            public override DataTable Clone()
            {
                // The copy receives new column objects, so InitVars fetches them by name to keep
                // the accessors pointing at the copy's columns.
                ApplicationDataTable cln = (ApplicationDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // DataTable.Clone creates the copy through this method, so the cast in Clone
                // succeeds.
                return new ApplicationDataTable();
            }

            internal void InitVars()
            {
                this.columnApplicationID = base.Columns[COL_ApplicationID];
                this.columnApplication = base.Columns[COL_Application];
                this.columnDefaultOpenMode = base.Columns[COL_DefaultOpenMode];
                this.columnDefaultDocumentTypeId = base.Columns[COL_DefaultDocumentTypeId];
            }

            private void InitClass()
            {
                this.columnApplicationID = new DataColumn(COL_ApplicationID, typeof(int));
                base.Columns.Add(this.columnApplicationID);
                this.columnApplication = new DataColumn(COL_Application, typeof(string));
                base.Columns.Add(this.columnApplication);
                // The open mode is stored as a char, matching the DefaultOpenMode property and the
                // char that SaveDefaultOpenMode takes.
                this.columnDefaultOpenMode = new DataColumn(COL_DefaultOpenMode, typeof(char));
                base.Columns.Add(this.columnDefaultOpenMode);
                this.columnDefaultDocumentTypeId = new DataColumn(COL_DefaultDocumentTypeId, typeof(int));
                base.Columns.Add(this.columnDefaultDocumentTypeId);
                // DefaultDocumentTypeId is left out of these lines on purpose, because an
                // application may have no default type, which IsDefaultDocumentTypeIdNull reports.
                this.columnApplicationID.AllowDBNull = false;
                this.columnApplication.AllowDBNull = false;
                this.columnDefaultOpenMode.AllowDBNull = false;
            }

            /// <summary>
            /// The table creates every row, loaded ones included, through this method, so each row
            /// is an ApplicationRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ApplicationRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ApplicationRow);
            }
        }

        public class ApplicationRow : DataRow
        {
            private ApplicationDataTable tableApplication;

            internal ApplicationRow(DataRowBuilder rb)
                : base(rb)
            {
                // The owning table is cast once so that the properties can reach its column
                // accessors.
                this.tableApplication = (ApplicationDataTable)this.Table;
            }

            public int ApplicationID
            {
                // On a row whose id has not been set, the cell holds DBNull and this cast throws
                // InvalidCastException. The same applies to Application and DefaultOpenMode.
                get { return (int)this[this.tableApplication.ApplicationIDColumn]; }
                set { this[this.tableApplication.ApplicationIDColumn] = value; }
            }

            public string Application
            {
                get { return (string)this[this.tableApplication.ApplicationColumn]; }
                set { this[this.tableApplication.ApplicationColumn] = value; }
            }

            public char DefaultOpenMode
            {
                get { return (char)this[this.tableApplication.DefaultOpenModeColumn]; }
                set { this[this.tableApplication.DefaultOpenModeColumn] = value; }
            }

            public int DefaultDocumentTypeId
            {
                get
                {
                    try
                    {
                        // A DBNull cell makes the unboxing throw InvalidCastException, which is
                        // rethrown as StrongTypingException with the original as inner exception.
                        // Call IsDefaultDocumentTypeIdNull first to avoid it.
                        return (int)this[this.tableApplication.DefaultDocumentTypeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DefaultDocumentTypeId' in table 'Application' is DBNull.", e);
                    }
                }
                set { this[this.tableApplication.DefaultDocumentTypeIdColumn] = value; }
            }

            public bool IsDefaultDocumentTypeIdNull()
            {
                // Checks the cell for DBNull without casting, so it is safe to call on any row
                // before the DefaultDocumentTypeId getter.
                return this.IsNull(this.tableApplication.DefaultDocumentTypeIdColumn);
            }
        }
        #endregion
    }
}
