// Stand-in for the Unity engine's UI and event types (not the engine itself): the Button whose
// onClick the engine runs on a click, the Image field type, and the namespaces the scripts name.
namespace UnityEngine.UI
{
	public class Image : Component
	{
	}

	public class Button : Component
	{
		public Events.UnityEvent onClick = new Events.UnityEvent ();
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		UnityAction calls;

		public void AddListener (UnityAction call) => calls += call;

		public void Invoke () => calls?.Invoke ();
	}
}

namespace UnityEngine.SceneManagement
{
}
