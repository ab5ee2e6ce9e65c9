// Stand-in for the maker's mail merge library (VALNEVIK.KM.MailMerge): merges Central's contact data into the merge fields of a Word (.docx) template, working on the file itself as no Word runs here.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Xml;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.MailMerge.Collection;

namespace VALNEVIK.KM.MailMerge
{
    /// <summary>
    /// Set SourceFileName, give the merge data, choose the contacts, set NewFileName, then
    /// CreateMergedDocument. Each MERGEFIELD of the template takes the value of the contact's
    /// column of that name (any case); with several contacts the template's body is repeated once
    /// per contact, a page break between each.
    /// </summary>
    public class MailMerge
    {
        private const string W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private DataTable _mergeData;
        private readonly List<Dictionary<string, string>> _records = new List<Dictionary<string, string>>();

        public string SourceFileName { get; set; }
        public string NewFileName { get; set; }

        /// <summary>The merge data: one row per contact with a ContactId column and one column per merge field.</summary>
        public void DocumentManagerCreateMailMergeFile(DataTable table)
        {
            _mergeData = table;
        }

        public void DocumentManagerMailMerge(ContactProfile cp)
        {
            _records.Clear();
            _records.Add(BuildRecord(cp, 0));
        }

        public void DocumentManagerMailMerge(ContactProfilesList contactProfiles)
        {
            _records.Clear();
            for (int i = 0; i < contactProfiles.Count; i++)
            {
                _records.Add(BuildRecord(contactProfiles[i], i));
            }
        }

        /// <summary>Writes NewFileName from the template; an empty collection means it was written.</summary>
        public ErrorCollection CreateMergedDocument()
        {
            ErrorCollection errors = new ErrorCollection();
            if (_records.Count == 0)
            {
                errors.Add("MailMerge: no contact to merge.");
                return errors;
            }
            try
            {
                File.Copy(SourceFileName, NewFileName, true);
                File.SetAttributes(NewFileName, FileAttributes.Normal);
                using (ZipArchive zip = new ZipArchive(new FileStream(NewFileName, FileMode.Open, FileAccess.ReadWrite), ZipArchiveMode.Update))
                {
                    ZipArchiveEntry entry = zip.GetEntry("word/document.xml");
                    if (entry == null)
                    {
                        throw new InvalidDataException("the template is not a Word (.docx) document");
                    }
                    XmlDocument doc = new XmlDocument();
                    doc.PreserveWhitespace = true;
                    using (Stream s = entry.Open())
                    {
                        doc.Load(s);
                    }
                    MergeBody(doc);
                    entry.Delete();
                    using (Stream s = zip.CreateEntry("word/document.xml").Open())
                    {
                        doc.Save(s);
                    }
                }
            }
            catch (Exception ex)
            {
                errors.Add(string.Format("MailMerge: cannot merge {0}: {1}", SourceFileName, ex.Message));
                if (!string.IsNullOrEmpty(NewFileName) && File.Exists(NewFileName))
                {
                    File.Delete(NewFileName);
                }
            }
            return errors;
        }

        /// <summary>Ends the merge and lets its data go; nothing is left open, so there is no window to show.</summary>
        public void FinaliseApplication(bool bVisible)
        {
            _mergeData = null;
            _records.Clear();
        }

        private Dictionary<string, string> BuildRecord(ContactProfile cp, int index)
        {
            Dictionary<string, string> record = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            DataRow row = FindRow(cp.ContactId, index);
            if (row != null)
            {
                foreach (DataColumn col in row.Table.Columns)
                {
                    record[col.ColumnName] = row[col] == DBNull.Value ? string.Empty : Convert.ToString(row[col]);
                }
            }
            // The document's own details, as given with the contact.
            SetIfGiven(record, "Title", cp.Title);
            SetIfGiven(record, "Author", cp.Author);
            SetIfGiven(record, "Salutation", cp.Salutation);
            SetIfGiven(record, "Address", cp.AddressText);
            SetIfGiven(record, "Reference", cp.Reference);
            record["DocumentId"] = cp.DocumentId.ToString();
            record["VersionId"] = cp.VersionId.ToString();
            return record;
        }

        private static void SetIfGiven(Dictionary<string, string> record, string field, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                record[field] = value;
            }
        }

        /// <summary>The contact's row; without a ContactId column, the row in the contact's position.</summary>
        private DataRow FindRow(int contactId, int index)
        {
            if (_mergeData == null)
            {
                return null;
            }
            if (_mergeData.Columns.Contains("ContactId"))
            {
                foreach (DataRow row in _mergeData.Rows)
                {
                    if (row["ContactId"] != DBNull.Value && Convert.ToInt32(row["ContactId"]) == contactId)
                    {
                        return row;
                    }
                }
                return null;
            }
            return index < _mergeData.Rows.Count ? _mergeData.Rows[index] : null;
        }

