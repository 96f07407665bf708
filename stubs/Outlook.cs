// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), with just the members that Read 4 Me uses.
// Its Inbox is a Maildir folder named by the environment variable MAILDIR (default ~/Maildir): each file in its new/
// is an unread mail, plain text with the headers From: and Subject:, a blank line, then the body; those in cur/ are read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderInbox = 6
    }

    public class Application
    {
        public NameSpace GetNamespace(string type)
        {
            return new NameSpace();
        }
    }

    public class NameSpace
    {
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            string maildir = Environment.GetEnvironmentVariable("MAILDIR");
            if (string.IsNullOrEmpty(maildir))
            {
                maildir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Maildir");
            }

            return new MAPIFolder(maildir);
        }
    }

    public class MAPIFolder
    {
        internal MAPIFolder(string maildir)
        {
            Items = new Items();
            foreach (string box in new string[] { "cur", "new" })
            {
                if (Directory.Exists(Path.Combine(maildir, box)))
                {
                    Items.AddRange(Directory.GetFiles(Path.Combine(maildir, box)).OrderBy(f => f).Select(f => new MailItem(f)));
                }
            }
        }

        public Items Items { get; private set; }
    }

    public class Items : List<object>
    {
    }

    public class MailItem
    {
        private string path;

        internal MailItem(string path)
        {
            this.path = path;
            string[] parts = File.ReadAllText(path).Replace("\r\n", "\n").Split(new string[] { "\n\n" }, 2, StringSplitOptions.None);
            string from = Header(parts[0], "From");
            Match name = Regex.Match(from, "^\"?([^\"<]*?)\"?\\s*<");
            SenderName = name.Success && name.Groups[1].Value.Length > 0 ? name.Groups[1].Value : from.Trim('<', '>');
            Subject = Header(parts[0], "Subject");
            Body = parts.Length > 1 ? parts[1] : string.Empty;
        }

        public string SenderName { get; private set; }

        public string Subject { get; private set; }

        public string Body { get; private set; }

        // Unread while the file is in new/; marked read, it moves into cur/.
        public bool UnRead
        {
            get
            {
                return Path.GetFileName(Path.GetDirectoryName(path)) == "new";
            }

            set
            {
                string box = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(path)), value ? "new" : "cur");
                string moved = Path.Combine(box, Path.GetFileName(path));
                if (moved != path)
                {
                    Directory.CreateDirectory(box);
                    File.Move(path, moved);
                    path = moved;
                }
            }
        }

        private static string Header(string headers, string name)
        {
            Match header = Regex.Match(headers, "^" + name + ":[ \t]*(.*)$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            return header.Groups[1].Value.Trim();
        }
    }
}
