/*
 * Produces a merged document for one contact or for a list of contacts. It builds an XML context
 * from the contact data and asks the remote host for the merge table, then drives the mail-merge
 * engine to write a new file named after the source with a contact id appended. Before the host
 * call, a DataSet of contact extra-field names and responsibility types is rebuilt and sent to the
 * host together with optional report parameters. Both ExecuteMailMerge overloads share one engine
 * instance and run the same sequence: create merge file, merge, set new file name, create
 * document, finalise. Exceptions raised in that sequence are logged and returned as entries in an
 * ErrorCollection.
 */
using System;
using System.Collections.Generic;
using System.Data;

using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.MailMerge;
using VALNEVIK.KM.MailMerge.Collection;
using VALNEVIK.KM.Lib.Core.Util;


using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;

using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class DocumentMailMerge
    {
        #region --- Fields ---

        /// <summary>
        /// One engine instance is reused by every call, so the SourceFileName and NewFileName set
        /// by one call stay on it until the next call overwrites them.
        /// </summary>
        private MailMerge.MailMerge _mailMerge;
        /// <summary>
        /// Fixed at construction and read only in RetrieveCentralMailMergeTable.
        /// </summary>
        private MergeType _mmType;
        /// <summary>
        /// Null until RetrieveCentralMailMergeTable runs with a host available; that method
        /// replaces it with a new DataSet on each run.
        /// </summary>
        private DataSet _extraFieldsAndResponsibilities = null;
        /// <summary>
        /// Name of the outgoing table and also of the table read from the central extra-fields
        /// typed set.
        /// </summary>
        private const string EXTRAFIELDS_TABLE = "ExtraFields";
        private const string RESPONSIBILITIES_TABLE = "ResponsibilityType";

        #endregion

        /// <summary>
        /// Numbering starts at 1, so Contact is 2; that int is wrapped in a BePrimaryKey to select
        /// which group's extra fields are fetched.
        /// </summary>
        enum CentralGroupTypes
        {
            Assignment = 1,
            Contact,
            Emplooyee,
            Supplier,
            Client,
            Campaign
        }

        public DocumentMailMerge()
        {
            _mailMerge = new MailMerge.MailMerge();
            _mmType = MergeType.Word;
        }

        public DocumentMailMerge(MergeType mmType)
        {
            _mailMerge = new MailMerge.MailMerge();
            _mmType = mmType;
        }

        /// <summary>
        /// Single-contact overload: an empty sourceFileName or a null cp skips all work and returns
        /// one error, and on success cp.FileName receives the generated path.
        /// </summary>
        public ErrorCollection ExecuteMailMerge(string sourceFileName
                                                , ContactProfile cp
                                                , string xmlAddressRelationships
                                                , DataTable reportData
                                                , MailMergeReportInfo reportInfo)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("DM::DocumentMailMerge:: ExecuteMailMerge start"));
            ErrorCollection errors = new ErrorCollection();
            if (sourceFileName != string.Empty
                && cp != null)
            {
                PrecedenceBusinessLogic precedenceBL = new PrecedenceBusinessLogic();
                _mailMerge.SourceFileName = sourceFileName;
                System.Diagnostics.Trace.WriteLine(string.Format("DM::DocumentMailMerge:: ExecuteMailMerge SourceFileName = {0}", sourceFileName));
                try
                {
                    string context = precedenceBL.BuildXmlContext(cp, xmlAddressRelationships);
                    // A null table means no remote host is set, so nothing is merged and an error
                    // entry is added instead.
                    DataTable table = RetrieveCentralMailMergeTable(context, reportData, reportInfo);
                    if (table != null)
                    {
                        // The merge file must be created from the table before
                        // DocumentManagerMailMerge runs against it.
                        _mailMerge.DocumentManagerCreateMailMergeFile(table);
                        table = null;
                        _mailMerge.DocumentManagerMailMerge(cp);
                        // The output sits beside the source with the contact id appended, e.g.
                        // "C:\Docs\Letter.docx" with ContactId 42 gives "C:\Docs\Letter_42.docx".
                        _mailMerge.NewFileName = AppendFileName(sourceFileName, cp.ContactId.ToString());
                        System.Diagnostics.Trace.WriteLine(string.Format("DM::DocumentMailMerge:: DocumentMailMerge.ExecuteMailMerge - VALNEVIK.KM.MailMerge.CreateMergedDocument Start"));
                        errors = _mailMerge.CreateMergedDocument();
                        System.Diagnostics.Trace.WriteLine(string.Format("DM::DocumentMailMerge:: DocumentMailMerge.ExecuteMailMerge - VALNEVIK.KM.MailMerge.CreateMergedDocument Done"));
                        // The profile's FileName is updated only when CreateMergedDocument reports
                        // no errors, so callers keep the old value on failure.
                        if (errors.Count == 0)
                        {
                            cp.FileName = _mailMerge.NewFileName.ToString();
                        }
                    }
                    else
                    {
                        errors.Add("ExecuteMailMerge. Error: Central is not accessable remotely");
                    }
                    // Finalise runs on the normal path whether or not a table was found; the catch
                    // block repeats it because an exception skips this line.
                    _mailMerge.FinaliseApplication(false);
                }
                catch (Exception caught)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("DM::DocumentMailMerge:: ExecuteMailMerge - Error Exception -{0}, Stack = {1}", caught.Message, caught.StackTrace));
                    ValnevikLog.Error("ExecuteMailMerge. Error: " + caught.Message);
                    errors.Add("ExecuteMailMerge errors: " + caught.Message);
                    // A failure while finalising is swallowed so that the original exception's
                    // message is the one returned.
                    try { _mailMerge.FinaliseApplication(false); } catch (Exception) { }
                }
            }
            else
            {
                ValnevikLog.Error("ExecuteMailMerge. Error: No source file for mailmerge provided");
                errors.Add("ExecuteMailMerge. Error: No source file for mailmerge provided");
            }

            return errors;
        }

        /// <summary>
        /// List overload: all profiles go into one merged document, and linkContact supplies both
        /// the id in the output name and the profile whose FileName receives the result; a null
        /// linkContact fails like a missing source file.
        /// </summary>
        public ErrorCollection ExecuteMailMerge(string sourceFileName
                                                , ContactProfilesList contactProfiles
                                                , string xmlAddressRelationships
                                                , DataTable reportData
                                                , ContactProfile linkContact
                                                , MailMergeReportInfo reportInfo)
        {
            ErrorCollection errors = new ErrorCollection();
            if (sourceFileName != string.Empty && contactProfiles != null && linkContact != null)
            {
                _mailMerge.SourceFileName = sourceFileName;

                PrecedenceBusinessLogic precedenceBL = new PrecedenceBusinessLogic();

                try
                {
                    string context = precedenceBL.BuildXmlContext(contactProfiles, xmlAddressRelationships);
                    DataTable table = RetrieveCentralMailMergeTable(context, reportData, reportInfo);
                    if (table != null)
                    {
                        _mailMerge.DocumentManagerCreateMailMergeFile(table);
                        _mailMerge.DocumentManagerMailMerge(contactProfiles);
                        _mailMerge.NewFileName = AppendFileName(sourceFileName, linkContact.ContactId.ToString());
                        errors = _mailMerge.CreateMergedDocument();
                        if (errors.Count == 0)
                        {
                            linkContact.FileName = _mailMerge.NewFileName.ToString();
                        }
                    }
                    else
                    {
                        errors.Add("ExecuteMailMerge. Error: Central is not accessable remotely.");
                    }
                    _mailMerge.FinaliseApplication(false);
                }
                catch (Exception caught)
                {
                    ValnevikLog.Error("ExecuteMailMerge. Error: " + caught.Message);
                    errors.Add("ExecuteMailMerge errors: " + caught.Message);
                    try { _mailMerge.FinaliseApplication(false); } catch (Exception) { }
                }
            }
            else
            {
                ValnevikLog.Error("ExecuteMailMerge. Error: No source file for mailmerge provided.");
                errors.Add("ExecuteMailMerge. Error: No source file for mailmerge provided");
            }

            return errors;
        }

        /// <summary>
        /// Returns null without contacting anything when CssContext has no host; otherwise the
        /// lookup tables are rebuilt before the host call.
        /// </summary>
        public DataTable RetrieveCentralMailMergeTable(string context, DataTable reportData, MailMergeReportInfo reportInfo)
        {
            DataTable dt;
            if (CssContext.Instance.Host != null)
            {
                // A new DataSet on every call keeps rows from earlier calls from piling up, and
                // each table is added before it is filled because the retrieve methods look tables
                // up by name.
                _extraFieldsAndResponsibilities = new DataSet();
                AddExtraFieldsTable();
                if (_mmType == MergeType.Word)
                {
                    // Both branches request the Contact group's extra fields.
                    RetrieveExtraFields(CentralGroupTypes.Contact);
                }
                else
                {
                    RetrieveExtraFields(CentralGroupTypes.Contact);
                }
                AddResponsibilitiesTable();
                RetrieveResponsibilities();

                PropertyBag reportParams = new PropertyBag();

                // Without reportInfo an empty PropertyBag is still passed to the host.
                if (reportInfo != null)
                {
                    reportParams.Add("ReportId", reportInfo.ReportId);
                    reportParams.Add("ReportEndDate", reportInfo.ReportEndDate);
                    reportParams.Add("ReportStartDate", reportInfo.ReportStartDate);
                }

                dt = CssContext.Instance.Host.GetMailMergeData(context, reportData, _extraFieldsAndResponsibilities, reportParams);
            }
            else
            {
                ValnevikLog.Error("ExecuteMailMerge. Error: Central is not accessable remotely.");
                dt = null;
            }

            return dt;
        }

        private void AddExtraFieldsTable()
        {
            // ExtraFieldId is typed int and FieldName takes the default string type, matching the
            // values copied in RetrieveExtraFields.
            DataTable dt = _extraFieldsAndResponsibilities.Tables.Add(EXTRAFIELDS_TABLE);
            dt.Columns.Add("ExtraFieldId", typeof(int));
            dt.Columns.Add("FieldName");
            
        }

        private void RetrieveExtraFields(CentralGroupTypes enumType)
        {
            DataRow row = null;

            // Extra-field names are fetched per group type, using the enum's integer value as the
            // key.
            CentralExtraFieldsTDSet extraFields = CentralExtraFieldsTDSet.GetExtraFieldNames(new BePrimaryKey((int)enumType));

            // Each central row is copied into a new row of the outgoing table, keeping only the id
            // and name.
            foreach (CentralExtraFieldsTDSet.ExtraFieldsRow centralrow in extraFields.Tables[EXTRAFIELDS_TABLE].Rows)
            {
                //Add an extra field row for each extra field
                row = _extraFieldsAndResponsibilities.Tables[EXTRAFIELDS_TABLE].NewRow();
                row["ExtraFieldId"] = centralrow.ExtraFieldId;
                row["FieldName"] = centralrow.FieldName;
                _extraFieldsAndResponsibilities.Tables[EXTRAFIELDS_TABLE].Rows.Add(row);
            }

        }

        private void AddResponsibilitiesTable()
        {
            DataTable dt = _extraFieldsAndResponsibilities.Tables.Add(RESPONSIBILITIES_TABLE);
            // FieldName is used here too, so both outgoing tables expose names under the same
            // column.
            dt.Columns.Add("ResponsibilityTypeId", typeof(int));
            dt.Columns.Add("FieldName");
        }

        private void RetrieveResponsibilities()
        {
            DataRow row = null;

            // The source table is read as "ResponsibiltyTypes", a name separate from
            // RESPONSIBILITIES_TABLE, so that string must match the typed set's table name.
            CentralResponsibilityTypesTDSet responsibilityTypes = CentralResponsibilityTypesTDSet.GetResponsibilityTypeSet();

            foreach (CentralResponsibilityTypesTDSet.ResponsibiltyTypesRow centralrow in responsibilityTypes.Tables["ResponsibiltyTypes"].Rows)
            {
                //Add a responsibility type row for each responsibility
                row = _extraFieldsAndResponsibilities.Tables[RESPONSIBILITIES_TABLE].NewRow();
                row["ResponsibilityTypeId"] = centralrow.ResponsibilityTypeId;
                // The type's Description becomes its FieldName in the outgoing table.
                row["FieldName"] = centralrow.Description;
                _extraFieldsAndResponsibilities.Tables[RESPONSIBILITIES_TABLE].Rows.Add(row);
            }
        }

        //  Function to append text to a filename maintaining the full path.
        private string AppendFileName(string fullPath, string appendString)
        {
            // A path with no directory part gives an empty folder, and Path.Combine then returns
            // just the new file name.
            string folder = System.IO.Path.GetDirectoryName(fullPath);
            string f = string.Format("{0}_{1}{2}", System.IO.Path.GetFileNameWithoutExtension(fullPath),
                appendString, System.IO.Path.GetExtension(fullPath));
            return System.IO.Path.Combine(folder, f);
        }
    }
    
}
