/*
 * Holds saved migration mapping profiles in a typed table of id, name and XML text.
 * GetDMMigrationMappingProfile creates an empty set, puts the id into the procedure's parameter
 * set and lets the first result set flow through GetMapping into the typed table.
 * SetDMMigrationMappingProfile sends id, name and XML to a second procedure and reads no rows
 * back. Both log data layer failures at debug level and rethrow them. Unlike the filing cabinet
 * set, the table has no primary key, and only the id column rejects DBNull.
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
    /// The saved directory mapping profiles of document migration: an id, a name and the mapping as
    /// XML (id 1 holds the client mapping, id 2 the contact mapping).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DMMigrationMappingProfileTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Column names must match the procedure's result columns, since GetMapping maps each name
        /// onto itself, and InitVars finds the columns again by them.
        /// </summary>
        public const string DMMIGRATIONMAPPINGPROFILE_TABLE_NAME = "DMMigrationMappingProfile";
        public const string COL_MapId = "MapId";
        public const string COL_MapName = "MapName";
        public const string COL_MapXML = "MapXML";
        #endregion

        private DMMigrationMappingProfileDataTable tableDMMigrationMappingProfile;

        public DMMigrationMappingProfileTDSet()
        {
            this.DataSetName = "DMMigrationMappingProfileTDSet";
            this.tableDMMigrationMappingProfile = new DMMigrationMappingProfileDataTable();
            base.Tables.Add(this.tableDMMigrationMappingProfile);
        }

        public DMMigrationMappingProfileDataTable DMMigrationMappingProfile
        {
            get { return this.tableDMMigrationMappingProfile; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            DMMigrationMappingProfileTDSet cln = (DMMigrationMappingProfileTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // Yields null when the set has no table of that name, hence the guard before rebinding
            // the columns.
            this.tableDMMigrationMappingProfile = (DMMigrationMappingProfileDataTable)base.Tables[DMMIGRATIONMAPPINGPROFILE_TABLE_NAME];
            if (this.tableDMMigrationMappingProfile != null)
            {
                this.tableDMMigrationMappingProfile.InitVars();
            }
        }

        /// <summary>
        /// Returns the profile of the id; the table is empty when none is saved.
        /// </summary>
        public static DMMigrationMappingProfileTDSet GetDMMigrationMappingProfile(BePrimaryKey mapId)
        {
            DMMigrationMappingProfileTDSet tdSet = new DMMigrationMappingProfileTDSet();
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetMigrationMappingProfile");
                // The single parameter is filled by index, so the id must be the first parameter
                // of the set the data layer returns.
                parameters[0].Value = mapId.ToInt();
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetMigrationMappingProfile", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMMigrationMappingProfileTDSet.GetDMMigrationMappingProfile: " + dacEx.Message);
                // Rethrowing lets callers tell a failed read, which throws, from a missing
                // profile, which gives an empty table.
                throw dacEx;
            }
            return tdSet;
        }

        /// <summary>
        /// Saves the profile under the id, adding it or replacing the one saved before.
        /// </summary>
        public static void SetDMMigrationMappingProfile(BePrimaryKey mapId, string sMapName, string sMapXml)
        {
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pSetMigrationMappingProfile");
                // Index 0 takes the id, 1 the name and 2 the XML, so this order must match the
                // parameter set of the save procedure.
                parameters[0].Value = mapId.ToInt();
                parameters[1].Value = sMapName;
                parameters[2].Value = sMapXml;
                // This overload takes no data set or mapping: the procedure is run only for its
                // effect on the saved profile.
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pSetMigrationMappingProfile", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMMigrationMappingProfileTDSet.SetDMMigrationMappingProfile: " + dacEx.Message);
                throw dacEx;
            }
        }

        /// <summary>
        /// Result set n of the procedure (Table, Table1, ...) goes to the typed table; each result column
        /// is mapped to the column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // Only the first result set, Table, is mapped; a profile row arrives as MapId, MapName
            // and MapXML.
            return new DataTableMapping[] {
                new DataTableMapping("Table", DMMIGRATIONMAPPINGPROFILE_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_MapId, COL_MapId),
                    new DataColumnMapping(COL_MapName, COL_MapName),
                    new DataColumnMapping(COL_MapXML, COL_MapXML)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed table with one cached DataColumn field per column, built once by InitClass and
        /// rebound by InitVars after Clone.
        /// </summary>
        public class DMMigrationMappingProfileDataTable : TypedTableBase<DMMigrationMappingProfileRow>
        {
            private DataColumn columnMapId;
            private DataColumn columnMapName;
            private DataColumn columnMapXML;

            public DMMigrationMappingProfileDataTable()
            {
                this.TableName = DMMIGRATIONMAPPINGPROFILE_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn MapIdColumn
            {
                get { return this.columnMapId; }
            }

            public DataColumn MapNameColumn
            {
                get { return this.columnMapName; }
            }

            public DataColumn MapXMLColumn
            {
                get { return this.columnMapXML; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DMMigrationMappingProfileRow this[int index]
            {
                // Every row here is a DMMigrationMappingProfileRow because NewRowFromBuilder
                // creates them, so the cast holds.
                get { return (DMMigrationMappingProfileRow)this.Rows[index]; }
            }

            public DMMigrationMappingProfileRow NewDMMigrationMappingProfileRow()
            {
                return (DMMigrationMappingProfileRow)this.NewRow();
            }

            public void AddDMMigrationMappingProfileRow(DMMigrationMappingProfileRow row)
            {
                // With no unique constraint, a second row with the same MapId is accepted; only a
                // missing MapId is refused.
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                // InitVars points the copy's column fields at its own columns; CreateInstance
                // makes the base Clone return this typed class.
                DMMigrationMappingProfileDataTable cln = (DMMigrationMappingProfileDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new DMMigrationMappingProfileDataTable();
            }

            internal void InitVars()
            {
                this.columnMapId = base.Columns[COL_MapId];
                this.columnMapName = base.Columns[COL_MapName];
                this.columnMapXML = base.Columns[COL_MapXML];
            }

            private void InitClass()
            {
                this.columnMapId = new DataColumn(COL_MapId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMapId);
                this.columnMapName = new DataColumn(COL_MapName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMapName);
                this.columnMapXML = new DataColumn(COL_MapXML, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMapXML);
                // Only MapId rejects DBNull and no key is set, so there is no find-by-id helper;
                // MapName and MapXML may be DBNull, which the row getters turn into
                // StrongTypingException.
                this.columnMapId.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DMMigrationMappingProfileRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DMMigrationMappingProfileRow);
            }
        }

        public class DMMigrationMappingProfileRow : DataRow
        {
            private DMMigrationMappingProfileDataTable tableDMMigrationMappingProfile;

            internal DMMigrationMappingProfileRow(DataRowBuilder rb) : base(rb)
            {
                // The builder has already bound the row to its table, so the cast gives the typed
                // table the properties read their columns from.
                this.tableDMMigrationMappingProfile = (DMMigrationMappingProfileDataTable)this.Table;
            }

            public int MapId
            {
                // Once the row is in the table the column rules out DBNull here, but on a new row
                // before MapId is set the cast throws InvalidCastException.
                get { return (int)this[this.tableDMMigrationMappingProfile.MapIdColumn]; }
                set { this[this.tableDMMigrationMappingProfile.MapIdColumn] = value; }
            }

            public string MapName
            {
                get
                {
                    try
                    {
                        // Casting DBNull to string throws InvalidCastException, which is wrapped
                        // below; to read a possibly missing name without an exception, check
                        // IsNull on MapNameColumn first.
                        return (string)this[this.tableDMMigrationMappingProfile.MapNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MapName' in table 'DMMigrationMappingProfile' is DBNull.", e);
                    }
                }
                set { this[this.tableDMMigrationMappingProfile.MapNameColumn] = value; }
            }

            public string MapXML
            {
                get
                {
                    try
                    {
                        // Same guard as MapName: a DBNull XML raises StrongTypingException, so
                        // callers check IsNull on MapXMLColumn when a profile may lack XML.
                        return (string)this[this.tableDMMigrationMappingProfile.MapXMLColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MapXML' in table 'DMMigrationMappingProfile' is DBNull.", e);
                    }
                }
                set { this[this.tableDMMigrationMappingProfile.MapXMLColumn] = value; }
            }
        }
        #endregion
    }
}
