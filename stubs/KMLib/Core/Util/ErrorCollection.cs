// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core.Util): a list of errors, each a message and optionally the control it concerns.
using System;
using System.Collections.ObjectModel;
using System.Text;

namespace VALNEVIK.KM.Lib.Core.Util
{
    [Serializable]
    public class Error
    {
        public Error(string field, string message)
        {
            Field = field;
            Message = message;
        }

        /// <summary>Name of the control (field) the error is about, or empty.</summary>
        public string Field { get; private set; }

        public string Message { get; private set; }

        public override string ToString()
        {
            return Message;
        }
    }

    [Serializable]
    public class ErrorCollection : Collection<Error>
    {
        public void Add(string message)
        {
            Add(new Error(string.Empty, message));
        }

        public void Add(string field, string message)
        {
            Add(new Error(field, message));
        }

        /// <summary>Appends all errors of another collection; null adds nothing.</summary>
        public void Add(ErrorCollection errors)
        {
            if (errors == null)
            {
                return;
            }
            foreach (Error error in errors)
            {
                Add(error);
            }
        }

        public bool IsEmpty()
        {
            return Count == 0;
        }

        /// <summary>All messages, one a line.</summary>
        public string GetAllErrorMessageString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Error error in this)
            {
                sb.AppendLine(error.Message);
            }
            return sb.ToString();
        }
    }
}
