// Stand-in for the host program Central: the contracts its plug-ins implement and call (VALNEVIK.CSSInterface).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Linq;
using VALNEVIK.AF.Core.DataObjects;
using VALNEVIK.AF.Core.DMAPI;

namespace VALNEVIK.CSSInterface
{
    /// <summary>What the host offers its plug-ins.</summary>
    public interface ICSSHost
    {
        int EmployeeId { get; }
        bool LoginWithMyValnevik { get; }
        CSSPersonalisation Personalisation { get; }

        void Register(FrameworkForm frameworkForm);
        void ShowHelpWindowForTag(string tag);
        void ShowHelpWindowForTag(string tag, bool isModal);
        void OpenContact(int contactId);
        void OpenClient(int clientId);
        void OpenEmployee(int employeeId);
        void OpenAssignment(int assignmentId);
        Form GetExtrasFrom(ExtrasType extrasType);
        DataTable GetMailMergeData(string context, DataTable reportData, DataSet extraFieldsAndResponsibilities, PropertyBag reportParams);
        string PublishFileToClientPortal(string fileLocation, ClientPortalPublishFileSetting publishFileSetting);
        List<PortalPublishFileResult> PublishFilesToPortal(int clientId, List<PortalPublishFileInfo> publishFileInfos, Action<PortalPublishFileProgressStatus> progressCallback);
        FilePublishedStatus IsClientPortalFilePublished(string portalFileId);
        bool DownloadPortalFile(string portalFileId, string saveAsFileName);
        CSSResponse IsCurrentUserEmailProfiled();
        CSSResponse ValidateClientCompanyEmailProfile(IEnumerable<int> contactIds);
    }

    /// <summary>The host's answer to a request: its result, or the errors that kept it from one.</summary>
    public class CSSResponse
    {
        public CSSResponse()
        {
            Errors = new List<string>();
        }

        public bool WasSuccessful { get; set; }
        public object ResponseObject { get; set; }
        public List<string> Errors { get; private set; }
    }

    /// <summary>
    /// Names the screen the host creates: the class ClassName in the assembly AssemblyName.
    /// </summary>
    public abstract class FrameworkForm
    {
        protected abstract string AssemblyName { get; }
        protected abstract string ClassName { get; }

        internal string ScreenAssemblyName { get { return AssemblyName; } }
        internal string ScreenClassName { get { return ClassName; } }
    }

    /// <summary>A screen shown in the host's main area.</summary>
    public interface ICSSDisplayMainArea
    {
        int CollectionID { get; set; }
        SideBarGroups Register();
        void CloseForm(object sender, CSSCancelEventArgs e);
    }

    /// <summary>A child screen shown for a contact, client, employee, assignment or job.</summary>
    public interface ICSSClientFormPlugIn
    {
        int Position { get; }
        bool CheckSecurityPermission(AvailableArea origin);
        void LoadClient(int clientId, ICSSHost host);
        void RefreshForm();
        void SaveChanges(object sender, CSSChildSaveEventArgs e);
        void CloseForm(object sender, CSSChildEventArgs e);
    }

    public interface ICSSPropertyBag
    {
        void PropertyBag(PropertyBag propertyBag);
    }

    public interface ICSSChildSideBarItems
    {
        SideBarGroup[] GetSideBarItems();
    }

    /// <summary>A home page an add-on offers among the host's home views.</summary>
    public interface IAddonStandardHomepage
    {
        string DisplayName { get; }
        int HomeViewsEnumValue { get; }
        string ProductName { get; }
        FrameworkForm MetaForm { get; }
        bool HasPermission { get; }
    }

    /// <summary>The plug-in's applet: the host raises its events as the user logs in and out.</summary>
    public abstract class CSSApplication
    {
        public event EventHandler LogIn;
        public event EventHandler LogOut;
        public event EventHandler ShutDown;

        public abstract string CopyrightText { get; }
        public abstract string ProductVersion { get; }

        public void RaiseLogIn()
        {
            if (LogIn != null) LogIn(this, EventArgs.Empty);
        }

        public void RaiseLogOut()
        {
            if (LogOut != null) LogOut(this, EventArgs.Empty);
        }

        public void RaiseShutDown()
        {
            if (ShutDown != null) ShutDown(this, EventArgs.Empty);
        }
    }

    public class FrameworkEventArgs : EventArgs
    {
        public FrameworkEventArgs() : this(new PropertyBag()) { }

        public FrameworkEventArgs(PropertyBag propertyBag)
        {
            PropertyBag = propertyBag;
        }

        public PropertyBag PropertyBag { get; private set; }
    }

    public class CSSCancelEventArgs : CancelEventArgs { }

    public class CSSChildEventArgs : EventArgs { }

    public class CSSChildSaveEventArgs : CancelEventArgs { }

    public enum FilePublishedStatus
    {
        UnknowState,
        Published,
        NotPublished
    }

    public enum MergeType
    {
        Word,
        ContactMailMergeWizard,
        ClientMailMergeWizard,
        ProduceLabels
    }

    public enum EntityType
    {
        Contact,
        Client,
        Employee,
        Assignment
    }

    public enum ExtrasType
    {
        Categories,
        ExtraFields
    }

    public class CSSFindResult
    {
        public CSSFindResult(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }
        public string Name { get; private set; }
    }

    /// <summary>The employee's saved screen settings; grid layouts are kept by key for the session.</summary>
    public class CSSPersonalisation
    {
        private readonly Dictionary<string, string> _gridLayouts = new Dictionary<string, string>();

        public void SaveGridLayout(string key, Control grid)
        {
            _gridLayouts[key] = SaveGridLayout(grid);
        }

        /// <summary>The layout of the grid as XML.</summary>
        public string SaveGridLayout(Control grid)
        {
            return new XElement("GridLayout",
                                new XAttribute("Name", grid.Name),
                                new XAttribute("Width", grid.Width),
                                new XAttribute("Height", grid.Height)).ToString();
        }

        /// <summary>Gives the grid the layout saved under the key, if any; a docked grid keeps its size.</summary>
        public void RestoreGridLayout(string key, Control grid)
        {
            string layout;
            if (!_gridLayouts.TryGetValue(key, out layout) || grid.Dock != DockStyle.None)
            {
                return;
            }
            XElement element = XElement.Parse(layout);
            grid.Size = new System.Drawing.Size(int.Parse(element.Attribute("Width").Value, CultureInfo.InvariantCulture),
                                                int.Parse(element.Attribute("Height").Value, CultureInfo.InvariantCulture));
        }
    }
}
