/*
 * Carries the four handflow settings reported by OnHandflow and declares that event's handler
 * type. The fields are public and mutable, and RaiseOn passes one instance to every handler, so
 * one handler's change is seen by the handlers after it.
 */
namespace AxVSPortLib
{
	public class _IVSPortAxEvents_OnHandflowEvent
	{
		public int controlHandShake;

		public int flowReplace;

		public int xOnLimit;

		public int xOffLimit;

		public _IVSPortAxEvents_OnHandflowEvent(int controlHandShake, int flowReplace, int xOnLimit, int xOffLimit)
		{
			this.controlHandShake = controlHandShake;
			this.flowReplace = flowReplace;
			this.xOnLimit = xOnLimit;
			this.xOffLimit = xOffLimit;
		}
	}

	public delegate void _IVSPortAxEvents_OnHandflowEventHandler(object sender, _IVSPortAxEvents_OnHandflowEvent e);
}
