// Stand-in for the Unity engine's components (2D physics, sprites, animator, audio, GUI texture,
// camera): only the members the game, the example and the tests call. Nothing is drawn or heard:
// a sound prints its object's name when it starts.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		public float drag;
		public float gravityScale = 1;
		public bool isKinematic;
		Vector2 force;

		public void AddForce(Vector2 added) { force = force + added; }

		/// <summary>Gravity and the forces of this frame, then drag, then the move.</summary>
		internal void Step(float dt)
		{
			velocity = (velocity + (new Vector2(0, -9.81f * gravityScale) + force * (1 / mass)) * dt) * System.Math.Clamp(1 - drag * dt, 0, 1);
			force = new Vector2(0, 0);
			Vector3 at = transform.position;
			transform.position = new Vector3(at.x + velocity.x * dt, at.y + velocity.y * dt, at.z);
		}
	}

	/// <summary>Every collider is a box: size times |localScale|, centred on the object.</summary>
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 size = new Vector2(1, 1);

		internal bool Overlaps(Collider2D other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			Vector2 mine = box, theirs = other.box;
			return System.Math.Abs(a.x - b.x) * 2 < mine.x + theirs.x && System.Math.Abs(a.y - b.y) * 2 < mine.y + theirs.y;
		}

		Vector2 box => new Vector2(size.x * System.Math.Abs(transform.localScale.x), size.y * System.Math.Abs(transform.localScale.y));
	}

	public class BoxCollider2D : Collider2D { }
	public class PolygonCollider2D : Collider2D { }

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	/// <summary>Keeps the parameters set on it for the host to read; it plays nothing.</summary>
	public class Animator : Behaviour
	{
		public Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetInteger(string name, int value) { parameters[name] = value; }

		internal override Component Clone()
		{
			Animator copy = (Animator)base.Clone();
			copy.parameters = new Dictionary<string, object>(parameters);
			return copy;
		}
	}

	/// <summary>A sound lasts one second; Play starts it again from its beginning, unless it is stopped.</summary>
	public class AudioSource : Behaviour
	{
		float endsAt = -1;

		public bool isPlaying => Time.time < endsAt;

		public void Play()
		{
			System.Console.WriteLine("sound " + gameObject.name);
			endsAt = Time.time + 1;
		}

		public void Stop() { endsAt = -1; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class GUITexture : Behaviour
	{
		/// <summary>Screen pixels, origin bottom-left.</summary>
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
	}

	/// <summary>Orthographic: orthographicSize is half the world height shown, around the camera's position.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main => Engine.Active().Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => !(c is null));

		float pixelsPerUnit => Screen.height / (2 * orthographicSize);

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 at = transform.position;
			return new Vector3((position.x - at.x) * pixelsPerUnit + Screen.width / 2f, (position.y - at.y) * pixelsPerUnit + Screen.height / 2f, position.z - at.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 at = transform.position;
			return new Vector3((position.x - Screen.width / 2f) / pixelsPerUnit + at.x, (position.y - Screen.height / 2f) / pixelsPerUnit + at.y, position.z + at.z);
		}
	}
}
