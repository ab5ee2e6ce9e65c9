// Stand-in for the host program Central: a plain host window with a main area, a sidebar, menus and a toolbar.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Janus.Windows.ExplorerBar;
using VALNEVIK.AF.Core.DataObjects;
using VALNEVIK.AF.Core.DMAPI;
using VALNEVIK.CSSInterface;

namespace VALNEVIK.CSS
{
    /// <summary>
    /// Shows the plug-in's screens as tabs of the main area and the sidebar tasks of the screen
    /// in front in the side panel.
    /// </summary>
    public class CentralHost : ICSSHost
    {
        /// <summary>A screen in the main area with the sidebar groups it registered.</summary>
        private class HostedScreen
        {
            public Control Screen;
            public IList<SideBarGroup> Groups;
            public SideBarItem RefreshItem;
        }

        /// <summary>The screen of one contact, client, employee or assignment: the plug-in's client forms as its tabs.</summary>
        private class RecordScreen : UserControl
        {
            public readonly TabControl Tabs = new TabControl { Dock = DockStyle.Fill };

            /// <summary>The sidebar groups of each client form's tab.</summary>
            public readonly Dictionary<TabPage, SideBarGroup[]> ClientFormGroups = new Dictionary<TabPage, SideBarGroup[]>();

            public RecordScreen(string text)
            {
                Text = text;
                Controls.Add(Tabs);
            }

            public IList<ICSSClientFormPlugIn> ClientForms
            {
                get { return Tabs.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<ICSSClientFormPlugIn>()).ToList(); }
            }
        }

        private readonly Dictionary<TabPage, HostedScreen> _screens = new Dictionary<TabPage, HostedScreen>();
        private readonly List<KeyValuePair<CSSTabSideBarItems, SideBarGroup[]>> _tabSideBars = new List<KeyValuePair<CSSTabSideBarItems, SideBarGroup[]>>();
        private readonly CSSPersonalisation _personalisation = new CSSPersonalisation();
        private Form _window;
        private MenuStrip _menuStrip;
        private ToolStrip _toolStrip;
        private FlowLayoutPanel _sidePanel;
        private TabControl _mainArea;
        private ToolStripStatusLabel _statusLabel;
        private int _lastCollectionId;

        #region ICSSHost

        public int EmployeeId
        {
            get
            {
                LoginInfo login = CssContext.Instance.CurrentLogin;
                return login == null ? 0 : login.EmployeeId;
            }
        }

        /// <summary>True when the employee logged in with an online account.</summary>
        public bool LoginWithMyValnevik { get; set; }

        public CSSPersonalisation Personalisation
        {
            get { return _personalisation; }
        }

        /// <summary>
        /// Creates the screen the framework form names, shows it in the main area and lists its
        /// sidebar groups. A screen that registers no sidebar groups is not shown.
        /// </summary>
        public void Register(FrameworkForm frameworkForm)
        {
            Control screen = CreateScreen(frameworkForm);
            TabPage page = AddToMainArea(screen);
            ICSSDisplayMainArea mainArea = screen as ICSSDisplayMainArea;
            SideBarGroups groups = null;
            if (mainArea != null)
            {
                mainArea.CollectionID = ++_lastCollectionId;
                groups = mainArea.Register();
                if (groups == null)
                {
                    screen.Dispose();
                    return;
                }
            }
            else
            {
                screen.Visible = true;
            }
            AddScreen(page, screen, groups, groups == null ? null : groups.RefreshSideBarItem);
        }

        public void ShowHelpWindowForTag(string tag)
        {
            ShowHelpWindowForTag(tag, false);
        }

