// Stand-in for the Topshelf service host, which no registry here serves: it runs the service in
// the console until Ctrl+C.
using System;
using System.Threading;

namespace Topshelf {
	/// <summary>Runs a service</summary>
	public static class HostFactory {
		/// <summary>Starts the configured service, waits for Ctrl+C, then stops it</summary>
		public static void Run(Action<HostConfigurator> configure) {
			var configurator = new HostConfigurator();
			configure(configurator);
			ServiceControl service = configurator.CreateService();
			var host = new HostControl();
			var stopping = new ManualResetEvent(false);
			Console.CancelKeyPress += (s, e) => {
				e.Cancel = true;
				stopping.Set();
			};
			service.Start(host);
			stopping.WaitOne();
			service.Stop(host);
		}
	}
}
