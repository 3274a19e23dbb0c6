/*
 * Carries the baud rate reported by OnBaudRate and declares that event's handler type.
 */
namespace AxVSPortLib
{
	public class _IVSPortAxEvents_OnBaudRateEvent
	{
		public int baudrate;

		public _IVSPortAxEvents_OnBaudRateEvent(int baudrate)
		{
			this.baudrate = baudrate;
		}
	}

	public delegate void _IVSPortAxEvents_OnBaudRateEventHandler(object sender, _IVSPortAxEvents_OnBaudRateEvent e);
}
