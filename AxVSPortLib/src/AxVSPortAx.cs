/*
 * Hosts a registered ActiveX serial-port control inside Windows Forms through AxHost and exposes
 * its COM interface as ordinary .NET properties, methods and events. AttachInterfaces casts the
 * hosted object to IVSPortAx and keeps it in ocx. Every property and method then checks ocx and
 * either throws InvalidActiveXStateException or forwards the call unchanged, so no value is
 * validated or converted here. CreateSink registers an AxVSPortAxEventMulticaster, built with this
 * instance, as the sink for the control's _IVSPortAxEvents connection point, and DetachSink
 * disconnects it through the saved cookie. The internal RaiseOn methods fire the public events
 * from delegate fields that synchronized add and remove accessors maintain.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VSPortLib;

namespace AxVSPortLib
{
	/// <summary>
	/// DefaultEvent makes OnRxChar the handler the Forms designer creates by default. The Clsid
	/// attribute carries the same class id as the string passed to the base constructor, so change
	/// both together.
	/// </summary>
	[DefaultEvent("OnRxChar"), DesignTimeVisible(true), AxHost.Clsid("{e0947e75-cda3-445f-a577-14a3d40efcab}")]
	public class AxVSPortAx : AxHost
	{
		/// <summary>
		/// Typed COM interface of the hosted control. It is null until AttachInterfaces succeeds,
		/// and while it is null every property and method of this class throws
		/// InvalidActiveXStateException instead of calling through.
		/// </summary>
		private IVSPortAx ocx;

		/// <summary>
		/// Sink object created in CreateSink and handed to the connection point; it receives this
		/// wrapper as its constructor argument.
		/// </summary>
		private AxVSPortAxEventMulticaster eventMulticaster;

		/// <summary>
		/// Connection-point registration made in CreateSink. DetachSink needs it to disconnect, and
		/// it stays null if CreateSink failed before assigning it.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// Backing delegate for OnBreak; each field below does the same for its own event. A field
		/// is null while no handler is subscribed, which is why each RaiseOn method tests it before
		/// invoking.
		/// </summary>
		private _IVSPortAxEvents_OnBreakEventHandler _IVSPortAxEvents_OnBreakEventEvent;

		private _IVSPortAxEvents_OnEventEventHandler _IVSPortAxEvents_OnEventEventEvent;

		private _IVSPortAxEvents_OnBaudRateEventHandler _IVSPortAxEvents_OnBaudRateEventEvent;

		private _IVSPortAxEvents_OnSpecialCharsEventHandler _IVSPortAxEvents_OnSpecialCharsEventEvent;

		private _IVSPortAxEvents_OnHandflowEventHandler _IVSPortAxEvents_OnHandflowEventEvent;

		private _IVSPortAxEvents_OnLineControlEventHandler _IVSPortAxEvents_OnLineControlEventEvent;

		private _IVSPortAxEvents_OnTimeoutsEventHandler _IVSPortAxEvents_OnTimeoutsEventEvent;

		private _IVSPortAxEvents_OnOpenCloseEventHandler _IVSPortAxEvents_OnOpenCloseEventEvent;

		private _IVSPortAxEvents_OnRINGEventHandler _IVSPortAxEvents_OnRINGEventEvent;

		private _IVSPortAxEvents_OnRTSEventHandler _IVSPortAxEvents_OnRTSEventEvent;

		private _IVSPortAxEvents_OnDTREventHandler _IVSPortAxEvents_OnDTREventEvent;

		/// <summary>
		/// Backing delegate for OnRxChar, the event named as DefaultEvent on the class.
		/// </summary>
		private _IVSPortAxEvents_OnRxCharEventHandler _IVSPortAxEvents_OnRxCharEventEvent;

		/// <summary>
		/// DispId matches this member's dispatch id in the control's interface. Hidden keeps the
		/// Forms designer from serializing this runtime value into generated code, and the same
		/// pair of attributes recurs on every property below.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(7)]
		public virtual bool IsOpened
		{
			// Read-only. With no attached interface it throws rather than returning false, so a
			// missing control cannot be mistaken for a closed port.
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("IsOpened", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.IsOpened;
			}
		}

		[DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int InCount
		{
			// No caching is done here; each read is a fresh call into the control, so two reads
			// can differ.
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("InCount", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.InCount;
			}
		}

		[DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int HandleControl
		{
			// The int comes back exactly as the control reports it; nothing here converts it to an
			// IntPtr or checks it.
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("HandleControl", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.HandleControl;
			}
		}

		[DispId(17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool DeleteOnExit
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("DeleteOnExit", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.DeleteOnExit;
			}
			// Setters name PropertySet in the exception and getters name PropertyGet, so the
			// exception shows which direction of access failed.
			set
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("DeleteOnExit", ActiveXInvokeKind.PropertySet);
				}
				this.ocx.DeleteOnExit = value;
			}
		}

		[DispId(21), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int CountVirtualPort
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("CountVirtualPort", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.CountVirtualPort;
			}
		}

		[DispId(22), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCreated
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("IsCreated", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.IsCreated;
			}
		}

		[DispId(27), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int Parity
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("Parity", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Parity;
			}
			// The int is forwarded as given; no range check is made here for this setter or for
			// the StopBits, Databits and Baudrate setters below.
			set
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("Parity", ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Parity = value;
			}
		}

		[DispId(28), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int StopBits
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("StopBits", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.StopBits;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("StopBits", ActiveXInvokeKind.PropertySet);
				}
				this.ocx.StopBits = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(29)]
		public virtual int Databits
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("Databits", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Databits;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("Databits", ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Databits = value;
			}
		}

		[DispId(30), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int Baudrate
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("Baudrate", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Baudrate;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("Baudrate", ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Baudrate = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(31)]
		public virtual int ControlHandShake
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("ControlHandShake", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.ControlHandShake;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("ControlHandShake", ActiveXInvokeKind.PropertySet);
				}
				this.ocx.ControlHandShake = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(32)]
		public virtual int FlowReplace
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("FlowReplace", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.FlowReplace;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("FlowReplace", ActiveXInvokeKind.PropertySet);
				}
				this.ocx.FlowReplace = value;
			}
		}

		/// <summary>
		/// The string is returned exactly as the control gives it; there is no null or empty check
		/// here.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(33)]
		public virtual string PortOpenAppPath
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("PortOpenAppPath", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.PortOpenAppPath;
			}
		}

		[DispId(41), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int AccessMaskCount
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("AccessMaskCount", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.AccessMaskCount;
			}
		}

		/// <summary>
		/// Read-only; this wrapper offers no setter for Rts or for Dtr below.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(44)]
		public virtual bool Rts
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("Rts", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Rts;
			}
		}

		[DispId(45), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Dtr
		{
			get
			{
				if (this.ocx == null)
				{
					throw new InvalidActiveXStateException("Dtr", ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Dtr;
			}
		}

		/// <summary>
		/// Add and remove are Synchronized, which on an instance method locks this object, so
		/// concurrent subscriptions cannot overwrite each other's update to the delegate field.
		/// </summary>
		public event _IVSPortAxEvents_OnBreakEventHandler OnBreak
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine with a null field returns value itself, so the first subscriber
				// needs no special case. Adding the same handler twice makes it run twice per
				// raise.
				this._IVSPortAxEvents_OnBreakEventEvent = (_IVSPortAxEvents_OnBreakEventHandler)Delegate.Combine(this._IVSPortAxEvents_OnBreakEventEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Delegate.Remove drops the last matching occurrence and returns null once none
				// remain, which restores the state RaiseOn tests. Removing a handler that was
				// never added leaves the field unchanged.
				this._IVSPortAxEvents_OnBreakEventEvent = (_IVSPortAxEvents_OnBreakEventHandler)Delegate.Remove(this._IVSPortAxEvents_OnBreakEventEvent, value);
			}
		}

		public event _IVSPortAxEvents_OnEventEventHandler OnEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._IVSPortAxEvents_OnEventEventEvent = (_IVSPortAxEvents_OnEventEventHandler)Delegate.Combine(this._IVSPortAxEvents_OnEventEventEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._IVSPortAxEvents_OnEventEventEvent = (_IVSPortAxEvents_OnEventEventHandler)Delegate.Remove(this._IVSPortAxEvents_OnEventEventEvent, value);
			}
		}

		public event _IVSPortAxEvents_OnBaudRateEventHandler OnBaudRate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._IVSPortAxEvents_OnBaudRateEventEvent = (_IVSPortAxEvents_OnBaudRateEventHandler)Delegate.Combine(this._IVSPortAxEvents_OnBaudRateEventEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._IVSPortAxEvents_OnBaudRateEventEvent = (_IVSPortAxEvents_OnBaudRateEventHandler)Delegate.Remove(this._IVSPortAxEvents_OnBaudRateEventEvent, value);
			}
		}

		public event _IVSPortAxEvents_OnSpecialCharsEventHandler OnSpecialChars
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._IVSPortAxEvents_OnSpecialCharsEventEvent = (_IVSPortAxEvents_OnSpecialCharsEventHandler)Delegate.Combine(this._IVSPortAxEvents_OnSpecialCharsEventEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._IVSPortAxEvents_OnSpecialCharsEventEvent = (_IVSPortAxEvents_OnSpecialCharsEventHandler)Delegate.Remove(this._IVSPortAxEvents_OnSpecialCharsEventEvent, value);
			}
		}

		public event _IVSPortAxEvents_OnHandflowEventHandler OnHandflow
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._IVSPortAxEvents_OnHandflowEventEvent = (_IVSPortAxEvents_OnHandflowEventHandler)Delegate.Combine(this._IVSPortAxEvents_OnHandflowEventEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._IVSPortAxEvents_OnHandflowEventEvent = (_IVSPortAxEvents_OnHandflowEventHandler)Delegate.Remove(this._IVSPortAxEvents_OnHandflowEventEvent, value);
			}
		}

		public event _IVSPortAxEvents_OnLineControlEventHandler OnLineControl
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._IVSPortAxEvents_OnLineControlEventEvent = (_IVSPortAxEvents_OnLineControlEventHandler)Delegate.Combine(this._IVSPortAxEvents_OnLineControlEventEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._IVSPortAxEvents_OnLineControlEventEvent = (_IVSPortAxEvents_OnLineControlEventHandler)Delegate.Remove(this._IVSPortAxEvents_OnLineControlEventEvent, value);
			}
		}

		public event _IVSPortAxEvents_OnTimeoutsEventHandler OnTimeouts
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._IVSPortAxEvents_OnTimeoutsEventEvent = (_IVSPortAxEvents_OnTimeoutsEventHandler)Delegate.Combine(this._IVSPortAxEvents_OnTimeoutsEventEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._IVSPortAxEvents_OnTimeoutsEventEvent = (_IVSPortAxEvents_OnTimeoutsEventHandler)Delegate.Remove(this._IVSPortAxEvents_OnTimeoutsEventEvent, value);
			}
		}

		public event _IVSPortAxEvents_OnOpenCloseEventHandler OnOpenClose
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._IVSPortAxEvents_OnOpenCloseEventEvent = (_IVSPortAxEvents_OnOpenCloseEventHandler)Delegate.Combine(this._IVSPortAxEvents_OnOpenCloseEventEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._IVSPortAxEvents_OnOpenCloseEventEvent = (_IVSPortAxEvents_OnOpenCloseEventHandler)Delegate.Remove(this._IVSPortAxEvents_OnOpenCloseEventEvent, value);
			}
		}

		public event _IVSPortAxEvents_OnRINGEventHandler OnRING
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._IVSPortAxEvents_OnRINGEventEvent = (_IVSPortAxEvents_OnRINGEventHandler)Delegate.Combine(this._IVSPortAxEvents_OnRINGEventEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._IVSPortAxEvents_OnRINGEventEvent = (_IVSPortAxEvents_OnRINGEventHandler)Delegate.Remove(this._IVSPortAxEvents_OnRINGEventEvent, value);
			}
		}

		public event _IVSPortAxEvents_OnRTSEventHandler OnRTS
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._IVSPortAxEvents_OnRTSEventEvent = (_IVSPortAxEvents_OnRTSEventHandler)Delegate.Combine(this._IVSPortAxEvents_OnRTSEventEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._IVSPortAxEvents_OnRTSEventEvent = (_IVSPortAxEvents_OnRTSEventHandler)Delegate.Remove(this._IVSPortAxEvents_OnRTSEventEvent, value);
			}
		}

		public event _IVSPortAxEvents_OnDTREventHandler OnDTR
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._IVSPortAxEvents_OnDTREventEvent = (_IVSPortAxEvents_OnDTREventHandler)Delegate.Combine(this._IVSPortAxEvents_OnDTREventEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._IVSPortAxEvents_OnDTREventEvent = (_IVSPortAxEvents_OnDTREventHandler)Delegate.Remove(this._IVSPortAxEvents_OnDTREventEvent, value);
			}
		}

		public event _IVSPortAxEvents_OnRxCharEventHandler OnRxChar
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._IVSPortAxEvents_OnRxCharEventEvent = (_IVSPortAxEvents_OnRxCharEventHandler)Delegate.Combine(this._IVSPortAxEvents_OnRxCharEventEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._IVSPortAxEvents_OnRxCharEventEvent = (_IVSPortAxEvents_OnRxCharEventHandler)Delegate.Remove(this._IVSPortAxEvents_OnRxCharEventEvent, value);
			}
		}

		/// <summary>
		/// Every method below follows one rule. With no attached interface it throws
		/// InvalidActiveXStateException naming itself with MethodInvoke; otherwise it returns the
		/// control's result unchanged, so a false result is never turned into an exception.
		/// </summary>
		public virtual bool ClearAccessMask()
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("ClearAccessMask", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.ClearAccessMask();
		}

		public virtual bool DeleteAccessMask(int pos)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("DeleteAccessMask", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.DeleteAccessMask(pos);
		}

		/// <summary>
		/// mask and access are filled only by the control's call; nothing here assigns or checks
		/// them.
		/// </summary>
		public virtual bool GetAccessMask(int pos, out string mask, out bool access)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("GetAccessMask", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.GetAccessMask(pos, out mask, out access);
		}

		/// <summary>
		/// The argument order here (mask, access, pos) differs from GetAccessMask (pos, mask,
		/// access), so positional calls must not be copied between the two.
		/// </summary>
		public virtual bool InsertAccessMask(string mask, bool access, int pos)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("InsertAccessMask", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.InsertAccessMask(mask, access, pos);
		}

		public virtual bool AppendAccessMask(string mask, bool access)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("AppendAccessMask", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.AppendAccessMask(mask, access);
		}

		/// <summary>
		/// Takes sbyte, so a character code of 128 can only be passed as (sbyte)-128.
		/// OnSpecialChars reports the same six settings as int.
		/// </summary>
		public virtual bool SetChars(sbyte eofChar, sbyte errorChar, sbyte breakChar, sbyte eventChar, sbyte xOnChar, sbyte xOffChar)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("SetChars", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SetChars(eofChar, errorChar, breakChar, eventChar, xOnChar, xOffChar);
		}

		/// <summary>
		/// Takes uint for settings that the ControlHandShake and FlowReplace properties expose as
		/// int. A value above int.MaxValue can therefore be passed here but not through those
		/// property setters.
		/// </summary>
		public virtual bool SetHandflow(uint controlHandShake, uint flowReplace, int xOnLimit, int xOffLimit)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("SetHandflow", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SetHandflow(controlHandShake, flowReplace, xOnLimit, xOffLimit);
		}

		/// <summary>
		/// Parameter order is stopBits, parity, wordLength, the same order the OnLineControl event
		/// data uses; wordLength is the setting the Databits property exposes under another name.
		/// </summary>
		public virtual bool SetLineControl(int stopBits, int parity, int wordLength)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("SetLineControl", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SetLineControl(stopBits, parity, wordLength);
		}

		/// <summary>
		/// buffer is typed object, so any value compiles; which forms are accepted is decided by
		/// the control, and the int result is returned unchanged.
		/// </summary>
		public virtual int WriteArray(object buffer)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("WriteArray", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.WriteArray(buffer);
		}

		/// <summary>
		/// The result is typed object, so callers must cast it to the form the control returns.
		/// </summary>
		public virtual object ReadArray(int count)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("ReadArray", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.ReadArray(count);
		}

		public virtual string ReadStr()
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("ReadStr", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.ReadStr();
		}

		public virtual int WriteStr(string @string)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("WriteStr", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.WriteStr(@string);
		}

		public virtual string EnumVirtualPort(int numberPort)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("EnumVirtualPort", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.EnumVirtualPort(numberPort);
		}

		public virtual bool SetWiring(int dtr, int rts, int out1, int out2)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("SetWiring", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SetWiring(dtr, rts, out1, out2);
		}

		public virtual bool SetBreak(bool @break)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("SetBreak", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SetBreak(@break);
		}

		public virtual bool SetStrictBaudrate(bool strictBaudrate)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("SetStrictBaudrate", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SetStrictBaudrate(strictBaudrate);
		}

		/// <summary>
		/// The five timeouts go in the same order that OnTimeouts reports them.
		/// </summary>
		public virtual bool SetTimeouts(int readIntervalTimeout, int readTotalTimeoutMultiplier, int readTotalTimeoutConstant, int writeTotalTimeoutMultiplier, int writeTotalTimeoutConstant)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("SetTimeouts", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SetTimeouts(readIntervalTimeout, readTotalTimeoutMultiplier, readTotalTimeoutConstant, writeTotalTimeoutMultiplier, writeTotalTimeoutConstant);
		}

		public virtual bool SetDCD(bool dcd)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("SetDCD", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SetDCD(dcd);
		}

		public virtual bool SetRING(bool ring)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("SetRING", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SetRING(ring);
		}

		public virtual bool Attach(string portName)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("Attach", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.Attach(portName);
		}

		public virtual bool ResetBus()
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("ResetBus", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.ResetBus();
		}

		public virtual bool PurgeQueue()
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("PurgeQueue", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.PurgeQueue();
		}

		public virtual bool SetCTS(bool cts)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("SetCTS", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SetCTS(cts);
		}

		public virtual bool SetDSR(bool dsr)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("SetDSR", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SetDSR(dsr);
		}

		/// <summary>
		/// buffer is out and count is ref, so the control can write the byte and change count. Read
		/// count after the call rather than assuming it is unchanged.
		/// </summary>
		public virtual int Read(out byte buffer, ref int count)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("Read", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.Read(out buffer, ref count);
		}

		/// <summary>
		/// buffer is passed by reference as a single byte location, while count is passed by value.
		/// </summary>
		public virtual int Write(ref byte buffer, int count)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("Write", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.Write(ref buffer, count);
		}

		public virtual bool Delete()
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("Delete", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.Delete();
		}

		public virtual bool CreatePort(string portName)
		{
			if (this.ocx == null)
			{
				throw new InvalidActiveXStateException("CreatePort", ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.CreatePort(portName);
		}

		/// <summary>
		/// The cookie is built against ocx, so event hookup depends on AttachInterfaces having set
		/// it.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				this.eventMulticaster = new AxVSPortAxEventMulticaster(this);
				// Connects the multicaster to the control's _IVSPortAxEvents connection point. If
				// this throws, the catch below swallows the error, so the control still loads but
				// the sink is not connected.
				this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_IVSPortAxEvents));
			}
			catch (Exception)
			{
			}
		}

		protected override void DetachSink()
		{
			try
			{
				// If CreateSink failed, cookie is null and the resulting NullReferenceException is
				// caught here, as is any failure to disconnect.
				this.cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		protected override void AttachInterfaces()
		{
			try
			{
				// The cast throws if the hosted object does not implement IVSPortAx. The catch
				// then leaves ocx null, so later properties and methods throw
				// InvalidActiveXStateException instead.
				this.ocx = (IVSPortAx)base.GetOcx();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Fires OnBreak with the given sender and event data and does nothing when there are no
		/// subscribers; each RaiseOn method below does the same for its own event.
		/// </summary>
		internal void RaiseOnOnBreak(object sender, _IVSPortAxEvents_OnBreakEvent e)
		{
			if (this._IVSPortAxEvents_OnBreakEventEvent != null)
			{
				this._IVSPortAxEvents_OnBreakEventEvent.Invoke(sender, e);
			}
		}

		internal void RaiseOnOnEvent(object sender, _IVSPortAxEvents_OnEventEvent e)
		{
			if (this._IVSPortAxEvents_OnEventEventEvent != null)
			{
				this._IVSPortAxEvents_OnEventEventEvent.Invoke(sender, e);
			}
		}

		internal void RaiseOnOnBaudRate(object sender, _IVSPortAxEvents_OnBaudRateEvent e)
		{
			if (this._IVSPortAxEvents_OnBaudRateEventEvent != null)
			{
				this._IVSPortAxEvents_OnBaudRateEventEvent.Invoke(sender, e);
			}
		}

		internal void RaiseOnOnSpecialChars(object sender, _IVSPortAxEvents_OnSpecialCharsEvent e)
		{
			if (this._IVSPortAxEvents_OnSpecialCharsEventEvent != null)
			{
				this._IVSPortAxEvents_OnSpecialCharsEventEvent.Invoke(sender, e);
			}
		}

		internal void RaiseOnOnHandflow(object sender, _IVSPortAxEvents_OnHandflowEvent e)
		{
			if (this._IVSPortAxEvents_OnHandflowEventEvent != null)
			{
				this._IVSPortAxEvents_OnHandflowEventEvent.Invoke(sender, e);
			}
		}

		internal void RaiseOnOnLineControl(object sender, _IVSPortAxEvents_OnLineControlEvent e)
		{
			if (this._IVSPortAxEvents_OnLineControlEventEvent != null)
			{
				this._IVSPortAxEvents_OnLineControlEventEvent.Invoke(sender, e);
			}
		}

		internal void RaiseOnOnTimeouts(object sender, _IVSPortAxEvents_OnTimeoutsEvent e)
		{
			if (this._IVSPortAxEvents_OnTimeoutsEventEvent != null)
			{
				this._IVSPortAxEvents_OnTimeoutsEventEvent.Invoke(sender, e);
			}
		}

		internal void RaiseOnOnOpenClose(object sender, _IVSPortAxEvents_OnOpenCloseEvent e)
		{
			if (this._IVSPortAxEvents_OnOpenCloseEventEvent != null)
			{
				this._IVSPortAxEvents_OnOpenCloseEventEvent.Invoke(sender, e);
			}
		}

		internal void RaiseOnOnRING(object sender, _IVSPortAxEvents_OnRINGEvent e)
		{
			if (this._IVSPortAxEvents_OnRINGEventEvent != null)
			{
				this._IVSPortAxEvents_OnRINGEventEvent.Invoke(sender, e);
			}
		}

		internal void RaiseOnOnRTS(object sender, _IVSPortAxEvents_OnRTSEvent e)
		{
			if (this._IVSPortAxEvents_OnRTSEventEvent != null)
			{
				this._IVSPortAxEvents_OnRTSEventEvent.Invoke(sender, e);
			}
		}

		internal void RaiseOnOnDTR(object sender, _IVSPortAxEvents_OnDTREvent e)
		{
			if (this._IVSPortAxEvents_OnDTREventEvent != null)
			{
				this._IVSPortAxEvents_OnDTREventEvent.Invoke(sender, e);
			}
		}

		/// <summary>
		/// Handlers of OnRxChar run synchronously on the calling thread, so a slow handler delays
		/// the caller of this method.
		/// </summary>
		internal void RaiseOnOnRxChar(object sender, _IVSPortAxEvents_OnRxCharEvent e)
		{
			if (this._IVSPortAxEvents_OnRxCharEventEvent != null)
			{
				this._IVSPortAxEvents_OnRxCharEventEvent.Invoke(sender, e);
			}
		}

		/// <summary>
		/// Passes the class id to AxHost, which uses it to create the hosted control; it must stay
		/// equal to the Clsid attribute on the class.
		/// </summary>
		public AxVSPortAx()
			: base("e0947e75-cda3-445f-a577-14a3d40efcab")
		{
		}
	}
}
