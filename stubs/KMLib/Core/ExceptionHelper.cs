// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core): text of an exception and its inner exceptions.
using System;
using System.Text;

namespace VALNEVIK.KM.Lib.Core
{
    public static class ExceptionHelper
    {
        /// <summary>The messages of the exception and its inner exceptions, one a line.</summary>
        public static string GetMessages(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                sb.AppendLine(e.Message);
            }
            return sb.ToString();
        }

        /// <summary>Type, message and stack trace of the exception and each inner exception.</summary>
        public static string GetExceptionDetails(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                sb.AppendLine(e.GetType().FullName + ": " + e.Message);
                if (e.StackTrace != null)
                {
                    sb.AppendLine(e.StackTrace);
                }
            }
            return sb.ToString();
        }
    }
}
