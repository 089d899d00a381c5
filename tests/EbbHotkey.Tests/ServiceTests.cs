/*
 * Starts Program.Service and checks that Stop succeeds both before its form exists and after it
 * does, the second time ending the form's own thread.
 */
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Topshelf;
using Xunit;

namespace MeltaZa.EbbHotkey.Tests {
	public class ServiceTests {
		private static T Field<T>(object o, string name) {
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		[Fact]
		public void StartRunsTheFormOnItsOwnThreadAndStopEndsIt() {
			var service = new Program.Service();
			var host = new HostControl();
			Assert.True(service.Start(host));
			// Ctrl+C before the form exists
			Assert.True(service.Stop(host));
			for (int i = 0; i < 100 && Field<MainForm>(service, "form")?.IsHandleCreated != true; i++)
				Thread.Sleep(50);
			Thread thread = Field<Thread>(service, "thread");
			Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, thread.ManagedThreadId);
			// With cross-thread checks on, any use of the form's handle from this thread during
			// Stop throws; the finally turns the checks off again.
			Control.CheckForIllegalCrossThreadCalls = true;
			try {
				Assert.True(service.Stop(host));
			} finally {
				Control.CheckForIllegalCrossThreadCalls = false;
			}
			Assert.False(thread.IsAlive);
		}
	}
}
