/*
 * Declares two marker attributes whose constructors ignore their arguments, and a partial Plugin
 * class holding the plugin's id, name and version. Because each attribute carries
 * Conditional("CodeGeneration"), the compiler keeps it on a class only when that symbol is
 * defined.
 */
global using global::BepInEx; // BepInAutoPluginAttribute
global using System.Diagnostics; // Conditional
using BepInEx.Preloader.Core.Patching; // PatcherAutoPluginAttribute
using System;

#pragma warning restore CS0436, CS1591

namespace BepInEx
{
	[AttributeUsageAttribute(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	[ConditionalAttribute("CodeGeneration")]
	internal sealed class BepInAutoPluginAttribute : System.Attribute
	{
		public BepInAutoPluginAttribute(string? id = null, string? name = null, string? version = null) { }
	}
}

namespace BepInEx.Preloader.Core.Patching
{
	[AttributeUsageAttribute(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	[ConditionalAttribute("CodeGeneration")]
	internal sealed class PatcherAutoPluginAttribute : System.Attribute
	{
		public PatcherAutoPluginAttribute(string? id = null, string? name = null, string? version = null) { }
	}
}

namespace DamageSourceForEquipment
{
	partial class Plugin
	{
		/// <summary>
		/// The id is a compile-time constant, while Name and Version are properties that return
		/// fixed literals.
		/// </summary>
		public const string Id = "Galvirex.DamageSourceForEquipment";
		public static string Name => "DamageSourceForEquipment";
		public static string Version => "2.0.2";
	}
}
