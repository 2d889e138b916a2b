/*
 * Writes each IL instruction of the weaver's method to the warning log, one entry apiece.
 */
using MonoDetour.Cil;
using Mono.Cecil.Cil;

namespace DropSourceForItems;

internal static class ILHelpers
{
	internal static void LogILInstructions(this ILWeaver w)
	{
		foreach (Instruction instruction in w.Instructions)
		{
			Log.Warning(instruction);
		}
	}
}
