/*
 * Registers the plugin with BepInEx and requires GTFO-API. On Load it exposes the log source and
 * applies the Harmony patches that perform the rescaling.
 */
using BepInEx;
using BepInEx.IL2CPP;
using BepInEx.Logging;
using GTFO.API;
using HarmonyLib;

namespace Bobbleheads;
[BepInPlugin(GUID, MODNAME, VERSION)]
[BepInDependency("dev.gtfomodding.gtfo-api", BepInDependency.DependencyFlags.HardDependency)]
public class Loader : BasePlugin
{
    public const string MODNAME = "Bobbleheads";
    public const string AUTHOR = "Jalvora";
    public const string GUID = "com.Jalvora.Bobbleheads";
    public const string VERSION = "1.0.0";

    public static ManualLogSource Logger;

    public override void Load()
    {
        // Copies the plugin's log source into a static field so other classes can log without an
        // instance.
        Logger = Log;

        Log.LogMessage("Loading Bobbleheads");
        // Applies only the patch methods declared in SetupPatches.
        new Harmony(MODNAME).PatchAll(typeof(SetupPatches));

        Log.LogMessage("Loaded Bobbleheads");
    }
}
