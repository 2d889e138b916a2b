/*
 * Wraps one BepInEx ManualLogSource behind static methods, one per log level, so any class can log
 * without holding the source.
 */
using BepInEx.Logging;

namespace DamageSourceForEquipment
{
    internal static class Log
    {
        // BepInEx logging
        private static ManualLogSource _logSource;

        // Assign logging method
        internal static void Init(ManualLogSource logSource)
        {
            // Every method except Debug dereferences this field, so calling them before Init
            // throws a NullReferenceException.
            _logSource = logSource;
        }

        // Log manual debugging
        internal static void Debug(object data)
        {
        }

        // Error logging
        internal static void Error(object data)
        {
            // The methods pass their argument straight through to the source's method for the
            // matching level.
            _logSource.LogError(data);
        }

        // Fatal logging
        internal static void Fatal(object data)
        {
            _logSource.LogFatal(data);
        }

        // Info logging
        internal static void Info(object data)
        {
            _logSource.LogInfo(data);
        }

        // Message logging
        internal static void Message(object data)
        {
            _logSource.LogMessage(data);
        }

        // Warning Logging
        internal static void Warning(object data)
        {
            _logSource.LogWarning(data);
        }
    }
}
