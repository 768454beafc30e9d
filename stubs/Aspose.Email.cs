// Stand-in for Aspose.Email, a paid library that needs a licence and is not used here.
// It holds only the members that CompressPST calls, and keeps a personal storage as a plain
// XML file of its own at the given path (not Outlook's binary format). Top folders are the
// children of <storage>; a folder holds messages and subfolders; an attachment holds its bytes
// in base64. A file can be written by hand, for example:
//
//   <storage>
//     <folder name="Inbox" class="IPF.Note">
//       <message class="IPM.Note" subject="Report">
//         <body>The report is attached.</body>
//         <attachment name="report.txt">aGVsbG8=</attachment>
//       </message>
//       <folder name="Projects" class="IPF.Note" />
//     </folder>
//     <folder name="Tasks" class="IPF.Task">
//       <message class="IPM.Task" subject="Call the office" />
//     </folder>
//   </storage>
//
// Folder classes: IPF.Note (mail), IPF.Task, IPF.Notes, IPF.Journal, IPF.Contact and
// IPF.Appointment. Message classes: IPM.Note (mail), IPM.Task, IPM.StickyNote, IPM.Activity,
// IPM.Contact and IPM.Appointment.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Aspose.Email.Outlook;

namespace Aspose.Email
{
    public class License
    {
        /// <summary>
        /// In this stub every stream is refused, so the call always throws. Aspose.Email instead
        /// applies a valid licence and throws only for one it rejects.
        /// </summary>
        public void SetLicense(Stream stream)
        {
            // the licence check stays in force: no licence is accepted
            throw new InvalidOperationException("The licence is not valid.");
        }
    }
}

namespace Aspose.Email.Outlook.Pst
{
    public enum FileFormatVersion
    {
        Unicode
    }

    public enum StandardIpmFolder
    {
        Contacts,
        Calendar,
        Drafts,
        Inbox,
        Journal,
        Notes,
        Outbox,
        SentItems,
        Tasks
    }

    public class PersonalStorage : IDisposable
    {
        readonly string _path;
        internal bool Changed;

        PersonalStorage(string path)
        {
            _path = path;
            RootFolder = new FolderInfo(this, string.Empty, string.Empty);
        }

        public FolderInfo RootFolder { get; private set; }

        public static PersonalStorage FromFile(string path)
        {
            PersonalStorage pst = new PersonalStorage(path);
            pst.RootFolder.Read(XElement.Load(path));
            pst.Changed = false;
            return pst;
        }

        /// <summary>
        /// In this stub the version argument is ignored and no file is created at the path. The
        /// storage reaches disk only when Dispose saves it, and only if Changed is set.
        /// Aspose.Email creates the PST file when Create is called.
        /// </summary>
        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            PersonalStorage pst = new PersonalStorage(path);
            pst.Changed = true;
            return pst;
        }

        public MapiMessage ExtractMessage(MessageInfo messageInfo)
        {
            return new MapiMessage(messageInfo.Message);
        }

        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder folder)
        {
            FolderInfo existing = RootFolder.GetSubFolder(name);
            if (existing != null)
            {
                return existing;
            }
            switch (folder)
            {
                case StandardIpmFolder.Contacts: return RootFolder.AddSubFolder(name, "IPF.Contact");
                case StandardIpmFolder.Calendar: return RootFolder.AddSubFolder(name, "IPF.Appointment");
                case StandardIpmFolder.Journal: return RootFolder.AddSubFolder(name, "IPF.Journal");
                case StandardIpmFolder.Notes: return RootFolder.AddSubFolder(name, "IPF.Notes");
                case StandardIpmFolder.Tasks: return RootFolder.AddSubFolder(name, "IPF.Task");
                default: return RootFolder.AddSubFolder(name, "IPF.Note");
            }
        }

        public void Dispose()
        {
            if (Changed)
            {
                RootFolder.Write(new XElement("storage")).Save(_path);
                Changed = false;
            }
        }
    }

    public class FolderInfo
    {
        readonly PersonalStorage _storage;
        readonly List<FolderInfo> _subFolders = new List<FolderInfo>();
        readonly List<MapiMessage> _messages = new List<MapiMessage>();

        internal FolderInfo(PersonalStorage storage, string displayName, string containerClass)
        {
            _storage = storage;
            DisplayName = displayName;
            ContainerClass = containerClass;
        }

        public string DisplayName { get; private set; }

        public string ContainerClass { get; private set; }

        public int ContentCount
        {
            get { return _messages.Count; }
        }

        public bool HasSubFolders
        {
            get { return _subFolders.Count > 0; }
        }

        public FolderInfoCollection GetSubFolders()
        {
            FolderInfoCollection folders = new FolderInfoCollection();
            folders.AddRange(_subFolders);
            return folders;
        }

        public FolderInfo GetSubFolder(string name)
        {
            return _subFolders.Find(f => string.Equals(f.DisplayName, name, StringComparison.OrdinalIgnoreCase));
        }

        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            FolderInfo folder = new FolderInfo(_storage, name, containerClass);
            _subFolders.Add(folder);
            _storage.Changed = true;
            return folder;
        }

        public MessageInfoCollection GetContents()
        {
            return GetContents(0, _messages.Count);
        }

        public MessageInfoCollection GetContents(int startIndex, int count)
        {
            MessageInfoCollection contents = new MessageInfoCollection();
            for (int i = startIndex; i < _messages.Count && i < startIndex + count; i++)
            {
                contents.Add(new MessageInfo(_messages[i]));
            }
            return contents;
        }

        public void AddMessage(MapiMessage message)
        {
            _messages.Add(message);
            _storage.Changed = true;
        }

        public void AddMapiMessageItem(MapiMessage item)
        {
            AddMessage(item);
        }

        internal void Read(XElement element)
        {
            foreach (XElement folder in element.Elements("folder"))
            {
                AddSubFolder((string)folder.Attribute("name"), (string)folder.Attribute("class") ?? "IPF.Note").Read(folder);
            }
            foreach (XElement message in element.Elements("message"))
            {
                _messages.Add(MapiMessage.Read(message));
            }
        }

        internal XElement Write(XElement element)
        {
            foreach (FolderInfo folder in _subFolders)
            {
                element.Add(folder.Write(new XElement("folder", new XAttribute("name", folder.DisplayName), new XAttribute("class", folder.ContainerClass))));
            }
            foreach (MapiMessage message in _messages)
            {
                element.Add(message.Write());
            }
            return element;
        }
    }

    public class FolderInfoCollection : List<FolderInfo>
    {
    }

    public class MessageInfo
    {
        internal readonly MapiMessage Message;

        internal MessageInfo(MapiMessage message)
        {
            Message = message;
        }
    }

    public class MessageInfoCollection : List<MessageInfo>
    {
    }
}

