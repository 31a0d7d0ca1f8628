// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only the members the game, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		internal virtual bool gone => destroyed;

		/// <summary>A destroyed object compares equal to null and converts to false, as in Unity.</summary>
		public static bool operator ==(Object a, Object b) => ReferenceEquals(Alive(a) ? a : null, Alive(b) ? b : null);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => Alive(o);
		static bool Alive(Object o) => !(o is null) && !o.gone;
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Only a GameObject can be copied in this stub, because the cast throws for anything else;
		/// Unity also accepts a component and copies the object that holds it.
		/// </summary>
		public static Object Instantiate(Object original) => Engine.Copy((GameObject)original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Copy((GameObject)original, position, rotation);

		/// <summary>Removes the object with its children after t seconds; the earliest request counts.</summary>
		public static void Destroy(Object obj, float t = 0)
		{
			// Destroying a component does nothing in this stub, while Unity removes just that
			// component.
			if (obj is GameObject go && go)
				Engine.Destroy(go, t);
		}

		/// <summary>The active objects of the scene, as a GameObject[]; only typeof(GameObject) is asked for.</summary>
		public static Object[] FindObjectsOfType(System.Type type) => Engine.Active().ToArray();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public AudioSource audio => GetComponent<AudioSource>();

		/// <summary>Calls the method of that name, private ones too, on every script of the object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(script, methodName, value);
		}

		public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);
		/// <summary>
		/// An undefined tag gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Engine.Active().FirstOrDefault(o => o.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal override bool gone => gameObject.destroyed;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;
		public GUITexture guiTexture => GetComponent<GUITexture>();

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return Engine.Tree(gameObject).SelectMany(o => o.components.OfType<T>()).ToArray();
		}

		internal virtual Component Clone() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Returns nothing in this stub, where Unity returns a Coroutine.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			Engine.Resume(new Engine.Routine { owner = this, steps = (IEnumerator)Engine.Call(this, methodName, null) });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Repeat { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}
	}

	public class Transform : Component
	{
		Vector3 localPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		/// <summary>A child's position follows its parent's.</summary>
		public Vector3 position
		{
			// The world position here is the parent's position plus the local one, with none of
			// the parent's rotation or scale applied as Unity applies them.
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 keep = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = keep;
			}
		}

		internal void CopyFrom(Transform original, Transform copiedParent)
		{
			parentTransform = copiedParent;
			copiedParent?.children.Add(this);
			localPosition = original.localPosition;
			localScale = original.localScale;
			rotation = original.rotation;
		}

		/// <summary>Moves along the object's own rotation.</summary>
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public Transform FindChild(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
	}
}
