namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using CSSInterface;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;

    /// <summary>
    /// Base Home Page User customised control
    /// </summary>
    public class DMBaseHomePageControl : HomePageItem
    {
        /// <summary>
        /// Minimum size of the control
        /// </summary>
        protected static Size MinSize = new Size(600, 300);
        
        /// <summary>
        /// Stays null unless InitializeComponent or a subclass creates it, which is why Dispose
        /// checks for null first.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the DMBaseHomePageControl class.
        /// </summary>
        internal DMBaseHomePageControl()
        {
            // Every tile derived from this class gets the shared 600 x 300 floor; the designer
            // size of 611 x 416 stays above it.
            this.MinimumSize = MinSize;
        }

        /// <summary>
        /// Gets Application Name
        /// </summary>
        public override string ApplicationName
        {
            get { return "Document Manager"; }
        }

        /// <summary>
        /// Reads default settings from database
        /// </summary>
        public override void DefaultSettings()
        {
        }

        /// <summary>
        /// Gets DisplayName.If enabled for customisation then displays text on Plug-In. 
        /// This text is displayed in the Tasks Menu and on the Plug-In itself
        /// </summary>
        public override string DisplayName
        {
            // Read from resources so the Tasks Menu text can be localised, unlike the fixed
            // application name.
            get { return Resources.Document_Manager; }
        }

        /// <summary>
        /// Indicate that the plugin should load all its data and re-initialize
        /// </summary>
        /// <param name="Cache">Should the plugin use its cached data</param>
        /// <param name="StartNewThread">Should the process be done i separate thread</param>
        public override void LoadData(bool Cache, bool StartNewThread)
        {
            // Only the Cache flag is read; StartNewThread has no effect in this base class, so the
            // re-initialisation always runs on the calling thread.
            if (!Cache)
            {
                // A non-cached load rebuilds the document back end from scratch; a cached load
                // leaves the existing back end untouched and does nothing else here.
                CentralDBInfo.InitDocumentManagerBO();
            }
        }

        /// <summary>
        /// Reads user setting from the local user custormisation file.
        /// Called each time the plugin is loaded. For use as and when ready
        /// </summary>
        /// <param name="Customisation">xml element for Plug-In</param>
        public override void RestoreCustomisation(XmlElement Customisation)
        {
        }

        /// <summary>
        /// Save Plug-In User customisation
        /// </summary>
        /// <param name="XW">Xml Text Writeer Object</param>
        public override void SaveCustomisation(XmlTextWriter XW)
        {
        }

        /// <summary>
        /// Refreshes current Janus Grid
        /// </summary>
        public virtual void RefreshGridLayout()
        {
        }

        /// <summary>
        /// Clean up all resources when closing applications
        /// </summary>
        /// <param name="disposing">Flag sepecifies if to clean up component</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing explicitly, not when called from
            // a finaliser.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base dispose must run in both cases so the control's own handle and resources
            // are released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // DMHomePageControl
            //
            this.AutoScaleDimensions = new SizeF(6, 13);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "DMHomePageControl";
            this.Size = new Size(611, 416);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
