// Stand-in for the virtual serial port device behind the ActiveX control (CLSID
// e0947e75-cda3-445f-a577-14a3d40efcab), a Windows driver behind COM that these machines don't have.
// Its ports live in memory on a bus shared by the process. It plays the control through IVSPortAx
// and calls the advised _IVSPortAxEvents sinks; the App… members play the application that opens
// the port, as the example and the tests need.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using VSPortLib;

namespace Stubs
{
	public class VirtualPortDevice : IVSPortAx, IConnectionPointContainer, IConnectionPoint
	{
		private readonly Dictionary<int, _IVSPortAxEvents> sinks = new Dictionary<int, _IVSPortAxEvents>();
		private int lastCookie;
		private VirtualPort port;

		/// <summary>
		/// This control's port while it is on the bus, else null.
		/// </summary>
		private VirtualPort Port
		{
			get { return VirtualPort.Bus.Contains(this.port) ? this.port : null; }
		}

		/// <summary>
		/// Applies a change to this control's port; false when it has none.
		/// </summary>
		private bool Change(Action<VirtualPort> change)
		{
			VirtualPort current = this.Port;
			if (current != null)
			{
				change(current);
			}
			return current != null;
		}

		private bool Take(VirtualPort taken)
		{
			if (this.port != null)
			{
				this.port.Controls.Remove(this);
			}
			this.port = taken;
			taken.Controls.Add(this);
			return true;
		}

		public bool CreatePort(string PortName)
		{
			if (string.IsNullOrEmpty(PortName) || VirtualPort.Find(PortName) != null)
			{
				return false;
			}
			VirtualPort.Bus.Add(new VirtualPort(PortName));
			return this.Take(VirtualPort.Bus.Last());
		}

		public bool Attach(string PortName)
		{
			VirtualPort found = VirtualPort.Find(PortName);
			return found != null && this.Take(found);
		}

		public bool Delete()
		{
			return this.Change(current => VirtualPort.Bus.Remove(current));
		}

		public bool ResetBus()
		{
			VirtualPort.Bus.Clear();
			return true;
		}

		public string EnumVirtualPort(int NumberPort)
		{
			return NumberPort >= 0 && NumberPort < VirtualPort.Bus.Count ? VirtualPort.Bus[NumberPort].Name : "";
		}

		public bool IsCreated { get { return this.Port != null; } }
		public int HandleControl { get { return this.Port?.Handle ?? 0; } }
		public bool DeleteOnExit { get; set; }
		public int CountVirtualPort { get { return VirtualPort.Bus.Count; } }

		// Data
		private int Queue(byte[] data)
		{
			return this.Change(current => Array.ForEach(data, current.ToApplication.Enqueue)) ? data.Length : 0;
		}

		private byte[] Dequeue(int count)
		{
			VirtualPort current = this.Port;
			byte[] data = new byte[current == null ? 0 : Math.Max(0, Math.Min(count, current.FromApplication.Count))];
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = current.FromApplication.Dequeue();
			}
			return data;
		}

		public unsafe int Write(ref byte Buffer, int Count)
		{
			byte[] data = new byte[Count];
			fixed (byte* source = &Buffer)
			{
				Marshal.Copy((IntPtr)source, data, 0, Count);
			}
			return this.Queue(data);
		}

		public int WriteStr(string String)
		{
			return this.Queue(String.Select(c => (byte)c).ToArray());
		}

		public int WriteArray(object Buffer)
		{
			byte[] data = Buffer as byte[];
			return data == null ? 0 : this.Queue(data);
		}

		public unsafe int Read(out byte Buffer, ref int Count)
		{
			byte[] data = this.Dequeue(Count);
			fixed (byte* target = &Buffer)
			{
				Marshal.Copy(data, 0, (IntPtr)target, data.Length);
			}
			return Count = data.Length;
		}

		public string ReadStr()
		{
			return new string(this.Dequeue(int.MaxValue).Select(b => (char)b).ToArray());
		}

		public object ReadArray(int Count)
		{
			return this.Dequeue(Count);
		}

		public int InCount { get { return this.Port?.FromApplication.Count ?? 0; } }

		public bool PurgeQueue()
		{
			return this.Change(current => { current.ToApplication.Clear(); current.FromApplication.Clear(); });
		}

		// What the control sets, as the application sees it
		private bool SetLine(int line, bool on)
		{
			return this.Change(current => current.Lines = on ? current.Lines | line : current.Lines & ~line);
		}

		public bool SetCTS(bool Cts) { return this.SetLine(0x10, Cts); }
		public bool SetDSR(bool Dsr) { return this.SetLine(0x20, Dsr); }
		public bool SetRING(bool Ring) { return this.SetLine(0x40, Ring); }
		public bool SetDCD(bool Dcd) { return this.SetLine(0x80, Dcd); }
		public bool SetBreak(bool Break) { return this.Change(current => current.Break = Break); }
		public bool SetStrictBaudrate(bool StrictBaudrate) { return this.Change(current => current.StrictBaudrate = StrictBaudrate); }

