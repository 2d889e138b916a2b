// Stand-in for the mod loader (BepInEx): the plug-in base class, its attributes, the config file
// and the log source, written from the plug-ins' calls. Not the real loader.
using System;
using System.Collections.Generic;
using System.Reflection;
using BepInEx.Bootstrap;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class BepInPlugin : Attribute
    {
        public string GUID { get; }
        public string Name { get; }
        public Version Version { get; }

        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = new Version(Version);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        [Flags]
        public enum DependencyFlags
        {
            HardDependency = 1,
            SoftDependency = 2,
        }

        public string DependencyGUID { get; }
        public DependencyFlags Flags { get; }

        public BepInDependency(string DependencyGUID, DependencyFlags Flags = DependencyFlags.HardDependency)
        {
            this.DependencyGUID = DependencyGUID;
            this.Flags = Flags;
        }
    }

    public class PluginInfo
    {
        public BepInPlugin Metadata { get; internal set; }
        public IEnumerable<BepInDependency> Dependencies { get; internal set; }
        public string Location { get; internal set; }
        public BaseUnityPlugin Instance { get; internal set; }
        internal Type Type { get; set; }

    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        public PluginInfo Info { get; }
        public ConfigFile Config { get; }
        protected ManualLogSource Logger { get; }

        protected BaseUnityPlugin()
        {
            var metadata = GetType().GetCustomAttribute<BepInPlugin>();
            Info = Chainloader.PluginInfos.TryGetValue(metadata.GUID, out var info) ? info : new PluginInfo { Metadata = metadata };
            Logger = new ManualLogSource(metadata.Name);
            Config = new ConfigFile();
        }
    }
}

namespace BepInEx.Bootstrap
{
    public static class Chainloader
    {
        public static Dictionary<string, PluginInfo> PluginInfos { get; } = new();

        /// <summary>
        /// Loads the plug-in assemblies, orders every plug-in after the plug-ins it depends on and
        /// puts each on a GameObject of its own, so that its Awake runs.
        /// </summary>
        public static void Start(IEnumerable<string> assemblyPaths)
        {
            var found = new Dictionary<string, PluginInfo>();
            foreach (var path in assemblyPaths)
            {
                foreach (var type in Assembly.LoadFrom(path).GetTypes())
                {
                    var metadata = type.GetCustomAttribute<BepInPlugin>();
                    if (metadata == null || !typeof(BaseUnityPlugin).IsAssignableFrom(type) || type.IsAbstract)
                        continue;
                    found[metadata.GUID] = new PluginInfo
                    {
                        Metadata = metadata,
                        Dependencies = type.GetCustomAttributes<BepInDependency>(),
                        Location = path,
                        Type = type,
                    };
                }
            }

            var ordered = new List<PluginInfo>();
            var visited = new HashSet<string>();
            void Visit(PluginInfo info)
            {
                if (!visited.Add(info.Metadata.GUID))
                    return;
                // A dependency that is not among the found plug-ins is skipped, even a hard one,
                // so the plug-in still loads; BepInEx's chainloader leaves out a plug-in whose
                // hard dependency is missing.
                foreach (var dependency in info.Dependencies)
                    if (found.TryGetValue(dependency.DependencyGUID, out var before))
                        Visit(before);
                ordered.Add(info);
            }
            foreach (var info in found.Values)
                Visit(info);

            foreach (var info in ordered)
            {
                PluginInfos[info.Metadata.GUID] = info;
                info.Instance = (BaseUnityPlugin)new GameObject(info.Metadata.Name).AddComponent(info.Type);
            }
        }
    }
}

namespace BepInEx.Logging
{
    /// <summary>
    /// Numbered 0 to 5 in order here, where BepInEx's LogLevel is a flags enum with one bit per
    /// level.
    /// </summary>
    public enum LogLevel { Fatal, Error, Warning, Message, Info, Debug }

    public class ManualLogSource
    {
        public string SourceName { get; }

