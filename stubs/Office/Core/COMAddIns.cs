// Stand-in for Office's COM add-in list (Microsoft.Office.Core.COMAddIns / COMAddIn) of a host application.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public class COMAddIns
    {
        // The add-ins installed in the stand-in host; none is installed here.
        private readonly List<COMAddIn> _addIns = new List<COMAddIn>();

        // Looks an add-in up by its ProgID; null when it is not installed.
        public COMAddIn Item(ref object Index)
        {
            string progId = Convert.ToString(Index);
            return _addIns.Find(a => string.Equals(a.ProgId, progId, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class COMAddIn
    {
        internal string ProgId;

        // The add-in's automation object.
        public object Object { get; set; }
    }
}
