/*
 * Carries the rts flag reported by OnRTS and declares that event's handler type.
 */
namespace AxVSPortLib
{
	public class _IVSPortAxEvents_OnRTSEvent
	{
		public bool rts;

		public _IVSPortAxEvents_OnRTSEvent(bool rts)
		{
			this.rts = rts;
		}
	}

	public delegate void _IVSPortAxEvents_OnRTSEventHandler(object sender, _IVSPortAxEvents_OnRTSEvent e);
}
