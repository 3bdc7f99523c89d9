// Plays the host's part that Unity would: loads the Level1 scene, stores the level that the first
// argument names, runs GameManager's Start, then presses each button named or lets each number of
// seconds of game time pass, printing what a player would see after each step.
using System.Globalization;
using UnityEngine;

Level1 level = new Level1();
PlayerPrefs.SetInt("LevelCondition", int.Parse(args[0]));
level.Start();
System.Console.WriteLine("Start: " + level);
foreach (string step in args[1..]) {
	float seconds;
	if (float.TryParse(step, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
		Host.Pass(seconds);
	} else {
		Host.Run(level.manager, step);
	}
	System.Console.WriteLine(step + ": " + level);
}