        public void ShowHelpWindowForTag(string tag, bool isModal)
        {
            Form helpWindow = new Form { Text = "Central Help", ClientSize = new Size(400, 120), StartPosition = FormStartPosition.CenterParent };
            helpWindow.Controls.Add(new Label { Text = "Help topic: " + tag, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            if (isModal)
            {
                using (helpWindow)
                {
                    helpWindow.ShowDialog(_window);
                }
            }
            else
            {
                helpWindow.Show(_window);
            }
        }

        public void OpenContact(int contactId)
        {
            OpenRecord(EntityType.Contact, contactId);
        }

        public void OpenClient(int clientId)
        {
            OpenRecord(EntityType.Client, clientId);
        }

        public void OpenEmployee(int employeeId)
        {
            OpenRecord(EntityType.Employee, employeeId);
        }

        public void OpenAssignment(int assignmentId)
        {
            OpenRecord(EntityType.Assignment, assignmentId);
        }

        /// <summary>The host's maintenance screen for categories or extra fields, to embed in a plug-in screen.</summary>
        public Form GetExtrasFrom(ExtrasType extrasType)
        {
            Form form = new Form { Text = extrasType == ExtrasType.Categories ? "Categories" : "Extra Fields", FormBorderStyle = FormBorderStyle.None };
            form.Controls.Add(new Label { Text = form.Text + " are maintained in Central.", Dock = DockStyle.Top, AutoSize = true });
            return form;
        }

        /// <summary>
        /// One row for each contact of the context, with the full name, salutation and address of the
        /// contact written to, a column for each report value, extra field, responsibility and report
        /// parameter; a report row whose ContactId matches gives its values. The contact written to is
        /// the first related contact found by the context's relationships (relorder) in their order,
        /// else the contact itself; its address the first found by the context's address types
        /// (addressorder, id 0 the primary address) in their order, else its primary address. The extra
        /// fields and responsibilities (the names of the team's employees) are those of the contact.
        /// </summary>
        public DataTable GetMailMergeData(string context, DataTable reportData, DataSet extraFieldsAndResponsibilities, PropertyBag reportParams)
        {
            DataTable table = new DataTable("MailMergeData");
            table.Columns.Add("ContactId", typeof(int));
            table.Columns.Add("FullName");
            table.Columns.Add("Salutation");
            table.Columns.Add("Address");
            if (reportData != null)
            {
                foreach (DataColumn column in reportData.Columns)
                {
                    if (!table.Columns.Contains(column.ColumnName))
                        table.Columns.Add(column.ColumnName, column.DataType);
                }
            }
            if (extraFieldsAndResponsibilities != null)
            {
                foreach (DataTable fields in extraFieldsAndResponsibilities.Tables)
                {
                    foreach (DataRow field in fields.Rows)
                    {
                        string name = Convert.ToString(field["FieldName"]);
                        if (name.Length > 0 && !table.Columns.Contains(name))
                            table.Columns.Add(name);
                    }
                }
            }
            foreach (string key in new[] { "ReportId", "ReportStartDate", "ReportEndDate" })
            {
                if (reportParams != null && reportParams.Contains(key) && !table.Columns.Contains(key))
                    table.Columns.Add(key);
            }

            XDocument contextXml = XDocument.Parse(context);
            List<XElement> relationships = GetPrecedenceRows(contextXml, "relorder");
            List<XElement> addressTypes = GetPrecedenceRows(contextXml, "addressorder");
            foreach (int contactId in GetContactIds(context))
            {
                DataRow row = table.NewRow();
                row["ContactId"] = contactId;
                FillContactDetails(row, GetContactWrittenTo(contactId, relationships), addressTypes);
                FillExtraFieldsAndResponsibilities(row, contactId, extraFieldsAndResponsibilities);
                if (reportData != null && reportData.Columns.Contains("ContactId"))
                {
                    DataRow reportRow = reportData.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToString(r["ContactId"]) == contactId.ToString());
                    if (reportRow != null)
                    {
                        foreach (DataColumn column in reportData.Columns)
                            row[column.ColumnName] = reportRow[column];
                    }
                }
                foreach (string key in new[] { "ReportId", "ReportStartDate", "ReportEndDate" })
                {
                    if (table.Columns.Contains(key) && reportParams[key] != null)
                        row[key] = reportParams[key];
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>Copies the file into the client portal's folder; returns the new portal file id.</summary>
        public string PublishFileToClientPortal(string fileLocation, ClientPortalPublishFileSetting publishFileSetting)
        {
            return PublishToPortal(fileLocation, publishFileSetting.FileName);
        }

        /// <summary>Publishes each file that exists, reporting progress after each; a file not published gets an empty portal file id.</summary>
        public List<PortalPublishFileResult> PublishFilesToPortal(int clientId, List<PortalPublishFileInfo> publishFileInfos, Action<PortalPublishFileProgressStatus> progressCallback)
        {
            List<PortalPublishFileResult> results = new List<PortalPublishFileResult>();
            foreach (PortalPublishFileInfo fileInfo in publishFileInfos)
            {
                string portalFileId = File.Exists(fileInfo.LocalFileLocation)
                                          ? PublishToPortal(fileInfo.LocalFileLocation, fileInfo.FileName)
                                          : string.Empty;
                results.Add(new PortalPublishFileResult { Id = fileInfo.Id, PortalFileId = portalFileId });
                if (progressCallback != null)
                {
                    progressCallback(new PortalPublishFileProgressStatus
                                         {
                                             Message = "Published " + fileInfo.FileName,
                                             CompletedPercentage = results.Count * 100 / publishFileInfos.Count
                                         });
                }
            }
            return results;
        }

        public FilePublishedStatus IsClientPortalFilePublished(string portalFileId)
        {
            Guid id;
            if (!Guid.TryParse(portalFileId, out id))
            {
                return FilePublishedStatus.UnknowState;
            }
            return GetPortalFile(portalFileId) != null ? FilePublishedStatus.Published : FilePublishedStatus.NotPublished;
        }

        /// <summary>Copies the published file to the given name; false when the portal has no such file.</summary>
        public bool DownloadPortalFile(string portalFileId, string saveAsFileName)
        {
            string portalFile = GetPortalFile(portalFileId);
            if (portalFile == null)
            {
                return false;
            }
            File.Copy(portalFile, saveAsFileName, true);
            return true;
        }

        /// <summary>ResponseObject is true when the employee logged in has a sending address set up.</summary>
        public CSSResponse IsCurrentUserEmailProfiled()
        {
            CSSResponse response = new CSSResponse();
            LoginInfo login = CssContext.Instance.CurrentLogin;
            if (login == null)
            {
                response.Errors.Add("No employee is logged in to Central.");
                return response;
            }
            response.WasSuccessful = true;
            response.ResponseObject = !string.IsNullOrEmpty(login.EmailAddress);
            return response;
        }

        /// <summary>
        /// ResponseObject lists the companies of the contacts whose email profile is not set up; this host
        /// sends the mail of every company through the one profile of the login, so the list is empty
        /// once the login has a sending address.
        /// </summary>
        public CSSResponse ValidateClientCompanyEmailProfile(IEnumerable<int> contactIds)
        {
            CSSResponse response = IsCurrentUserEmailProfiled();
            if (response.WasSuccessful)
            {
                bool profiled = (bool)response.ResponseObject;
                response.ResponseObject = profiled ? new List<string>() : contactIds.Select(id => "Contact " + id).ToList();
            }
            return response;
        }

        #endregion

        #region Host window

        /// <summary>The folder that stands in for the client portal: one subfolder for each published file.</summary>
        public static string PortalFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Central", "ClientPortal"); }
        }

        /// <summary>The host window; created on first use.</summary>
        public Form Window
        {
            get
            {
                EnsureWindow();
                return _window;
            }
        }

        /// <summary>The screens now in the main area, in the order of their tabs.</summary>
        public IList<Control> Screens
        {
            get { return _mainArea == null ? new List<Control>() : _mainArea.TabPages.Cast<TabPage>().Where(_screens.ContainsKey).Select(p => _screens[p].Screen).ToList(); }
        }

        /// <summary>Adds the plug-in's menus to the main menu; their commands call back PluginMenuClicked.</summary>
        public void AddMenus(CSSMenus menus)
        {
            EnsureWindow();
            foreach (CSSMenuItem item in InPosition(menus.Items))
            {
                _menuStrip.Items.Add(CreateMenuItem(item, key => menus.PluginMenuClicked(this, new MenuEventArgs(key))));
            }
        }

        /// <summary>Adds the plug-in's toolbar items; a click registers the item's screen.</summary>
        public void AddToolBarItems(MainToolBarItems toolBarItems)
        {
            EnsureWindow();
            foreach (MainToolBarItem item in toolBarItems.Items.OrderBy(i => i.Position))
            {
                MainToolBarItem toolBarItem = item;
                ToolStripSplitButton button = new ToolStripSplitButton(item.Key, item.Image);
                button.ButtonClick += (sender, e) => Register(toolBarItem.FrameworkForm);
                if (item.ToolBarItemMenus != null)
                {
                    foreach (CSSMenuItem menuItem in InPosition(item.ToolBarItemMenus.Items))
                    {
                        button.DropDownItems.Add(CreateMenuItem(menuItem, key => toolBarItem.ToolBarItemMenus.PluginDropdownMenuClicked(this, new MenuEventArgs(key))));
                    }
                }
                _toolStrip.Items.Add(button);
            }
        }

        /// <summary>
        /// Adds the plug-in's sidebar groups for a host screen of the area in the property bag;
        /// false when the plug-in does not offer them in that area.
        /// </summary>
        public bool AddTabSideBarItems(CSSTabSideBarItems sideBarItems, PropertyBag propertyBag)
        {
            if ((sideBarItems.Area & propertyBag.AvailableArea) == AvailableArea.None)
            {
                return false;
            }
            EnsureWindow();
            sideBarItems.PropertyBag = propertyBag;
            SideBarGroup[] groups = sideBarItems.AddItems();
            _tabSideBars.Add(new KeyValuePair<CSSTabSideBarItems, SideBarGroup[]>(sideBarItems, groups));
            foreach (SideBarGroup group in groups)
            {
                group.Changed += (sender, e) => ShowSideBar();
            }
            ShowSideBar();
            return true;
        }

        /// <summary>
        /// Shows the record's screen in the main area: each of the plug-ins' client forms offered in the record's
        /// area as a tab, and the plug-ins' sidebar items of that area with the record's ids.
        /// </summary>
        public void OpenRecord(EntityType entityType, int id)
        {
            PropertyBag propertyBag = CreateRecordPropertyBag(entityType, id);
            RecordScreen record = new RecordScreen(string.Format("{0} {1}", entityType, id));
            TabPage page = AddToMainArea(record);
            IEnumerable<ICSSClientFormPlugIn> clientForms = PlugInClasses(typeof(ICSSClientFormPlugIn))
                .Where(t => IsOfferedIn(t, propertyBag.AvailableArea))
                .Select(t => (ICSSClientFormPlugIn)Activator.CreateInstance(t))
                .OrderBy(f => f.Position)
                .ToList();
            foreach (ICSSClientFormPlugIn clientForm in clientForms)
            {
                if (!ShowClientForm(record, clientForm, propertyBag, id))
                {
                    ((Control)clientForm).Dispose();
                }
            }
            List<SideBarGroup> groups = new List<SideBarGroup>();
            foreach (Type type in PlugInClasses(typeof(CSSTabSideBarItems)))
            {
                CSSTabSideBarItems sideBarItems = (CSSTabSideBarItems)Activator.CreateInstance(type);
                if ((sideBarItems.Area & propertyBag.AvailableArea) != AvailableArea.None)
                {
                    sideBarItems.PropertyBag = propertyBag;
                    groups.AddRange(sideBarItems.AddItems());
                }
            }
            record.Tabs.SelectedIndexChanged += (sender, e) => ShowSideBar();
            AddScreen(page, record, groups, null);
            _statusLabel.Text = string.Format("Opened {0} {1}", entityType, id);
        }

        /// <summary>
        /// Asks the screen to close as the host's close button does; false when the screen cancels.
        /// </summary>
        public bool CloseScreen(Control screen)
        {
            ICSSDisplayMainArea mainArea = screen as ICSSDisplayMainArea;
            ICSSClientFormPlugIn clientForm = screen as ICSSClientFormPlugIn;
            if (mainArea != null)
            {
                CSSCancelEventArgs e = new CSSCancelEventArgs();
                mainArea.CloseForm(this, e);
                if (e.Cancel && !screen.IsDisposed)
                {
                    return false;
                }
            }
            else if (clientForm != null)
            {
                clientForm.CloseForm(this, new CSSChildEventArgs());
            }
            else if (screen is RecordScreen)
            {
                foreach (ICSSClientFormPlugIn recordClientForm in ((RecordScreen)screen).ClientForms)
                {
                    recordClientForm.CloseForm(this, new CSSChildEventArgs());
                }
            }
            if (!screen.IsDisposed)
            {
                screen.Dispose();
            }
            return true;
        }

        /// <summary>Asks a child screen to save its changes; false when it cancels.</summary>
        public bool SaveScreen(ICSSClientFormPlugIn clientForm)
        {
            CSSChildSaveEventArgs e = new CSSChildSaveEventArgs();
            clientForm.SaveChanges(this, e);
            return !e.Cancel;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the framework form's assembly, finds the class by name or full name and creates it
        /// through its constructor taking the framework form, else its parameterless one.
        /// </summary>
        private static Control CreateScreen(FrameworkForm frameworkForm)
        {
            string assemblyName = frameworkForm.ScreenAssemblyName;
            string className = frameworkForm.ScreenClassName;
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName)
                                ?? Assembly.Load(assemblyName);
            Type screenType = assembly.GetTypes().FirstOrDefault(t => t.FullName == className)
                              ?? assembly.GetTypes().FirstOrDefault(t => t.Name == className);
            if (screenType == null)
            {
                throw new TypeLoadException(string.Format("The screen {0} is not in {1}.", className, assemblyName));
            }
            ConstructorInfo constructor = screenType.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1
                                                                && c.GetParameters()[0].ParameterType.IsInstanceOfType(frameworkForm));
            object screen = constructor != null
                                ? constructor.Invoke(new object[] { frameworkForm })
                                : Activator.CreateInstance(screenType);
            return (Control)screen;
        }

        private void EnsureWindow()
        {
            if (_window != null)
            {
                return;
            }
            _window = new Form { Text = "Central", Size = new Size(1200, 800), StartPosition = FormStartPosition.CenterScreen };
            _menuStrip = new MenuStrip();
            _toolStrip = new ToolStrip();
            _sidePanel = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 230, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, BackColor = Color.AliceBlue };
            _mainArea = new TabControl { Dock = DockStyle.Fill };
            _mainArea.SelectedIndexChanged += (sender, e) => ShowSideBar();
            StatusStrip statusStrip = new StatusStrip();
            _statusLabel = new ToolStripStatusLabel();
            statusStrip.Items.Add(_statusLabel);
            // Docked controls are laid out in reverse order of adding: the main area fills what is left.
            _window.Controls.Add(_mainArea);
            _window.Controls.Add(_sidePanel);
            _window.Controls.Add(_toolStrip);
            _window.Controls.Add(_menuStrip);
            _window.Controls.Add(statusStrip);
            _window.MainMenuStrip = _menuStrip;
        }

        private TabPage AddToMainArea(Control screen)
        {
            EnsureWindow();
            TabPage page = AddPage(_mainArea, screen, RemovePage);
            if (!_window.Visible)
            {
                _window.Show();
            }
            return page;
        }

        /// <summary>Adds the screen as a new page in front of the tabs; removed is called with the page when the screen closes.</summary>
        private static TabPage AddPage(TabControl tabs, Control screen, Action<TabPage> removed)
        {
            Form form = screen as Form;
            TabPage page = new TabPage(screen.Text);
            if (form != null)
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                form.FormClosed += (sender, e) => removed(page);
            }
            screen.Dock = DockStyle.Fill;
            screen.TextChanged += (sender, e) => page.Text = screen.Text;
            screen.Disposed += (sender, e) => removed(page);
            // The page takes the tabs' size first, so the screen's anchored controls are not squeezed to a new page's default size.
            tabs.TabPages.Add(page);
            page.Controls.Add(screen);
            tabs.SelectedTab = page;
            return page;
        }