        private void MergeBody(XmlDocument doc)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("w", W);
            XmlNode body = doc.SelectSingleNode("/w:document/w:body", ns);
            XmlNode sectPr = body.SelectSingleNode("w:sectPr", ns);
            List<XmlNode> template = new List<XmlNode>();
            foreach (XmlNode node in body.ChildNodes)
            {
                if (node != sectPr)
                {
                    template.Add(node);
                }
            }
            foreach (XmlNode node in template)
            {
                body.RemoveChild(node);
            }

            for (int i = 0; i < _records.Count; i++)
            {
                if (i > 0)
                {
                    XmlElement pageBreak = doc.CreateElement("w", "br", W);
                    pageBreak.SetAttribute("type", W, "page");
                    body.InsertBefore(doc.CreateElement("w", "p", W), sectPr)
                        .AppendChild(doc.CreateElement("w", "r", W)).AppendChild(pageBreak);
                }
                foreach (XmlNode node in template)
                {
                    XmlNode copy = body.InsertBefore(node.CloneNode(true), sectPr);
                    MergeFields(doc, copy, ns, _records[i]);
                }
            }
        }

        /// <summary>Replaces simple and complex MERGEFIELD fields with runs holding the values.</summary>
        private static void MergeFields(XmlDocument doc, XmlNode part, XmlNamespaceManager ns, Dictionary<string, string> record)
        {
            foreach (XmlNode node in new List<XmlNode>(Nodes(part, ".//w:fldSimple", ns)))
            {
                XmlElement field = (XmlElement)node;
                string name = FieldName(field.GetAttribute("instr", W));
                if (name != null)
                {
                    field.ParentNode.ReplaceChild(CreateRun(doc, field.SelectSingleNode(".//w:rPr", ns), Value(record, name)), field);
                }
            }

            List<XmlNode> fieldRuns = null;
            string instr = string.Empty;
            int depth = 0;
            foreach (XmlNode run in new List<XmlNode>(Nodes(part, ".//w:r", ns)))
            {
                XmlElement fldChar = (XmlElement)run.SelectSingleNode("w:fldChar", ns);
                string type = fldChar == null ? null : fldChar.GetAttribute("fldCharType", W);
                if (type == "begin" && depth++ == 0)
                {
                    fieldRuns = new List<XmlNode>();
                    instr = string.Empty;
                }
                if (fieldRuns == null)
                {
                    continue;
                }
                fieldRuns.Add(run);
                if (depth == 1)
                {
                    foreach (XmlNode text in run.SelectNodes("w:instrText", ns))
                    {
                        instr += text.InnerText;
                    }
                }
                if (type == "end" && --depth == 0)
                {
                    string name = FieldName(instr);
                    if (name != null)
                    {
                        XmlNode first = fieldRuns[0];
                        first.ParentNode.InsertBefore(CreateRun(doc, first.SelectSingleNode("w:rPr", ns), Value(record, name)), first);
                        foreach (XmlNode r in fieldRuns)
                        {
                            r.ParentNode.RemoveChild(r);
                        }
                    }
                    fieldRuns = null;
                }
            }
        }

        private static IEnumerable<XmlNode> Nodes(XmlNode part, string xpath, XmlNamespaceManager ns)
        {
            foreach (XmlNode node in part.SelectNodes(xpath, ns))
            {
                yield return node;
            }
        }

        /// <summary>The field name of " MERGEFIELD  Name \* MERGEFORMAT " or of a quoted name; null for other fields.</summary>
        private static string FieldName(string instr)
        {
            string text = (instr ?? string.Empty).Trim();
            if (!text.StartsWith("MERGEFIELD", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            text = text.Substring("MERGEFIELD".Length).Trim();
            if (text.StartsWith("\""))
            {
                int close = text.IndexOf('"', 1);
                return close > 0 ? text.Substring(1, close - 1) : text.Substring(1);
            }
            int space = text.IndexOfAny(new[] { ' ', '\t' });
            return space > 0 ? text.Substring(0, space) : text;
        }

        private static string Value(Dictionary<string, string> record, string name)
        {
            string value;
            return record.TryGetValue(name, out value) ? value : string.Empty;
        }

        /// <summary>A run with the value; its line breaks become Word line breaks.</summary>
        private static XmlNode CreateRun(XmlDocument doc, XmlNode rPr, string value)
        {
            XmlElement run = doc.CreateElement("w", "r", W);
            if (rPr != null)
            {
                run.AppendChild(rPr.CloneNode(true));
            }
            string[] lines = value.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                {
                    run.AppendChild(doc.CreateElement("w", "br", W));
                }
                XmlElement t = doc.CreateElement("w", "t", W);
                t.SetAttribute("xml:space", "preserve");
                t.InnerText = lines[i];
                run.AppendChild(t);
            }
            return run;
        }
    }
}
