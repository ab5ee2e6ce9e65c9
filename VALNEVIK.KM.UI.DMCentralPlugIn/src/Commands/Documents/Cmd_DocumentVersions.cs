/*
 * Opens the version view for one document. Execute builds a DMDocVersionFrameworkForm for a
 * non-null key and hands it to the host through CssContext. It returns false on every path that
 * completes.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents
{
    using VALNEVIK.CSS;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
    using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
    using VALNEVIK.KM.Lib.Core;

    /// <summary>
    /// Show document versions
    /// </summary>
    internal class Cmd_DocumentVersions
    {
        public static bool Execute(BePrimaryKey documentId)
        {
            bool bRefreshView = false;

            // A null key skips the form entirely, so nothing is registered and the result is still
            // false.
            if (!documentId.IsNull())
            {
                DMDocVersionFrameworkForm formVersion = 
                    new DMDocVersionFrameworkForm(documentId);

                formVersion.DocumentId = documentId;

                CssContext.Instance.Host.Register(formVersion);
            }

            return bRefreshView;
        }
    }
}
