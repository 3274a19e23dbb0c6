/*
 * Declares the COM event interface that an ActiveX object calls through IDispatch, plus one .NET
 * delegate per event with the same parameter list. The interface fixes how each event is
 * identified and what values it carries. The delegates give those same signatures in .NET form, so
 * handler methods can be typed against them. Every parameter is [In], so handlers receive values
 * but cannot send data back through them.
 */
namespace VSPortLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pure dispinterface (InterfaceIsIDispatch). The object raises events by DispId, so declaration
    /// order does not matter here, but DispIds and parameter types do. Changing a DispId stops that
    /// event from reaching its handler.
    /// </summary>
    [Guid("63bfb825-3877-46bb-99d3-47084edcf250"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface _IVSPortAxEvents
    {
        /// <summary>
        /// DispIds run from 1 to 12 with no gaps. A new event needs a DispId that no other member
        /// here uses.
        /// </summary>
        [DispId(1)]
        void OnRxChar([In] int Count);
        [DispId(2)]
        void OnDTR([In] bool Dtr);
        [DispId(3)]
        void OnRTS([In] bool Rts);
        [DispId(4)]
        void OnRING([In] bool Ring);
        [DispId(5)]
        void OnOpenClose([In] bool Opened);
        /// <summary>
        /// IDispatch passes arguments by position. Swapping two of these five ints would still
        /// compile and dispatch, but each value would reach the wrong name.
        /// </summary>
        [DispId(6)]
        void OnTimeouts([In] int ReadIntervalTimeout, [In] int ReadTotalTimeoutMultiplier, [In] int ReadTotalTimeoutConstant, [In] int WriteTotalTimeoutMultiplier, [In] int WriteTotalTimeoutConstant);
        [DispId(7)]
        void OnLineControl([In] int StopBits, [In] int Parity, [In] int WordLength);
        [DispId(8)]
        void OnHandflow([In] int ControlHandShake, [In] int FlowReplace, [In] int XOnLimit, [In] int XOffLimit);
        /// <summary>
        /// Character settings arrive as int, not char, so handlers must convert them before
        /// treating them as characters.
        /// </summary>
        [DispId(9)]
        void OnSpecialChars([In] int EofChar, [In] int ErrorChar, [In] int BreakChar, [In] int EventChar, [In] int XOnChar, [In] int XOffChar);
        [DispId(10)]
        void OnBaudRate([In] int Baudrate);
        [DispId(11)]
        void OnEvent([In] int EvtMask);
        [DispId(12)]
        void OnBreak([In] bool bBreak);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of what COM sees. Each must keep the exact
    /// parameter list of its same-named interface method.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnBaudRateEventHandler([In] int Baudrate);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnBreakEventHandler([In] bool bBreak);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnDTREventHandler([In] bool Dtr);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnEventEventHandler([In] int EvtMask);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnHandflowEventHandler([In] int ControlHandShake, [In] int FlowReplace, [In] int XOnLimit, [In] int XOffLimit);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnLineControlEventHandler([In] int StopBits, [In] int Parity, [In] int WordLength);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnOpenCloseEventHandler([In] bool Opened);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnRINGEventHandler([In] bool Ring);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnRTSEventHandler([In] bool Rts);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnRxCharEventHandler([In] int Count);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnSpecialCharsEventHandler([In] int EofChar, [In] int ErrorChar, [In] int BreakChar, [In] int EventChar, [In] int XOnChar, [In] int XOffChar);
    /// <summary>
    /// The delegates are listed alphabetically rather than by DispId. Their order has no effect.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnTimeoutsEventHandler([In] int ReadIntervalTimeout, [In] int ReadTotalTimeoutMultiplier, [In] int ReadTotalTimeoutConstant, [In] int WriteTotalTimeoutMultiplier, [In] int WriteTotalTimeoutConstant);
}
