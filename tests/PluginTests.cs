/*
 * Tests the plugin through the host types: the static constructor writes settings, captures
 * console output and loads the plugin once, then each test spawns an enemy and checks its body and
 * head scale.
 */
using Bobbleheads;
using Enemies;
using LevelGeneration;
using UnityEngine;
using Xunit;

namespace Tests;

public class PluginTests
{
    static readonly StringWriter log = new();

    static PluginTests()
    {
        Directory.CreateDirectory("PersistentData");
        // Must be written before anything reads PersistentData, which loads the file once; it
        // ignores enemy 7 and sets the head range to 2–4.
        File.WriteAllText("PersistentData/BobbleheadsData.json", """{"IgnoreEnemyIDs":[7],"MinHeadMult":2,"MaxHeadMult":4}""");
        // Set before Load so its log lines land in this writer.
        Console.SetOut(log);
        new Loader().Load();
    }

    static EnemyAgent Spawn(uint id)
    {
        EnemyAgent agent = new() { EnemyDataID = id };
        new EnemyLocomotion { m_agent = agent }.InitController();
        return agent;
    }

    [Fact]
    public void LoadLogsAndSetsLogger()
    {
        Assert.Contains("Loading Bobbleheads", log.ToString());
        Assert.Contains("Loaded Bobbleheads", log.ToString());
        Assert.NotNull(Loader.Logger);
    }

    [Fact]
    public void SeedDrawsBodyThenHeadFromSettings()
    {
        Builder.SetSessionIDSeed(42);
        var agent = Spawn(1);
        // Same seed as the session, so the first draw is the body's and the second the head's.
        Random random = new(42);
        Assert.Equal(Mathf.Lerp(.75f, 1.15f, (float)random.NextDouble()), agent.transform.localScale.x);
        Assert.Equal(Mathf.Lerp(2, 4, (float)random.NextDouble()), agent.ModelRef.m_headBone.localScale.x);
    }

    [Fact]
    public void IgnoredEnemyKeepsScale()
    {
        var agent = Spawn(7);
        // Ignored ID 7 leaves both scales at Transform's default of 1.
        Assert.Equal(1, agent.transform.localScale.x);
        Assert.Equal(1, agent.ModelRef.m_headBone.localScale.x);
    }
}
