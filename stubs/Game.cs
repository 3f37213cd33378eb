// A stand-in for the game that loads this mod; its start does the game's part.
using System;
using System.Collections.Generic;
using System.Reflection;
using RimWorld;
using RimWorld.Planet;

namespace UnityEngine {
    public static class Mathf {
        public static float Exp(float x) => MathF.Exp(x);
    }
}
namespace Verse {
    public class Gizmo { }
    public class Thing {
        public virtual IEnumerable<Gizmo> GetGizmos() { yield return new Gizmo(); }
    }
    public static class Find {
        public static World World;
    }
    public static class Scribe_Values {
        public static bool loading;
        /// <summary>
        /// Saved values sit in one static dictionary shared by every world in the process, unlike
        /// RimWorld, which reads and writes them through a save file.
        /// </summary>
        static Dictionary<string, object> saved = new();
        public static void Look<T>(ref T value, string label) {
            // A label that was never saved throws here, unlike RimWorld, which gives the default
            // value.
            if (loading) value = (T)saved[label];
            else saved[label] = value;
        }
    }
    public static class Game {
        public static void Start(Assembly mod, bool fromLoad) {
            Scribe_Values.loading = false;
            Find.World?.components.ForEach(c => c.ExposeData());
            var world = Find.World = new World();
            foreach (var type in mod.GetTypes())
                if (type.IsSubclassOf(typeof(WorldComponent))) world.components.Add((WorldComponent)Activator.CreateInstance(type, world));
            Scribe_Values.loading = fromLoad;
            foreach (var c in world.components) {
                if (fromLoad) c.ExposeData();
                c.FinalizeInit(fromLoad);
            }
        }
        public static void Tick(int ticks) {
            for (int i = 0; i < ticks; i++) Find.World.components.ForEach(c => c.WorldComponentTick());
        }
        public static void Main(string[] args) {
            var mod = Assembly.LoadFrom("Assemblies/SuperHay.dll");
            Start(mod, false);
            foreach (var arg in args) {
                if (arg == "load") { Start(mod, true); continue; }
                var plant = (Plant)mod.CreateInstance("SuperHay.SuperHay");
                plant.harvestYield = 7;
                Console.Write($"growth {plant.GrowthRate} ");
                int total = 0;
                for (int i = int.Parse(arg); i > 0; i--) total += plant.YieldNow();
                Console.WriteLine($"yield {total}");
                Tick(900);
            }
        }
    }
}
namespace RimWorld {
    public class Plant : Verse.Thing {
        public int harvestYield;
        /// <summary>
        /// Growth rate is fixed at 1 in this stub, unlike RimWorld's plant, which works it out from
        /// its conditions.
        /// </summary>
        public virtual float GrowthRate => 1;
        public virtual int YieldNow() => harvestYield;
    }
}
namespace RimWorld.Planet {
    public class World {
        public List<WorldComponent> components = new();
        public T GetComponent<T>() where T : WorldComponent => components.Find(c => c is T) as T;
    }
    public class WorldComponent {
        public WorldComponent(World world) { }
        public virtual void WorldComponentTick() { }
        public virtual void ExposeData() { }
        public virtual void FinalizeInit(bool fromLoad) { }
    }
}
