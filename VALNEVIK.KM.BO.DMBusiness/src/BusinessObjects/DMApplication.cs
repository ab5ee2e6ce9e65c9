/*
 * Maps document-management applications between an enum, upper-case name strings and the database.
 * An instance holds an application key and a typed dataset of that application's details. The key
 * constructor, LoadFromDocumentType and LoadData fill the dataset. ApplicationString, Application
 * and DefaultOpenMode read its first row, falling back to an empty string, Unknown and the view
 * code when nothing is loaded. The static converters translate names both ways, and the static
 * lookups either call a stored procedure or load a temporary instance.
 */
using System;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    #region DMApplication

    public class DMApplication
    {
        /// <summary>
        /// The numeric values are set explicitly, so reordering the members does not change them.
        /// Archive and MAIL_MERGE have no name constant: ApplicationTypeToString returns an empty
        /// string for them, and StringToApplicationType never produces them.
        /// </summary>
        public enum ApplicationType
        {
            Excel = 0, Word = 1, Outlook = 2, Central = 3, PowerPoint=4, Other = 5, AdobeReader=6, Image=7, Visio=8,MSProject=9,
            Unknown=10, Archive=11, MAIL_MERGE=12
        }

        /// <summary>
        /// The name constants are upper case because StringToApplicationType upper-cases its input
        /// before matching. They also serve as case labels, so they must stay const and distinct.
        /// </summary>
        public const string APP_NAME_EXCEL = "EXCEL";
        public const string APP_NAME_WORD = "WORD";
        public const string APP_NAME_CENTRAL = "VALNEVIK FILE NOTE";
        public const string APP_NAME_OUTLOOK = "OUTLOOK";
        public const string APP_NAME_POWERPOINT = "POWERPOINT";

        /// <summary>
        /// We are also treating the image file types eg GIF, JPG etc
        /// These don't actually link to applications, but still need to be fitted into
        /// the application model that we have for simplicity.
        /// </summary>
        public const string APP_NAME_IMAGE = "IMAGE";
        public const string APP_NAME_ADOBEREADER = "ADOBEREADER";
        public const string APP_NAME_OTHER = "OTHER";

        public const string APP_NAME_VISIO = "VISIO";

        public const string APP_NAME_MSPROJECT = "MSPROJECT";

        /// <summary>
        /// These are open mode codes, and DefaultOpenMode falls back to the view code when no
        /// detail row is loaded.
        /// </summary>
        public const char Default_Open_Mode_View = 'V';
        public const char Default_Open_Mode_Edit = 'E';

        /// <summary>
        /// This stays null until a load succeeds, so every reader checks it for null and checks for
        /// an empty Details table before reading row 0.
        /// </summary>
        protected TypedDataSet.DMApplicationDetailTDSet _dsDetails;
        /// <summary>
        /// The key starts as the null key, which makes LoadData do nothing until a real key is set.
        /// </summary>
        protected BePrimaryKey _applicationID = BePrimaryKey.NULL_PRIMARY_KEY;

        #region Con(De)structor

        /// <summary>
        /// No details are loaded here, so ApplicationString is empty, Application is Unknown and
        /// DefaultOpenMode is the view code until a key is set and LoadData is called.
        /// </summary>
        public DMApplication()
        {
        }

        /// <summary>
        /// The details load straight away, and a load failure is logged by LoadData rather than
        /// escaping the constructor.
        /// </summary>
        public DMApplication(BePrimaryKey applicationID)
        {
            _applicationID = applicationID;
            LoadData();
        }

        #endregion Con(De)structor

        /// <summary>
        /// Setting the key does not reload the details, so call LoadData afterwards or the old
        /// details stay in place.
        /// </summary>
        public BePrimaryKey ApplicationKey
        {
            get { return _applicationID; }
            set { _applicationID = value; }
        }

        /// <summary>
        /// Load the application based on Document Type ID
        /// </summary>
        public void LoadFromDocumentType(BePrimaryKey documentTypeID)
        {
            // If the document type lookup throws, the key keeps its previous value and LoadData is
            // skipped. A failure inside LoadData is logged there, not here.
            try
            {
                _applicationID = TypedDataSet.DMApplicationDetailTDSet.
                    GetApplicationIDFromDocumentType(documentTypeID);

                LoadData();
            }
            catch (Exception e)
            {
                ValnevikLog.Error("DMApplication.LoadData, Error = " + e.Message);
            }
        }

        /// <summary>
        /// Load or Reload the data
        /// </summary>
        public void LoadData()
        {
            // Do not perform any action if the ID is null (eg New region)
            if (_applicationID.IsNull()) return;
            // A failed reload is logged and swallowed, which leaves any previously loaded dataset
            // unchanged.
            try
            {
                _dsDetails = TypedDataSet.DMApplicationDetailTDSet.GetDetails(_applicationID);
            }
            catch (Exception e)
            {
                ValnevikLog.Error("DMApplication.LoadData, Error = " + e.Message);
            }
        }

        public string ApplicationString
        {
            get
            {
                string result = string.Empty;
                // All three checks must pass before row 0 is read, and with no details the result
                // stays empty.
                if ((_dsDetails != null) && (_dsDetails.Tables.Count > 0) && (_dsDetails.Details.Count > 0))
                {
                    result = _dsDetails.Details[0].Application;
                }

                return result;
            }
        }

        /// <summary>
        /// The value is derived on each read from ApplicationString. For example, a stored value of
        /// "Word" is upper-cased to WORD and gives ApplicationType.Word.
        /// </summary>
        public ApplicationType Application
        {
            get
            {
                return StringToApplicationType(ApplicationString);
            }
        }

        public char DefaultOpenMode
        {
            get
            {
                char result = Default_Open_Mode_View;
                if ((_dsDetails != null) && (_dsDetails.Tables.Count > 0) && (_dsDetails.Details.Count > 0))
                {
                    result = _dsDetails.Details[0].DefaultOpenMode;
                }

                return result;
            }
        }

        /// <summary>
        /// Convert DMApplication.ApplicationType to application name as string.
        /// </summary>
        /// <param name="appType">Application Type</param>
        /// <returns>Appliation name</returns>
        public static string ApplicationTypeToString(ApplicationType appType)
        {
            string result = string.Empty;
            switch (appType)
            {
                    case ApplicationType.Excel:
                    {
                        result = APP_NAME_EXCEL;
                        break;
                    }
                    case ApplicationType.Word:
                    {
                        result = APP_NAME_WORD;
                        break;
                    }
                    case ApplicationType.Outlook:
                    {
                        result = APP_NAME_OUTLOOK;
                        break;
                    }
                    case ApplicationType.Central:
                    {
                        result = APP_NAME_CENTRAL;
                        break;
                    }
                    case ApplicationType.PowerPoint:
                    {
                        result = APP_NAME_POWERPOINT;
                        break;
                    }
                    case ApplicationType.Other:
                    {
                        result = APP_NAME_OTHER;
                        break;
                    }
                    case ApplicationType.AdobeReader:
                    {
                        result = APP_NAME_ADOBEREADER;
                        break;
                    }
                    case ApplicationType.Image:
                    {
                        result = APP_NAME_IMAGE;
                        break;
                    }
                case ApplicationType.Visio:
                    {
                        result = APP_NAME_VISIO;
                        break;
                    }
                    case ApplicationType.MSProject:
                    {
                        result = APP_NAME_MSPROJECT;
                        break;
                    }
                    // Unknown and any value not listed above, including Archive and MAIL_MERGE,
                    // give the empty string, which StringToApplicationType turns back into
                    // Unknown.
                    case ApplicationType.Unknown:
                    {
                        result = string.Empty;
                        break;
                    }
                    default:
                    {
                        result = string.Empty;
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Convert application name as string to DMApplication.ApplicationType.
        /// </summary>
        /// <param name="sApp">Application name</param>
        /// <returns>Application Type</returns>
        public static ApplicationType StringToApplicationType(string sApp)
        {
            // Unknown is the result for the empty string and for any name that matches no
            // constant.
            ApplicationType result = ApplicationType.Unknown;
            // A null argument passes this check and then fails at ToUpper with a
            // NullReferenceException, so callers must pass a string.
            if (sApp != string.Empty)
            {
                // Matching is case-insensitive through upper-casing, so "valnevik file note"
                // becomes "VALNEVIK FILE NOTE" and maps to Central.
                switch (sApp.ToUpper())
                {
                    case APP_NAME_EXCEL:
                        {
                            result = ApplicationType.Excel;
                            break;
                        }
                    case APP_NAME_WORD:
                        {
                            result = ApplicationType.Word;
                            break;
                        }
                    case APP_NAME_OUTLOOK:
                        {
                            result = ApplicationType.Outlook;
                            break;
                        }
                    case APP_NAME_CENTRAL:
                        {
                            result = ApplicationType.Central;
                            break;
                        }
                    case APP_NAME_POWERPOINT:
                        {
                            result = ApplicationType.PowerPoint;
                            break;
                        }
                    case APP_NAME_OTHER:
                        {
                            result = ApplicationType.Other;
                            break;
                        }
                    case APP_NAME_ADOBEREADER:
                        {
                            result = ApplicationType.AdobeReader;
                            break;
                        }
                    case APP_NAME_IMAGE:
                        {
                            result = ApplicationType.Image;
                            break;
                        }
                    case APP_NAME_VISIO:
                        {
                            result = ApplicationType.Visio;
                            break;
                        }
                    case APP_NAME_MSPROJECT:
                        {
                            result = ApplicationType.MSProject;
                            break;
                        }
                }
            }
            return result;
        }

        /// <summary>
        /// Get Application ID based on Application's name.
        /// </summary>
        public static int GetApplicationDocType(string appName)
        {
            // Null is rejected up front, while any other string, including an empty one, goes to
            // the stored procedure as is.
            if (appName == null)
            {
                throw new ArgumentNullException("appName");
            }

            int result = -1;
            try
            {
                // The parameters are positional, in the order returned for the procedure. Index 0
                // takes the name, and index 1 is set to DBNull before the call and read back
                // afterwards as the result.
                SqlParameter[] parms = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetAppDocType");
                parms[0].Value = appName;
                parms[1].Value = DBNull.Value;

                DAC.ExecSP(BoInit.DMConnectionString, "DM_pGetAppDocType", parms);
                // The cast needs the procedure to set the output to an int, and a DBNull value
                // here throws an InvalidCastException that the catch below does not handle.
                result = (int)parms[1].Value;
            }
            catch (VALNEVIK.KM.Lib.Core.Data.DACException eMDA)
            {
                ValnevikLog.Debug("FilingCabinet.Create: " + eMDA.Message);
                // Database errors are logged at debug level and passed on to the caller.
                throw eMDA;
            }

            return result;
        }

        /// <summary>
        /// Get the Application type by Application Id.
        /// </summary>
        /// <param name="appId">Application Id.</param>
        public static ApplicationType GetApplicationTypeById(BePrimaryKey appId)
        {
            // A full instance is built just to read its name, which costs one details load per
            // call. A null key or a failed load gives Unknown.
            DMApplication oApp = new DMApplication(appId);
            return StringToApplicationType(oApp.ApplicationString);
        }
    }
    #endregion DMApplication
}
