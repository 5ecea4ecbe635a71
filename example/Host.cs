// The host's part that Unity does on a device: loads the main scene into the engine stand-in and
// turns typed lines into taps, touches and button clicks until standard input ends.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static void Main()
    {
        Engine.levels[0] = MainScene.Build;
        Application.LoadLevel(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Execute(line);
        }
    }

    /// <summary>
    /// Carries out one typed line, or writes why it cannot.
    /// </summary>
    public static void Execute(string line)
    {
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.Length == 0 ? "" : words[0])
            {
                case "":
                    break;
                case "click":
                    Engine.Click(words[1], words[2], words.Length > 3 ? words[3] : null);
                    break;
                case "tap":
                    Engine.Tap(words[1]);
                    break;
                case "touch":
                    Engine.Touch(Number(words[1]), Number(words[2]));
                    break;
                case "mouse":
                    Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0f);
                    break;
                case "wait":
                    Engine.Run(Number(words[1]));
                    break;
                case "show":
                    Show();
                    break;
                default:
                    Console.WriteLine("unknown command: " + words[0]);
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("cannot do '" + line + "': " + (e is TargetInvocationException ? e.InnerException : e).Message);
        }
    }

    private static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// One line for each object active in the hierarchy.
    /// </summary>
    private static void Show()
    {
        foreach (GameObject o in Engine.objects)
        {
            if (!o.activeInHierarchy)
            {
                continue;
            }
            Transform t = o.transform;
            Graphic graphic = o.GetComponent<Graphic>();
            Text text = o.GetComponent<Text>();
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at {1} scale {2} turn {3:0.#}{4}{5}", o.name, t.position, t.localScale, t.eulerAngles.z,
                graphic == null ? "" : string.Format(CultureInfo.InvariantCulture, " alpha {0:0.##}", graphic.drawnAlpha),
                text == null ? "" : " text \"" + text.text.Replace("\n", "\\n") + "\""));
        }
    }
}
