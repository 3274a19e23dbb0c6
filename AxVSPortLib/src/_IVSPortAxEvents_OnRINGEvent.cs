/*
 * Carries the ring flag reported by OnRING and declares that event's handler type.
 */
namespace AxVSPortLib
{
	public class _IVSPortAxEvents_OnRINGEvent
	{
		public bool ring;

		public _IVSPortAxEvents_OnRINGEvent(bool ring)
		{
			this.ring = ring;
		}
	}

	public delegate void _IVSPortAxEvents_OnRINGEventHandler(object sender, _IVSPortAxEvents_OnRINGEvent e);
}
