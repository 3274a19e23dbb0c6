namespace AxVSPortLib
{
	/// <summary>
	/// Event arguments for OnDTR, holding the new DTR state.
	/// </summary>
	public class _IVSPortAxEvents_OnDTREvent
	{
		public bool dtr;

		public _IVSPortAxEvents_OnDTREvent(bool dtr)
		{
			this.dtr = dtr;
		}
	}

	public delegate void _IVSPortAxEvents_OnDTREventHandler(object sender, _IVSPortAxEvents_OnDTREvent e);
}
