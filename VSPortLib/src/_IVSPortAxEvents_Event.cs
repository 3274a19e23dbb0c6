/*
 * Declares the twelve .NET events that a VSPortAx exposes, one for each method of
 * _IVSPortAxEvents, each named after its method with Event appended. Because of the
 * ComEventInterface attribute, adding or removing a handler on a VSPortAx goes to
 * _IVSPortAxEvents_EventProvider, which forwards it to its single sink helper.
 */
namespace VSPortLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of VSPortAxClass. ComEventInterface tells the runtime to back them with
    /// _IVSPortAxEvents_EventProvider, which connects a _IVSPortAxEvents sink to the object.
    /// </summary>
    [ComEventInterface(typeof(_IVSPortAxEvents), typeof(_IVSPortAxEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IVSPortAxEvents_Event
    {
        /// <summary>
        /// These names must match the members of the provider and the sink helper, which declare
        /// the same twelve events.
        /// </summary>
        event _IVSPortAxEvents_OnBaudRateEventHandler OnBaudRateEvent;
        event _IVSPortAxEvents_OnBreakEventHandler OnBreakEvent;
        event _IVSPortAxEvents_OnDTREventHandler OnDTREvent;
        event _IVSPortAxEvents_OnEventEventHandler OnEventEvent;
        event _IVSPortAxEvents_OnHandflowEventHandler OnHandflowEvent;
        event _IVSPortAxEvents_OnLineControlEventHandler OnLineControlEvent;
        event _IVSPortAxEvents_OnOpenCloseEventHandler OnOpenCloseEvent;
        event _IVSPortAxEvents_OnRINGEventHandler OnRINGEvent;
        event _IVSPortAxEvents_OnRTSEventHandler OnRTSEvent;
        event _IVSPortAxEvents_OnRxCharEventHandler OnRxCharEvent;
        event _IVSPortAxEvents_OnSpecialCharsEventHandler OnSpecialCharsEvent;
        event _IVSPortAxEvents_OnTimeoutsEventHandler OnTimeoutsEvent;
    }
}
