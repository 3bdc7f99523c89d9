// Stand-in for the Unity engine's UI (UnityEngine.UI), which does not run here: only the members that
// this project calls. Nothing is drawn.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Sprite overrideSprite;
	}
}
