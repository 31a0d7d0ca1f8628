// The engine's host part, as a Unity player does it: registers the three scenes, loads the one named
// on the command line (MainMenu when none), keeps PlayerPrefs in playerprefs.txt and runs the typed
// commands until the input ends.
using UnityEngine;

Scenes.Register();
PlayerPrefs.UseFile("playerprefs.txt");
Engine.Load(args.Length > 0 ? args[0] : "MainMenu");
string line;
while ((line = System.Console.ReadLine()) != null)
	Host.Run(line);
