/*
 * Carries the opened flag reported by OnOpenClose and declares that event's handler type.
 */
namespace AxVSPortLib
{
	public class _IVSPortAxEvents_OnOpenCloseEvent
	{
		public bool opened;

		public _IVSPortAxEvents_OnOpenCloseEvent(bool opened)
		{
			this.opened = opened;
		}
	}

	public delegate void _IVSPortAxEvents_OnOpenCloseEventHandler(object sender, _IVSPortAxEvents_OnOpenCloseEvent e);
}
