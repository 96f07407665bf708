// Stand-in for Word's object model (Microsoft.Office.Interop.Word), with just the members that Read 4 Me uses.
// Documents.Open hands the file on to Debian's catdoc, and the document's Content is the text that catdoc gives.
using System.Diagnostics;

namespace Microsoft.Office.Interop.Word
{
    public class ApplicationClass
    {
        public ApplicationClass()
        {
            Documents = new Documents(this);
        }

        public Documents Documents { get; private set; }

        public bool Visible { get; set; }

        // The window of the document last opened.
        public Window ActiveWindow { get; internal set; }
    }

    public class Documents
    {
        private ApplicationClass application;

        internal Documents(ApplicationClass application)
        {
            this.application = application;
        }

        /// <summary>
        /// Only FileName is used here; every other argument is ignored. Word would honor arguments
        /// such as ReadOnly and Visible.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            ProcessStartInfo start = new ProcessStartInfo("catdoc", "-d utf-8 \"" + FileName + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.StandardOutputEncoding = System.Text.Encoding.UTF8;
            using (Process catdoc = Process.Start(start))
            {
                Document document = new Document(catdoc.StandardOutput.ReadToEnd());
                catdoc.WaitForExit();
                application.ActiveWindow = new Window(document);
                return document;
            }
        }
    }

    public class Window
    {
        internal Window(Document document)
        {
            Document = document;
        }

        public Document Document { get; private set; }
    }

    public class Document
    {
        internal Document(string text)
        {
            Content = new Range(text);
        }

        public Range Content { get; private set; }
    }

    public class Range
    {
        private string story;

        internal Range(string story)
        {
            this.story = story;
            WholeStory();
        }

        public int Start { get; private set; }

        public int End { get; private set; }

        /// <summary>
        /// This stub can only read Text. Word's Range.Text can also be set.
        /// </summary>
        public string Text
        {
            get
            {
                return story.Substring(Start, End - Start);
            }
        }

        public void WholeStory()
        {
            SetRange(0, story.Length);
        }

        public void SetRange(int Start, int End)
        {
            this.Start = Start;
            this.End = End;
        }
    }
}