namespace Aspose.Email.Outlook
{
    public class MapiMessage
    {
        internal readonly string MessageClass;
        internal readonly string Subject;
        internal readonly string Body;

        internal MapiMessage(string messageClass, string subject, string body)
        {
            MessageClass = messageClass;
            Subject = subject;
            Body = body;
            Attachments = new MapiAttachmentCollection();
        }

        internal MapiMessage(MapiMessage message)
            : this(message.MessageClass, message.Subject, message.Body)
        {
            Attachments.AddRange(message.Attachments);
        }

        public MapiAttachmentCollection Attachments { get; private set; }

        public MapiMessage ToMapiMessageItem()
        {
            switch (MessageClass)
            {
                case "IPM.Task": return new MapiTask(this);
                case "IPM.StickyNote": return new MapiNote(this);
                case "IPM.Activity": return new MapiJournal(this);
                case "IPM.Contact": return new MapiContact(this);
                case "IPM.Appointment": return new MapiCalendar(this);
                default: return this;
            }
        }

        internal static MapiMessage Read(XElement element)
        {
            MapiMessage message = new MapiMessage((string)element.Attribute("class") ?? "IPM.Note", (string)element.Attribute("subject") ?? string.Empty, (string)element.Element("body") ?? string.Empty);
            foreach (XElement attachment in element.Elements("attachment"))
            {
                message.Attachments.Add(new MapiAttachment((string)attachment.Attribute("name"), Convert.FromBase64String(attachment.Value)));
            }
            return message;
        }

        internal XElement Write()
        {
            XElement element = new XElement("message", new XAttribute("class", MessageClass), new XAttribute("subject", Subject), new XElement("body", Body));
            foreach (MapiAttachment attachment in Attachments)
            {
                element.Add(new XElement("attachment", new XAttribute("name", attachment.FileName), Convert.ToBase64String(attachment.Data)));
            }
            return element;
        }
    }

    public class MapiTask : MapiMessage
    {
        internal MapiTask(MapiMessage message) : base(message) { }
    }

    public class MapiNote : MapiMessage
    {
        internal MapiNote(MapiMessage message) : base(message) { }
    }

    public class MapiJournal : MapiMessage
    {
        internal MapiJournal(MapiMessage message) : base(message) { }
    }

    public class MapiContact : MapiMessage
    {
        internal MapiContact(MapiMessage message) : base(message) { }
    }

    public class MapiCalendar : MapiMessage
    {
        internal MapiCalendar(MapiMessage message) : base(message) { }
    }

    public class MapiAttachmentCollection : List<MapiAttachment>
    {
    }

    public class MapiAttachment
    {
        internal readonly byte[] Data;

        internal MapiAttachment(string fileName, byte[] data)
        {
            FileName = fileName;
            Data = data;
        }

        public string FileName { get; private set; }

        public void Save(string fileName)
        {
            File.WriteAllBytes(fileName, Data);
        }
    }
}
