/*
 * Binds a managed class to the COM coclass identified by its Guid: new VSPortAxClass() has COM
 * create the object. Every method, property accessor and event here is an extern stub that the
 * runtime routes to that object, using the same DispIds and parameter marshalling as IVSPortAx.
 * Adding a handler to one of the events connects to the object's _IVSPortAxEvents source, and the
 * object then raises events through those delegates.
 */
namespace VSPortLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Runtime-backed coclass. ClassInterfaceType.None exposes only the interfaces listed.
    /// TypeLibType marks it creatable and licensed, so creating an instance may require the
    /// control's license. ComSourceInterfaces names the outgoing event interface; entries in that
    /// string are separated and ended by null characters.
    /// </summary>
    [ComSourceInterfaces("VSPortLib._IVSPortAxEvents\0\0"), Guid("e0947e75-cda3-445f-a577-14a3d40efcab"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed), ClassInterface(ClassInterfaceType.None), ComImport]
    public class VSPortAxClass : IVSPortAx, VSPortAx, _IVSPortAxEvents_Event
    {
        /// <summary>
        /// Every extern member forwards to the COM object through the interface it implements. So
        /// each DispId must equal the one in IVSPortAx. Member order in this class does not fix
        /// vtable slots; the interface declaration does.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Attach([In, MarshalAs(UnmanagedType.BStr)] string PortName);
        /// <summary>
        /// Mask crosses as a BSTR and Access as a VARIANT_BOOL. A false result is a separate
        /// outcome from a COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(38)]
        public virtual extern bool AppendAccessMask([In, MarshalAs(UnmanagedType.BStr)] string Mask, [In] bool Access);
        /// <summary>
        /// AccessMaskCount is the getter that reports the number of masks afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(43)]
        public virtual extern bool ClearAccessMask();
        /// <summary>
        /// The port name is copied into a new BSTR for the duration of the call and released by the
        /// marshaler afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern bool CreatePort([In, MarshalAs(UnmanagedType.BStr)] string PortName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern bool Delete();
        /// <summary>
        /// Pos is passed unchanged; nothing on this side checks for a negative or out-of-range
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(42)]
        public virtual extern bool DeleteAccessMask([In] int Pos);
        /// <summary>
        /// Each call is a separate round trip to the object, so read CountVirtualPort once if a
        /// loop needs a stable bound.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EnumVirtualPort([In] int NumberPort);
        /// <summary>
        /// Mask and Access are out, so the caller passes out variables and they are assigned from
        /// the call's outputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        public virtual extern bool GetAccessMask([In] int Pos, [MarshalAs(UnmanagedType.BStr)] out string Mask, out bool Access);
        /// <summary>
        /// Argument order is Mask, Access, Pos, whereas GetAccessMask puts Pos first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(39)]
        public virtual extern bool InsertAccessMask([In, MarshalAs(UnmanagedType.BStr)] string Mask, [In] bool Access, [In] int Pos);
        /// <summary>
        /// DispId 9 matches the interface. Attribute order varies between members but has no
        /// effect.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool PurgeQueue();
        /// <summary>
        /// Same contract as IVSPortAx.Read. Count carries the space available in and the callee's
        /// value out, so pass ref data[0] with Count no larger than data.Length.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Read(out byte Buffer, [In, Out] ref int Count);
        /// <summary>
        /// Returns a VARIANT marshalled as object, and WriteArray takes one the same way. Check the
        /// runtime type of the result before casting it.
        /// </summary>
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadArray([In] int Count);
        /// <summary>
        /// Returns a new managed string on each call; a null BSTR from the object becomes null, so
        /// test for null before use.
        /// </summary>
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ReadStr();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ResetBus();
        /// <summary>
        /// true reaches the object as VARIANT_BOOL -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern bool SetDSR([In] bool Dsr);
        /// <summary>
        /// Neither CTS nor DSR has an event or getter here to confirm the change.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern bool SetCTS([In] bool Cts);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetRING([In] bool Ring);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern bool SetDCD([In] bool Dcd);
        /// <summary>
        /// All five ints pass by value, and zero or negative values reach the object unchanged
        /// because nothing here checks them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern bool SetTimeouts([In] int ReadIntervalTimeout, [In] int ReadTotalTimeoutMultiplier, [In] int ReadTotalTimeoutConstant, [In] int WriteTotalTimeoutMultiplier, [In] int WriteTotalTimeoutConstant);
        /// <summary>
        /// The rate itself is held by the separate int property Baudrate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(16)]
        public virtual extern bool SetStrictBaudrate([In] bool StrictBaudrate);
        /// <summary>
        /// An OnBreakEvent handler receives a single bool, the same shape as this argument.
        /// </summary>
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetBreak([In] bool Break);
        /// <summary>
        /// Passed as four 32-bit ints with no range check on this side.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetWiring([In] int Dtr, [In] int Rts, [In] int Out1, [In] int Out2);
        /// <summary>
        /// The same three values appear as the StopBits, Parity and Databits properties, each of
        /// which is set with its own call; WordLength there is named Databits.
        /// </summary>
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetLineControl([In] int StopBits, [In] int Parity, [In] int WordLength);
        /// <summary>
        /// The uint masks are marshalled as their 32-bit patterns, so 0x80000000u arrives with the
        /// same bits an int of -2147483648 would carry.
        /// </summary>
        [DispId(35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetHandflow([In] uint ControlHandShake, [In] uint FlowReplace, [In] int XOnLimit, [In] int XOffLimit);
        /// <summary>
        /// OnSpecialCharsEvent reports these as int, so narrowing one for this call needs a cast;
        /// for example, unchecked((sbyte)255) is -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(37)]
        public virtual extern bool SetChars([In] sbyte EofChar, [In] sbyte ErrorChar, [In] sbyte BreakChar, [In] sbyte EventChar, [In] sbyte XOnChar, [In] sbyte XOffChar);
        /// <summary>
        /// Same contract as IVSPortAx.Write. Pass ref data[0] with Count within the array, and
        /// guard an empty array before taking its first element.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Write([In] ref byte Buffer, [In] int Count);
        /// <summary>
        /// Returns an int, unlike ReadArray's object. An argument whose type cannot be converted to
        /// a VARIANT throws before the call is made.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(26)]
        public virtual extern int WriteArray([In, MarshalAs(UnmanagedType.Struct)] object Buffer);
        /// <summary>
        /// The BSTR holds UTF-16 text, and the managed side does no byte conversion.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int WriteStr([In, MarshalAs(UnmanagedType.BStr)] string String);

        // Properties
        [DispId(7)]
        public virtual extern bool IsOpened { [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Each read is a fresh call to the object, so the value can change between two reads even
        /// if nothing is done on this side.
        /// </summary>
        [DispId(8)]
        public virtual extern int InCount { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// A plain int, so it needs explicit conversion wherever an IntPtr is expected.
        /// </summary>
        [DispId(15)]
        public virtual extern int HandleControl { [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Writable; assigning it invokes the set accessor, which marshals the bool as
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(17)]
        public virtual extern bool DeleteOnExit { [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(21)]
        public virtual extern int CountVirtualPort { [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(22)]
        public virtual extern bool IsCreated { [DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The setter accepts any int; which codes are valid is decided by the object, not checked
        /// here.
        /// </summary>
        [DispId(27)]
        public virtual extern int Parity { [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(28)]
        public virtual extern int StopBits { [DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Named Databits here but WordLength in SetLineControl and OnLineControl.
        /// </summary>
        [DispId(29)]
        public virtual extern int Databits { [DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Setting a value and reading it back are two separate calls, and the managed class caches
        /// nothing in between.
        /// </summary>
        [DispId(30)]
        public virtual extern int Baudrate { [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// The reverse of SetHandflow's conversion: unchecked((int)0xFFFFFFFFu) is -1.
        /// </summary>
        [DispId(31)]
        public virtual extern int ControlHandShake { [DispId(31), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(31), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(32)]
        public virtual extern int FlowReplace { [DispId(32), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(32), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Has only a getter, so it can be read but not assigned.
        /// </summary>
        [DispId(33)]
        public virtual extern string PortOpenAppPath { [DispId(33), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Use it as the bound when walking positions with GetAccessMask.
        /// </summary>
        [DispId(41)]
        public virtual extern int AccessMaskCount { [DispId(41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Read-only here, while SetWiring takes an int argument with the same name.
        /// </summary>
        [DispId(44)]
        public virtual extern bool Rts { [DispId(44), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// OnDTREvent reports a value under the same name as a bool.
        /// </summary>
        [DispId(45)]
        public virtual extern bool Dtr { [DispId(45), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        // Events
        public virtual extern event _IVSPortAxEvents_OnBaudRateEventHandler OnBaudRateEvent;
        /// <summary>
        /// These events are wired by the runtime's COM event support: adding a handler connects a
        /// sink for _IVSPortAxEvents to the object. Each handler type must match its event method's
        /// parameters.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnBreakEventHandler OnBreakEvent;
        /// <summary>
        /// Handlers receive the bool from OnDTR, event DispId 2.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnDTREventHandler OnDTREvent;
        /// <summary>
        /// Delivers the single int named EvtMask from OnEvent, event DispId 11.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnEventEventHandler OnEventEvent;
        /// <summary>
        /// Arguments arrive in SetHandflow's order, so a handler can forward them once the first
        /// two are converted to uint.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnHandflowEventHandler OnHandflowEvent;
        /// <summary>
        /// Arguments come in SetLineControl's order: StopBits, Parity, WordLength.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnLineControlEventHandler OnLineControlEvent;
        /// <summary>
        /// Carries the one bool named Opened from OnOpenClose, event DispId 5.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnOpenCloseEventHandler OnOpenCloseEvent;
        public virtual extern event _IVSPortAxEvents_OnRINGEventHandler OnRINGEvent;
        /// <summary>
        /// The Rts getter can be read at any time, while this event supplies a value only when the
        /// object raises it.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnRTSEventHandler OnRTSEvent;
        /// <summary>
        /// Count is an int, the same type that Read and ReadArray take for sizes.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnRxCharEventHandler OnRxCharEvent;
        /// <summary>
        /// Six ints in the order in which SetChars takes its six sbyte arguments.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnSpecialCharsEventHandler OnSpecialCharsEvent;
        /// <summary>
        /// Five ints in SetTimeouts' order; each of the twelve _IVSPortAxEvents methods has exactly
        /// one event on this class.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnTimeoutsEventHandler OnTimeoutsEvent;
    }
}
