// Stand-in for UnityStandardAssets.ImageEffects.SunShafts (a camera effect with nothing to draw here) and the Boo.Lang.Runtime namespace.
namespace UnityStandardAssets.ImageEffects
{
	public class SunShafts : UnityEngine.MonoBehaviour
	{
	}
}

namespace Boo.Lang.Runtime
{
	// Only the namespace is imported by the game.
	internal static class Marker { }
}
