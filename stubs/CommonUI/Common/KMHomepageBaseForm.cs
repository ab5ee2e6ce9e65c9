// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.Common): the base form of home pages, holding one home page item,
// its saved view (an XML file per home page type in the user's application data) and the common sidebar tasks.
using System;
using System.IO;
using System.Text;
using System.Xml;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.UI.CommonUI.Common
{
    public class KMHomepageBaseForm : KMBaseForm
    {
        public enum HomePageType
        {
            Homepage,
            DM_ADMINISTRATION,
            DMMailCentre,
            DMMainArea,
            DMMyCheckedOutDocs
        }

        // Overridden by every home page; the base values only serve the designer.
        protected virtual HomePageType MyHomePageType
        {
            get { return HomePageType.Homepage; }
        }

        protected virtual HomePageItem MyHomePageItem
        {
            get { return null; }
        }

        /// <summary>Puts the home page item back to its default view.</summary>
        protected virtual void RestoreDefaultHomepage()
        {
        }

        protected string SavedViewFile
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VALNEVIK", "Homepages");
                return Path.Combine(folder, MyHomePageType + ".xml");
            }
        }

        /// <summary>Loads the item's data and gives it its saved view, if one was saved.</summary>
        protected void RestoreCurrentView()
        {
            HomePageItem item = MyHomePageItem;
            if (item == null)
            {
                return;
            }
            try
            {
                item.LoadData(false, false);
                if (File.Exists(SavedViewFile))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(SavedViewFile);
                    item.RestoreCustomisation(doc.DocumentElement);
                }
            }
            catch (Exception ex)
            {
                ValnevikLog.Error(ExceptionHelper.GetExceptionDetails(ex));
            }
        }

        /// <summary>Writes the item's current view to the saved view file.</summary>
        protected void SaveCurrentView()
        {
            HomePageItem item = MyHomePageItem;
            if (item == null)
            {
                return;
            }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(SavedViewFile));
                using (XmlTextWriter writer = new XmlTextWriter(SavedViewFile, Encoding.UTF8))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("HomePage");
                    writer.WriteAttributeString("Type", MyHomePageType.ToString());
                    item.SaveCustomisation(writer);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                ValnevikLog.Error(ExceptionHelper.GetExceptionDetails(ex));
                DMMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>The sidebar tasks every home page offers: refresh, save the view, restore the default view and help.</summary>
        protected SideBarGroups AddCommonTasks()
        {
            SideBarGroups groups = new SideBarGroups(GetType().FullName);
            SideBarGroup group = groups.Add("Common Tasks");
            groups.RefreshSideBarItem = group.Add("Refresh", -1, delegate
            {
                if (MyHomePageItem != null) MyHomePageItem.LoadData(false, false);
            });
            group.Add("Save Current View", -1, delegate { SaveCurrentView(); });
            group.Add("Restore Default View", -1, delegate
            {
                if (File.Exists(SavedViewFile)) File.Delete(SavedViewFile);
                RestoreDefaultHomepage();
                if (MyHomePageItem != null) MyHomePageItem.LoadData(false, false);
            });
            group.Add("Help", -1, delegate
            {
                if (!string.IsNullOrEmpty(_helpContext) && VALNEVIK.CSS.CssContext.Instance.Host != null)
                {
                    VALNEVIK.CSS.CssContext.Instance.Host.ShowHelpWindowForTag(_helpContext);
                }
            });
            return groups;
        }
    }
}
