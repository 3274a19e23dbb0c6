using System.Runtime.InteropServices;
using VSPortLib;

namespace AxVSPortLib
{
	/// <summary>
	/// The _IVSPortAxEvents sink that AxVSPortAx connects in CreateSink: each COM event becomes its
	/// event-arguments object, raised by the parent control with itself as sender.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxVSPortAxEventMulticaster : _IVSPortAxEvents
	{
		private AxVSPortAx parent;

		public AxVSPortAxEventMulticaster(AxVSPortAx parent)
		{
			this.parent = parent;
		}

		public virtual void OnBaudRate(int baudrate)
		{
			_IVSPortAxEvents_OnBaudRateEvent e = new _IVSPortAxEvents_OnBaudRateEvent(baudrate);
			this.parent.RaiseOnOnBaudRate(this.parent, e);
		}

		public virtual void OnBreak(bool bBreak)
		{
			_IVSPortAxEvents_OnBreakEvent e = new _IVSPortAxEvents_OnBreakEvent(bBreak);
			this.parent.RaiseOnOnBreak(this.parent, e);
		}

		public virtual void OnDTR(bool dtr)
		{
			_IVSPortAxEvents_OnDTREvent e = new _IVSPortAxEvents_OnDTREvent(dtr);
			this.parent.RaiseOnOnDTR(this.parent, e);
		}

		public virtual void OnEvent(int evtMask)
		{
			_IVSPortAxEvents_OnEventEvent e = new _IVSPortAxEvents_OnEventEvent(evtMask);
			this.parent.RaiseOnOnEvent(this.parent, e);
		}

		public virtual void OnHandflow(int controlHandShake, int flowReplace, int xOnLimit, int xOffLimit)
		{
			_IVSPortAxEvents_OnHandflowEvent e = new _IVSPortAxEvents_OnHandflowEvent(controlHandShake, flowReplace, xOnLimit, xOffLimit);
			this.parent.RaiseOnOnHandflow(this.parent, e);
		}

		public virtual void OnLineControl(int stopBits, int parity, int wordLength)
		{
			_IVSPortAxEvents_OnLineControlEvent e = new _IVSPortAxEvents_OnLineControlEvent(stopBits, parity, wordLength);
			this.parent.RaiseOnOnLineControl(this.parent, e);
		}

		public virtual void OnOpenClose(bool opened)
		{
			_IVSPortAxEvents_OnOpenCloseEvent e = new _IVSPortAxEvents_OnOpenCloseEvent(opened);
			this.parent.RaiseOnOnOpenClose(this.parent, e);
		}

		public virtual void OnRING(bool ring)
		{
			_IVSPortAxEvents_OnRINGEvent e = new _IVSPortAxEvents_OnRINGEvent(ring);
			this.parent.RaiseOnOnRING(this.parent, e);
		}

		public virtual void OnRTS(bool rts)
		{
			_IVSPortAxEvents_OnRTSEvent e = new _IVSPortAxEvents_OnRTSEvent(rts);
			this.parent.RaiseOnOnRTS(this.parent, e);
		}

		public virtual void OnRxChar(int count)
		{
			_IVSPortAxEvents_OnRxCharEvent e = new _IVSPortAxEvents_OnRxCharEvent(count);
			this.parent.RaiseOnOnRxChar(this.parent, e);
		}

		public virtual void OnSpecialChars(int eofChar, int errorChar, int breakChar, int eventChar, int xOnChar, int xOffChar)
		{
			_IVSPortAxEvents_OnSpecialCharsEvent e = new _IVSPortAxEvents_OnSpecialCharsEvent(eofChar, errorChar, breakChar, eventChar, xOnChar, xOffChar);
			this.parent.RaiseOnOnSpecialChars(this.parent, e);
		}

		public virtual void OnTimeouts(int readIntervalTimeout, int readTotalTimeoutMultiplier, int readTotalTimeoutConstant, int writeTotalTimeoutMultiplier, int writeTotalTimeoutConstant)
		{
			_IVSPortAxEvents_OnTimeoutsEvent e = new _IVSPortAxEvents_OnTimeoutsEvent(readIntervalTimeout, readTotalTimeoutMultiplier, readTotalTimeoutConstant, writeTotalTimeoutMultiplier, writeTotalTimeoutConstant);
			this.parent.RaiseOnOnTimeouts(this.parent, e);
		}
	}
}
