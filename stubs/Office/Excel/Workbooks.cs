// Stand-in for Excel's open workbook list (Microsoft.Office.Interop.Excel.Workbooks): adds, opens and finds workbooks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private readonly Application _app;
        private readonly List<Workbook> _open = new List<Workbook>();
        private int _newCount;

        internal Workbooks(Application app)
        {
            _app = app;
        }

        // A new workbook, copied from Template when a template file is given.
        public Workbook Add(object Template)
        {
            byte[] content = new byte[0];
            // A Template that is not an existing file gives an empty workbook here, where Excel
            // raises an error.
            if (Template is string && File.Exists((string)Template))
            {
                content = File.ReadAllBytes((string)Template);
            }
            _newCount++;
            Workbook wb = new Workbook(this, "Book" + _newCount, content);
            _open.Add(wb);
            return wb;
        }

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            string fullName = Path.GetFullPath(Filename);
            Workbook wb = new Workbook(this, fullName, File.ReadAllBytes(fullName));
            _open.Add(wb);
            return wb;
        }

        // An open workbook by its file name; an unknown name fails as Excel's bad index does.
        public Workbook this[object Index]
        {
            get
            {
                // An integer index is matched as a name here, so Workbooks[1] fails, whereas Excel
                // returns the first open workbook.
                string name = Convert.ToString(Index);
                Workbook wb = _open.Find(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase));
                if (wb == null)
                {
                    throw new COMException("Invalid index.", unchecked((int)0x8002000B));
                }
                return wb;
            }
        }

        internal Application Application { get { return _app; } }

        internal void Remove(Workbook wb)
        {
            _open.Remove(wb);
        }
    }
}
