/*
 * Checks that an AxVSPortAx never attached to a control throws AxHost.InvalidActiveXStateException
 * on a property get, a property set and a method call.
 */
using System.Windows.Forms;
using AxVSPortLib;
using Xunit;

namespace Tests
{
	public class NoControlTests
	{
		[Fact]
		public void CallsWithoutAControlThrow()
		{
			AxVSPortAx control = new AxVSPortAx();
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.IsCreated);
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Baudrate = 9600);
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.CreatePort("COM1"));
		}
	}
}
