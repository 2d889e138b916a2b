// Stand-in for the mod library R2API: only the calls the plug-ins make. Not the real library.
using System;
using RoR2;
using UnityEngine;

namespace R2API
{
    public enum ModdedProcType
    {
        Invalid = -1,
    }

    /// <summary>
    /// Modded proc types are bits of the proc chain mask above the game's own 32.
    /// </summary>
    public static class ProcTypeAPI
    {
        private static int _reserved;

        public static ModdedProcType ReserveProcType() => (ModdedProcType)_reserved++;

        public static void AddModdedProc(this ref ProcChainMask procChainMask, ModdedProcType procType) =>
            procChainMask.mask |= 1UL << (32 + (int)procType);

        public static bool HasModdedProc(this ProcChainMask procChainMask, ModdedProcType procType) =>
            procType != ModdedProcType.Invalid && (procChainMask.mask & (1UL << (32 + (int)procType))) != 0;
    }

    public static class PrefabAPI
    {
        /// <summary>A copy of the object, with its components and children, under the new name.</summary>
        public static GameObject InstantiateClone(this GameObject g, string nameToSet, bool registerNetwork)
        {
            var clone = UnityEngine.Object.Instantiate(g);
            clone.name = nameToSet;
            return clone;
        }
    }
}

namespace R2API.Utils
{
    public enum CompatibilityLevel { NoNeedForSync, EveryoneMustHaveMod }

    public enum VersionStrictness { DifferentModVersionsAreOk, EveryoneNeedSameModVersion }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public class NetworkCompatibility : Attribute
    {
        public CompatibilityLevel CompatibilityLevel { get; }
        public VersionStrictness VersionStrictness { get; }

        public NetworkCompatibility(CompatibilityLevel compatibility = CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness versionStrictness = VersionStrictness.EveryoneNeedSameModVersion)
        {
            CompatibilityLevel = compatibility;
            VersionStrictness = versionStrictness;
        }
    }
}
