/*
 * Tests AxVSPortAx by driving each port from both ends. On one end the test calls the control; on
 * the other, App* calls on a VirtualPortDevice play an application that has the port open, and
 * each side checks what the other sees. Each control is joined to a fresh device by
 * AxContainer.Attach, through Attached or Created. Port names are shared across controls and
 * tests, so every test picks names of its own. Events are checked straight after the call that
 * raises them, so the tests expect them to be raised before that call returns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using AxVSPortLib;
using Stubs;
using Xunit;

// The device stand-in's port bus is shared by the process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// One test a job of AxVSPortAx, run on a device stand-in attached by the container stand-in;
	/// each test uses its own port names.
	/// </summary>
	public class PortJobTests
	{
		/// <summary>
		/// Pairs a new control with a new device through AxContainer.Attach and hands both back. No
		/// port exists yet, so IsCreated is false and HandleControl is 0 until CreatePort or Attach
		/// succeeds.
		/// </summary>
		private static AxVSPortAx Attached(out VirtualPortDevice device)
		{
			AxVSPortAx control = new AxVSPortAx();
			device = new VirtualPortDevice();
			AxContainer.Attach(control, device);
			return control;
		}

		/// <summary>
		/// Asserts that CreatePort succeeds, so a clash of port names fails here rather than later
		/// in the test.
		/// </summary>
		private static AxVSPortAx Created(string port, out VirtualPortDevice device)
		{
			AxVSPortAx control = Attached(out device);
			Assert.True(control.CreatePort(port));
			return control;
		}

		/// <summary>
		/// The second Attached call overwrites device, yet both controls reach port CAD1 by name.
		/// Creating an existing name fails, and so does attaching to a name nobody created.
		/// Attaching to CAD1 gives the same HandleControl. Deleting through either control clears
		/// IsCreated on both, and a second Delete returns false.
		/// </summary>
		[Fact]
		public void CreatesAttachesAndDeletesAPort()
		{
			VirtualPortDevice device;
			AxVSPortAx first = Attached(out device);
			AxVSPortAx second = Attached(out device);
			Assert.False(first.IsCreated);
			Assert.Equal(0, first.HandleControl);
			Assert.True(first.CreatePort("CAD1"));
			Assert.True(first.IsCreated);
			Assert.NotEqual(0, first.HandleControl);

			Assert.False(second.CreatePort("CAD1"));
			Assert.False(second.Attach("CAD2"));
			Assert.True(second.Attach("CAD1"));
			Assert.Equal(first.HandleControl, second.HandleControl);

			Assert.True(first.Delete());
			Assert.False(first.IsCreated);
			Assert.False(second.IsCreated);
			Assert.False(first.Delete());
		}

		/// <summary>
		/// Ports left by other tests may still be listed, so the names are checked from the end,
		/// relative to CountVirtualPort. An index equal to the count yields an empty string.
		/// </summary>
		[Fact]
		public void ListsTheVirtualPorts()
		{
			VirtualPortDevice device;
			Created("LST1", out device);
			AxVSPortAx control = Created("LST2", out device);
			int count = control.CountVirtualPort;
			Assert.Equal("LST1", control.EnumVirtualPort(count - 2));
			Assert.Equal("LST2", control.EnumVirtualPort(count - 1));
			Assert.Equal("", control.EnumVirtualPort(count));
		}

		/// <summary>
		/// Write reads from the buffer that data[0] starts and takes only the given count. With a
		/// count of 3, the byte 4 is never sent. WriteArray returns 0 for an argument that is not a
		/// byte array and queues nothing. AppRead returns all queued bytes in write order.
		/// </summary>
		[Fact]
		public void SendsDataToTheApplication()
		{
			VirtualPortDevice device;
			AxVSPortAx control = Created("SND1", out device);
			byte[] data = { 1, 2, 3, 4 };
			Assert.Equal(3, control.Write(ref data[0], 3));
			Assert.Equal(2, control.WriteStr("hi"));
			Assert.Equal(1, control.WriteArray(new byte[] { 9 }));
			Assert.Equal(0, control.WriteArray("not bytes"));
			Assert.Equal(new byte[] { 1, 2, 3, (byte)'h', (byte)'i', 9 }, device.AppRead());
		}

		/// <summary>
		/// AppWrite raises OnRxChar with the control as sender and e.count as the number of bytes
		/// waiting, here 6.
		/// </summary>
		[Fact]
		public void ReceivesTheApplicationsData()
		{
			VirtualPortDevice device;
			AxVSPortAx control = Created("RCV1", out device);
			object sender = null;
			int waiting = 0;
			control.OnRxChar += (s, e) => { sender = s; waiting = e.count; };
			device.AppWrite(Encoding.ASCII.GetBytes("abcdef"));
			Assert.Same(control, sender);
			Assert.Equal(6, waiting);
			Assert.Equal(6, control.InCount);

			// count goes in as the most bytes to read and comes back as the number read, which
			// Read also returns. Bytes past that count in buffer stay 0. Reading "ab", then "cd",
			// then the rest as "ef" empties the queue. A later Read returns 0 and sets count to 0.
			byte[] buffer = new byte[4];
			int count = 2;
			Assert.Equal(2, control.Read(out buffer[0], ref count));
			Assert.Equal(2, count);
			Assert.Equal(new byte[] { (byte)'a', (byte)'b', 0, 0 }, buffer);
			Assert.Equal(Encoding.ASCII.GetBytes("cd"), control.ReadArray(2));
			Assert.Equal("ef", control.ReadStr());
			count = 4;
			Assert.Equal(0, control.Read(out buffer[0], ref count));
			Assert.Equal(0, count);

			// One byte is left waiting in each direction before PurgeQueue, which empties both:
			// InCount falls to 0 and AppRead gets nothing.
			device.AppWrite(new byte[] { 1 });
			control.WriteStr("x");
			Assert.True(control.PurgeQueue());
			Assert.Equal(0, control.InCount);
			Assert.Empty(device.AppRead());
		}

		/// <summary>
		/// With CTS, DSR, RING and DCD all set, the application sees status 0xF0. Clearing RING
		/// leaves 0xB0, so RING is the 0xF0 − 0xB0 = 0x40 bit.
		/// </summary>
		[Fact]
		public void DrivesTheLinesTheApplicationSees()
		{
			VirtualPortDevice device;
			AxVSPortAx control = Created("DRV1", out device);
			Assert.True(control.SetCTS(true));
			Assert.True(control.SetDSR(true));
			Assert.True(control.SetRING(true));
			Assert.True(control.SetDCD(true));
			Assert.Equal(0xF0, device.AppModemStatus);
			Assert.True(control.SetRING(false));
			Assert.Equal(0xB0, device.AppModemStatus);
			Assert.True(control.SetBreak(true));
			Assert.True(device.AppBreak);
		}

		/// <summary>
		/// From the events and the final status, this wiring makes the application's DTR drive the
		/// 0x40 (RING) bit and RTS drive the 0x10 bit. Trace: raising RTS sets 0x10. Raising DTR
		/// fires OnDTR and then OnRING True, and lowering it fires DTR False and then RING False.
		/// RTS stays high, so status ends at 0x10. The Dtr and Rts properties already hold the new
		/// level inside the handlers.
		/// </summary>
		[Fact]
		public void FollowsTheApplicationsLines()
		{
			VirtualPortDevice device;
			AxVSPortAx control = Created("LIN1", out device);
			List<string> seen = new List<string>();
			control.OnDTR += (s, e) => seen.Add("DTR " + e.dtr + " " + control.Dtr);
			control.OnRTS += (s, e) => seen.Add("RTS " + e.rts + " " + control.Rts);
			control.OnRING += (s, e) => seen.Add("RING " + e.ring);
			Assert.True(control.SetWiring(0x40, 0x10, 0, 0));
			device.AppSetRts(true);
			device.AppSetDtr(true);
			device.AppSetDtr(false);
			Assert.Equal(new[] { "RTS True True", "DTR True True", "RING True", "DTR False False", "RING False" }, seen);
			Assert.Equal(0x10, device.AppModemStatus);
		}

		[Fact]
		public void FollowsTheApplicationsPortSettings()
		{
			VirtualPortDevice device;
			AxVSPortAx control = Created("SET1", out device);
			List<string> seen = new List<string>();
			control.OnBaudRate += (s, e) => seen.Add("baud " + e.baudrate);
			control.OnLineControl += (s, e) => seen.Add("line " + e.stopBits + e.parity + e.wordLength);
			control.OnHandflow += (s, e) => seen.Add("flow " + e.controlHandShake + " " + e.flowReplace + " " + e.xOnLimit + " " + e.xOffLimit);
			control.OnSpecialChars += (s, e) => seen.Add("chars " + e.eofChar + " " + e.errorChar + " " + e.breakChar + " " + e.eventChar + " " + e.xOnChar + " " + e.xOffChar);
			control.OnTimeouts += (s, e) => seen.Add("timeouts " + e.readIntervalTimeout + e.readTotalTimeoutMultiplier + e.readTotalTimeoutConstant + e.writeTotalTimeoutMultiplier + e.writeTotalTimeoutConstant);
			control.OnEvent += (s, e) => seen.Add("mask " + e.evtMask);
			control.OnBreak += (s, e) => seen.Add("break " + e.bBreak);

			device.AppSetBaudrate(19200);
			device.AppSetLineControl(2, 1, 7);
			device.AppSetHandflow(0x80000001, 0x40, 10, 20);
			device.AppSetChars(26, 0, 1, 2, 17, 0xC8);
			device.AppSetTimeouts(1, 2, 3, 4, 5);
			device.AppSetEventMask(0x1FF);
			device.AppSetBreak(true);
			Assert.Equal(new[] { "baud 19200", "line 217", "flow -2147483647 64 10 20", "chars 26 0 1 2 17 200", "timeouts 12345", "mask 511", "break True" }, seen);
			Assert.Equal(new[] { 19200, 1, 2, 7, -2147483647, 0x40 }, new[] { control.Baudrate, control.Parity, control.StopBits, control.Databits, control.ControlHandShake, control.FlowReplace });
		}

		/// <summary>
		/// SetHandflow's 0x80000000 reaches the device as int.MinValue. SetChars takes sbyte, so
		/// 0xC8 is passed unchecked as -56 and stored by the device as the byte 200. The Baudrate
		/// and FlowReplace setters push their values to the device as well.
		/// </summary>
		[Fact]
		public void SetsThePortSettings()
		{
			VirtualPortDevice device;
			AxVSPortAx control = Created("SET2", out device);
			Assert.True(control.SetLineControl(1, 2, 8));
			Assert.True(control.SetHandflow(0x80000000, 2, 5, 6));
			Assert.True(control.SetChars(26, 0, 1, 2, 17, unchecked((sbyte)0xC8)));
			Assert.True(control.SetTimeouts(5, 4, 3, 2, 1));
			Assert.True(control.SetStrictBaudrate(true));
			control.Baudrate = 57600;
			control.FlowReplace = 3;
			control.DeleteOnExit = true;
			Assert.Equal(new[] { 1, 2, 8, int.MinValue, 3, 57600 }, new[] { device.StopBits, device.Parity, device.Databits, device.ControlHandShake, device.FlowReplace, device.Baudrate });
			Assert.Equal(new[] { 5, 6 }, new[] { device.AppXOnLimit, device.AppXOffLimit });
			Assert.Equal(new byte[] { 26, 0, 1, 2, 17, 200 }, device.AppChars);
			Assert.Equal(new[] { 5, 4, 3, 2, 1 }, device.AppTimeouts);
			Assert.True(device.AppStrictBaudrate);
			Assert.True(control.DeleteOnExit);
		}

		/// <summary>
		/// Only the first AppOpen succeeds, and it records the application path. A second open
		/// while the port is open fails, and so does an open after Delete. Failed opens raise no
		/// event, so OnOpenClose records only true, then false.
		/// </summary>
		[Fact]
		public void FollowsOpenAndClose()
		{
			VirtualPortDevice device;
			AxVSPortAx control = Created("OPN1", out device);
			List<bool> seen = new List<bool>();
			control.OnOpenClose += (s, e) => seen.Add(e.opened);
			Assert.True(device.AppOpen(@"C:\Apps\term.exe"));
			Assert.True(control.IsOpened);
			Assert.Equal(@"C:\Apps\term.exe", control.PortOpenAppPath);
			Assert.False(device.AppOpen(@"C:\Apps\other.exe"));
			Assert.True(device.AppClose());
			Assert.False(control.IsOpened);
			Assert.True(control.Delete());
			Assert.False(device.AppOpen(@"C:\Apps\term.exe"));
			Assert.Equal(new[] { true, false }, seen);
		}

		/// <summary>
		/// Inserting at index 0 puts the allow mask ahead of the deny mask. Index 2 is out of range
		/// for get and delete, and index 3 is out of range for insert.
		/// </summary>
		[Fact]
		public void RestrictsWhichApplicationsMayOpen()
		{
			VirtualPortDevice device;
			AxVSPortAx control = Created("ACC1", out device);
			Assert.True(control.AppendAccessMask(@"*\evil?.exe", false));
			Assert.True(control.InsertAccessMask(@"c:\tools\*", true, 0));
			Assert.Equal(2, control.AccessMaskCount);
			string mask;
			bool access;
			Assert.True(control.GetAccessMask(0, out mask, out access));
			Assert.Equal(@"c:\tools\*", mask);
			Assert.True(access);
			Assert.False(control.GetAccessMask(2, out mask, out access));
			Assert.False(control.InsertAccessMask("*", true, 3));
			Assert.False(control.DeleteAccessMask(2));

			// The masks match regardless of case, and ? stands for one character, so EVIL1.EXE
			// under D:\Games is refused. The C:\Tools path matches both masks and is let in while
			// the allow mask stands first. Once that mask is deleted, the path is refused. An
			// empty list lets every path in.
			Assert.False(device.AppOpen(@"D:\Games\EVIL1.EXE"));
			Assert.True(device.AppOpen(@"C:\Tools\evil1.exe"));
			Assert.True(device.AppClose());
			Assert.True(control.DeleteAccessMask(0));
			Assert.False(device.AppOpen(@"C:\Tools\evil1.exe"));
			Assert.True(control.ClearAccessMask());
			Assert.Equal(0, control.AccessMaskCount);
			Assert.True(device.AppOpen(@"C:\Tools\evil1.exe"));
		}

		/// <summary>
		/// ResetBus removes every port on the bus, not just this control's, which is why the count
		/// drops to 0.
		/// </summary>
		[Fact]
		public void ResetsTheBus()
		{
			VirtualPortDevice device;
			AxVSPortAx control = Created("RST1", out device);
			Assert.True(control.ResetBus());
			Assert.Equal(0, control.CountVirtualPort);
			Assert.False(control.IsCreated);
		}

		/// <summary>
		/// The handler is called for 1200 but not for 2400, because it is removed between the two
		/// changes.
		/// </summary>
		[Fact]
		public void RemovedHandlersAreNoLongerCalled()
		{
			VirtualPortDevice device;
			AxVSPortAx control = Created("REM1", out device);
			int calls = 0;
			_IVSPortAxEvents_OnBaudRateEventHandler handler = (s, e) => calls++;
			control.OnBaudRate += handler;
			device.AppSetBaudrate(1200);
			control.OnBaudRate -= handler;
			device.AppSetBaudrate(2400);
			Assert.Equal(1, calls);
		}

		/// <summary>
		/// No AxVSPortAx is used. The event provider type named by the coclass's
		/// ComEventInterfaceAttribute is built with the device as its argument. Its handlers take
		/// plain ints: the new baud rate, and the byte count for receive. After the baud handler is
		/// removed, 4800 goes unseen, so only 9600 and 3 are recorded.
		/// </summary>
		[Fact]
		public void CoclassEventsReachHandlersThroughTheEventProvider()
		{
			VirtualPortDevice device = new VirtualPortDevice();
			Assert.True(device.CreatePort("CLS1"));
			ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(VSPortLib._IVSPortAxEvents_Event), typeof(ComEventInterfaceAttribute));
			VSPortLib._IVSPortAxEvents_Event events = (VSPortLib._IVSPortAxEvents_Event)Activator.CreateInstance(attribute.EventProvider, device);
			List<int> seen = new List<int>();
			VSPortLib._IVSPortAxEvents_OnBaudRateEventHandler handler = seen.Add;
			events.OnBaudRateEvent += handler;
			events.OnRxCharEvent += seen.Add;
			device.AppSetBaudrate(9600);
			device.AppWrite(new byte[3]);
			events.OnBaudRateEvent -= handler;
			device.AppSetBaudrate(4800);
			Assert.Equal(new[] { 9600, 3 }, seen);
		}
	}
}