		public bool SetWiring(int Dtr, int Rts, int Out1, int Out2)
		{
			return this.Change(current => current.Wiring = new[] { Dtr, Rts, Out1, Out2 });
		}

		public bool SetTimeouts(int ReadIntervalTimeout, int ReadTotalTimeoutMultiplier, int ReadTotalTimeoutConstant, int WriteTotalTimeoutMultiplier, int WriteTotalTimeoutConstant)
		{
			return this.Change(current => current.Timeouts = new[] { ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant, WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant });
		}

		public bool SetLineControl(int StopBits, int Parity, int WordLength)
		{
			return this.Change(current => { current.StopBits = StopBits; current.Parity = Parity; current.Databits = WordLength; });
		}

		public bool SetHandflow(uint ControlHandShake, uint FlowReplace, int XOnLimit, int XOffLimit)
		{
			return this.Change(current =>
			{
				current.ControlHandShake = unchecked((int)ControlHandShake);
				current.FlowReplace = unchecked((int)FlowReplace);
				current.XOnLimit = XOnLimit;
				current.XOffLimit = XOffLimit;
			});
		}

		public bool SetChars(sbyte EofChar, sbyte ErrorChar, sbyte BreakChar, sbyte EventChar, sbyte XOnChar, sbyte XOffChar)
		{
			return this.Change(current => current.Chars = new[] { EofChar, ErrorChar, BreakChar, EventChar, XOnChar, XOffChar }.Select(c => unchecked((byte)c)).ToArray());
		}

		public int Baudrate { get { return this.Port?.Baudrate ?? 0; } set { this.Change(current => current.Baudrate = value); } }
		public int Parity { get { return this.Port?.Parity ?? 0; } set { this.Change(current => current.Parity = value); } }
		public int StopBits { get { return this.Port?.StopBits ?? 0; } set { this.Change(current => current.StopBits = value); } }
		public int Databits { get { return this.Port?.Databits ?? 0; } set { this.Change(current => current.Databits = value); } }
		public int ControlHandShake { get { return this.Port?.ControlHandShake ?? 0; } set { this.Change(current => current.ControlHandShake = value); } }
		public int FlowReplace { get { return this.Port?.FlowReplace ?? 0; } set { this.Change(current => current.FlowReplace = value); } }

		// What the application does
		public bool IsOpened { get { return this.Port?.IsOpened ?? false; } }
		public string PortOpenAppPath { get { return this.Port?.AppPath ?? ""; } }
		public bool Dtr { get { return this.Port?.Dtr ?? false; } }
		public bool Rts { get { return this.Port?.Rts ?? false; } }

		// Access masks
		public bool AppendAccessMask(string Mask, bool Access)
		{
			return this.InsertAccessMask(Mask, Access, this.AccessMaskCount);
		}

		public bool InsertAccessMask(string Mask, bool Access, int Pos)
		{
			return Pos >= 0 && Pos <= this.AccessMaskCount && this.Change(current => current.AccessMasks.Insert(Pos, new KeyValuePair<string, bool>(Mask, Access)));
		}

		public bool GetAccessMask(int Pos, out string Mask, out bool Access)
		{
			bool found = Pos >= 0 && Pos < this.AccessMaskCount;
			Mask = found ? this.port.AccessMasks[Pos].Key : "";
			Access = found && this.port.AccessMasks[Pos].Value;
			return found;
		}

		public bool DeleteAccessMask(int Pos)
		{
			return Pos >= 0 && Pos < this.AccessMaskCount && this.Change(current => current.AccessMasks.RemoveAt(Pos));
		}

		public bool ClearAccessMask()
		{
			return this.Change(current => current.AccessMasks.Clear());
		}

		public int AccessMaskCount { get { return this.Port?.AccessMasks.Count ?? 0; } }

