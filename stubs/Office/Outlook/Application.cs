// Stand-in for Outlook's application object (Microsoft.Office.Interop.Outlook._Application, Application, ApplicationClass, NameSpace): makes mail items and opens message files.
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    // Outlook's base application interface; callers only pass it along.
    public interface _Application
    {
    }

    public class Application : _Application
    {
        public string Version { get { return "16.0.0.0"; } }
        public COMAddIns COMAddIns { get; } = new COMAddIns();
        public NameSpace Session { get; } = new NameSpace();

        // A new, unsaved item; mail is the only item type this stand-in makes.
        public object CreateItem(OlItemType ItemType)
        {
            return new MailItem();
        }

        // A new, unsaved item holding the content of the message file at TemplatePath.
        public object CreateItemFromTemplate(string TemplatePath, object InFolder)
        {
            MailItem mail = MailItem.ReadFrom(TemplatePath);
            mail.Saved = false;
            return mail;
        }

        // Creates an automation object by ProgID; only Outlook's own application is served here.
        public object CreateObject(string ObjectName)
        {
            if (string.Equals(ObjectName, "Outlook.Application", StringComparison.OrdinalIgnoreCase))
            {
                return new ApplicationClass();
            }
            throw new COMException("Cannot create ActiveX component.", unchecked((int)0x800401F3));
        }
    }

    // The creatable class behind Application, as in the interop assembly.
    public class ApplicationClass : Application
    {
    }

    public class NameSpace
    {
        // Opens the message file itself, so saving the item writes back to that file.
        public object OpenSharedItem(string Path)
        {
            MailItem mail = MailItem.ReadFrom(Path);
            mail.FilePath = System.IO.Path.GetFullPath(Path);
            return mail;
        }
    }
}
