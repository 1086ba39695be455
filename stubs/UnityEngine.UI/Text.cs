// Stand-in for UnityEngine.UI.Text: the string, colour and size it would draw.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
		public int fontSize { get; set; } = 14;
	}
}
