// The host: plays Unity's part for the game's scripts. It starts the game on the splash scene and
// reads one command a line from standard input (see README.md) until the input or the game ends.
using System;
using UnityEngine;

Commands.Start();
for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
{
    try { Commands.Run(line); }
    catch (Exception e) { Console.Error.WriteLine(e); }
}
PlayerPrefs.Save();