        public ManualLogSource(string sourceName) => SourceName = sourceName;

        /// <summary>
        /// Writes straight to the console; BepInEx's ManualLogSource instead raises its LogEvent,
        /// and the registered log listeners write the entry out.
        /// </summary>
        public void Log(LogLevel level, object data) => Console.WriteLine($"[{level,-7}:{SourceName,10}] {data}");
        public void LogFatal(object data) => Log(LogLevel.Fatal, data);
        public void LogError(object data) => Log(LogLevel.Error, data);
        public void LogWarning(object data) => Log(LogLevel.Warning, data);
        public void LogMessage(object data) => Log(LogLevel.Message, data);
        public void LogInfo(object data) => Log(LogLevel.Info, data);
        public void LogDebug(object data) => Log(LogLevel.Debug, data);
    }
}

namespace BepInEx.Configuration
{
    public class ConfigDefinition
    {
        public string Section { get; }
        public string Key { get; }

        public ConfigDefinition(string section, string key)
        {
            Section = section;
            Key = key;
        }

        public override string ToString() => $"{Section}.{Key}";
    }

    public class ConfigDescription
    {
        public string Description { get; }
        public AcceptableValueBase AcceptableValues { get; }
        public object[] Tags { get; }

        public ConfigDescription(string description, AcceptableValueBase acceptableValues = null, params object[] tags)
        {
            Description = description;
            AcceptableValues = acceptableValues;
            Tags = tags;
        }
    }

    public abstract class AcceptableValueBase
    {
        public abstract object Clamp(object value);
    }

    public class AcceptableValueRange<T> : AcceptableValueBase where T : IComparable
    {
        public T MinValue { get; }
        public T MaxValue { get; }

        /// <summary>
        /// Takes any two bounds; BepInEx's AcceptableValueRange throws an ArgumentException when
        /// the minimum is not lower than the maximum.
        /// </summary>
        public AcceptableValueRange(T minValue, T maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }

        public override object Clamp(object value)
        {
            if (MinValue.CompareTo(value) > 0) return MinValue;
            if (MaxValue.CompareTo(value) < 0) return MaxValue;
            return value;
        }
    }

    public abstract class ConfigEntryBase
    {
        public ConfigDefinition Definition { get; protected set; }
        public ConfigDescription Description { get; protected set; }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T _typedValue;

        public event EventHandler SettingChanged;

        internal ConfigEntry(ConfigDefinition definition, T defaultValue, ConfigDescription description)
        {
            Definition = definition;
            Description = description;
            _typedValue = defaultValue;
        }

        public T Value
        {
            get => _typedValue;
            set
            {
                if (Description?.AcceptableValues != null)
                    value = (T)Description.AcceptableValues.Clamp(value);
                if (Equals(_typedValue, value))
                    return;
                _typedValue = value;
                SettingChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Held in memory: the stand-in writes no .cfg file.
    /// </summary>
    public class ConfigFile
    {
        private readonly Dictionary<(string, string), ConfigEntryBase> _entries = new();

        /// <summary>
        /// Binds any type T; BepInEx's ConfigFile throws an ArgumentException for a type its TOML
        /// converter cannot read or write.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription = null)
        {
            if (_entries.TryGetValue((section, key), out var existing))
                return (ConfigEntry<T>)existing;
            // A new entry always starts from its default, where BepInEx's Bind takes a value
            // already saved for that section and key in the .cfg file.
            var entry = new ConfigEntry<T>(new ConfigDefinition(section, key), defaultValue, configDescription);
            _entries[(section, key)] = entry;
            return entry;
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) =>
            Bind(section, key, defaultValue, new ConfigDescription(description));

        public bool TryGetEntry<T>(string section, string key, out ConfigEntry<T> entry)
        {
            _entries.TryGetValue((section, key), out var found);
            entry = found as ConfigEntry<T>;
            return entry != null;
        }
    }
}
