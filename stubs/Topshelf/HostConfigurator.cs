// Stand-in for the Topshelf service host, which no registry here serves: only what Program calls.
using System;

namespace Topshelf {
	/// <summary>Says which service the host runs</summary>
	public class HostConfigurator {
		internal Func<ServiceControl> CreateService { get; private set; }

		/// <summary>Runs a new <typeparamref name="T"/></summary>
		public void Service<T>() where T : class, ServiceControl, new() {
			this.CreateService = () => new T();
		}
	}
}
