// Stand-in for the maker's intranet library (VALNEVIK.KM.Intranet.API): a new document made of an intranet standard laid on its stationery.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace VALNEVIK.KM.Intranet.API
{
    public class CombinedDocument
    {
        private const string W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private readonly IntranetController _intranet;

        public CombinedDocument(string connectionString)
        {
            _intranet = new IntranetController(connectionString);
        }

        /// <summary>
        /// Writes a new file (named by a new GUID, in targetFolder or else the temp folder) holding
        /// the stationery with the standard's body added to it, or a copy of the standard when there
        /// is no stationery; returns its path, or an empty string when the standard is unknown.
        /// Only the standard's text and layout come across, not its pictures.
        /// </summary>
        public string CreateCombinedDocument(int standardId, int stationeryId, string targetFolder)
        {
            DocumentInfo standard = _intranet.GetDocumentInfo(standardId);
            if (standard == null)
            {
                return string.Empty;
            }
            DocumentInfo stationery = stationeryId > 0 ? _intranet.GetDocumentInfo(stationeryId) : null;
            string store = _intranet.DocumentStoreLocation;
            string standardFile = Path.Combine(store, standard.PhysicalFileName);
            string baseFile = stationery != null ? Path.Combine(store, stationery.PhysicalFileName) : standardFile;

            string folder = string.IsNullOrEmpty(targetFolder) ? Path.GetTempPath() : targetFolder;
            string newFile = Path.Combine(folder, Guid.NewGuid() + Path.GetExtension(baseFile));
            File.Copy(baseFile, newFile);
            File.SetAttributes(newFile, FileAttributes.Normal);
            if (stationery != null)
            {
                AppendBody(standardFile, newFile);
            }
            return newFile;
        }

        /// <summary>Adds the body of the source .docx to the end of the target's body.</summary>
        private static void AppendBody(string sourceFile, string targetFile)
        {
            XmlDocument source = new XmlDocument();
            source.PreserveWhitespace = true;
            using (ZipArchive zip = new ZipArchive(File.OpenRead(sourceFile), ZipArchiveMode.Read))
            using (Stream s = zip.GetEntry("word/document.xml").Open())
            {
                source.Load(s);
            }
            using (ZipArchive zip = new ZipArchive(new FileStream(targetFile, FileMode.Open, FileAccess.ReadWrite), ZipArchiveMode.Update))
            {
                ZipArchiveEntry entry = zip.GetEntry("word/document.xml");
                XmlDocument target = new XmlDocument();
                target.PreserveWhitespace = true;
                using (Stream s = entry.Open())
                {
                    target.Load(s);
                }
                XmlNamespaceManager ns = new XmlNamespaceManager(target.NameTable);
                ns.AddNamespace("w", W);
                XmlNode body = target.SelectSingleNode("/w:document/w:body", ns);
                XmlNode sectPr = body.SelectSingleNode("w:sectPr", ns);
                XmlNamespaceManager sourceNs = new XmlNamespaceManager(source.NameTable);
                sourceNs.AddNamespace("w", W);
                // Pictures point into the source's own parts, which the target does not have.
                foreach (XmlNode picture in new List<XmlNode>(Nodes(source.SelectNodes("//w:drawing|//w:pict|//w:object", sourceNs))))
                {
                    picture.ParentNode.RemoveChild(picture);
                }
                foreach (XmlNode node in Nodes(source.SelectSingleNode("/w:document/w:body", sourceNs).ChildNodes))
                {
                    if (node.LocalName != "sectPr")
                    {
                        body.InsertBefore(target.ImportNode(node, true), sectPr);
                    }
                }
                entry.Delete();
                using (Stream s = zip.CreateEntry("word/document.xml").Open())
                {
                    target.Save(s);
                }
            }
        }

        private static IEnumerable<XmlNode> Nodes(XmlNodeList list)
        {
            foreach (XmlNode node in list)
            {
                yield return node;
            }
        }
    }
}
