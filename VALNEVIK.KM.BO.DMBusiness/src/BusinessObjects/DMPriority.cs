/*
 * Pairs an approval priority's id with its description, both fixed when the object is built, and
 * offers three shared instances for the priorities stored with ids 1, 2 and 3.
 */
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    /// <summary>
    /// Priority of an approval, with the three predefined priorities stored by id.
    /// </summary>
    public class DMPriority
    {
        #region Predefined Priorities
        /// <summary>
        /// Built once, when the class is first used; the readonly field then returns that same
        /// instance on every access.
        /// </summary>
        public static readonly DMPriority Low = new DMPriority(new BePrimaryKey(1), "Low");

        public static readonly DMPriority Medium = new DMPriority(new BePrimaryKey(2), "Medium");

        public static readonly DMPriority High = new DMPriority(new BePrimaryKey(3), "High");
        #endregion

        private readonly BePrimaryKey _priorityId;
        private readonly string _description;

        public DMPriority(BePrimaryKey priorityId, string description)
        {
            _priorityId = priorityId;
            _description = description;
        }

        public BePrimaryKey DMPriorityId
        {
            get { return _priorityId; }
        }

        public string Description
        {
            get { return _description; }
        }
    }
}
