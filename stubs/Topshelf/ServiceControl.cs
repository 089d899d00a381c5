// Stand-in for the Topshelf service host, which no registry here serves: only what Program calls.
namespace Topshelf {
	/// <summary>A service the host starts and stops</summary>
	public interface ServiceControl {
		bool Start(HostControl hostControl);
		bool Stop(HostControl hostControl);
	}
}
