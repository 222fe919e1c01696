using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scene and the console are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scene with a player's commands, and reads what the game shows.
/// </summary>
public abstract class Play
{
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
        Program.Build();
    }

    /// <summary>
    /// Runs the commands and returns what they printed.
    /// </summary>
    protected string Run(params string[] commands)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string command in commands)
        {
            Program.Run(command);
        }
        return output.ToString().Substring(start);
    }

    /// <summary>
    /// The screen point of a cell while the camera is at the start.
    /// </summary>
    protected static string At(int x, int y)
    {
        return (800 + 100 * x) + " " + (400 + 100 * y);
    }

    protected static T Get<T>(string name) where T : Component
    {
        return Program.Obj(name).GetComponent<T>();
    }

    protected static bool Shown(string name)
    {
        return Program.Obj(name).activeSelf;
    }

    protected static bool Locked(string button)
    {
        return !Get<UnityEngine.UI.Button>(button).interactable;
    }

    protected static int Money { get { return Get<MainTopPanelScript>("topPanel").moneyInt; } }
    protected static int Payroll { get { return Get<SallaryScript>("SallaryParent").SallaryInt; } }
    protected static float Danger { get { return Get<StatScript>("StatsScriptHolder").dangerLevel; } }

    /// <summary>
    /// The cells where a prefab has been placed.
    /// </summary>
    protected static Vector2[] Placed(string prefab)
    {
        return Engine.scene.Where(go => go.name == prefab + "(Clone)").Select(go => (Vector2)go.transform.position).ToArray();
    }
}
