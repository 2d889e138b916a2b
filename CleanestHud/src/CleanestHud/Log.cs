using BepInEx.Logging;

namespace CleanestHud
{
    internal static class Log
    {
        private static ManualLogSource _logSource;

        /// <summary>
        /// Keeps the plug-in's log source for the HUD edits to write to.
        /// </summary>
        internal static void Init(ManualLogSource logSource)
        {
            _logSource = logSource;
        }
    }
}
