/*
 * Carries the six special characters reported by OnSpecialChars, in SetChars' parameter order, and
 * declares that event's handler type. They are held as int here, although SetChars takes them as
 * sbyte.
 */
namespace AxVSPortLib
{
	public class _IVSPortAxEvents_OnSpecialCharsEvent
	{
		public int eofChar;

		public int errorChar;

		public int breakChar;

		public int eventChar;

		public int xOnChar;

		public int xOffChar;

		public _IVSPortAxEvents_OnSpecialCharsEvent(int eofChar, int errorChar, int breakChar, int eventChar, int xOnChar, int xOffChar)
		{
			this.eofChar = eofChar;
			this.errorChar = errorChar;
			this.breakChar = breakChar;
			this.eventChar = eventChar;
			this.xOnChar = xOnChar;
			this.xOffChar = xOffChar;
		}
	}

	public delegate void _IVSPortAxEvents_OnSpecialCharsEventHandler(object sender, _IVSPortAxEvents_OnSpecialCharsEvent e);
}
