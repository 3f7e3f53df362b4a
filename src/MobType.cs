/*
 * A fixed catalogue of mob kinds, each with a health scale factor and flags for flying, periodic
 * spawning and spawning on death. The constructor is private, so the fifteen static instances
 * declared here are the only instances. MobList collects them in alphabetical order for iteration.
 */
using System.Collections.Generic;

namespace CalbeRa
{
    public class MobType
    {
        public string Name { get; private set; }
        /// <summary>
        /// A multiplier, for example 0.25 for Crasher against 1.0 for Grunt. This class only stores
        /// it.
        /// </summary>
        public float HealthScaling { get; private set; }
        public bool IsFlying { get; private set; }
        public bool HasPeriodicSpawn { get; private set; }
        public bool HasDeathSpawn { get; private set; }

        private MobType(string name, float healthScaling, bool isFlying, bool hasPeriodicSpawn, bool hasDeathSpawn)
        {
            this.Name = name;
            this.HealthScaling = healthScaling;
            this.IsFlying = isFlying;
            this.HasPeriodicSpawn = hasPeriodicSpawn;
            this.HasDeathSpawn = hasDeathSpawn;
        }

        /// <summary>
        /// Static initializers run in textual order, so these fields must stay above MobList;
        /// placing MobList first would fill it with nulls.
        /// </summary>
        public static MobType Crasher = new MobType("Crasher", 0.25f, false, false, false);
        public static MobType Dart = new MobType("Dart", 0.25f, true, false, false);
        public static MobType Decoy = new MobType("Decoy", 0.9f, false, false, false);
        public static MobType Grunt = new MobType("Grunt", 1.0f, false, false, false);
        public static MobType Juggernaut = new MobType("Juggernaut", 0.25f, false, false, false);
        public static MobType Manta = new MobType("Manta", 0.25f, true, false, false);
        public static MobType Racer = new MobType("Racer", 1.0f, false, false, false);
        public static MobType Rumbler = new MobType("Rumbler", 0.5f, false, false, false);
        public static MobType Seeker = new MobType("Seeker", 0.9f, false, true, false);
        public static MobType Sloppyjoe = new MobType("Sloppyjoe", 0.9f, false, false, false);
        public static MobType Spire = new MobType("Spire", 0.7f, false, false, false);
        public static MobType Stealth = new MobType("Stealth", 1.0f, false, false, false);
        public static MobType Swarmer = new MobType("Swarmer", 1.0f, false, false, false);
        public static MobType Turtle = new MobType("Turtle", 0.5f, false, false, true);
        public static MobType Walker = new MobType("Walker", 1.0f, false, false, false);

        /// <summary>
        /// Any new type must be added here as well as declared above, or code that walks this list
        /// will not see it.
        /// </summary>
        public static List<MobType> MobList = new List<MobType>() { Crasher, Dart, Decoy, Grunt, Juggernaut, Manta, Racer, Rumbler, Seeker, Sloppyjoe, Spire, Stealth, Swarmer, Turtle, Walker };
    }
}
