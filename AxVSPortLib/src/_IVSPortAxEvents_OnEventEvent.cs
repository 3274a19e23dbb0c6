/*
 * Carries the evtMask value reported by OnEvent and declares that event's handler type.
 */
namespace AxVSPortLib
{
	public class _IVSPortAxEvents_OnEventEvent
	{
		public int evtMask;

		public _IVSPortAxEvents_OnEventEvent(int evtMask)
		{
			this.evtMask = evtMask;
		}
	}

	public delegate void _IVSPortAxEvents_OnEventEventHandler(object sender, _IVSPortAxEvents_OnEventEvent e);
}
