/*
 * Carries the stop bits, parity and word length reported by OnLineControl and declares that
 * event's handler type. The constructor takes them in the same order as SetLineControl's
 * parameters.
 */
namespace AxVSPortLib
{
	public class _IVSPortAxEvents_OnLineControlEvent
	{
		public int stopBits;

		public int parity;

		public int wordLength;

		public _IVSPortAxEvents_OnLineControlEvent(int stopBits, int parity, int wordLength)
		{
			this.stopBits = stopBits;
			this.parity = parity;
			this.wordLength = wordLength;
		}
	}

	public delegate void _IVSPortAxEvents_OnLineControlEventHandler(object sender, _IVSPortAxEvents_OnLineControlEvent e);
}
