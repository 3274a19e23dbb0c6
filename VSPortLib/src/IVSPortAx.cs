/*
 * Declares the port object's dual COM interface, which callers reach either through vtable slots
 * or through IDispatch by DispId. The methods cover commands named for creating or attaching a
 * port by name, byte, string and VARIANT reads and writes, and line-signal, timeout, line-control,
 * handflow, special-character and access-mask settings. The properties read state back, and a few
 * also set it. Every member is a runtime-implemented stub, so the signatures and attributes alone
 * decide marshalling: bool crosses as VARIANT_BOOL and strings as BSTR.
 */
namespace VSPortLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual, nonextensible and dispatchable interface. Callers bind to vtable
    /// slots in declaration order, so members must not be reordered or inserted. Each DispId must
    /// stay exactly as declared, even where the numbers skip.
    /// </summary>
    [Guid("49cd4b3f-7bb6-4952-ba69-158cf9b03ea6"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IVSPortAx
    {
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT throws COMException and the bool is the
        /// separate retval. A false result and an exception are two distinct failure paths to
        /// handle.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CreatePort([In, MarshalAs(UnmanagedType.BStr)] string PortName);
        /// <summary>
        /// Has no argument, so any port it affects is state kept inside the COM object. As with
        /// CreatePort, a false result and a thrown COMException are separate outcomes.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Delete();
        /// <summary>
        /// Buffer is a reference to one byte, used as the start of the data. Pass ref data[0] with
        /// Count at most data.Length. An empty array has no element to pass, so handle zero length
        /// before calling.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Write([In] ref byte Buffer, [In] int Count);
        /// <summary>
        /// Count goes in as the space available from Buffer and comes back as set by the callee.
        /// Pass ref data[0] with Count no larger than data.Length.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Read(out byte Buffer, [Out, In] ref int Count);
        /// <summary>
        /// The bool is marshalled as VARIANT_BOOL, so true crosses as -1 and false as 0, not 1 and
        /// 0.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetDSR([In] bool Dsr);
        /// <summary>
        /// No property reads this state back. Only Rts and Dtr have getters, and neither has a
        /// setter here.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetCTS([In] bool Cts);
        /// <summary>
        /// DispIds 7 and 8 belong to the IsOpened and InCount getters declared at the end, which is
        /// why the method numbers jump from 6 to 9.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        bool PurgeQueue();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ResetBus();
        /// <summary>
        /// Takes a port name as a BSTR, like CreatePort; a null string crosses as a null BSTR
        /// rather than an empty one.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Attach([In, MarshalAs(UnmanagedType.BStr)] string PortName);
        /// <summary>
        /// OnRINGEvent reports this line back with event DispId 4, which is numbered separately
        /// from this method's DispId 12.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetRING([In] bool Ring);
        /// <summary>
        /// Unlike RING, DTR and RTS, DCD has no matching event in _IVSPortAxEvents.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetDCD([In] bool Dcd);
        /// <summary>
        /// The five values go in the same order that OnTimeouts reports them, so a handler's
        /// arguments can be passed straight back to this call.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetTimeouts([In] int ReadIntervalTimeout, [In] int ReadTotalTimeoutMultiplier, [In] int ReadTotalTimeoutConstant, [In] int WriteTotalTimeoutMultiplier, [In] int WriteTotalTimeoutConstant);
        /// <summary>
        /// The DispId 15 that sits between SetTimeouts and this method belongs to the HandleControl
        /// getter.
        /// </summary>
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetStrictBaudrate([In] bool StrictBaudrate);
        /// <summary>
        /// DispId 17 just before this belongs to the DeleteOnExit property. OnBreak reports the
        /// break state as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)]
        bool SetBreak([In] bool Break);
        /// <summary>
        /// The four arguments are int, not bool like the Rts and Dtr getters, so the callee
        /// receives four 32-bit values; keep these types when editing.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetWiring([In] int Dtr, [In] int Rts, [In] int Out1, [In] int Out2);
        /// <summary>
        /// Takes an int index and returns a BSTR converted to a string, and a null BSTR comes back
        /// as null. Nothing in these declarations fixes whether the index starts at 0 or 1.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EnumVirtualPort([In] int NumberPort);
        /// <summary>
        /// DispIds 21 and 22 belong to the CountVirtualPort and IsCreated getters. A BSTR carries
        /// its own length, so the whole string is sent, embedded null characters included.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int WriteStr([In, MarshalAs(UnmanagedType.BStr)] string String);
        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees it, so the caller
        /// has nothing to release.
        /// </summary>
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadStr();
        /// <summary>
        /// UnmanagedType.Struct on an object return means a VARIANT. Whatever it holds is converted
        /// to a managed object; a SAFEARRAY arrives as a managed array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(25)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadArray([In] int Count);
        /// <summary>
        /// The object is marshalled into a VARIANT, so a byte[] goes as a SAFEARRAY of VT_UI1. The
        /// int result is separate from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(26)]
        int WriteArray([In, MarshalAs(UnmanagedType.Struct)] object Buffer);
        /// <summary>
        /// DispIds 27 to 33 are property accessors. The three ints follow OnLineControl's order,
        /// while the Parity, StopBits and Databits properties expose them one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(34)]
        bool SetLineControl([In] int StopBits, [In] int Parity, [In] int WordLength);
        /// <summary>
        /// Both masks are unsigned here, while OnHandflow reports them as int.
        /// </summary>
        [DispId(35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetHandflow([In] uint ControlHandShake, [In] uint FlowReplace, [In] int XOnLimit, [In] int XOffLimit);
        /// <summary>
        /// Each character is a signed byte. Values above 127 need an unchecked cast: for example
        /// (sbyte)0xC8 is -56, because 200 - 256 = -56.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(37)]
        bool SetChars([In] sbyte EofChar, [In] sbyte ErrorChar, [In] sbyte BreakChar, [In] sbyte EventChar, [In] sbyte XOnChar, [In] sbyte XOffChar);
        /// <summary>
        /// DispId 36 is unused. The mask goes as a BSTR and Access as a VARIANT_BOOL.
        /// </summary>
        [DispId(38), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool AppendAccessMask([In, MarshalAs(UnmanagedType.BStr)] string Mask, [In] bool Access);
        /// <summary>
        /// Pos comes last here, but first in GetAccessMask and alone in DeleteAccessMask; keep that
        /// order when calling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(39)]
        bool InsertAccessMask([In, MarshalAs(UnmanagedType.BStr)] string Mask, [In] bool Access, [In] int Pos);
        /// <summary>
        /// Both outputs are out parameters: the BSTR is copied into a string and freed, and the
        /// VARIANT_BOOL becomes a bool.
        /// </summary>
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetAccessMask([In] int Pos, [MarshalAs(UnmanagedType.BStr)] out string Mask, out bool Access);
        /// <summary>
        /// DispId 41 belongs to the AccessMaskCount getter declared near the end.
        /// </summary>
        [DispId(42), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool DeleteAccessMask([In] int Pos);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(43)]
        bool ClearAccessMask();
        /// <summary>
        /// The properties come after every method, so their accessor slots follow ClearAccessMask
        /// in the vtable. A property's DispId must match its accessors' DispIds.
        /// </summary>
        [DispId(7)]
        bool IsOpened { [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(8)]
        int InCount { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Returned as a 32-bit int rather than IntPtr, so it carries only 32 bits even in a 64-bit
        /// process.
        /// </summary>
        [DispId(15)]
        int HandleControl { [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Get and set share DispId 17 as propget and propput, and each accessor takes its own
        /// vtable slot, get before set.
        /// </summary>
        [DispId(17)]
        bool DeleteOnExit { [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(21)]
        int CountVirtualPort { [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// IsCreated and IsOpened are separate bool getters; OnOpenClose reports only the opened
        /// state.
        /// </summary>
        [DispId(22)]
        bool IsCreated { [DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Parity, StopBits and Databits can be set one at a time here or together through
        /// SetLineControl.
        /// </summary>
        [DispId(27)]
        int Parity { [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(28)]
        int StopBits { [DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(29)]
        int Databits { [DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(30)]
        int Baudrate { [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// This property and FlowReplace are int, while SetHandflow takes uint. Pass a value read
        /// here back with unchecked((uint)value); for example, -1 becomes 4294967295 with the same
        /// 32 bits.
        /// </summary>
        [DispId(31)]
        int ControlHandShake { [DispId(31), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(31), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(32)]
        int FlowReplace { [DispId(32), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(32), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Read-only. The return MarshalAs sits on the get accessor because the accessor is the
        /// call that actually crosses to the object.
        /// </summary>
        [DispId(33)]
        string PortOpenAppPath { [DispId(33), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(41)]
        int AccessMaskCount { [DispId(41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Rts and Dtr hold the last two DispIds and vtable slots; anything new goes after Dtr so
        /// existing slots keep their places.
        /// </summary>
        [DispId(44)]
        bool Rts { [DispId(44), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(45)]
        bool Dtr { [DispId(45), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
