// Stand-in for the maker's remote index client (VALNEVIK.KM.RemoteIndex.Client): no index server here, so the client
// indexes the documents in the store itself (DM tables through the DAC, file text through the file store) and searches them with Lucene.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Core;
using Lucene.Net.Analysis.Miscellaneous;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Lucene.Net.Util;
using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.Lib.FileStore;

namespace VALNEVIK.KM.RemoteIndex.Client
{
    public class RemoteIndexClient
    {
        public const int PAGE_SIZE = 200;

        private const string VERSIONS_SQL =
            "select v.documentid, v.versionid, v.referenceno, v.title, v.applicationtypename, v.islinked, v.checkedoutby, " +
            "v.contactid, v.contactname, v.author, v.authorname, v.datecreated, v.filenoteheaderid, v.isarchived, " +
            "(v.istrashed or v.versiontrashed) as istrashed, v.isapprovalrequired, v.assignmentcode, v.assignmentname, " +
            "v.subpath, v.filename, v.datemodified, " +
            "(select string_agg(coalesce(cv.categoryvalue, x.extravalue), ' ') from dm_documentextravalue x " +
            "left join dm_extrafieldcategoryvalue cv on cv.categoryvalueid = x.categoryvalueid " +
            "where x.documentid = v.documentid) as extrafields " +
            "from dm_vdocumentversion v order by v.documentid, v.versionid";

        private static readonly RemoteIndexClient _instance = new RemoteIndexClient();

        /// <summary>Text of each stored file, by document_version and the version's modified date.</summary>
        private readonly Dictionary<string, string> _contents = new Dictionary<string, string>();

