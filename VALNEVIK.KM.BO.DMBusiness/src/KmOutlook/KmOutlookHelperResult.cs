using System.Collections.Generic;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.BO.DMBusiness.KmOutlook
{
    /// <summary>
    /// The reply of the email helper, written to and read back from its JSON output file: the
    /// errors met while running a command. No errors means the command succeeded.
    /// </summary>
    public class KmOutlookHelperResult
    {
        #region constructor
        public KmOutlookHelperResult()
        {
            Errors = new List<string>();
        }
        #endregion

        #region properties
        public List<string> Errors { get; set; }
        #endregion

        #region methods
        public void AddError(string error)
        {
            Errors.Add(error);
        }

        /// <summary>
        /// The errors as an ErrorCollection, in the order they were added.
        /// </summary>
        public ErrorCollection GetErrorCollection()
        {
            ErrorCollection errors = new ErrorCollection();
            foreach (string error in Errors)
            {
                errors.Add(error);
            }
            return errors;
        }
        #endregion
    }
}