        private void AddScreen(TabPage page, Control screen, IList<SideBarGroup> groups, SideBarItem refreshItem)
        {
            if (page.Parent == null || screen.IsDisposed)
            {
                // The screen closed itself while it was being registered.
                return;
            }
            _screens[page] = new HostedScreen { Screen = screen, Groups = groups ?? new SideBarGroup[0], RefreshItem = refreshItem };
            foreach (SideBarGroup group in _screens[page].Groups)
            {
                group.Changed += (sender, e) => ShowSideBar();
            }
            _mainArea.SelectedTab = page;
            ShowSideBar();
        }

        private void RemovePage(TabPage page)
        {
            _screens.Remove(page);
            // Another screen comes to the front and the focus leaves the page first: Mono's TabControl fails
            // when the page it removes holds the focus.
            int index = _mainArea.TabPages.IndexOf(page);
            if (index >= 0 && _mainArea.SelectedTab == page && _mainArea.TabPages.Count > 1)
            {
                _mainArea.SelectedIndex = index > 0 ? index - 1 : 1;
            }
            _mainArea.Focus();
            _mainArea.TabPages.Remove(page);
            ShowSideBar();
        }

        /// <summary>Lists the tasks of the screen in front, then the groups plug-ins added to the host's screens.</summary>
        private void ShowSideBar()
        {
            _sidePanel.SuspendLayout();
            _sidePanel.Controls.Clear();
            TabPage page = _mainArea.SelectedTab;
            HostedScreen hosted;
            if (page != null && _screens.TryGetValue(page, out hosted))
            {
                foreach (SideBarGroup group in hosted.Groups.Where(g => g != null && g.Visible))
                {
                    AddSideBarGroup(group, hosted.Screen);
                }
                RecordScreen record = hosted.Screen as RecordScreen;
                SideBarGroup[] clientFormGroups;
                if (record != null && record.Tabs.SelectedTab != null && record.ClientFormGroups.TryGetValue(record.Tabs.SelectedTab, out clientFormGroups))
                {
                    foreach (SideBarGroup group in clientFormGroups.Where(g => g != null && g.Visible))
                    {
                        AddSideBarGroup(group, record.Tabs.SelectedTab.Controls[0]);
                    }
                }
                AddTitle(hosted.Screen.Text);
                if (hosted.RefreshItem != null)
                {
                    AddTask("Refresh", (sender, e) => hosted.RefreshItem.CallBack(hosted.Screen, new SideBarEventArgs(hosted.RefreshItem, e)));
                }
                if (record != null)
                {
                    AddTask("Save", (sender, e) => record.ClientForms.All(SaveScreen));
                }
                AddTask("Close", (sender, e) => CloseScreen(hosted.Screen));
            }
            foreach (KeyValuePair<CSSTabSideBarItems, SideBarGroup[]> tabSideBar in _tabSideBars)
            {
                foreach (SideBarGroup group in tabSideBar.Value.Where(g => g != null && g.Visible))
                {
                    AddSideBarGroup(group, tabSideBar.Key);
                }
            }
            _sidePanel.ResumeLayout();
        }

