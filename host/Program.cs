using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game as the Unity player would: loads the scene the first argument names (Splash by
/// default; a second argument sets the game type), then runs each command typed on standard input
/// and prints the active screen and what the GUI drew.
/// </summary>
public static class Program
{
    const string Help = "commands: wait SECONDS | click TEXT | click X Y | back | drive FORWARD [SIDEWAYS] | quit";

    public static void Main(string[] args)
    {
        if (args.Length > 1)
        {
            Scenes.GameType = (GameType)Enum.Parse(typeof(GameType), args[1], true);
        }
        Scenes.Register();
        Engine.Load(args.Length > 0 ? args[0] : "Splash");
        Engine.Frame();
        Print();
        Console.WriteLine(Help);

        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float x, y;
            if (words.Length == 0)
            {
                continue;
            }
            else if (words[0] == "wait" && words.Length == 2 && Number(words[1], out x))
            {
                Engine.Run(x);
            }
            else if (words[0] == "click" && words.Length == 3 && Number(words[1], out x) && Number(words[2], out y))
            {
                Engine.Click(x, y);
            }
            else if (words[0] == "click" && words.Length > 1)
            {
                if (!Engine.Click(line.Trim().Substring(5).Trim()))
                {
                    Console.WriteLine("no button or toggle with that text was drawn");
                }
            }
            else if (words[0] == "back")
            {
                Engine.Press(KeyCode.Escape);
            }
            else if (words[0] == "drive" && words.Length > 1 && Car.PlayerInstance != null && Number(words[1], out x))
            {
                // The first commit holds no player controls, so the velocity is set directly.
                Number(words.Length > 2 ? words[2] : "0", out y);
                Car.PlayerInstance.rigidbody.velocity = new Vector3(y, 0, x);
                Engine.Frame();
            }
            else if (words[0] == "quit")
            {
                Application.Quit();
            }
            else
            {
                Console.WriteLine(Help);
                continue;
            }
            Print();
        }
    }

    static bool Number(string text, out float value)
    {
        return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    static void Print()
    {
        // A scene loaded at the end of the last frame has drawn nothing yet.
        if (Engine.Drawn.Count == 0 && !Engine.Quitting)
        {
            Engine.Frame();
        }
        Console.WriteLine("== " + (Menu.Instance != null ? Menu.Instance.ActiveMenuScreen.name : "no menu") + " ==");
        foreach (var drawing in Engine.Drawn)
        {
            Console.WriteLine("   " + drawing);
        }
    }
}
