// Stand-ins for the plugin's host, not to be had here: the mod loader (BepInEx, IL2CPP edition),
// GTFO-API, Unity and the game, with only the members that the plugin uses. Run, it loads the
// plugin dll, sets the session seed and spawns an enemy for each ID, as the host does.
using System.Reflection;
using System.Text.Json;
using BepInEx.IL2CPP;
using Enemies;

var plugin = Assembly.LoadFrom(args[0]).GetTypes().First(type => type.IsSubclassOf(typeof(BasePlugin)));
((BasePlugin)Activator.CreateInstance(plugin)!).Load();
LevelGeneration.Builder.SetSessionIDSeed(int.Parse(args[1]));
foreach (var id in args[2..].Select(uint.Parse))
{
    EnemyAgent agent = new() { EnemyDataID = id };
    new EnemyLocomotion { m_agent = agent }.InitController();
    Console.WriteLine($"{id} {agent.transform.localScale.x} {agent.ModelRef.m_headBone.localScale.x}");
}

namespace HarmonyLib
{
    public static class HarmonyExtensions
    {
        public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch();
    }

    // The loader's Harmony fork would catch what a patch so marked throws; here it is only a mark.
    public class HarmonyWrapSafe : Attribute { }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) => Name = name;
        public string Name { get; }
    }

    public class BepInDependency : Attribute
    {
        public enum DependencyFlags { HardDependency }
        public BepInDependency(string guid, DependencyFlags flags) { }
    }
}

namespace BepInEx.IL2CPP
{
    public abstract class BasePlugin
    {
        protected BasePlugin() => Log = new(GetType().GetCustomAttribute<BepInPlugin>()!.Name);
        public Logging.ManualLogSource Log { get; }
        public abstract void Load();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource(string name)
    {
        public void LogMessage(object data) => Console.WriteLine($"[{name}] {data}");
    }
}

namespace GTFO.API.Utilities
{
    public class PersistentData<T> where T : new()
    {
        static readonly string file = $"PersistentData/{typeof(T).Name}.json";
        public static T CurrentData { get; } = File.Exists(file) ? JsonSerializer.Deserialize<T>(File.ReadAllText(file))! : new();
    }
}

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    }

    public class Transform { public Vector3 localScale = new(1, 1, 1); }

    public class Component { public Transform transform { get; } = new(); }

    public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * t; }
}

namespace Enemies
{
    public class EnemyModelRefs { public UnityEngine.Transform m_headBone = new(); }

    public class EnemyAgent : UnityEngine.Component
    {
        public uint EnemyDataID;
        public EnemyModelRefs ModelRef = new();
    }

    public class EnemyLocomotion
    {
        public EnemyAgent m_agent;
        public void InitController() { }
    }
}

namespace LevelGeneration
{
    public record SeedRandom(int Seed);

    public static class Builder
    {
        public static SeedRandom SessionSeedRandom;
        public static void SetSessionIDSeed(int seed) => SessionSeedRandom = new(seed);
    }
}
