/*
 * Holds the settings that decide how enemies are rescaled: enemy IDs to skip, plus the head and
 * body multiplier ranges. SetupPatches reads these through CurrentData.
 */
using System.Collections.Generic;
using GTFO.API.Utilities;

namespace Bobbleheads;

internal class BobbleheadsData : PersistentData<BobbleheadsData>
{
    public List<uint> IgnoreEnemyIDs { get; set; }
    public float MinHeadMult { get; set; }
    public float MaxHeadMult { get; set; }

    public float MinBodyMult { get; set; }
    public float MaxBodyMult { get; set; }


    public BobbleheadsData()
    {
        // An empty list means no enemy type is skipped.
        IgnoreEnemyIDs = new();
        // By default heads range from 0.65x to 3x, and bodies from 0.75x to 1.15x.
        MinHeadMult = .65f;
        MaxHeadMult = 3f;
        MinBodyMult = 0.75f;
        MaxBodyMult = 1.15f;
    }
}
