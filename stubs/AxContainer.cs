// Stand-in for the container's part of AxHost, which Mono lacks (its GetOcx and
// AxHost.ConnectionPointCookie throw NotImplementedException): it hands a control object to an
// AxVSPortAx and connects the control's events to it, as AxHost does on Windows.
using System;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using AxVSPortLib;
using VSPortLib;

namespace Stubs
{
	public static class AxContainer
	{
		/// <summary>
		/// Sets the private ocx field, as AttachInterfaces does with GetOcx's result, and advises a
		/// new AxVSPortAxEventMulticaster at the object's connection point for _IVSPortAxEvents, as
		/// AxHost.ConnectionPointCookie does in CreateSink.
		/// </summary>
		public static void Attach(AxVSPortAx control, object ocx)
		{
			typeof(AxVSPortAx).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, (IVSPortAx)ocx);
			Guid events = typeof(_IVSPortAxEvents).GUID;
			IConnectionPoint point;
			int cookie;
			((IConnectionPointContainer)ocx).FindConnectionPoint(ref events, out point);
			point.Advise(new AxVSPortAxEventMulticaster(control), out cookie);
		}
	}
}