        private void AddSideBarGroup(SideBarGroup group, object owner)
        {
            AddTitle(group.Name);
            foreach (SideBarItem item in group.Items)
            {
                SideBarItem sideBarItem = item;
                AddTask(item.Text, (sender, e) =>
                    {
                        if (sideBarItem.CallBack != null)
                        {
                            sideBarItem.CallBack(owner, new SideBarEventArgs(sideBarItem, new ItemEventArgs(new ExplorerBarItem(sideBarItem.Text))));
                        }
                    });
            }
        }

        private void AddTitle(string text)
        {
            _sidePanel.Controls.Add(new Label { Text = text, AutoSize = true, Font = new Font(_sidePanel.Font, FontStyle.Bold), Margin = new Padding(4, 10, 4, 2) });
        }

        private void AddTask(string text, LinkLabelLinkClickedEventHandler clicked)
        {
            LinkLabel link = new LinkLabel { Text = text, AutoSize = true, Margin = new Padding(12, 2, 4, 2) };
            link.LinkClicked += clicked;
            _sidePanel.Controls.Add(link);
        }

        private static IEnumerable<CSSMenuItem> InPosition(IEnumerable<CSSMenuItem> items)
        {
            return items.OrderBy(i => i.Position < 0 ? int.MaxValue : i.Position);
        }

