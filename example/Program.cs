// Example host: does the engine's part on the engine stand-in of stubs/, from commands on standard input.
using UnityEngine;

// This keeps the last level command's bird count, so a level rebuilt during frames gets the same
// number.
int birds = 0;
string line;
while ((line = Console.ReadLine()) != null)
{
    // A blank line splits to no words, so FirstOrDefault gives null and the line is skipped.
    var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (word.FirstOrDefault())
        {
            case null: break;
            case "screen": Screen.width = int.Parse(word[1]); Screen.height = int.Parse(word[2]); break;
            case "platform": Application.platform = Enum.Parse<RuntimePlatform>(word[1]); break;
            case "pref": PlayerPrefs.SetInt(word[1], int.Parse(word[2])); break;
            case "level": Level.Build(birds = int.Parse(word[1])); break;
            case "touch":
                var touch = new Touch { position = new Vector2(float.Parse(word[1]), float.Parse(word[2])), phase = Enum.Parse<TouchPhase>(word[3]) };
                // Touches add up until the next frame clears them, so several touch lines before
                // one frame are all seen in that frame.
                Input.touches = [.. Input.touches, touch];
                break;
            // Only one click counts per frame, because a later click line replaces an earlier one.
            case "click": GUI.click = new Vector2(float.Parse(word[1]), float.Parse(word[2])); break;
            case "mouseup": GameObject.Find("Player")?.SendMessage("OnMouseUp"); break;
            case "hit": FPSInputController.score++; EnemyCounter.enemies--; break;
            case "health": FPSInputController.health = float.Parse(word[1]); break;
            case "frame":
                // With no count one frame runs, and with a count of zero or less none runs but the
                // state is still printed.
                for (int i = word.Length > 1 ? int.Parse(word[1]) : 1; i > 0; i--)
                {
                    Engine.Frame(1 / 60f);
                    // A level loaded by the game, other than the menu, is built again as the engine would load it.
                    if (GameObject.Find("Player") == null && Application.loadedLevelName is not (null or "mainmenu"))
                        Level.Build(birds);
                }
                var input = GameObject.Find("Player")?.GetComponent<FPSInputController>();
                // These are the lines drawn by OnGUI in the last frame that ran.
                GUI.drawn.ForEach(Console.WriteLine);
                // With no Player in the scene, as after loading the main menu, only "no level" is
                // printed.
                Console.WriteLine(input == null ? "no level" :
                    $"health {FPSInputController.health} | score {FPSInputController.score}/{EnemyCounter.Totalenemies} | left {EnemyCounter.enemies}"
                    + $" | timeScale {Time.timeScale} | pause {FPSInputController.game_pause} | gameOver {FPSInputController.game_Over}"
                    + $" | complete {FPSInputController.level_Complete} | attack {FPSInputController.emeniesStartAttack}"
                    + $" | view {input.transform.localEulerAngles} | button {input.btn_GUITexture.texture.name} | night {input.nightVision.enabled}");
                break;
            default: Console.WriteLine("Unknown command: " + line); break;
        }
    }
    catch (Exception e) when (e is FormatException or IndexOutOfRangeException or ArgumentException)
    {
        // Missing words, malformed numbers and unknown enum names come here, while any other
        // exception is not caught and ends the program.
        Console.WriteLine("Bad command: " + line);
    }
}
