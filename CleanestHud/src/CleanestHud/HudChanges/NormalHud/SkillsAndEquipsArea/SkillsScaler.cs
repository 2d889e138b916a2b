using UnityEngine;

namespace CleanestHud.HudChanges.NormalHud.SkillsAndEquipsArea
{
    /// <summary>
    /// The scaler that holds the HUD's skill icons.
    /// </summary>
    internal static class SkillsScaler
    {
        private static Vector3 _skillScalerLocalPosition;

        internal static Transform Scaler => Main.MyHud.GetComponent<ChildLocator>().FindChild("BottomRightCluster").Find("Scaler");

        /// <summary>
        /// The position the scaler is kept at. Setting it moves the scaler there, so assigning it
        /// to itself puts back a scaler that the game moved.
        /// </summary>
        internal static Vector3 SkillScalerLocalPosition
        {
            get => _skillScalerLocalPosition;
            set
            {
                _skillScalerLocalPosition = value;
                Scaler.localPosition = value;
            }
        }
    }
}