        public static RemoteIndexClient Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Runs a query (Lucene syntax over documentid, ref, title, extrafields, contents, authorid,
        /// isarchived) and returns page n (from 1) of the hits, best first, with the login employee's
        /// read right on each.
        /// </summary>
        public SearchResultList Search(int n, string queryString)
        {
            Stopwatch searchWatch = Stopwatch.StartNew();
            DataTable versions = DAC.ExecSQL(BoInit.DMConnectionString, VERSIONS_SQL).Tables[0];
            Analyzer analyzer = CreateAnalyzer();
            SearchResultList results = new SearchResultList();
            using (RAMDirectory directory = new RAMDirectory())
            {
                using (IndexWriter writer = new IndexWriter(directory, new IndexWriterConfig(LuceneVersion.LUCENE_48, analyzer)))
                {
                    for (int i = 0; i < versions.Rows.Count; i++)
                    {
                        writer.AddDocument(ToIndexDocument(versions.Rows[i], i));
                    }
                }
                using (DirectoryReader reader = DirectoryReader.Open(directory))
                {
                    IndexSearcher searcher = new IndexSearcher(reader);
                    Query query = new QueryParser(LuceneVersion.LUCENE_48, "contents", analyzer).Parse(queryString);
                    TopDocs hits = searcher.Search(query, Math.Max(n * PAGE_SIZE, 1));
                    results.HitsCount = hits.TotalHits;
                    results.SearchTime = searchWatch.Elapsed;

                    Stopwatch convertWatch = Stopwatch.StartNew();
                    BePrimaryKey employeeKey = Central.Instance.LoginEmployeeKey;
                    Dictionary<int, bool> canRead = new Dictionary<int, bool>();
                    for (int i = (n - 1) * PAGE_SIZE; i < hits.ScoreDocs.Length; i++)
                    {
                        DataRow row = versions.Rows[searcher.Doc(hits.ScoreDocs[i].Doc).GetField("row").GetInt32Value().Value];
                        SearchResult result = ToSearchResult(row);
                        if (!canRead.ContainsKey(result.DocumentId))
                        {
                            canRead[result.DocumentId] = DMSecurity.GetDocumentSecurityForEmployee(employeeKey, result.DocumentKey).CanRead;
                        }
                        result.CanRead = canRead[result.DocumentId];
                        results.Add(result);
                    }
                    results.ConvertTime = convertWatch.Elapsed;
                }
            }
            return results;
        }

        /// <summary>Indexes the text of every version of the documents counter.Start..counter.End again.</summary>
        public void BatchAdd(BatchCounter counter)
        {
            for (int docId = counter.Start; docId <= counter.End; docId++)
            {
                DMDocument doc = new DMDocument(new BePrimaryKey(docId));
                for (int verId = 1; verId <= doc.MaxVersion; verId++)
                {
                    AddDocument(docId, verId);
                }
            }
        }

        /// <summary>Indexes the text of one document version again (e.g. after a new version is made).</summary>
        public void AddDocument(int documentId, int versionId)
        {
            DocumentVersionInfo version = new DocumentVersionInfo(new BePrimaryKey(documentId), new BePrimaryKey(versionId));
            if (version.Exists)
            {
                lock (_contents)
                {
                    _contents.Remove(ContentKey(documentId, versionId, version.DateModified));
                }
                GetContents(documentId, versionId, version.DateModified, version.SubPath, version.FileName);
            }
        }

        private static Analyzer CreateAnalyzer()
        {
            // Ids and flags are whole terms; the text fields are analysed as the form's parser does.
            KeywordAnalyzer keyword = new KeywordAnalyzer();
            return new PerFieldAnalyzerWrapper(new StandardAnalyzer(LuceneVersion.LUCENE_48),
                new Dictionary<string, Analyzer>
                {
                    { "documentid", keyword }, { "ref", keyword }, { "authorid", keyword }, { "isarchived", keyword }
                });
        }

        private Document ToIndexDocument(DataRow row, int rowIndex)
        {
            int docId = Convert.ToInt32(row["documentid"]);
            int verId = Convert.ToInt32(row["versionid"]);
            DateTime modified = row["datemodified"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["datemodified"]);
            Document doc = new Document();
            doc.Add(new StoredField("row", rowIndex));
            doc.Add(new StringField("documentid", docId.ToString(), Field.Store.NO));
            doc.Add(new StringField("ref", Convert.ToString(row["referenceno"]), Field.Store.NO));
            doc.Add(new StringField("authorid", Convert.ToString(row["author"]), Field.Store.NO));
            doc.Add(new StringField("isarchived", Convert.ToBoolean(row["isarchived"]) ? "1" : "0", Field.Store.NO));
            doc.Add(new TextField("title", Convert.ToString(row["title"]), Field.Store.NO));
            doc.Add(new TextField("extrafields", Convert.ToString(row["extrafields"]), Field.Store.NO));
            doc.Add(new TextField("contents", GetContents(docId, verId, modified,
                Convert.ToString(row["subpath"]), Convert.ToString(row["filename"])), Field.Store.NO));
            return doc;
        }

        private static SearchResult ToSearchResult(DataRow row)
        {
            return new SearchResult
            {
                DocumentId = Convert.ToInt32(row["documentid"]),
                VersionId = Convert.ToInt32(row["versionid"]),
                ReferenceNo = Convert.ToString(row["referenceno"]),
                Title = Convert.ToString(row["title"]),
                ApplicationTypeName = Convert.ToString(row["applicationtypename"]),
                Linked = Convert.ToBoolean(row["islinked"]),
                CheckedOutBy = ToInt(row["checkedoutby"]),
                ContactId = ToInt(row["contactid"]),
                ContactName = Convert.ToString(row["contactname"]),
                AuthorId = ToInt(row["author"]),
                AuthorName = Convert.ToString(row["authorname"]),
                DateCreated = row["datecreated"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["datecreated"]),
                FileNoteHeaderId = ToInt(row["filenoteheaderid"]),
                IsArchived = Convert.ToBoolean(row["isarchived"]),
                IsTrashed = Convert.ToBoolean(row["istrashed"]),
                IsApprovalRequired = Convert.ToBoolean(row["isapprovalrequired"]),
                AssignmentCode = Convert.ToString(row["assignmentcode"]),
                AssignmentNameRight = Convert.ToString(row["assignmentname"])
            };
        }

        private static int ToInt(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        private static string ContentKey(int docId, int verId, DateTime modified)
        {
            return string.Format("{0}_{1}_{2}", docId, verId, modified.Ticks);
        }

        /// <summary>
        /// The text of a stored file, copied out of the file store once per modification: plain text
        /// files as they are, Office Open XML files (docx, xlsx, pptx) by the text of their parts.
        /// Other files (and file notes, which have no file) give no text.
        /// </summary>
        private string GetContents(int docId, int verId, DateTime modified, string subPath, string fileName)
        {
            string key = ContentKey(docId, verId, modified);
            lock (_contents)
            {
                if (_contents.ContainsKey(key))
                {
                    return _contents[key];
                }
            }
            string text = string.Empty;
            bool read = true;
            string ext = Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant();
            bool isText = ext == ".txt" || ext == ".csv" || ext == ".htm" || ext == ".html" || ext == ".xml" || ext == ".rtf";
            bool isOpenXml = ext == ".docx" || ext == ".xlsx" || ext == ".pptx";
            if (isText || isOpenXml)
            {
                string tempFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
                // The file store's messages are turned off while indexing, as the migration does:
                // a file that cannot be copied is only logged.
                FileStoreManager.GetInstance().ShowErrorMessageEnabled = false;
                try
                {
                    if (FileStoreManager.GetInstance().FileStore.CopyFileFromFileStore(
                        DocumentManager.DMFileStorePath(), subPath, fileName, tempFile))
                    {
                        text = isText ? File.ReadAllText(tempFile) : ReadOpenXmlText(tempFile);
                    }
                    else
                    {
                        read = false;
                    }
                }
                catch (Exception ex)
                {
                    ValnevikLog.Error(string.Format("Cannot index the text of {0}: {1}", fileName, ex.Message));
                    read = false;
                }
                finally
                {
                    FileStoreManager.GetInstance().ShowErrorMessageEnabled = true;
                    if (File.Exists(tempFile))
                    {
                        File.Delete(tempFile);
                    }
                }
            }
            // A file that could not be read is tried again at the next search.
            if (read)
            {
                lock (_contents)
                {
                    _contents[key] = text;
                }
            }
            return text;
        }

        private static string ReadOpenXmlText(string file)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            using (ZipArchive zip = ZipFile.OpenRead(file))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    if (entry.FullName.EndsWith(".xml") && (entry.FullName.StartsWith("word/")
                        || entry.FullName == "xl/sharedStrings.xml" || entry.FullName.StartsWith("ppt/slides/")))
                    {
                        using (StreamReader reader = new StreamReader(entry.Open()))
                        {
                            text.Append(Regex.Replace(reader.ReadToEnd(), "<[^>]+>", " ")).Append(' ');
                        }
                    }
                }
            }
            return text.ToString();
        }
    }
}
