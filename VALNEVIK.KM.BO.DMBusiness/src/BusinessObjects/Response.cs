using System.Collections.Generic;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    /// <summary>
    /// The outcome of an operation that collects its problems instead of showing them.
    /// WasSuccessful stays false until the operation sets it.
    /// </summary>
    public class Response
    {
        public Response()
        {
            Errors = new List<string>();
            Warnings = new List<string>();
        }

        public bool WasSuccessful { get; set; }
        public List<string> Errors { get; private set; }
        public List<string> Warnings { get; private set; }
    }
}
