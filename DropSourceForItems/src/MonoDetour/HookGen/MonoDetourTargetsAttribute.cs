using System;

namespace MonoDetour.HookGen;

/// <summary>
/// Marks a class whose [MonoDetourHookInitialize] methods set up hooks on the target type.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
internal sealed class MonoDetourTargetsAttribute : Attribute
{
    public Type TargetType { get; }

    public MonoDetourTargetsAttribute(Type targetType = null)
    {
        TargetType = targetType;
    }
}
