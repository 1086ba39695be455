// Stand-in for UnityStandardAssets.ImageEffects.SunShafts (a camera effect with nothing to draw here).
namespace UnityStandardAssets.ImageEffects
{
	public class SunShafts : UnityEngine.MonoBehaviour
	{
	}
}
