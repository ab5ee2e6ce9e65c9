// Stand-in for PowerPoint's application object (Microsoft.Office.Interop.PowerPoint.Application / ApplicationClass).
namespace Microsoft.Office.Interop.PowerPoint
{
    public class Application
    {
        public string Version { get { return "16.0"; } }
        public Presentations Presentations { get; } = new Presentations();
    }

    // The creatable class behind Application, as in the interop assembly.
    public class ApplicationClass : Application
    {
    }
}
