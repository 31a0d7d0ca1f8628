// The engine's host part: turns a typed command into the input of one or more frames and shows what
// the last frame left on screen.
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Printed for an empty line, an unknown command or a known command with the wrong number or
	/// kind of arguments.
	/// </summary>
	const string Usage = "commands: tap X Y | click NAME | key escape | pause | resume | wait SECONDS | show";

	public static void Run(string line)
	{
		// Runs of spaces count as one separator, so an empty or all-space line gives the command
		// "" and ends at the usage line.
		string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		// Every word after the command is parsed, and a word that is not a number becomes NaN, so
		// "tap 3 x" fails the NaN check below; click ignores this array.
		float[] numbers = words.Skip(1).Select(Number).ToArray();
		if (command == "tap" && numbers.Length == 2 && !numbers.Any(float.IsNaN))
		{
			Vector2 at = new Vector2(numbers[0], numbers[1]);
			// A tap is two frames at the same point: Began in the first and Ended in the second,
			// with no touch left over afterwards.
			Frame(new Touch { position = at, phase = TouchPhase.Began });
			Frame(new Touch { position = at, phase = TouchPhase.Ended });
		}
		else if (command == "click" && words.Length == 2)
		{
			GameObject target = GameObject.Find(words[1]);
			if (target)
				target.SendMessage("OnClick");
			else
				System.Console.WriteLine("no active object " + words[1]);
			// One frame runs even when no object by that name is active.
			Engine.Frame();
		}
		else if (command == "key" && words.Length == 2 && words[1] == "escape")
		{
			Input.keysUp.Add(KeyCode.Escape);
			Engine.Frame();
			// Clearing the key after the frame keeps Escape from being seen in later frames.
			Input.keysUp.Clear();
		}
		else if ((command == "pause" || command == "resume") && words.Length == 1)
		{
			// Pause and resume run no frame; each object that FindObjectsOfType returns gets the
			// message with true for pause.
			foreach (GameObject o in GameObject.FindObjectsOfType(typeof(GameObject)))
				o.SendMessage("OnApplicationPause", command == "pause");
		}
		else if (command == "wait" && numbers.Length == 1 && numbers[0] >= 0)
		{
			// The frame count is seconds divided by deltaTime, rounded: if deltaTime were 0.02,
			// "wait 1" would run 50 frames, and "wait 0" runs none.
			for (int frame = 0; frame < System.Math.Round(numbers[0] / Time.deltaTime); frame++)
				Engine.Frame();
		}
		else if (command == "show" && words.Length == 1)
			Show();
		else
			System.Console.WriteLine(Usage);
	}

	/// <summary>
	/// The invariant culture makes "1.5" parse whatever the machine's locale is; a word that fails
	/// to parse gives NaN.
	/// </summary>
	static float Number(string word) => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float number) ? number : float.NaN;

	static void Frame(params Touch[] touches)
	{
		Input.touches = touches;
		Engine.Frame();
		Input.touches = new Touch[0];
	}

	static void Show()
	{
		System.Console.WriteLine("scene " + Engine.scene);
		// Identical items, with tabs shown as spaces, are merged, so three "bullet" items print as
		// "bullet x3".
		System.Console.WriteLine("drawn: " + string.Join(", ", GUI.drawn.GroupBy(item => item.Replace('\t', ' '))
			.Select(group => group.Count() > 1 ? group.Key + " x" + group.Count() : group.Key)));
		foreach (GameObject o in GameObject.FindObjectsOfType(typeof(GameObject)))
		{
			Animator animator = o.GetComponent<Animator>();
			string parameters = animator ? string.Concat(animator.parameters.Select(p => " " + p.Key + "=" + p.Value)) : "";
			// The casts to Vector2 print only x and y.
			System.Console.WriteLine(o.name + " [" + o.tag + "] at " + (Vector2)o.transform.position + " scale " + (Vector2)o.transform.localScale + parameters);
		}
		System.Console.WriteLine("volume " + AudioListener.volume + ", pause " + AudioListener.pause);
		System.Console.WriteLine("prefs: " + string.Join(", ", PlayerPrefs.values.Select(p => p.Key + "=" + p.Value)));
	}
}
