/*
 * Connects .NET handlers to the COM object's event connection point lazily. The constructor only
 * views the object as an IConnectionPointContainer. No connection point is looked up and no sink
 * is advised until the first add or remove of any handler; a remove that comes first still advises
 * the sink. From then on, one _IVSPortAxEvents_SinkHelper holds the handlers of all twelve events.
 * Each accessor only adds its delegate to, or removes it from, that helper's event while holding a
 * lock on the provider.
 */
namespace VSPortLib
{
    using System;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Made by the runtime with the COM object for the events of _IVSPortAxEvents_Event. The first
    /// handler added advises one _IVSPortAxEvents_SinkHelper at the object's connection point;
    /// every add and remove then changes that sink's handlers.
    /// </summary>
    internal sealed class _IVSPortAxEvents_EventProvider : _IVSPortAxEvents_Event
    {
        private readonly IConnectionPointContainer container;
        /// <summary>
        /// Null until the first accessor runs. Once set, it is never replaced or cleared, so every
        /// later add and remove reaches the same helper.
        /// </summary>
        private _IVSPortAxEvents_SinkHelper sink;

        public _IVSPortAxEvents_EventProvider(object obj)
        {
            // The cast runs at construction, so an object without connection points throws
            // InvalidCastException here, before any handler is added.
            this.container = (IConnectionPointContainer) obj;
        }

        /// <summary>
        /// Takes no lock itself. Every caller already holds lock(this), which stops two first
        /// subscriptions racing to advise two helpers.
        /// </summary>
        private _IVSPortAxEvents_SinkHelper Sink
        {
            get
            {
                if (this.sink == null)
                {
                    Guid iid = typeof(_IVSPortAxEvents).GUID;
                    IConnectionPoint point;
                    int cookie;
                    // Asks for the connection point by the IID of _IVSPortAxEvents. An object
                    // without that point fails here (the in-memory device throws a COMException),
                    // and sink stays null, so the next add tries again.
                    this.container.FindConnectionPoint(ref iid, out point);
                    _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                    point.Advise(helper, out cookie);
                    // Stored only after Advise returns, so a failed Advise leaves sink null
                    // instead of keeping a helper that nothing calls.
                    this.sink = helper;
                }
                return this.sink;
            }
        }

        public event _IVSPortAxEvents_OnBaudRateEventHandler OnBaudRateEvent
        {
            // The lock serialises the lazy creation in Sink together with the change to the
            // helper's event. Every accessor below follows the same pattern.
            add { lock (this) { this.Sink.OnBaudRateEvent += value; } }
            remove { lock (this) { this.Sink.OnBaudRateEvent -= value; } }
        }

        public event _IVSPortAxEvents_OnBreakEventHandler OnBreakEvent
        {
            add { lock (this) { this.Sink.OnBreakEvent += value; } }
            remove { lock (this) { this.Sink.OnBreakEvent -= value; } }
        }

        public event _IVSPortAxEvents_OnDTREventHandler OnDTREvent
        {
            add { lock (this) { this.Sink.OnDTREvent += value; } }
            remove { lock (this) { this.Sink.OnDTREvent -= value; } }
        }

        public event _IVSPortAxEvents_OnEventEventHandler OnEventEvent
        {
            add { lock (this) { this.Sink.OnEventEvent += value; } }
            remove { lock (this) { this.Sink.OnEventEvent -= value; } }
        }

        public event _IVSPortAxEvents_OnHandflowEventHandler OnHandflowEvent
        {
            add { lock (this) { this.Sink.OnHandflowEvent += value; } }
            remove { lock (this) { this.Sink.OnHandflowEvent -= value; } }
        }

        public event _IVSPortAxEvents_OnLineControlEventHandler OnLineControlEvent
        {
            add { lock (this) { this.Sink.OnLineControlEvent += value; } }
            remove { lock (this) { this.Sink.OnLineControlEvent -= value; } }
        }

        public event _IVSPortAxEvents_OnOpenCloseEventHandler OnOpenCloseEvent
        {
            add { lock (this) { this.Sink.OnOpenCloseEvent += value; } }
            remove { lock (this) { this.Sink.OnOpenCloseEvent -= value; } }
        }

        public event _IVSPortAxEvents_OnRINGEventHandler OnRINGEvent
        {
            add { lock (this) { this.Sink.OnRINGEvent += value; } }
            remove { lock (this) { this.Sink.OnRINGEvent -= value; } }
        }

        public event _IVSPortAxEvents_OnRTSEventHandler OnRTSEvent
        {
            add { lock (this) { this.Sink.OnRTSEvent += value; } }
            remove { lock (this) { this.Sink.OnRTSEvent -= value; } }
        }

        public event _IVSPortAxEvents_OnRxCharEventHandler OnRxCharEvent
        {
            // The first subscription of any event has already advised the helper, so adding an
            // OnRxChar handler later opens no new connection.
            add { lock (this) { this.Sink.OnRxCharEvent += value; } }
            remove { lock (this) { this.Sink.OnRxCharEvent -= value; } }
        }

        public event _IVSPortAxEvents_OnSpecialCharsEventHandler OnSpecialCharsEvent
        {
            add { lock (this) { this.Sink.OnSpecialCharsEvent += value; } }
            remove { lock (this) { this.Sink.OnSpecialCharsEvent -= value; } }
        }

        public event _IVSPortAxEvents_OnTimeoutsEventHandler OnTimeoutsEvent
        {
            add { lock (this) { this.Sink.OnTimeoutsEvent += value; } }
            remove { lock (this) { this.Sink.OnTimeoutsEvent -= value; } }
        }
    }
}
