// A plain stand-in for the Unity engine, not the engine: only what the viewers and their host call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Component { public GameObject gameObject; }

	public class GameObject {
		private List<Component> parts = new List<Component>();
		public Component AddComponent ( Type t ) {
			Component c = (Component) Activator.CreateInstance(t);
			c.gameObject = this;
			parts.Add(c);
			return c;
		}
		public Component GetComponent ( Type t ) { return parts.Find(t.IsInstanceOfType); }
	}

	public class MonoBehaviour : Component {
		private List<IEnumerator> runs = new List<IEnumerator>();
		public Component GetComponent ( Type t ) { return gameObject.GetComponent(t); }
		// runs the method up to its first yield, then a step a frame
		public void StartCoroutine ( string methodName, object value ) {
			IEnumerator run = (IEnumerator) GetType().GetMethod(methodName).Invoke(this, new[] { value });
			if ( run.MoveNext() ) runs.Add(run);
		}
		public void StepCoroutines () { runs.RemoveAll(run => !run.MoveNext()); }
	}

	public class AnimationState { public float speed = 1, length; }

	public class Animation : Component {
		private Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
		public string playing = ""; // the clip last cross-faded to
		private float time;
		public AnimationState this [ string name ] { get { return clips.GetValueOrDefault(name); } }
		public void AddClip ( string name, float length, bool loop ) {
			clips[name] = new AnimationState { length = loop ? float.PositiveInfinity : length };
		}
		public void CrossFade ( string name ) { playing = name; time = 0; }
		public bool isPlaying { get { return time < this[playing]?.length; } }
		public void Step ( float seconds ) { time += seconds * this[playing]?.speed ?? 0; }
	}

	public record struct Rect ( float x, float y, float width, float height );

	// the screen: a control prints its position and text
	public static class GUI {
		public static float? mouseX, mouseY; // where the mouse went up in this frame, or null
		public static void Box ( Rect r, string text ) { Console.WriteLine(r.x + "," + r.y + " " + text); }
		public static bool Button ( Rect r, string text ) {
			Box(r, text);
			return mouseX >= r.x && mouseX < r.x + r.width && mouseY >= r.y && mouseY < r.y + r.height;
		}
	}
}
