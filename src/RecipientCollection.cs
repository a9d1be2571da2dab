/*
 * Collects Recipient objects for a MAPI mail message and turns them into one block of native
 * memory holding a MapiRecipDesc per recipient. The string-based Add overloads wrap their
 * arguments in a Recipient and pass it to the typed Add, which stores it in the CollectionBase
 * list. GetInteropRepresentation copies the current items. The returned value owns the native
 * block until its Dispose is called, and recipients added later are not in it.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace EksportImport
{
    /// <summary>
    /// A collection of <see cref="Recipient"/> objects.
    /// </summary>
    public class RecipientCollection : CollectionBase
    {

        /// <summary>
        /// Adds a <see cref="Recipient"/> to the collection.
        /// </summary>
        /// <param name="value"></param>
        public void Add(Recipient value)
        {
            // Typed entry point that every other Add overload ends in.
            List.Add(value);
        }
    
        /// <summary>
        /// Adds a recipient to the collection.
        /// </summary>
        /// <param name="address"></param>
        public void Add(string address)
        {
            Add(new Recipient(address));
        }
    
        /// <summary>
        /// Adds a recipient to the collection.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="displayName"></param>
        public void Add(string address, string displayName)
        {
            Add(new Recipient(address, displayName));
        }
    
        /// <summary>
        /// Adds a recipient to the collection.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="recipientType"></param>
        public void Add(string address, MapiMailMessage.RecipientType recipientType)
        {
            Add(new Recipient(address, recipientType));
        }
    
        /// <summary>
        /// Adds a recipient to the collection.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="displayName"></param>
        /// <param name="recipientType"></param>
        public void Add(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            Add(new Recipient(address, displayName, recipientType));
        }

        /// <summary>
        /// Represents the entire <see cref="RecipientCollection"/> in a form than can be passed unmanaged code.
        /// </summary>
        /// <remarks>
        /// Don't forget to call Dispose() on this object when you are finished with it or you will leak memory.
        /// </remarks>
        internal InteropRecipientCollection GetInteropRepresentation()
        {
            return new InteropRecipientCollection(this);
        }
    
        /// <summary>
        /// Returns the <see cref="Recipient"/> list item at the specified index.
        /// </summary>
        public Recipient this[int index]
        {
            get
            {
                // The cast assumes every item is a Recipient, which holds for items put in through
                // these Add overloads.
                return (Recipient)List[index];
            }
        }

        /// <summary>
        /// Represents a native block of memory containing an array of MapiRecipDesc structures.
        /// </summary>
        internal struct InteropRecipientCollection : IDisposable
        {
            private IntPtr _handle;
            private int _count;
    
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="outer"></param>
            public InteropRecipientCollection(RecipientCollection outer)
            {
                // The count is taken once; Dispose uses it to know how many structures to destroy.
                _count = outer.Count;
    
                // An empty collection allocates nothing and reports a zero Handle, so Dispose then
                // has nothing to free.
                if(_count == 0)
                {
                    _handle = IntPtr.Zero;
                }
                else
                {            
                    //allocate the memory
                    int size = Marshal.SizeOf(typeof(MapiMailMessage.MAPIHelperInterop.MapiRecipDesc));
                    // The entries are laid out back to back. Example: three recipients with a
                    // structure size of S bytes take 3*S bytes, at offsets 0, S and 2*S.
                    _handle = Marshal.AllocHGlobal(_count * size);
        
                    //copy all the data into the unmanaged mem block for the marshal to use
                    long ptr = (long)_handle;
                    foreach(Recipient r in outer)
                    {
                        MapiMailMessage.MAPIHelperInterop.MapiRecipDesc md = r.GetInteropRepresentation();
                        // false is passed because the memory is freshly allocated and holds no
                        // earlier structure to release first.
                        Marshal.StructureToPtr(md, (IntPtr)ptr, false);
                        ptr += size;
                    }
                }
            }

            /// <summary>
            /// Returns the native memory pointer to the list.
            /// </summary>
            public IntPtr Handle
            {
                get
                {
                    return _handle;
                }
            }

            /// <summary>
            /// Frees native memory.
            /// </summary>
            public void Dispose()
            {
                if(_handle != IntPtr.Zero)
                {                
                    //release the mem
                    Type t = typeof(MapiMailMessage.MAPIHelperInterop.MapiRecipDesc);
                    int size = Marshal.SizeOf(t);
                    long ptr = (long)_handle;
                    for(int i = 0; i < _count; i++)
                    {
                        // Releases the native memory that StructureToPtr allocated for each
                        // entry's reference fields before the block itself is freed.
                        Marshal.DestroyStructure((IntPtr)ptr, t);
                        ptr += size;
                    }
                    Marshal.FreeHGlobal(_handle);
                    // Resetting the handle and count makes a second Dispose on the same value do
                    // nothing.
                    _handle = IntPtr.Zero;
                    _count = 0;
                }
            }
        }
    }
}
