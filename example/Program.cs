/*
 * Runs one round trip through the wrapper against the in-memory device. It attaches the device and
 * adds four handlers, then creates the named port. Next it plays an application that opens the
 * port, writes the remaining arguments as ASCII, raises DTR and sets 115200 baud. The wrapper then
 * reads that text, writes a reply that the application reads back, and deletes the port. Exit code
 * 2 means no port name was given, 1 means some call returned false (reported by Failed), and 0
 * means success.
 */
using System;
using System.Text;
using AxVSPortLib;
using Stubs;

namespace Example
{
	/// <summary>
	/// Creates a virtual port through AxVSPortAx, on the device stand-in, and talks with the
	/// application that opens it.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("usage: Example.exe PORT [TEXT...]");
				return 2;
			}
			AxVSPortAx control = new AxVSPortAx();
			VirtualPortDevice device = new VirtualPortDevice();
			AxContainer.Attach(control, device);
			control.OnOpenClose += (sender, e) => Console.WriteLine("OnOpenClose: opened = " + e.opened + ", by " + control.PortOpenAppPath);
			control.OnRxChar += (sender, e) => Console.WriteLine("OnRxChar: " + e.count + " bytes waiting");
			control.OnDTR += (sender, e) => Console.WriteLine("OnDTR: " + e.dtr);
			control.OnBaudRate += (sender, e) => Console.WriteLine("OnBaudRate: " + e.baudrate);

			if (Failed(control.CreatePort(args[0]), "CreatePort"))
			{
				return 1;
			}
			Console.WriteLine("created " + args[0] + ", handle " + control.HandleControl);
			// The || chain stops at the first false. With only a port name given, the joined text
			// is empty; AppWrite still succeeds and raises OnRxChar with a count of 0.
			if (Failed(device.AppOpen(@"C:\Program Files\Terminal\terminal.exe"), "the other side's open")
				|| Failed(device.AppWrite(Encoding.ASCII.GetBytes(string.Join(" ", args, 1, args.Length - 1))), "the other side's write")
				|| Failed(device.AppSetDtr(true), "the other side's DTR")
				|| Failed(device.AppSetBaudrate(115200), "the other side's baud rate"))
			{
				return 1;
			}
			Console.WriteLine("ReadStr: " + control.ReadStr());
			// WriteStr returns the number of bytes queued, and 0 when there is no port, so > 0
			// turns it into the bool that Failed expects.
			if (Failed(control.WriteStr("reply from " + args[0]) > 0, "WriteStr"))
			{
				return 1;
			}
			Console.WriteLine("the other side read: " + Encoding.ASCII.GetString(device.AppRead()));
			if (Failed(control.Delete(), "Delete"))
			{
				return 1;
			}
			Console.WriteLine("deleted " + args[0]);
			return 0;
		}

		private static bool Failed(bool ok, string call)
		{
			if (!ok)
			{
				Console.WriteLine(call + " returned false");
			}
			return !ok;
		}
	}
}
