/*
 * Delivers the COM control's outgoing calls to one AxVSPortAx wrapper. Whoever advises this sink
 * at the control's connection point (AxContainer.Attach in the example) calls a method here. That
 * method passes the wrapped arguments to the parent's matching RaiseOn… method. The sink keeps no
 * state besides its parent and does no filtering, queuing or thread switch, so each COM call leads
 * to exactly one call of the parent's raise method. Advising two multicasters for one parent would
 * therefore raise every event twice.
 */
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
		/// <summary>
		/// Set only by the constructor. A null parent is not rejected there; instead the first
		/// incoming event throws NullReferenceException.
		/// </summary>
		private AxVSPortAx parent;

		public AxVSPortAxEventMulticaster(AxVSPortAx parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// Each method is virtual, so a derived sink can override one to change or drop an event
		/// before it reaches the parent.
		/// </summary>
		public virtual void OnBaudRate(int baudrate)
		{
			this.parent.RaiseOnOnBaudRate(this.parent, new _IVSPortAxEvents_OnBaudRateEvent(baudrate));
		}

		public virtual void OnBreak(bool bBreak)
		{
			this.parent.RaiseOnOnBreak(this.parent, new _IVSPortAxEvents_OnBreakEvent(bBreak));
		}

		public virtual void OnDTR(bool dtr)
		{
			this.parent.RaiseOnOnDTR(this.parent, new _IVSPortAxEvents_OnDTREvent(dtr));
		}

		public virtual void OnEvent(int evtMask)
		{
			this.parent.RaiseOnOnEvent(this.parent, new _IVSPortAxEvents_OnEventEvent(evtMask));
		}

		public virtual void OnHandflow(int controlHandShake, int flowReplace, int xOnLimit, int xOffLimit)
		{
			this.parent.RaiseOnOnHandflow(this.parent, new _IVSPortAxEvents_OnHandflowEvent(controlHandShake, flowReplace, xOnLimit, xOffLimit));
		}

		public virtual void OnLineControl(int stopBits, int parity, int wordLength)
		{
			this.parent.RaiseOnOnLineControl(this.parent, new _IVSPortAxEvents_OnLineControlEvent(stopBits, parity, wordLength));
		}

		public virtual void OnOpenClose(bool opened)
		{
			this.parent.RaiseOnOnOpenClose(this.parent, new _IVSPortAxEvents_OnOpenCloseEvent(opened));
		}

		public virtual void OnRING(bool ring)
		{
			this.parent.RaiseOnOnRING(this.parent, new _IVSPortAxEvents_OnRINGEvent(ring));
		}

		public virtual void OnRTS(bool rts)
		{
			this.parent.RaiseOnOnRTS(this.parent, new _IVSPortAxEvents_OnRTSEvent(rts));
		}

		public virtual void OnRxChar(int count)
		{
			this.parent.RaiseOnOnRxChar(this.parent, new _IVSPortAxEvents_OnRxCharEvent(count));
		}

		public virtual void OnSpecialChars(int eofChar, int errorChar, int breakChar, int eventChar, int xOnChar, int xOffChar)
		{
			this.parent.RaiseOnOnSpecialChars(this.parent, new _IVSPortAxEvents_OnSpecialCharsEvent(eofChar, errorChar, breakChar, eventChar, xOnChar, xOffChar));
		}

		/// <summary>
		/// All five values are ints passed by position, so swapping two of them here would still
		/// compile and would mislabel the timeouts for every handler.
		/// </summary>
		public virtual void OnTimeouts(int readIntervalTimeout, int readTotalTimeoutMultiplier, int readTotalTimeoutConstant, int writeTotalTimeoutMultiplier, int writeTotalTimeoutConstant)
		{
			this.parent.RaiseOnOnTimeouts(this.parent, new _IVSPortAxEvents_OnTimeoutsEvent(readIntervalTimeout, readTotalTimeoutMultiplier, readTotalTimeoutConstant, writeTotalTimeoutMultiplier, writeTotalTimeoutConstant));
		}
	}
}
