using VALNEVIK.CSSInterface;
namespace VALNEVIK.KM.UI.DMCentralPlugIn.Classes
{
    /// <summary>
    /// Contract for client sidebar plug-ins in Document Central.
    /// </summary>
    interface IDMClientSidebars
    {
        /// <summary>
        /// Check security permission. Pass the current origin area, the plugin can check if user is allowed to see
        /// the items
        /// </summary>
        /// <param name="Origin"></param>
        /// <returns></returns>
        bool CheckSecurityPermission(AvailableArea Origin);

        /// <summary>
        /// Get plugin sidebar items
        /// </summary>
        /// <returns></returns>
        SideBarGroup[] GetSideBarItems();

        /// <summary>
        /// Method to load the client using his client id
        /// </summary>
        /// <param name="ClientId"></param>
        /// <param name="Host"></param>
        void LoadClient(int ClientId, ICSSHost Host);
        
        /// <summary>
        /// return the Position of the document list
        /// </summary>
        int Position { get; }
        /// <summary>
        ///  Method to get and set property bag
        /// </summary>
        /// <param name="PropertyBag"></param>
        void PropertyBag(PropertyBag PropertyBag);
                   
        /// <summary>
        /// Method to save the changes from the document view to Document Central
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SaveChanges(object sender, CSSChildSaveEventArgs e);
    }
}
