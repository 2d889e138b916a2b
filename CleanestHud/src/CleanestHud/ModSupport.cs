using CleanestHud.HudChanges.NormalHud.SkillsAndEquipsArea;
using RobDriver.Modules.Components;
using UnityEngine;

namespace CleanestHud
{
    /// <summary>
    /// Other mods' survivors whose HUD needs its own positions.
    /// </summary>
    internal static class ModSupport
    {
        internal static class Driver
        {
            internal static bool IsHudCameraTargetDriver => Main.MyHud?.targetBodyObject != null && Main.MyHud.targetBodyObject.GetComponent<DriverController>() != null;
        }

        internal static class Myst
        {
            private const string _mystBodyName = "MystBody(Clone)";
            /// <summary>
            /// Myst's skill bar is wider, so its skills scaler moves this far left.
            /// </summary>
            private static readonly Vector3 _mystScalerOffset = new Vector3(-18, 0);

            internal static bool IsHudCameraTargetMyst => Main.MyHud?.targetBodyObject != null && Main.MyHud.targetBodyObject.name == _mystBodyName;

            internal static void MoveMystScaler()
            {
                SkillsScaler.Scaler.localPosition = SkillsScaler.SkillScalerLocalPosition + _mystScalerOffset;
            }
        }
    }
}