        private static ToolStripMenuItem CreateMenuItem(CSSMenuItem item, Action<string> clicked)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(string.IsNullOrEmpty(item.Text) ? item.Key : item.Text, item.MapIcon);
            if (item.ItemType == CSSMenuItemList.MenuItemType.Command)
            {
                menuItem.Click += (sender, e) => clicked(item.Key);
            }
            foreach (CSSMenuItem child in InPosition(item.Items))
            {
                menuItem.DropDownItems.Add(CreateMenuItem(child, clicked));
            }
            return menuItem;
        }

        /// <summary>
        /// Shows a child screen as a tab of the record screen for the record of the given id in the area of
        /// the property bag; false when the screen is not offered in that area or the employee may not see it.
        /// </summary>
        private bool ShowClientForm(RecordScreen record, ICSSClientFormPlugIn clientForm, PropertyBag propertyBag, int id)
        {
            AvailableAreaAttribute areaAttribute = (AvailableAreaAttribute)Attribute.GetCustomAttribute(clientForm.GetType(), typeof(AvailableAreaAttribute));
            if (areaAttribute != null && (areaAttribute.Area & propertyBag.AvailableArea) == AvailableArea.None)
            {
                return false;
            }
            ICSSPropertyBag propertyBagUser = clientForm as ICSSPropertyBag;
            if (propertyBagUser != null)
            {
                propertyBagUser.PropertyBag(propertyBag);
            }
            if (!clientForm.CheckSecurityPermission(propertyBag.AvailableArea))
            {
                return false;
            }
            Control screen = (Control)clientForm;
            TabPage page = AddPage(record.Tabs, screen, p =>
                {
                    if (record.Disposing || record.IsDisposed)
                    {
                        return;
                    }
                    record.ClientFormGroups.Remove(p);
                    record.Tabs.TabPages.Remove(p);
                    ShowSideBar();
                });
            clientForm.LoadClient(id, this);
            screen.Visible = true;
            clientForm.RefreshForm();
            ICSSChildSideBarItems sideBarItems = clientForm as ICSSChildSideBarItems;
            SideBarGroup[] groups = sideBarItems == null ? null : sideBarItems.GetSideBarItems();
            record.ClientFormGroups[page] = groups ?? new SideBarGroup[0];
            foreach (SideBarGroup group in record.ClientFormGroups[page].Where(g => g != null))
            {
                group.Changed += (sender, e) => ShowSideBar();
            }
            return true;
        }

        /// <summary>
        /// The property bag of a record's screen: its area, its id and the ids of it the plug-in reads, the contact
        /// of a client or employee and the client of an assignment with that client's contact.
        /// </summary>
        private static PropertyBag CreateRecordPropertyBag(EntityType entityType, int id)
        {
            VALNEVIK.DAL.DAL dal = (VALNEVIK.DAL.DAL)CssContext.Instance.GetDAL(null);
            PropertyBag propertyBag = new PropertyBag { AvailableArea = (AvailableArea)Enum.Parse(typeof(AvailableArea), entityType.ToString()), Id = id };
            object contactId = null;
            object clientId = null;
            switch (entityType)
            {
                case EntityType.Contact:
                    contactId = id;
                    break;
                case EntityType.Client:
                    clientId = id;
                    break;
                case EntityType.Employee:
                    propertyBag["EmployeeId"] = id;
                    contactId = dal.ExecScalar("select contactid from employee where employeeid = @id", "id", id);
                    break;
                case EntityType.Assignment:
                    propertyBag.AssignmentId = id;
                    clientId = dal.ExecScalar("select clientid from assignment where assignmentid = @id", "id", id);
                    break;
            }
            if (clientId != null)
            {
                propertyBag.ClientId = Convert.ToInt32(clientId);
                contactId = dal.ExecScalar("select contactid from client where clientid = @id", "id", clientId);
            }
            if (contactId != null)
            {
                propertyBag.ContactId = Convert.ToInt32(contactId);
            }
            return propertyBag;
        }

        /// <summary>The classes of the loaded plug-ins (the assemblies built against the host's interfaces) that are of the given type.</summary>
        private static IEnumerable<Type> PlugInClasses(Type type)
        {
            string hostAssembly = typeof(ICSSHost).Assembly.GetName().Name;
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == hostAssembly))
                .SelectMany(a => a.GetTypes())
                .Where(t => t.IsClass && !t.IsAbstract && type.IsAssignableFrom(t));
        }

        /// <summary>True when the client form class names the area among its AvailableArea.</summary>
        private static bool IsOfferedIn(Type clientFormType, AvailableArea area)
        {
            AvailableAreaAttribute areaAttribute = (AvailableAreaAttribute)Attribute.GetCustomAttribute(clientFormType, typeof(AvailableAreaAttribute));
            return areaAttribute != null && (areaAttribute.Area & area) != AvailableArea.None;
        }

        private static string PublishToPortal(string fileLocation, string fileName)
        {
            string portalFileId = Guid.NewGuid().ToString();
            string folder = Path.Combine(PortalFolder, portalFileId);
            Directory.CreateDirectory(folder);
            File.Copy(fileLocation, Path.Combine(folder, Path.GetFileName(string.IsNullOrEmpty(fileName) ? fileLocation : fileName)));
            return portalFileId;
        }

        private static string GetPortalFile(string portalFileId)
        {
            string folder = Path.Combine(PortalFolder, portalFileId);
            return Directory.Exists(folder) ? Directory.GetFiles(folder).FirstOrDefault() : null;
        }

        /// <summary>The ids of the ContactId attributes and elements of the context XML.</summary>
        private static IEnumerable<int> GetContactIds(string context)
        {
            List<int> ids = new List<int>();
            foreach (XElement element in XDocument.Parse(context).Descendants())
            {
                foreach (XAttribute attribute in element.Attributes().Where(a => string.Equals(a.Name.LocalName, "ContactId", StringComparison.OrdinalIgnoreCase)))
                {
                    ids.Add(int.Parse(attribute.Value));
                }
                if (string.Equals(element.Name.LocalName, "ContactId", StringComparison.OrdinalIgnoreCase) && !element.HasElements)
                {
                    ids.Add(int.Parse(element.Value));
                }
            }
            return ids.Distinct();
        }

        /// <summary>The rows of the context's element of that name, by their order attribute.</summary>
        private static List<XElement> GetPrecedenceRows(XDocument context, string elementName)
        {
            return context.Descendants(elementName).Elements("row").OrderBy(r => GetIntAttribute(r, "order")).ToList();
        }

        /// <summary>The attribute's whole number; 0 when it is missing or empty.</summary>
        private static int GetIntAttribute(XElement element, string name)
        {
            int value;
            XAttribute attribute = element.Attribute(name);
            return attribute != null && int.TryParse(attribute.Value, out value) ? value : 0;
        }

        /// <summary>
        /// The contact related to the contact by the first of the relationships it has (Reverse 1: the
        /// contact is the related one of the relationship); the contact itself for relationship 0 or none.
        /// </summary>
        private static int GetContactWrittenTo(int contactId, IEnumerable<XElement> relationships)
        {
            foreach (XElement relationship in relationships)
            {
                int relationshipId = GetIntAttribute(relationship, "id");
                if (relationshipId <= 0)
                {
                    return contactId;
                }
                string sql = GetIntAttribute(relationship, "Reverse") == 1
                                 ? "select contactid from contactrelationship where relatedcontact = @contactid and relationshipid = @relationshipid order by contactrelationshipid limit 1"
                                 : "select relatedcontact from contactrelationship where contactid = @contactid and relationshipid = @relationshipid order by contactrelationshipid limit 1";
                DataTable related = Query(sql, "contactid", contactId, "relationshipid", relationshipId);
                if (related.Rows.Count > 0)
                {
                    return Convert.ToInt32(related.Rows[0][0]);
                }
            }
            return contactId;
        }

        /// <summary>Sets FullName, Salutation and Address (its lines, one a line) of the contact.</summary>
        private static void FillContactDetails(DataRow row, int contactId, IEnumerable<XElement> addressTypes)
        {
            DataTable contact = Query("select fullname, salutation from contact where contactid = @contactid", "contactid", contactId);
            if (contact.Rows.Count > 0)
            {
                row["FullName"] = contact.Rows[0]["fullname"];
                row["Salutation"] = contact.Rows[0]["salutation"];
            }
            List<DataRow> addresses = Query("select addresstypeid, line1, line2, line3, town, county, postcode, country from address " +
                                            "where contactid = @contactid order by isprimary desc, addressid", "contactid", contactId).Rows.Cast<DataRow>().ToList();
            DataRow address = addressTypes.Select(t => GetIntAttribute(t, "id"))
                                  .Select(typeId => addresses.FirstOrDefault(a => typeId <= 0 || Convert.ToString(a["addresstypeid"]) == typeId.ToString()))
                                  .FirstOrDefault(a => a != null)
                              ?? addresses.FirstOrDefault();
            if (address != null)
            {
                string locality = string.Join(" ", new[] { "town", "county", "postcode" }.Select(c => Convert.ToString(address[c])).Where(v => v.Trim().Length > 0));
                string[] lines = { Convert.ToString(address["line1"]), Convert.ToString(address["line2"]), Convert.ToString(address["line3"]), locality, Convert.ToString(address["country"]) };
                row["Address"] = string.Join(Environment.NewLine, lines.Where(l => l.Trim().Length > 0));
            }
        }

        /// <summary>
        /// Sets the column of each extra field (table ExtraFields: ExtraFieldId, FieldName) to the contact's
        /// value and of each responsibility (table ResponsibilityType: ResponsibilityTypeId, FieldName) to the
        /// names of the contact's team members with it.
        /// </summary>
        private static void FillExtraFieldsAndResponsibilities(DataRow row, int contactId, DataSet extraFieldsAndResponsibilities)
        {
            if (extraFieldsAndResponsibilities == null)
            {
                return;
            }
            Dictionary<int, string> values = Query("select extrafieldid, fieldvalue from contactextrafield where contactid = @contactid", "contactid", contactId)
                .Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r["extrafieldid"]), r => Convert.ToString(r["fieldvalue"]));
            ILookup<int, string> team = Query("select t.responsibilitytypeid, c.fullname from contactteam t join employee e on e.employeeid = t.employeeid " +
                                              "join contact c on c.contactid = e.contactid where t.contactid = @contactid and t.responsibilitytypeid is not null " +
                                              "order by c.fullname", "contactid", contactId)
                .Rows.Cast<DataRow>().ToLookup(r => Convert.ToInt32(r["responsibilitytypeid"]), r => Convert.ToString(r["fullname"]));
            foreach (DataTable fields in extraFieldsAndResponsibilities.Tables)
            {
                foreach (DataRow field in fields.Rows)
                {
                    string name = Convert.ToString(field["FieldName"]);
                    string value;
                    if (name.Length == 0)
                    {
                        continue;
                    }
                    if (fields.Columns.Contains("ExtraFieldId") && values.TryGetValue(Convert.ToInt32(field["ExtraFieldId"]), out value))
                    {
                        row[name] = value;
                    }
                    else if (fields.Columns.Contains("ResponsibilityTypeId") && team.Contains(Convert.ToInt32(field["ResponsibilityTypeId"])))
                    {
                        row[name] = string.Join(", ", team[Convert.ToInt32(field["ResponsibilityTypeId"])]);
                    }
                }
            }
        }

        /// <summary>Runs a select on the database of the login; nameValues are the parameter names and values in pairs.</summary>
        private static DataTable Query(string sql, params object[] nameValues)
        {
            return ((VALNEVIK.DAL.DAL)CssContext.Instance.GetDAL(null)).ExecQuery(sql, nameValues);
        }

        #endregion
    }
}
