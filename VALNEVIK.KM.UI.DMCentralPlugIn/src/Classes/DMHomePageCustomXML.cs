/*
 * Holds an XmlDocument of home page settings, which is either loaded from an XML resource embedded
 * in this assembly or supplied by the caller. Callers can find a setting element by its Name
 * attribute anywhere in the tree and overwrite its text. If the template fails to load, the error
 * is logged and an empty document is kept, so every lookup then returns null.
 */
using System;
using System.Xml;
using System.Reflection;
using VALNEVIK.KM.Lib.Core;
using System.IO;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Classes
{
    public class DMHomePageCustomXML
    {
        public const string Setting_Mode = "Mode";
        public const string Setting_Main_GridLayout = "Main_GridLayout";

        XmlDocument _customDoc;

        public DMHomePageCustomXML()
        {
            _customDoc = GetHomePageCustomXmlTemplate();
        }

        public DMHomePageCustomXML(XmlDocument xmlDoc)
        {
            _customDoc = xmlDoc;
        }

        public XmlDocument XmlDoc
        {
            get 
            {
                return _customDoc;
            }
            set
            {
                _customDoc = value;
            }
        }

        internal XmlDocument GetHomePageCustomXmlTemplate()
        {
            Assembly thisExe = GetType().Assembly;
            XmlDocument document = new XmlDocument();
            // Any exception from opening or parsing the resource is only logged, and the document
            // is still returned, possibly empty.
            try
            {
                // The resource name is this class's namespace followed by the file name.
                Stream file = thisExe.GetManifestResourceStream("VALNEVIK.KM.UI.DMCentralPlugIn.Classes." + "HomePageCustom.xml");
                document.Load(file);
            }
            catch (Exception e)
            {
                ValnevikLog.Error(String.Format("DMCentralDefine.GetHomePageCustomXml Error = {0}", e.Message));
            }
            return document;
        }

        internal XmlNode FindSettingItem(string sSettingName)
        {
            XmlNode xRet = null;
            if (XmlDoc != null)
            {
                // The root "/" selects the document node, so the search covers the whole tree.
                XmlNode xRoot = XmlDoc.SelectSingleNode("/");
                xRet = FindSettingItem(xRoot, sSettingName);
            }
            return xRet;
        }

        internal XmlNode FindSettingItem(XmlNode xNode, string sSettingName)
        {
            XmlNode xRet = null;
            if (xNode != null)
            {
                // The expression searches all descendants at any depth, and SelectSingleNode
                // returns only the first match in document order.
                string sXPath = String.Format(".//setting[attribute::Name=\"{0}\"]", sSettingName);
                xRet = xNode.SelectSingleNode(sXPath);
            }
            return xRet;
        }

        internal void SetNodeText(XmlNode xNode, string sText)
        {
            if (xNode!=null)
            {
                // Setting InnerText replaces all child nodes with a single text node; a null node,
                // such as a setting that was not found, is ignored.
                xNode.InnerText = sText;
            }
        }
    }
}
