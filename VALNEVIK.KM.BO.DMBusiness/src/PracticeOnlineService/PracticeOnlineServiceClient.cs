/*
 * Publishes document versions as PDFs to a client portal through the CssContext host, then writes
 * the portal file ids back to the document store. PublishDocument sends one file directly.
 * PublishMultipleDocuments turns a batch into portal records, passes them to the host with a
 * progress callback, and hands the results to UpdatePublishedDocumentStatus. Both paths store the
 * portal file id on a version not yet marked as published and flag the document as having a
 * published version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VALNEVIK.AF.Core.DataObjects;
using VALNEVIK.AF.Core.DMAPI;
using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.BO.DMBusiness.PracticeOnlineService
{
    public class PracticeOnlineServiceClient
    {
        /// <summary>
        /// Returns whatever file id the host gives back. The version and document are only updated
        /// when that id is non-empty.
        /// </summary>
        public string PublishDocument(int clientId, DMDocument document, DocumentVersionInfo versionInfo, string fileLocation)
        {
            var publishFileSetting = new ClientPortalPublishFileSetting { ClientId = clientId,
                ContentType = "application/pdf",
                Name = document.Title,
                FileName = versionInfo.FileName,
                Metadata = new List<KeyValuePair<string, string>>(),
                Library = "Practice",
                Type = "General",
                Path = null
            };
            publishFileSetting.Metadata.Add(new KeyValuePair<string, string>("Document ID", document.DocumentId.ToString()));
            publishFileSetting.Metadata.Add(new KeyValuePair<string, string>("Document Version", versionInfo.VersionId.ToString()));

            var fileId = CssContext.Instance.Host.PublishFileToClientPortal(fileLocation, publishFileSetting);

            if (!String.IsNullOrEmpty(fileId))
            {
                // A version whose PublishedOnline is already true is left as it is. Otherwise
                // PublishedOnline is written as false and the portal id is stored. new Guid throws
                // FormatException if the host id is not a Guid.
                if (versionInfo.PublishedOnline == null || versionInfo.PublishedOnline == false)
                {
                    versionInfo.PublishedOnline = false;
                    versionInfo.PortalFileId = new Guid(fileId);
                    versionInfo.UpdateToDB();

                    // The document flag is saved only when it changes to true, so there is no
                    // needless UpdateDocument call.
                    if (document.AnyVersionPublishedOnline == null || document.AnyVersionPublishedOnline == false)
                    {
                        document.AnyVersionPublishedOnline = true;
                        document.UpdateDocument();
                    }
                }
            }
            return fileId;
        }

        public FilePublishedStatus IsDocumentPublished(Guid portalFileId)
        {
            return CssContext.Instance.Host.IsClientPortalFilePublished(portalFileId.ToString());
        }

        /// <summary>
        /// An empty list returns true without calling the host, and a missing host returns false.
        /// Otherwise the result is true when the host returns at least one result, even if none of
        /// them carries a portal file id.
        /// </summary>
        public bool PublishMultipleDocuments(int clientId, List<DMPublishFileInfo> publishDocuments,  Action<PortalPublishFileProgressStatus> progressCallback)
        {
            if (publishDocuments.Count == 0)
            {
                return true;
            }
            if (CssContext.Instance.Host == null)
            {
                return false;
            }
            var publishFileInfos = ConvertToPortalPublishFileInfoList(publishDocuments);
            var publishResults = CssContext.Instance.Host.PublishFilesToPortal(clientId, publishFileInfos, progressCallback);

            UpdatePublishedDocumentStatus(publishResults);

            return publishResults.Count > 0;
        }

        public PortalPublishFileInfo ConvertToPortalPublishFileInfo(DMPublishFileInfo docInfo)
        {
            // Id combines the document and version ids into one reference number.
            // UpdatePublishedDocumentStatus parses it back out of each result to find the version
            // to update.
            var publishFileSetting = new PortalPublishFileInfo
            {
                ContentType = "application/pdf",
                Name = docInfo.Document.Title,
                FileName = docInfo.VersionInfo.FileName,
                Metadata = new List<KeyValuePair<string, string>>(),
                Library = "Practice",
                LocalFileLocation = docInfo.FileLocation,
                Id = DMDocument.MakeReferenceNumber(docInfo.Document.DocumentId, docInfo.VersionInfo.VersionId),
                ClientId = docInfo.ClientId
            };
            publishFileSetting.Metadata.Add(new KeyValuePair<string, string>("Document ID", docInfo.Document.DocumentId.ToString()));
            publishFileSetting.Metadata.Add(new KeyValuePair<string, string>("Document Version", docInfo.VersionInfo.VersionId.ToString()));
            return publishFileSetting;
        }

        public List<PortalPublishFileInfo> ConvertToPortalPublishFileInfoList(List<DMPublishFileInfo> publishDocuments)
        {
            var result = new List<PortalPublishFileInfo>();
            foreach (var portalPublishFileInfo in publishDocuments)
            {
                result.Add(ConvertToPortalPublishFileInfo(portalPublishFileInfo));
            }
            return result;
        }

        public void UpdatePublishedDocumentStatus(List<PortalPublishFileResult> publishResults)
        {
            foreach (var result in publishResults)
            {
                // Results with no portal file id, or whose Id does not parse as a reference
                // number, are skipped.
                if (!String.IsNullOrEmpty(result.PortalFileId))
                {
                    BePrimaryKey docId = BePrimaryKey.NULL_PRIMARY_KEY;
                    BePrimaryKey verId = BePrimaryKey.NULL_PRIMARY_KEY;
                    if (DMDocument.ParseReferenceNumber(result.Id, ref docId, ref verId))
                    {
                        var document = new DMDocument(docId);
                        // The version is reloaded from its ids, and the same rule as in
                        // PublishDocument applies: a version already marked as published keeps its
                        // stored state.
                        var verInfo = new DocumentVersionInfo(docId, verId);
                        if (verInfo.PublishedOnline == null || verInfo.PublishedOnline == false)
                        {
                            verInfo.PublishedOnline = false;
                            verInfo.PortalFileId = new Guid(result.PortalFileId);
                            verInfo.UpdateToDB();

                            if (document.AnyVersionPublishedOnline == null || document.AnyVersionPublishedOnline == false)
                            {
                                document.AnyVersionPublishedOnline = true;
                                document.UpdateDocument();
                            }
                        }
                    }
                }
            }
        }

        public bool DownloadPortalFile(Guid? fileId, string saveAsFileName)
        {
            if (CssContext.Instance.Host == null)
            {
                return false;
            }
            // A null fileId is passed as an empty string, because Nullable ToString returns an
            // empty string when there is no value.
            return CssContext.Instance.Host.DownloadPortalFile(fileId.ToString(), saveAsFileName);
        }
    }
}
