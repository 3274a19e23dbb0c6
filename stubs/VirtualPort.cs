// Part of the stand-in for the virtual serial port device (see VirtualPortDevice): one port on the
// in-memory bus, with what its control set and what the application that opened it did.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Stubs
{
	internal class VirtualPort
	{
		/// <summary>
		/// The ports of every control in the process, in the order they were created.
		/// </summary>
		public static readonly List<VirtualPort> Bus = new List<VirtualPort>();

		private static int lastHandle;

		public readonly string Name;
		public readonly int Handle = ++lastHandle;
		public readonly List<VirtualPortDevice> Controls = new List<VirtualPortDevice>();
		public readonly Queue<byte> ToApplication = new Queue<byte>();
		public readonly Queue<byte> FromApplication = new Queue<byte>();
		public readonly List<KeyValuePair<string, bool>> AccessMasks = new List<KeyValuePair<string, bool>>();

		/// <summary>
		/// The application's input lines that the control set: CTS 0x10, DSR 0x20, RING 0x40, DCD 0x80.
		/// </summary>
		public int Lines;
		/// <summary>
		/// The input lines that follow the application's DTR, RTS, OUT1 and OUT2.
		/// </summary>
		public int[] Wiring = new int[4];
		public bool Break, StrictBaudrate;
		public int[] Timeouts = new int[5];
		public byte[] Chars = new byte[6];
		public int Baudrate, Parity, StopBits, Databits, ControlHandShake, FlowReplace, XOnLimit, XOffLimit;

		public bool IsOpened, Dtr, Rts;
		public string AppPath = "";

		public VirtualPort(string name)
		{
			this.Name = name;
		}

		public static VirtualPort Find(string name)
		{
			return Bus.Find(port => string.Equals(port.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The input lines as the application reads them, the wired ones following its outputs.
		/// </summary>
		public int ModemStatus
		{
			get
			{
				return this.Lines | (this.Dtr ? this.Wiring[0] : 0) | (this.Rts ? this.Wiring[1] : 0);
			}
		}

		/// <summary>
		/// The first access mask that matches the path, with * and ? and ignoring case, decides; a path
		/// that none matches may open the port.
		/// </summary>
		public bool Allows(string appPath)
		{
			foreach (KeyValuePair<string, bool> mask in this.AccessMasks)
			{
				string pattern = "^" + Regex.Escape(mask.Key).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
				if (Regex.IsMatch(appPath, pattern, RegexOptions.IgnoreCase))
				{
					return mask.Value;
				}
			}
			return true;
		}
	}
}
