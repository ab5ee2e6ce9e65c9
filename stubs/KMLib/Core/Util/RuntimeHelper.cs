// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core.Util): where the installed programs of the workstation are.
using System;

namespace VALNEVIK.KM.Lib.Core.Util
{
    public static class RuntimeHelper
    {
        /// <summary>The folder of the intranet workstation programs: here, installed beside the running program.</summary>
        public static string GetIntranetWorkstationFolder()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
