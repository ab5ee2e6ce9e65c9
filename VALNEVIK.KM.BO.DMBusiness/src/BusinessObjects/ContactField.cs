/*
 * Holds a field code and its value, with two column-name constants that match the property names.
 * A new instance starts with FieldValue as an empty string but FieldCode as null, so callers
 * comparing them must handle the two cases differently.
 */
using VALNEVIK.KM.Lib.Core;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class ContactField
    {
        #region Columns
        public const string COL_FieldCode = "FieldCode";
        public const string COL_FieldValue = "FieldValue";
        #endregion

        #region Properties
        public string FieldCode
        {
            get { return m_code; }
            set { m_code = value; }
        }

        public string FieldValue
        {
            get { return m_value; }
            set { m_value = value; }
        }

        string m_code;
        string m_value = string.Empty;
        #endregion
    }
}
