using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;

namespace Speech
{
    /// <summary>
    /// Gathers the unread emails of Outlook's Inbox
    /// </summary>
    public class OutLook
    {
        /// <summary>
        /// The unread emails, keyed 1 to n
        /// </summary>
        public Dictionary<int, MailItem> GetEmailText()
        {
            Dictionary<int, MailItem> emails = new Dictionary<int, MailItem>();
            Application outlook = new Application();
            MAPIFolder inbox = outlook.GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderInbox);

            foreach (object item in inbox.Items)
            {
                MailItem mail = item as MailItem;
                if (mail != null && mail.UnRead)
                    emails.Add(emails.Count + 1, mail);
            }

            return emails;
        }
    }
}
