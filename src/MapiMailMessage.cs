/*
 * Opens the default mail client's send window through Simple MAPI's MAPISendMail, with the
 * subject, body, recipients and attachments already filled in. Callers add Recipient objects to
 * Recipients and file paths to Files, then call ShowDialog. ShowDialog copies everything into
 * unmanaged MapiMessage, MapiRecipDesc and MapiFileDesc blocks, makes the call and frees the
 * attachment block afterwards. A user who cancels the window is not an error, but any other
 * nonzero MAPI result throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace EksportImport
{
    /// <summary>
    /// Wiadomość wysyłana przez domyślnego klienta poczty (Simple MAPI, MAPI32.DLL).
    /// </summary>
    public class MapiMailMessage
    {
        /// <summary>
        /// Rodzaj odbiorcy (MAPI_TO, MAPI_CC, MAPI_BCC).
        /// </summary>
        public enum RecipientType : int
        {
            /// <summary>
            /// RecipientClass receives these numbers unchanged through a cast, so they must keep
            /// Simple MAPI's values.
            /// </summary>
            To = 1,
            CC = 2,
            BCC = 3
        }

        private string _subject;
        private string _body;
        private RecipientCollection _recipientCollection;
        /// <summary>
        /// Full paths of the files to attach; the name shown for each one is the last part of its
        /// path.
        /// </summary>
        private List<string> _files;

        public MapiMailMessage(string subject, string body)
        {
            _subject = subject;
            _body = body;
            _recipientCollection = new RecipientCollection();
            _files = new List<string>();
        }

        public RecipientCollection Recipients
        {
            get { return _recipientCollection; }
        }

        public List<string> Files
        {
            get { return _files; }
        }

        /// <summary>
        /// Przekazuje wiadomość z załącznikami do klienta poczty, który pokazuje swoje okno wysyłki.
        /// </summary>
        public void ShowDialog()
        {
            MAPIHelperInterop.MapiMessage message = new MAPIHelperInterop.MapiMessage();
            // message.Recipients holds only this collection's Handle, so MAPISendMail must be
            // called inside this block, before the collection is disposed.
            using (RecipientCollection.InteropRecipientCollection interopRecipients = _recipientCollection.GetInteropRepresentation())
            {
                message.Subject = _subject;
                message.NoteText = _body;
                message.Recipients = interopRecipients.Handle;
                message.RecipientCount = _recipientCollection.Count;
                // FileCount is set through the out parameter: with no files it is 0 and Files is
                // IntPtr.Zero.
                message.Files = AllocAttachments(out message.FileCount);

                // No session and no parent window are passed. MAPI_LOGON_UI lets the client ask
                // the user to log on, and MAPI_DIALOG shows the compose window instead of sending
                // at once.
                int error = MAPIHelperInterop.MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPIHelperInterop.MAPI_LOGON_UI | MAPIHelperInterop.MAPI_DIALOG, 0);
                // The attachment memory is freed before the result is checked, so it is released
                // even when the call fails and the method throws.
                DeallocAttachments(message.Files, message.FileCount);

                // MAPI_USER_ABORT means the user closed the window without sending, which is not
                // treated as a failure.
                if (error != MAPIHelperInterop.SUCCESS_SUCCESS && error != MAPIHelperInterop.MAPI_USER_ABORT)
                {
                    throw new InvalidOperationException("MAPISendMail: błąd " + error);
                }
            }
        }

        /// <summary>
        /// Lays the MapiFileDesc entries side by side in one AllocHGlobal block. With 3 files and
        /// an entry size S, the block is 3*S bytes and the entries start at 0, S and 2S. An empty
        /// list gives IntPtr.Zero, which DeallocAttachments skips.
        /// </summary>
        private IntPtr AllocAttachments(out int fileCount)
        {
            fileCount = _files.Count;
            if (fileCount == 0)
            {
                return IntPtr.Zero;
            }
            Type t = typeof(MAPIHelperInterop.MapiFileDesc);
            int size = Marshal.SizeOf(t);
            IntPtr handle = Marshal.AllocHGlobal(fileCount * size);
            // Kept as a long so the offset arithmetic works for both 32-bit and 64-bit pointers.
            long ptr = (long)handle;
            foreach (string path in _files)
            {
                MAPIHelperInterop.MapiFileDesc fd = new MAPIHelperInterop.MapiFileDesc();
                // -1 gives no character position in NoteText, which leaves placing the attachment
                // to the client.
                fd.position = -1;
                fd.name = System.IO.Path.GetFileName(path);
                fd.path = path;
                // fDeleteOld is false because the block is fresh from AllocHGlobal and holds no
                // strings to free yet.
                Marshal.StructureToPtr(fd, (IntPtr)ptr, false);
                ptr += size;
            }
            return handle;
        }

        /// <summary>
        /// fileCount must be the count used at allocation. DestroyStructure frees the ANSI strings
        /// each entry owns, and then FreeHGlobal releases the block.
        /// </summary>
        private static void DeallocAttachments(IntPtr handle, int fileCount)
        {
            if (handle == IntPtr.Zero)
            {
                return;
            }
            Type t = typeof(MAPIHelperInterop.MapiFileDesc);
            int size = Marshal.SizeOf(t);
            long ptr = (long)handle;
            for (int i = 0; i < fileCount; i++)
            {
                Marshal.DestroyStructure((IntPtr)ptr, t);
                ptr += size;
            }
            Marshal.FreeHGlobal(handle);
        }

        /// <summary>
        /// Struktury i funkcja Simple MAPI.
        /// </summary>
        internal class MAPIHelperInterop
        {
            public const int SUCCESS_SUCCESS = 0;
            public const int MAPI_USER_ABORT = 1;
            public const int MAPI_LOGON_UI = 0x00000001;
            public const int MAPI_DIALOG = 0x00000008;

            /// <summary>
            /// MapiMessage is a class, so it is passed to MAPISendMail as a pointer. Its field
            /// order must match Simple MAPI's MapiMessage, and its strings are marshalled in the
            /// ANSI code page.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public class MapiMessage
            {
                public int Reserved = 0;
                public string Subject;
                public string NoteText;
                public string MessageType = null;
                public string DateReceived = null;
                public string ConversationID = null;
                public int Flags = 0;
                public IntPtr Originator = IntPtr.Zero;
                public int RecipientCount;
                public IntPtr Recipients = IntPtr.Zero;
                public int FileCount;
                public IntPtr Files = IntPtr.Zero;
            }

            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public struct MapiRecipDesc
            {
                public int Reserved;
                public int RecipientClass;
                public string Name;
                public string Address;
                public int eIDSize;
                public IntPtr EntryID;
            }

            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public struct MapiFileDesc
            {
                public int reserved;
                public int flags;
                public int position;
                public string path;
                public string name;
                public IntPtr type;
            }

            [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
            public static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flg, int rsv);
        }
    }

    /// <summary>
    /// Odbiorca wiadomości MAPI.
    /// </summary>
    public class Recipient
    {
        public string Address = null;
        public string DisplayName = null;
        public MapiMailMessage.RecipientType RecipientType = MapiMailMessage.RecipientType.To;

        public Recipient(string address)
        {
            Address = address;
        }

        public Recipient(string address, string displayName)
        {
            Address = address;
            DisplayName = displayName;
        }

        public Recipient(string address, MapiMailMessage.RecipientType recipientType)
        {
            Address = address;
            RecipientType = recipientType;
        }

        public Recipient(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            Address = address;
            DisplayName = displayName;
            RecipientType = recipientType;
        }

        internal MapiMailMessage.MAPIHelperInterop.MapiRecipDesc GetInteropRepresentation()
        {
            MapiMailMessage.MAPIHelperInterop.MapiRecipDesc interop = new MapiMailMessage.MAPIHelperInterop.MapiRecipDesc();
            // Without a display name, the address is also used as the name: new Recipient("x")
            // gives both Name and Address "x".
            interop.Name = DisplayName ?? Address;
            interop.Address = Address;
            interop.RecipientClass = (int)RecipientType;
            return interop;
        }
    }
}
