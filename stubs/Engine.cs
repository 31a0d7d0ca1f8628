// Stand-in for the Unity engine's player loop: scene loading through builders that the host
// registers, the order of one frame, coroutines, InvokeRepeating, Destroy, Instantiate and the
// box physics of the 2D bodies. Not part of Unity's API: the host (example/) calls it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine { public MonoBehaviour owner; public IEnumerator steps; public int wakeFrame; public float wakeTime; }
		internal class Repeat { public MonoBehaviour owner; public string method; public float next, rate; }

		const float Slack = 0.0001f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Repeat> invokes = new List<Repeat>();
		static readonly Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly Dictionary<string, System.Action> builders = new Dictionary<string, System.Action>();
		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();
		internal static string pendingScene;

		/// <summary>The name of the scene that was built last.</summary>
		public static string scene { get; private set; }

		public static void Register(string name, System.Action build) { builders[name] = build; }

		/// <summary>Clears the scene and builds the one registered under that name.</summary>
		public static void Load(string name)
		{
			if (!builders.TryGetValue(name, out System.Action build))
			{
				System.Console.WriteLine("error: no scene named " + name);
				return;
			}
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			doomed.Clear();
			touching.Clear();
			scene = name;
			build();
		}

		/// <summary>Takes the object and its children out of the scene: an asset to Instantiate.</summary>
		public static GameObject Prefab(GameObject original)
		{
			foreach (GameObject o in Tree(original))
				objects.Remove(o);
			return original;
		}

		public static void Frame()
		{
			Time.frameCount++;
			foreach (MonoBehaviour script in Scripts())
				if (!script.started && Live(script))
				{
					script.started = true;
					Call(script, "Start", null);
				}
			Physics();
			foreach (MonoBehaviour script in Scripts())
				if (script.started && Live(script))
					Call(script, "Update", null);
			foreach (Routine routine in routines.ToList())
				if (routine.owner.gameObject.destroyed)
					routines.Remove(routine);
				else if (Time.frameCount >= routine.wakeFrame && Time.time >= routine.wakeTime - Slack)
				{
					routines.Remove(routine);
					Resume(routine);
				}
			foreach (Repeat repeat in invokes.ToList())
				if (repeat.owner.gameObject.destroyed)
					invokes.Remove(repeat);
				else if (Time.time >= repeat.next - Slack)
				{
					repeat.next += repeat.rate;
					Call(repeat.owner, repeat.method, null);
				}
			GUI.drawn.Clear();
			// OnGUI runs once per frame here; Unity calls it several times per frame, once for
			// each GUI event such as layout and repaint.
			foreach (MonoBehaviour script in Scripts())
				if (script.started && Live(script))
					Call(script, "OnGUI", null);
			foreach (KeyValuePair<GameObject, float> entry in doomed.ToList())
				if (Time.time >= entry.Value - Slack)
					Remove(entry.Key);
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				Load(name);
			}
		}

		internal static List<GameObject> Active() => objects.Where(o => o.activeInHierarchy).ToList();

		/// <summary>The object and all its children, parents first.</summary>
		internal static IEnumerable<GameObject> Tree(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToList())
				foreach (GameObject o in Tree(child.gameObject))
					yield return o;
		}

		static List<MonoBehaviour> Scripts() => Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		static bool Live(MonoBehaviour script) => script.enabled && !script.gameObject.destroyed && script.gameObject.activeInHierarchy;

		/// <summary>Calls a script's method by name, private ones too; a throw is printed, as Unity logs it.</summary>
		internal static object Call(MonoBehaviour script, string name, object argument)
		{
			System.Type type = script.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method))
				methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			try
			{
				return method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				System.Console.WriteLine("exception in " + type.Name + "." + name + ": " + e.InnerException);
				return null;
			}
		}

		/// <summary>Runs a coroutine to its next yield and keeps it until that wait is over.</summary>
		internal static void Resume(Routine routine)
		{
			try
			{
				if (routine.steps == null || !routine.steps.MoveNext())
					return;
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine("exception in " + routine.owner.GetType().Name + " coroutine: " + e);
				return;
			}
			routine.wakeFrame = Time.frameCount + 1;
			// Only WaitForSeconds adds a time wait. Any other yielded value, a started coroutine
			// included, waits one frame only, where Unity waits for that coroutine to finish.
			routine.wakeTime = routine.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
			routines.Add(routine);
		}

		internal static void Destroy(GameObject target, float delay)
		{
			float due = Time.time + delay;
			if (!doomed.TryGetValue(target, out float earlier) || due < earlier)
				doomed[target] = due;
		}

		static void Remove(GameObject target)
		{
			target.transform.parent?.children.Remove(target.transform);
			foreach (GameObject o in Tree(target))
			{
				o.destroyed = true;
				objects.Remove(o);
				doomed.Remove(o);
			}
		}

		/// <summary>
		/// Copies the object with its children and components into the scene; a field that points into
		/// the original points to the same part of the copy.
		/// </summary>
		internal static GameObject Copy(GameObject original, Vector3? position, Quaternion? rotation)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			foreach (GameObject o in Tree(original))
			{
				GameObject copy = new GameObject(ReferenceEquals(o, original) ? o.name + "(Clone)" : o.name) { tag = o.tag };
				copy.SetActive(o.activeSelf);
				copy.transform.CopyFrom(o.transform, ReferenceEquals(o, original) ? null : (Transform)copies[o.transform.parent]);
				copies[o] = copy;
				copies[o.transform] = copy.transform;
				foreach (Component part in o.components.Skip(1))
				{
					Component clone = part.Clone();
					clone.gameObject = copy;
					if (clone is MonoBehaviour script)
						script.started = false;
					copy.components.Add(clone);
					copies[part] = clone;
				}
			}
			foreach (Component clone in copies.Values.OfType<Component>().Where(c => !(c is Transform)))
				for (System.Type type = clone.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue(clone) is Object value && copies.TryGetValue(value, out Object inCopy))
							field.SetValue(clone, inCopy);
			GameObject root = (GameObject)copies[original];
			if (position.HasValue)
				root.transform.position = position.Value;
			if (rotation.HasValue)
				root.transform.rotation = rotation.Value;
			return root;
		}

		/// <summary>
		/// Moves the bodies, then sends the trigger and collision messages of the boxes that began, go on
		/// or stopped overlapping.
		/// </summary>
		static void Physics()
		{
			List<GameObject> active = Active();
			// Kinematic bodies never move here; in Unity a kinematic Rigidbody2D still moves by
			// its velocity.
			foreach (Rigidbody2D body in active.SelectMany(o => o.components.OfType<Rigidbody2D>()))
				if (!body.isKinematic)
					body.Step(Time.deltaTime);
			List<Collider2D> colliders = active.SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if (!ReferenceEquals(a.gameObject, b.gameObject) && (a.rigidbody2D || b.rigidbody2D) && a.Overlaps(b))
						now.Add((a, b));
				}
			foreach ((Collider2D a, Collider2D b) in now)
			{
				bool trigger = a.isTrigger || b.isTrigger;
				// For solid contacts only OnCollisionEnter2D is sent, and the boxes are not pushed
				// apart; Unity also sends OnCollisionStay2D and OnCollisionExit2D and separates
				// the bodies.
				if (!touching.Contains((a, b)))
					Send(a, b, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D");
				if (trigger)
					Send(a, b, "OnTriggerStay2D");
			}
			foreach ((Collider2D a, Collider2D b) in touching)
				if (!now.Contains((a, b)) && (a.isTrigger || b.isTrigger))
					Send(a, b, "OnTriggerExit2D");
			touching = now;
		}

		static void Send(Collider2D a, Collider2D b, string message)
		{
			foreach ((Collider2D self, Collider2D other) in new[] { (a, b), (b, a) })
				if (self.gameObject && self.gameObject.activeInHierarchy)
					self.gameObject.SendMessage(message, message == "OnCollisionEnter2D" ? new Collision2D { gameObject = other.gameObject } : (object)other);
		}
	}
}
