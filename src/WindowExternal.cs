using System.Runtime.InteropServices;

namespace VideoSkins
{
	/// <summary>
	/// The object a skin page's script reaches as window.external; the WebBrowser control requires
	/// it to be COM visible. The pages call none of its methods.
	/// </summary>
	[ComVisible(true)]
	public class WindowExternal
	{
	}
}
