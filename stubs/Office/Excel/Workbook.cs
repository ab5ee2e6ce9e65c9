// Stand-in for an Excel workbook (Microsoft.Office.Interop.Excel.Workbook, Sheets, Worksheet, PageSetup): holds the file's content and saves it where asked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        private readonly Workbooks _owner;
        private readonly byte[] _content;
        private readonly Sheets _sheets = new Sheets();

        internal Workbook(Workbooks owner, string fullName, byte[] content)
        {
            _owner = owner;
            _content = content;
            FullName = fullName;
            // Each workbook gets one worksheet here, whatever the file holds; Excel takes the
            // sheets from the file or template.
            _sheets.Add(new Worksheet());
        }

        public string FullName { get; private set; }
        internal string Name { get { return Path.GetFileName(FullName); } }
        public Sheets Sheets { get { return _sheets; } }

        // Writes the workbook to Filename; a name without extension gets the one of the file format.
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            string fileName = Path.GetFullPath(Convert.ToString(Filename));
            if (Path.GetExtension(fileName) == string.Empty)
            {
                XlFileFormat format = (FileFormat == null || FileFormat == Missing.Value)
                    ? _owner.Application.DefaultSaveFormat : (XlFileFormat)FileFormat;
                fileName += (format == XlFileFormat.xlOpenXMLWorkbookMacroEnabled) ? ".xlsm" : ".xlsx";
            }
            // Writes the bytes the workbook was opened or copied with, unchanged, where Excel
            // writes the current workbook in the chosen format; footer edits never reach the file.
            File.WriteAllBytes(fileName, _content);
            FullName = fileName;
        }

        // Closes the workbook, first writing it when SaveChanges is true or xlSaveChanges.
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            bool save = (SaveChanges is bool && (bool)SaveChanges)
                || (SaveChanges is XlSaveAction && (XlSaveAction)SaveChanges == XlSaveAction.xlSaveChanges);
            if (save)
            {
                string fileName = (Filename is string) ? (string)Filename : FullName;
                File.WriteAllBytes(fileName, _content);
            }
            _owner.Remove(this);
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> _items = new List<Worksheet>();

        internal void Add(Worksheet sheet)
        {
            _items.Add(sheet);
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    public class Worksheet
    {
        public PageSetup PageSetup { get; } = new PageSetup();
    }

    public class PageSetup
    {
        public string LeftFooter { get; set; } = string.Empty;
    }
}
