// Stand-in for the maker's data access library (VALNEVIK.KM.Lib.Core.Data): the exception every failed database call throws.
using System;

namespace VALNEVIK.KM.Lib.Core.Data
{
    [Serializable]
    public class DACException : Exception
    {
        public DACException(string message)
            : base(message)
        {
        }

        public DACException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
