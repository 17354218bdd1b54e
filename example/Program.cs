using System;
using UnityEngine;

// The start: launches the game at its first scene and feeds it the player's input from standard
// input, one a line, in real time, until `quit`, the end of input or Application.Quit.
var host = new Host(true);
host.Launch();
string line;
while (Loop.running && (line = Console.ReadLine()) != null) host.Do(line);
Loop.Quit();
