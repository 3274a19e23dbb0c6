/*
 * Receives the COM object's outgoing calls and calls the matching .NET event's handlers for each
 * one. It passes the raw arguments through as they are, not wrapped in an event-arguments object.
 * Its only state is the twelve handler lists, which _IVSPortAxEvents_EventProvider changes under
 * the provider's own lock; the helper itself takes no lock. When an event has no handler, the call
 * does nothing, so the COM side may raise events that nobody listens to. An exception thrown by a
 * handler propagates back to whatever called the sink method.
 */
namespace VSPortLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The _IVSPortAxEvents sink that _IVSPortAxEvents_EventProvider advises; each event method
    /// calls the handlers of its event with the event's arguments.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _IVSPortAxEvents_SinkHelper : _IVSPortAxEvents
    {
        public event _IVSPortAxEvents_OnBaudRateEventHandler OnBaudRateEvent;
        public event _IVSPortAxEvents_OnBreakEventHandler OnBreakEvent;
        public event _IVSPortAxEvents_OnDTREventHandler OnDTREvent;
        public event _IVSPortAxEvents_OnEventEventHandler OnEventEvent;
        public event _IVSPortAxEvents_OnHandflowEventHandler OnHandflowEvent;
        public event _IVSPortAxEvents_OnLineControlEventHandler OnLineControlEvent;
        public event _IVSPortAxEvents_OnOpenCloseEventHandler OnOpenCloseEvent;
        public event _IVSPortAxEvents_OnRINGEventHandler OnRINGEvent;
        public event _IVSPortAxEvents_OnRTSEventHandler OnRTSEvent;
        public event _IVSPortAxEvents_OnRxCharEventHandler OnRxCharEvent;
        public event _IVSPortAxEvents_OnSpecialCharsEventHandler OnSpecialCharsEvent;
        public event _IVSPortAxEvents_OnTimeoutsEventHandler OnTimeoutsEvent;

        public void OnBaudRate(int Baudrate)
        {
            // ?.Invoke reads the delegate field once, so removing the last handler on another
            // thread cannot cause a NullReferenceException between the check and the call. A
            // handler removed at that moment may still run once.
            this.OnBaudRateEvent?.Invoke(Baudrate);
        }

        public void OnBreak(bool bBreak)
        {
            this.OnBreakEvent?.Invoke(bBreak);
        }

        public void OnDTR(bool Dtr)
        {
            this.OnDTREvent?.Invoke(Dtr);
        }

        public void OnEvent(int EvtMask)
        {
            this.OnEventEvent?.Invoke(EvtMask);
        }

        public void OnHandflow(int ControlHandShake, int FlowReplace, int XOnLimit, int XOffLimit)
        {
            // Multi-argument events keep the COM parameter order, and handlers receive the values
            // by position, so the delegate's parameters must be in the same order.
            this.OnHandflowEvent?.Invoke(ControlHandShake, FlowReplace, XOnLimit, XOffLimit);
        }

        public void OnLineControl(int StopBits, int Parity, int WordLength)
        {
            this.OnLineControlEvent?.Invoke(StopBits, Parity, WordLength);
        }

        public void OnOpenClose(bool Opened)
        {
            this.OnOpenCloseEvent?.Invoke(Opened);
        }

        public void OnRING(bool Ring)
        {
            this.OnRINGEvent?.Invoke(Ring);
        }

        public void OnRTS(bool Rts)
        {
            this.OnRTSEvent?.Invoke(Rts);
        }

        public void OnRxChar(int Count)
        {
            // Count is passed on exactly as the COM side reported it; the helper neither checks
            // nor recomputes it.
            this.OnRxCharEvent?.Invoke(Count);
        }

        public void OnSpecialChars(int EofChar, int ErrorChar, int BreakChar, int EventChar, int XOnChar, int XOffChar)
        {
            this.OnSpecialCharsEvent?.Invoke(EofChar, ErrorChar, BreakChar, EventChar, XOnChar, XOffChar);
        }

        public void OnTimeouts(int ReadIntervalTimeout, int ReadTotalTimeoutMultiplier, int ReadTotalTimeoutConstant, int WriteTotalTimeoutMultiplier, int WriteTotalTimeoutConstant)
        {
            this.OnTimeoutsEvent?.Invoke(ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant, WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant);
        }
    }
}
