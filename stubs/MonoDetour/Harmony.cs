// Part of the replacement for the hook library (see MonoDetour.cs): the detours, handed on to
// Harmony, and the way between Harmony's instructions and the Cecil ones that IL hooks edit.
// Built for the host's .NET only: Harmony's netstandard build needs a package NuGet does not serve.
#if NET
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using HarmonyLib;
using Mono.Cecil;
using Mono.Cecil.Cil;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using Emit = System.Reflection.Emit;

namespace MonoDetour
{
    /// <summary>
    /// The hooks applied to each target. Every change re-patches the target through Harmony with
    /// the dispatchers below, which call the hooks in the order they were applied.
    /// </summary>
    internal static class HookRegistry
    {
        private static readonly Harmony _harmony = new("MonoDetour");
        private static readonly Dictionary<MethodBase, List<MonoDetourHook>> _hooks = new();

        internal static void Add(MonoDetourHook hook)
        {
            if (!_hooks.TryGetValue(hook.Target, out var hooks))
                _hooks[hook.Target] = hooks = new List<MonoDetourHook>();
            hooks.Add(hook);

            var target = hook.Target;
            _harmony.Unpatch(target, HarmonyPatchType.All, _harmony.Id);
            bool hasResult = target is MethodInfo info && info.ReturnType != typeof(void);
            _harmony.Patch(target,
                prefix: hooks.Any(h => h.ApplierType == typeof(PrefixDetour)) ? Dispatcher(nameof(Prefix)) : null,
                postfix: hooks.Any(h => h.ApplierType == typeof(PostfixDetour)) ? Dispatcher(hasResult ? nameof(PostfixWithResult) : nameof(Postfix)) : null,
                transpiler: hooks.Any(h => h.ApplierType == typeof(ILHookDetour)) ? Dispatcher(nameof(Transpiler)) : null);
        }

        private static HarmonyMethod Dispatcher(string name) =>
            new HarmonyMethod(typeof(HookRegistry).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic));

        private static IEnumerable<MonoDetourHook> Of(MethodBase original, Type applier) =>
            _hooks[original].Where(h => h.ApplierType == applier).ToList();

        private static void Prefix(MethodBase __originalMethod, object __instance, object[] __args) =>
            CallAll(__originalMethod, typeof(PrefixDetour), __instance, __args);

        private static void Postfix(MethodBase __originalMethod, object __instance, object[] __args) =>
            CallAll(__originalMethod, typeof(PostfixDetour), __instance, __args);

        private static void CallAll(MethodBase original, Type applier, object instance, object[] args)
        {
            object result = null;
            foreach (var hook in Of(original, applier))
                Call(hook, instance, args, false, ref result);
        }

        private static void PostfixWithResult(MethodBase __originalMethod, object __instance, object[] __args, ref object __result)
        {
            foreach (var hook in Of(__originalMethod, typeof(PostfixDetour)))
                Call(hook, __instance, __args, true, ref __result);
        }

        /// <summary>
        /// Calls a hook with self first (for an instance method), then every argument by ref, then
        /// the return value by ref where asked, and writes back what the hook changed.
        /// </summary>
        private static void Call(MonoDetourHook hook, object instance, object[] args, bool withResult, ref object result)
        {
            var callArgs = new List<object>();
            if (!hook.Target.IsStatic) callArgs.Add(instance);
            int first = callArgs.Count;
            callArgs.AddRange(args);
            if (withResult) callArgs.Add(result);

            var array = callArgs.ToArray();
            try
            {
                hook.Hook.DynamicInvoke(array);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            Array.Copy(array, first, args, 0, args.Length);
            if (withResult) result = array[array.Length - 1];
        }

        private static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> instructions, System.Reflection.Emit.ILGenerator generator, MethodBase original)
        {
            var body = new Cil.CecilBody(original, instructions, generator);
            foreach (var hook in Of(original, typeof(ILHookDetour)))
                ((ILManipulationInfo.Manipulator)hook.Hook)(new ILManipulationInfo(original, body));
            return body.ToCodeInstructions();
        }
    }
}

namespace MonoDetour.Cil
{
    internal partial class CecilBody
    {
        private readonly Dictionary<Instruction, CodeInstruction> _origins = new();

        internal CecilBody(MethodBase original, IEnumerable<CodeInstruction> instructions, Emit.ILGenerator generator) : this(original, generator)
        {
            var codes = instructions.ToList();
            var labelTargets = new Dictionary<Emit.Label, Instruction>();
            foreach (var code in codes)
            {
                var instruction = Instruction.Create(OpCodes.Nop);
                instruction.OpCode = _cecilOpCodes[code.opcode.Value];
                instruction.Operand = code.operand switch
                {
                    Emit.LocalBuilder local => Local(local),
                    MethodBase method => Import(method),
                    FieldInfo field => Import(field),
                    Type type => Import(type),
                    _ => code.operand,
                };
                foreach (var label in code.labels)
                    labelTargets[label] = instruction;
                _origins[instruction] = code;
                Body.Instructions.Add(instruction);
            }
            foreach (var instruction in Body.Instructions)
            {
                if (instruction.Operand is Emit.Label label)
                    instruction.Operand = labelTargets[label];
                else if (instruction.Operand is Emit.Label[] labels)
                    instruction.Operand = labels.Select(l => labelTargets[l]).ToArray();
            }
        }

        /// <summary>Turns the edited body back into Harmony's instructions.</summary>
        internal List<CodeInstruction> ToCodeInstructions()
        {
            var codes = new Dictionary<Instruction, CodeInstruction>();
            foreach (var instruction in Body.Instructions)
            {
                var code = new CodeInstruction(EmitOpCode(instruction.OpCode));
                if (_origins.TryGetValue(instruction, out var origin))
                {
                    code.labels.AddRange(origin.labels);
                    code.blocks.AddRange(origin.blocks);
                }
                codes[instruction] = code;
            }

            var localsMade = new Dictionary<VariableDefinition, Emit.LocalBuilder>();
            foreach (var instruction in Body.Instructions)
            {
                var code = codes[instruction];
                code.operand = instruction.Operand switch
                {
                    Instruction target => LabelOf(codes[target]),
                    Instruction[] targets => targets.Select(t => LabelOf(codes[t])).ToArray(),
                    VariableDefinition variable => LocalOf(variable, localsMade),
                    MemberReference reference => Member(reference),
                    _ => instruction.Operand,
                };
                if (instruction.Operand is VariableDefinition original && code.operand == null)
                {
                    // An original local that the body named only by its short form (ldloc.0) has no
                    // builder: it is named by its index, as Harmony declares the original locals
                    // first, in order.
                    var name = code.opcode.Name.Split('.')[0] + (original.Index < 4 && !code.opcode.Name.StartsWith("ldloca") ? "." + original.Index : "");
                    code.opcode = _emitOpCodes[name];
                    code.operand = original.Index < 4 && code.opcode.OperandType == Emit.OperandType.InlineNone ? null : (object)(short)original.Index;
                }
            }
            return Body.Instructions.Select(i => codes[i]).ToList();
        }

        private Emit.Label LabelOf(CodeInstruction code)
        {
            if (code.labels.Count == 0)
                code.labels.Add(_generator.DefineLabel());
            return code.labels[0];
        }
    }
}
#endif
