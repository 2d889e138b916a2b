using System;
using System.IO;
using System.Linq;
using BepInEx;
using BepInEx.Bootstrap;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mdh.Tests;

/// <summary>
/// Starts the plug-ins once for the whole run, through the loader stand-in as the game's loader
/// would; the tests share the process and drive the game stand-in.
/// </summary>
internal static class Loader
{
    internal static readonly string[] Assemblies = { "DamageSourceForEnemies", "DamageSourceForEquipment", "ShowBossInventory", "CleanestHud", "DropSourceForItems" };

    static Loader() => Chainloader.Start(Assemblies.Select(name => Path.Combine(AppContext.BaseDirectory, name + ".dll")));

    internal static PluginInfo Plugin(string guid) => Chainloader.PluginInfos[guid];
}
