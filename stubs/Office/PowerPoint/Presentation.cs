// Stand-in for PowerPoint presentations (Microsoft.Office.Interop.PowerPoint.Presentations, Presentation, Slides): a new presentation's slides, saved as a file where asked.
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Presentations
    {
        private readonly List<Presentation> _open = new List<Presentation>();
        private int _newCount;

        public Presentation Add(MsoTriState WithWindow)
        {
            _newCount++;
            Presentation presentation = new Presentation(this, "Presentation" + _newCount);
            _open.Add(presentation);
            return presentation;
        }

        internal void Remove(Presentation presentation)
        {
            _open.Remove(presentation);
        }
    }

    public class Presentation
    {
        private readonly Presentations _owner;

        internal Presentation(Presentations owner, string fullName)
        {
            _owner = owner;
            FullName = fullName;
        }

        public string FullName { get; private set; }
        public Slides Slides { get; } = new Slides();

        // Writes the presentation (one line per slide layout) to FileName; ".pptx" is added when it has no extension.
        public void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
        {
            string fileName = Path.GetFullPath(FileName);
            if (Path.GetExtension(fileName) == string.Empty)
            {
                fileName += ".pptx";
            }
            // The file gets one line of layout names per slide in place of a PowerPoint
            // presentation package, and the FileFormat and EmbedTrueTypeFonts arguments are
            // ignored.
            StringBuilder text = new StringBuilder();
            foreach (PpSlideLayout layout in Slides.Layouts)
            {
                text.AppendLine(layout.ToString());
            }
            File.WriteAllText(fileName, text.ToString());
            FullName = fileName;
        }

        public void Close()
        {
            _owner.Remove(this);
        }
    }

    public class Slides
    {
        internal readonly List<PpSlideLayout> Layouts = new List<PpSlideLayout>();

        public void Add(int Index, PpSlideLayout Layout)
        {
            Layouts.Insert(Index - 1, Layout);
        }
    }
}