		// Events: the connection point for _IVSPortAxEvents
		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(_IVSPortAxEvents).GUID)
			{
				throw new COMException("No connection point for this interface.", unchecked((int)0x80040200));
			}
			ppCP = this;
		}

		/// <summary>
		/// In this stub the sink is cast straight to _IVSPortAxEvents, so a sink without that
		/// interface throws InvalidCastException. A COM connection point instead queries the sink
		/// for the interface and returns CONNECT_E_CANNOTCONNECT.
		/// </summary>
		public void Advise(object pUnkSink, out int pdwCookie)
		{
			this.sinks.Add(pdwCookie = ++this.lastCookie, (_IVSPortAxEvents)pUnkSink);
		}

		/// <summary>
		/// In this stub an unknown cookie is silently ignored. A COM connection point answers it
		/// with CONNECT_E_NOCONNECTION, which the ComTypes interface turns into a COMException.
		/// </summary>
		public void Unadvise(int dwCookie)
		{
			this.sinks.Remove(dwCookie);
		}

		/// <summary>
		/// In this stub, these four methods throw NotSupportedException. On a COM object they
		/// return, respectively, an enumerator of connection points, the outgoing interface's IID,
		/// the owning container, and an enumerator of connections.
		/// </summary>
		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
		public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
		public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }

		/// <summary>
		/// Raises an event on the sinks of every control that holds this control's port; false when
		/// there is none.
		/// </summary>
		private bool Raise(Action<_IVSPortAxEvents> raise)
		{
			VirtualPort current = this.Port;
			if (current == null)
			{
				return false;
			}
			foreach (VirtualPortDevice control in current.Controls.ToArray())
			{
				foreach (_IVSPortAxEvents sink in control.sinks.Values.ToArray())
				{
					raise(sink);
				}
			}
			return true;
		}

		// The application that opens the port
		public bool AppOpen(string appPath)
		{
			VirtualPort current = this.Port;
			return current != null && !current.IsOpened && current.Allows(appPath)
				&& this.Change(opened => { opened.IsOpened = true; opened.AppPath = appPath; }) && this.Raise(sink => sink.OnOpenClose(true));
		}

		public bool AppClose()
		{
			return this.IsOpened && this.Change(closed => { closed.IsOpened = false; closed.AppPath = ""; }) && this.Raise(sink => sink.OnOpenClose(false));
		}

		public bool AppWrite(byte[] data)
		{
			return this.Change(current => Array.ForEach(data, current.FromApplication.Enqueue)) && this.Raise(sink => sink.OnRxChar(this.InCount));
		}

		public byte[] AppRead()
		{
			VirtualPort current = this.Port;
			byte[] data = current?.ToApplication.ToArray() ?? new byte[0];
			current?.ToApplication.Clear();
			return data;
		}

		/// <summary>
		/// Changes one of the application's outputs, and raises OnRING too when a wired RING follows.
		/// </summary>
		private bool SetOutput(Action<VirtualPort> change, Action<_IVSPortAxEvents> raise)
		{
			bool ring = (this.AppModemStatus & 0x40) != 0;
			return this.Change(change) && this.Raise(raise) && (ring == ((this.AppModemStatus & 0x40) != 0) || this.Raise(sink => sink.OnRING(!ring)));
		}

		public bool AppSetDtr(bool on) { return this.SetOutput(current => current.Dtr = on, sink => sink.OnDTR(on)); }
		public bool AppSetRts(bool on) { return this.SetOutput(current => current.Rts = on, sink => sink.OnRTS(on)); }
		public bool AppSetBaudrate(int baudrate) { return this.Change(current => current.Baudrate = baudrate) && this.Raise(sink => sink.OnBaudRate(baudrate)); }
		public bool AppSetEventMask(int mask) { return this.Raise(sink => sink.OnEvent(mask)); }
		public bool AppSetBreak(bool on) { return this.Raise(sink => sink.OnBreak(on)); }

		public bool AppSetLineControl(int stopBits, int parity, int wordLength)
		{
			return this.SetLineControl(stopBits, parity, wordLength) && this.Raise(sink => sink.OnLineControl(stopBits, parity, wordLength));
		}

		public bool AppSetHandflow(uint controlHandShake, uint flowReplace, int xOnLimit, int xOffLimit)
		{
			return this.SetHandflow(controlHandShake, flowReplace, xOnLimit, xOffLimit)
				&& this.Raise(sink => sink.OnHandflow(unchecked((int)controlHandShake), unchecked((int)flowReplace), xOnLimit, xOffLimit));
		}

		public bool AppSetChars(byte eofChar, byte errorChar, byte breakChar, byte eventChar, byte xOnChar, byte xOffChar)
		{
			return this.Change(current => current.Chars = new[] { eofChar, errorChar, breakChar, eventChar, xOnChar, xOffChar }) && this.Raise(sink => sink.OnSpecialChars(eofChar, errorChar, breakChar, eventChar, xOnChar, xOffChar));
		}

		public bool AppSetTimeouts(int readInterval, int readMultiplier, int readConstant, int writeMultiplier, int writeConstant)
		{
			return this.SetTimeouts(readInterval, readMultiplier, readConstant, writeMultiplier, writeConstant)
				&& this.Raise(sink => sink.OnTimeouts(readInterval, readMultiplier, readConstant, writeMultiplier, writeConstant));
		}

		// What the application reads of the lines and settings that the control set
		public int AppModemStatus { get { return this.Port?.ModemStatus ?? 0; } }
		public bool AppBreak { get { return this.Port?.Break ?? false; } }
		public bool AppStrictBaudrate { get { return this.Port?.StrictBaudrate ?? false; } }
		public int[] AppTimeouts { get { return this.Port?.Timeouts; } }
		public byte[] AppChars { get { return this.Port?.Chars; } }
		public int AppXOnLimit { get { return this.Port?.XOnLimit ?? 0; } }
		public int AppXOffLimit { get { return this.Port?.XOffLimit ?? 0; } }
	}
}
