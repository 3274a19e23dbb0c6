/*
 * Carries the bBreak flag reported by OnBreak and declares that event's handler type.
 */
namespace AxVSPortLib
{
	public class _IVSPortAxEvents_OnBreakEvent
	{
		public bool bBreak;

		public _IVSPortAxEvents_OnBreakEvent(bool bBreak)
		{
			this.bBreak = bBreak;
		}
	}

	public delegate void _IVSPortAxEvents_OnBreakEventHandler(object sender, _IVSPortAxEvents_OnBreakEvent e);
}
