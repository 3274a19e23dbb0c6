/*
 * Carries the five timeout values reported by OnTimeouts and declares that event's handler type.
 * The constructor takes them in the same order as SetTimeouts' parameters, read timeouts before
 * write timeouts.
 */
namespace AxVSPortLib
{
	public class _IVSPortAxEvents_OnTimeoutsEvent
	{
		public int readIntervalTimeout;

		public int readTotalTimeoutMultiplier;

		public int readTotalTimeoutConstant;

		public int writeTotalTimeoutMultiplier;

		public int writeTotalTimeoutConstant;

		/// <summary>
		/// Values are stored exactly as given, and the fields stay public and writable. RaiseOn
		/// passes this one instance to every handler, so a change made by one handler is visible to
		/// the handlers after it.
		/// </summary>
		public _IVSPortAxEvents_OnTimeoutsEvent(int readIntervalTimeout, int readTotalTimeoutMultiplier, int readTotalTimeoutConstant, int writeTotalTimeoutMultiplier, int writeTotalTimeoutConstant)
		{
			this.readIntervalTimeout = readIntervalTimeout;
			this.readTotalTimeoutMultiplier = readTotalTimeoutMultiplier;
			this.readTotalTimeoutConstant = readTotalTimeoutConstant;
			this.writeTotalTimeoutMultiplier = writeTotalTimeoutMultiplier;
			this.writeTotalTimeoutConstant = writeTotalTimeoutConstant;
		}
	}

	public delegate void _IVSPortAxEvents_OnTimeoutsEventHandler(object sender, _IVSPortAxEvents_OnTimeoutsEvent e);
}
