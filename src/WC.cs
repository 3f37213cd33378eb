/*
 * Counts harvests across the world and, every 900 world ticks, maps that count through a sigmoid
 * into growth and yield multipliers that are saved with the game; a static accessor caches this
 * component for plants.
 */
using RimWorld.Planet;
using System;
using UnityEngine;
using Verse;

namespace SuperHay {
    internal class WC : WorldComponent {
        public int   HarvestCount;
        public float GrowthBoost = 1;
        public float YieldBoost  = 1;
        Func<float, float> Sigmoid = x => 1 / (1 + Mathf.Exp(-x));
        int tick = 0;
        public WC(World world) : base(world) { }
        public override void WorldComponentTick() { if (++tick % 900 == 0) UpdateBoost(); }
        public override void ExposeData() {
            base.ExposeData();
            Scribe_Values.Look(ref GrowthBoost, "GrowthBoost");
            Scribe_Values.Look(ref YieldBoost, "YieldBoost");
            Scribe_Values.Look(ref HarvestCount, "HarvestCount");
        }
        public override void FinalizeInit(bool fromLoad) {
            base.FinalizeInit(fromLoad);
            if (!fromLoad) HarvestCount = 0;
            // Clears the cached instance so the next access looks up this world's component
            // instead of keeping one from an earlier world.
            WCInstance.WorldComponent = null;
        }
        void UpdateBoost() {
            // With no harvests the sigmoid gives 0.5, so the boost is 1; it climbs toward 1.5,
            // e.g. 1000 harvests give 0.5 + 0.818 ≈ 1.32.
            GrowthBoost = 0.5f + Sigmoid((float)(0.0015 * HarvestCount));
            YieldBoost  = 0.5f + Sigmoid((float)(0.0015 * HarvestCount));
        }
    }
    internal static class WCInstance {
        static WC worldComponent;
        public static WC WorldComponent {
            get {
                if (worldComponent == null) {
                    worldComponent = Find.World?.GetComponent<WC>();
                }
                return worldComponent;
            }
            set { worldComponent = value; }
        }
    }
}
