// Stand-in for the maker's application framework (VALNEVIK.AF.Core.BusinessLogic.Helpers): Word document tasks done on the file itself, as no Word runs here.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;

namespace VALNEVIK.AF.Core.BusinessLogic.Helpers
{
    public class WordDocumentHelper
    {
        private const string WordNamespace = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private const int LinesPerPage = 60;
        private const int CharsPerLine = 95;

        /// <summary>
        /// Writes the text of a .docx document, paragraph by paragraph, as a plain A4 PDF
        /// (Helvetica 10pt); layout, pictures and tables are not kept.
        /// </summary>
        public void ExportWordToPdf(string wordFileName, string pdfFileName)
        {
            XmlDocument body = new XmlDocument();
            using (ZipArchive zip = new ZipArchive(File.OpenRead(wordFileName), ZipArchiveMode.Read))
            {
                ZipArchiveEntry entry = zip.GetEntry("word/document.xml");
                if (entry == null)
                {
                    throw new IOException(string.Format("{0} is not a Word (.docx) document.", wordFileName));
                }
                using (Stream s = entry.Open())
                {
                    body.Load(s);
                }
            }
            XmlNamespaceManager ns = new XmlNamespaceManager(body.NameTable);
            ns.AddNamespace("w", WordNamespace);

            List<string> lines = new List<string>();
            foreach (XmlNode paragraph in body.SelectNodes("//w:body//w:p", ns))
            {
                StringBuilder text = new StringBuilder();
                foreach (XmlNode t in paragraph.SelectNodes(".//w:t|.//w:tab|.//w:br", ns))
                {
                    text.Append(t.LocalName == "t" ? t.InnerText : t.LocalName == "tab" ? "    " : "\n");
                }
                foreach (string part in text.ToString().Split('\n'))
                {
                    string rest = part;
                    do
                    {
                        lines.Add(rest.Length > CharsPerLine ? rest.Substring(0, CharsPerLine) : rest);
                        rest = rest.Length > CharsPerLine ? rest.Substring(CharsPerLine) : string.Empty;
                    } while (rest.Length > 0);
                }
            }
            WritePdf(pdfFileName, lines);
        }

        private static void WritePdf(string pdfFileName, List<string> lines)
        {
            int pageCount = System.Math.Max(1, (lines.Count + LinesPerPage - 1) / LinesPerPage);
            List<string> objects = new List<string>();
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < pageCount; p++)
            {
                kids.AppendFormat("{0} 0 R ", 4 + p * 2);
            }
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add(string.Format("<< /Type /Pages /Kids [{0}] /Count {1} >>", kids, pageCount));
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int p = 0; p < pageCount; p++)
            {
                StringBuilder content = new StringBuilder("BT /F1 10 Tf 12 TL 50 800 Td\n");
                for (int i = p * LinesPerPage; i < lines.Count && i < (p + 1) * LinesPerPage; i++)
                {
                    content.AppendFormat("({0}) Tj T*\n", lines[i].Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)"));
                }
                content.Append("ET");
                objects.Add(string.Format("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {0} 0 R >>", 5 + p * 2));
                objects.Add(string.Format("<< /Length {0} >>\nstream\n{1}\nendstream", Latin1.GetByteCount(content.ToString()), content));
            }

            using (FileStream fs = new FileStream(pdfFileName, FileMode.Create, FileAccess.Write))
            {
                List<long> offsets = new List<long>();
                Write(fs, "%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(fs.Position);
                    Write(fs, string.Format("{0} 0 obj\n{1}\nendobj\n", i + 1, objects[i]));
                }
                long xref = fs.Position;
                StringBuilder tail = new StringBuilder();
                tail.AppendFormat("xref\n0 {0}\n0000000000 65535 f \n", objects.Count + 1);
                foreach (long offset in offsets)
                {
                    tail.AppendFormat("{0:D10} 00000 n \n", offset);
                }
                tail.AppendFormat("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", objects.Count + 1, xref);
                Write(fs, tail.ToString());
            }
        }

        private static readonly Encoding Latin1 = Encoding.GetEncoding(1252);

        private static void Write(Stream s, string text)
        {
            byte[] bytes = Latin1.GetBytes(text);
            s.Write(bytes, 0, bytes.Length);
        }
    }
}
