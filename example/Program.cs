// The start: does the host's part and no more. BepInEx loads the plug-in inside the game PEAK, and no registry
// serves either: this program builds the game's HUD canvas, GUI manager, local character (in the airport, as the
// game starts) and camera, loads the plug-in as BepInEx does, then runs one frame for each line of standard input
// and prints the text of each active object under the HUD canvas.
//   ""            a plain frame
//   "title TEXT"  the game shows hero title TEXT in that frame
//   "airport yes" / "airport no"  the local character is in the airport, or not
//   "F1" ... "F9"  the player presses that key in that frame
using System;
using TKSrpgskills;
using TMPro;
using UnityEngine;

GameObject game = new GameObject("GAME");
GameObject gui = new GameObject("GUIManager");
gui.transform.SetParent(game.transform, false);
GameObject canvas = new GameObject("Canvas_HUD");
canvas.transform.SetParent(gui.transform, false);
GUIManager guiManager = gui.AddComponent<GUIManager>();
Character.localCharacter = new GameObject("Character").AddComponent<Character>();
Character.localCharacter.inAirport = true;
MainCamera mainCamera = new GameObject("MainCamera").AddComponent<MainCamera>();

new GameObject("BepInEx_Manager").AddComponent<Plugin>();

int frame = 0;
string line;
while ((line = Console.ReadLine()) != null)
{
    // The round trip through ToString turns away lines that Enum.TryParse still accepts, such as
    // "0", which it reads as F1.
    bool pressed = Enum.TryParse(line, out KeyCode key) && key.ToString() == line;
    // This is set every frame, to no keys when the line names none, so a press lasts one frame
    // only.
    Input.SetKeysDown(pressed ? new[] { key } : new KeyCode[0]);
    if (line.StartsWith("title "))
    {
        guiManager.SetHeroTitle(line.Substring("title ".Length));
    }
    else if (line.StartsWith("airport "))
    {
        Character.localCharacter.inAirport = line == "airport yes";
    }
    // This runs after the keys, title and airport state are set, so this frame's update sees all
    // of them.
    mainCamera.Update();

    Console.WriteLine("-- frame " + ++frame);
    for (int i = 0; i < canvas.transform.childCount; i++)
    {
        GameObject shown = canvas.transform.GetChild(i).gameObject;
        if (shown.activeSelf)
        {
            Console.WriteLine(shown.GetComponent<TextMeshProUGUI>().text);
        }
    }
}
