namespace AxVSPortLib
{
	/// <summary>
	/// Event arguments for OnRxChar; count is the number of bytes waiting to be read.
	/// </summary>
	public class _IVSPortAxEvents_OnRxCharEvent
	{
		public int count;

		public _IVSPortAxEvents_OnRxCharEvent(int count)
		{
			this.count = count;
		}
	}

	public delegate void _IVSPortAxEvents_OnRxCharEventHandler(object sender, _IVSPortAxEvents_OnRxCharEvent e);
}
