/*
 * Declares two marker attributes, one for plugin classes and one for patcher classes. Both are
 * conditional on the CodeGeneration symbol, so their uses are dropped from compiled metadata
 * unless that symbol is defined.
 */
using System;
using BepInEx;
using BepInEx.Preloader.Core.Patching;

namespace BepInEx
{
	/// <summary>
	/// It may be applied only to classes, at most once per class, and subclasses do not inherit it.
	/// </summary>
	[global::System.Diagnostics.Conditional("CodeGeneration")]
	[global::System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	sealed class BepInAutoPluginAttribute : global::System.Attribute
	{
		/// <summary>
		/// Each argument is optional, and the empty body stores none of them.
		/// </summary>
		public BepInAutoPluginAttribute(global::System.String id = null, global::System.String name = null, global::System.String version = null)
		{
		}
	}
}

namespace BepInEx.Preloader.Core.Patching
{
	[global::System.Diagnostics.Conditional("CodeGeneration")]
	[global::System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	sealed class PatcherAutoPluginAttribute : global::System.Attribute
	{
		/// <summary>
		/// This constructor has the same optional id, name and version as the plugin attribute and
		/// also keeps nothing.
		/// </summary>
		public PatcherAutoPluginAttribute(global::System.String id = null, global::System.String name = null, global::System.String version = null)
		{
		}
	}
}
