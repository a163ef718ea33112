using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, with an empty save folder of its own and the static
/// values as a new run has them; the console output is kept for the checks.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid());

    protected GameTest()
    {
        Directory.CreateDirectory(folder);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
        LoadData.score = LoadData.coins = LoadData.highScore = LoadData.keys = LoadData.swords = 0;
        LoadData.scoreMultiplies = LoadData.increasePlatforms = LoadData.reduceSpeed = 0;
        LoadData.outfitNumber = 0;
        LoadData.broughtOutfitList = new List<bool>();
        LoadData.lastPlayDate = null;
        LoadData.dailyChallengeButton = false;
        LoadLevelData.BroughtOutfitList = new List<bool>();
        CheckToShowIntAds.deaths = 0;
        UnityEngine.Random.InitState(7);
        Console.SetOut(output);
        Game.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(folder, true);
        Assert.DoesNotContain("exception:", output.ToString());
    }

    protected string Output { get { return output.ToString(); } }

    // What the commands wrote.
    protected string Run(params string[] commands)
    {
        int start = output.ToString().Length;
        foreach (string command in commands)
            Game.Run(command);
        return output.ToString().Substring(start);
    }

    // Hold from the start point, let go over the first platform and wait for the landing.
    protected void Land() { Run("down", "wait 75", "up", "wait 60"); }

    // Hold to the right edge, past platforms and obstacles, where the player drops into the death zone.
    protected void DropOverNothing() { Run("down", "wait 200", "up", "wait 30"); }

    // Any object of the scene by name, active or not.
    protected static GameObject Any(string name) { return Engine.Objects.Find(o => o.name == name); }

    protected static string TextOf(string name) { return Any(name).GetComponent<Text>().text; }

    protected static T On<T>(string name) where T : Component { return Any(name).GetComponent<T>(); }

    protected PlayerData Saved()
    {
        return JsonUtility.FromJson<PlayerData>(File.ReadAllText(Path.Combine(folder, "PlayerData.dat")));
    }

    protected static void Place(string name, float x, float y)
    {
        GameObject o = Any(name);
        o.transform.position = new Vector3(x, y, 0);
        o.SetActive(true);
    }
}
