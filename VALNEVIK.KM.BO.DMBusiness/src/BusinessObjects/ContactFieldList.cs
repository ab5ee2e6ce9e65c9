/*
 * Builds a flat list of code/value fields for one contact from a stored procedure that returns two
 * result sets. Each column name becomes a field code, and the value in that column of the set's
 * first row becomes the field value. GetList runs the query and keeps the result in static fields
 * keyed by contact id, and InvalidateCache drops it. The indexers look fields up by position or by
 * code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class ContactFieldList : System.Collections.CollectionBase
    {
        /// <summary>
        /// m_list and m_contactId form a single cache entry shared by every caller; m_contactId
        /// only matters while m_list is not null.
        /// </summary>
        private static ContactFieldList m_list;
        private static int m_contactId;

        /// <summary>
        /// The list is cached in a static field with its contact id. Once built, it is returned for
        /// that contactId until InvalidateCache is called; another contactId queries again.
        /// </summary>
        public static ContactFieldList GetList(int contactId)
        {
            if (m_list != null && m_contactId == contactId)
            {
                return m_list;
            }

            // The list is built locally and cached only after the query completes, so a failed
            // call leaves the cache empty and the next call queries again.
            ContactFieldList list = new ContactFieldList();
            DataSet oDataSet = null;
            try
            {
                const string SP = "DM_pGetAusContact";

                //build SP params
                SqlParameter[] aParams = VALNEVIK.KM.Lib.Core.Data.DAC.GetSpParameterSet(BoInit.DMConnectionString, SP);

                // The contact id goes into the first parameter of the set that GetSpParameterSet
                // returns for the procedure.
                aParams[0].Value = contactId;

                oDataSet = VALNEVIK.KM.Lib.Core.Data.DAC.ExecSP(BoInit.DMConnectionString, SP, aParams);

                // Fewer than two tables leaves the list empty, and that empty list is still cached
                // below for this contact id.
                if (oDataSet != null && oDataSet.Tables.Count > 1)
                {
                    DataRow dr = null;
                    // Only the first row is read. With no rows, dr stays null, so each column
                    // still yields a field but its FieldValue is left unset.
                    if (oDataSet.Tables[0].Rows.Count > 0)
                    {
                        dr = oDataSet.Tables[0].Rows[0];
                    }

                    foreach (DataColumn column in oDataSet.Tables[0].Columns)
                    {
                        ContactField field = new ContactField();
                        field.FieldCode = column.ColumnName;
                        if (dr != null)
                        {
                            // A database null becomes an empty string through DBNull.ToString.
                            field.FieldValue = dr[column.ColumnName].ToString();
                        }

                        list.Add(field);
                    }

                    DataRow dr1 = null;
                    if (oDataSet.Tables[1].Rows.Count > 0)
                    {
                        dr1 = oDataSet.Tables[1].Rows[0];
                    }

                    // The second set's fields are appended after the first set's. A column name
                    // present in both yields two fields, and the string indexer returns the one
                    // from the first set.
                    foreach (DataColumn column in oDataSet.Tables[1].Columns)
                    {
                        ContactField field = new ContactField();
                        field.FieldCode = column.ColumnName;
                        if (dr1 != null)
                        {
                            field.FieldValue = dr1[column.ColumnName].ToString();
                        }

                        list.Add(field);
                    }
                }
            }
            catch (VALNEVIK.KM.Lib.Core.Data.DACException e)
            {
                VALNEVIK.KM.Lib.Core.ValnevikLog.Debug("ContactFieldList.GetList: " + e.Message);
                // Only DACException is logged before it is rethrown. Either way the cache fields
                // are not touched, so the previous entry survives.
                throw e;
            }

            m_list = list;
            m_contactId = contactId;
            return m_list;
        }

        public static void InvalidateCache()
        {
            m_list = null;
        }

        /// <summary>
        /// Linear scan with case-sensitive string equality; returns the first field whose code
        /// matches, or null when none does.
        /// </summary>
        public ContactField this[string code]
        {
            get
            {
                ContactField value = null;
                foreach (ContactField field in List)
                {
                    if (code == field.FieldCode)
                    {
                        value = field;
                        break;
                    }
                }
                return value;
            }
        }

        public ContactField this[int index]
        {
            get
            {
                return (ContactField)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        public int Add(ContactField value)
        {
            return List.Add(value);
        }

        public bool Contains(ContactField value)
        {
            return List.Contains(value);
        }

        public int IndexOf(ContactField value)
        {
            return List.IndexOf(value);
        }

        public void Remove(ContactField value)
        {
            List.Remove(value);
        }
    }
}
