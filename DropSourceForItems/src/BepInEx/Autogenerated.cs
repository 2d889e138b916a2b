using System;

namespace BepInEx
{
	/// <summary>
	/// Kept out of the compiled assembly unless CodeGeneration is defined; the generator writes
	/// the other half of the plug-in class below from it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	[System.Diagnostics.Conditional("CodeGeneration")]
	internal sealed class BepInAutoPluginAttribute : Attribute
	{
		public BepInAutoPluginAttribute(string? id = null, string? name = null, string? version = null) { }
	}
}

namespace DropSourceForItems
{
	[BepInEx.BepInPlugin(Id, "DropSourceForItems", "1.0.0")]
	partial class Plugin
	{
		public const string Id = "Galvirex.DropSourceForItems";
		public static string Name => "DropSourceForItems";
		public static string Version => "1.0.0";
	}
}
