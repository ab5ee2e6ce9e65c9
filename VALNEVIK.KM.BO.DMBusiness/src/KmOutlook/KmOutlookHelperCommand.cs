using System.Collections.Generic;

namespace VALNEVIK.KM.BO.DMBusiness.KmOutlook
{
    /// <summary>
    /// Describes one request for the email helper: what to do, its named arguments and an optional
    /// output file.
    /// </summary>
    public class KmOutlookHelperCommand
    {
        #region enums
        public enum CommandType
        {
            CreateNewMail,     // create a new email using attached intranet doc ids
            OpenMsgFile,       // open .msg file     
            SendNewEmail,      // return the string appatTo|SenderEmailAddress|SenderName|Subject to km
            CreateMailAndAttach,   // create new email and attach Km documents
        }
        #endregion

        #region constructor
        public KmOutlookHelperCommand()
        {
            // Starts with an empty dictionary so arguments can be added or read without a null
            // check.
            Arguments = new Dictionary<string, string>();
        }
        #endregion

        #region properties
        public CommandType Command { get; set; }
        public Dictionary<string, string> Arguments { get; set; }
        public string OutputFile { get; set; }
        #endregion

        #region methods
        /// <summary>
        /// get the argument's value for the key
        /// </summary>
        /// <param key="key"></param>
        /// <returns></returns>
        public string GetArgumentValue(string key)
        {
            // Returns null for an absent key, so callers cannot tell a missing argument from one
            // stored as null.
            if (Arguments.ContainsKey(key))
            {
                return Arguments[key];
            }
            return null;
        }

        /// <summary>
        /// add argument to the commnand
        /// </summary>
        /// <param key="key"></param>
        /// <param key="value"></param>
        /// <returns></returns>
        public bool AddArgumernt(string key, string value)
        {
            // The first value for a key wins; a duplicate key is refused with false rather than
            // overwriting it.
            if (Arguments.ContainsKey(key))
            {
                return false;
            }
            else
            {
                Arguments.Add(key, value);
                return true;
            }
        }
        #endregion
    }
}
