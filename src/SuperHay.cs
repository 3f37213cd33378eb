/*
 * A plant whose growth rate and harvest yield are scaled by shared world boosts, and each yield
 * call bumps the world's harvest count.
 */
using System.Collections.Generic;
using RimWorld;
using Verse;

namespace SuperHay {
    public class SuperHay: Plant {
        public override float GrowthRate => base.GrowthRate * wc.GrowthBoost;
        private WC wc => WCInstance.WorldComponent;
        public override int YieldNow() {
            wc.HarvestCount++;
            // The cast truncates, so a base yield of 5 with boost 1.3 gives 6.
            return (int)(base.YieldNow() * wc.YieldBoost);
        }

        public override IEnumerable<Gizmo> GetGizmos() {
            foreach (var gizmo in base.GetGizmos()) yield return gizmo;
        }
    }
}
