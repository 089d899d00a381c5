// Stand-in for the Topshelf service host, which no registry here serves: only what Program calls.
namespace Topshelf {
	/// <summary>The host, as handed to the service</summary>
	public class HostControl {
	}
}
