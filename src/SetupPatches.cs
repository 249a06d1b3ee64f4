/*
 * Randomly rescales enemies as they initialize. A postfix on SetSessionIDSeed seeds a shared
 * generator from the session seed. A postfix on InitController then draws body and head
 * multipliers from the configured ranges. The seed hook must run before any enemy initializes,
 * because the generator is unset until then.
 */
using System;
using Enemies;
using GTFO.API.Utilities;
using HarmonyLib;
using LevelGeneration;

namespace Bobbleheads;

internal class SetupPatches
{
    /// <summary>
    /// Shared by both postfixes and replaced whenever the session seed is set.
    /// </summary>
    private static Random currentRandom;


    [HarmonyPatch(typeof(Builder), nameof(Builder.SetSessionIDSeed))]
    [HarmonyPostfix, HarmonyWrapSafe]
    public static void GetRandom()
    {
        currentRandom = new(Builder.SessionSeedRandom.Seed);
    }


    [HarmonyPatch(typeof(EnemyLocomotion), nameof(EnemyLocomotion.InitController))]
    [HarmonyPostfix]
    public static void SetupBobblehead(EnemyLocomotion __instance)
    {
        // Skipped enemies keep their scale and consume no random draws.
        if (BobbleheadsData.CurrentData.IgnoreEnemyIDs.Contains(__instance.m_agent.EnemyDataID))
        {
            return;
        }

        // With the defaults, a draw of 0.5 gives a body multiplier of Lerp(0.75, 1.15, 0.5) = 0.95
        // and a head multiplier of 0.65 + 2.35 × 0.5 = 1.825.
        float bodyMult = UnityEngine.Mathf.Lerp(BobbleheadsData.CurrentData.MinBodyMult, BobbleheadsData.CurrentData.MaxBodyMult, (float)currentRandom.NextDouble());
        float headMult = UnityEngine.Mathf.Lerp(BobbleheadsData.CurrentData.MinHeadMult, BobbleheadsData.CurrentData.MaxHeadMult, (float)currentRandom.NextDouble());

        // Multiplies the existing scale rather than setting it.
        __instance.m_agent.transform.localScale *= bodyMult;

        __instance.m_agent.ModelRef.m_headBone.localScale *= headMult;
    }
}
