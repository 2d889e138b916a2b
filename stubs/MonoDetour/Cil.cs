// Part of the replacement for the hook library (see MonoDetour.cs): IL hooks read, match and
// rewrite the target's body as Mono.Cecil instructions.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using MethodBody = Mono.Cecil.Cil.MethodBody;
using Code = Mono.Cecil.Cil.Code;
using MethodAttributes = Mono.Cecil.MethodAttributes;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Emit = System.Reflection.Emit;

namespace MonoDetour.Cil
{
    /// <summary>
    /// The target's body as Cecil instructions: every member reference made here remembers the
    /// reflection member it stands for, so that the body can be turned back (Harmony.cs).
    /// </summary>
    internal partial class CecilBody
    {
        private static readonly ModuleDefinition _module = ModuleDefinition.CreateModule("MonoDetour.IL", ModuleKind.Dll);
        private static readonly Dictionary<short, OpCode> _cecilOpCodes = typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => o.Value);
        private static readonly Dictionary<string, Emit.OpCode> _emitOpCodes = typeof(Emit.OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(f => (Emit.OpCode)f.GetValue(null)).ToDictionary(o => o.Name);

        private readonly Emit.ILGenerator _generator;
        private readonly Dictionary<object, object> _members = new();
        private readonly Dictionary<int, Emit.LocalBuilder> _locals = new();
        private readonly int _originalLocalCount;

        internal MethodBody Body { get; }

        private CecilBody(MethodBase original, Emit.ILGenerator generator)
        {
            _generator = generator;
            Body = new MethodDefinition(original.Name, MethodAttributes.Static, _module.TypeSystem.Void).Body;
            var originalLocals = original.GetMethodBody().LocalVariables;
            _originalLocalCount = originalLocals.Count;
            foreach (var local in originalLocals)
                Body.Variables.Add(new VariableDefinition(Import(local.LocalType)));
        }

        private VariableDefinition Local(Emit.LocalBuilder local)
        {
            _locals[local.LocalIndex] = local;
            while (Body.Variables.Count <= local.LocalIndex)
                Body.Variables.Add(new VariableDefinition(Import(local.LocalType)));
            return Body.Variables[local.LocalIndex];
        }

        internal TypeReference Import(Type type) => Remember(_module.ImportReference(type), type);
        internal MethodReference Import(MethodBase method) => Remember(_module.ImportReference(method), method);
        internal FieldReference Import(FieldInfo field) => Remember(_module.ImportReference(field), field);

        private T Remember<T>(T reference, object member)
        {
            _members[reference] = member;
            return reference;
        }

        private object Member(object reference) => _members.TryGetValue(reference, out var member)
            ? member
            : throw new InvalidOperationException($"{reference} was not made through the IL weaver");

        private Emit.LocalBuilder LocalOf(VariableDefinition variable, Dictionary<VariableDefinition, Emit.LocalBuilder> made)
        {
            if (variable.Index < _originalLocalCount)
                return _locals.TryGetValue(variable.Index, out var local) ? local : null;
            if (!made.TryGetValue(variable, out var declared))
                made[variable] = declared = _generator.DeclareLocal((Type)Member(variable.VariableType));
            return declared;
        }

        /// <summary>Short branches become long ones, as inserted code can push a target out of reach.</summary>
        private static Emit.OpCode EmitOpCode(OpCode opCode)
        {
            var name = opCode.Name;
            if (opCode.OperandType == OperandType.ShortInlineBrTarget)
                name = name.Substring(0, name.Length - 2);
            return _emitOpCodes[name];
        }
    }
}

namespace MonoDetour.Cil
{
    /// <summary>Holds the delegates that woven IL calls: the IL loads each by its number.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class DelegateCache
    {
        private static readonly List<Delegate> _delegates = new();

        public static Delegate Get(int id) => _delegates[id];

        internal static int Add(Delegate d)
        {
            lock (_delegates)
            {
                _delegates.Add(d);
                return _delegates.Count - 1;
            }
        }
    }

    public class ILWeaverResult
    {
        private readonly ILWeaver _weaver;

        public string FailureMessage { get; }
        public bool IsValid => FailureMessage == null;

        internal ILWeaverResult(ILWeaver weaver, string failureMessage)
        {
            _weaver = weaver;
            FailureMessage = failureMessage;
        }

        public ILWeaver ThrowIfFailure() => IsValid ? _weaver : throw new InvalidOperationException(FailureMessage);
    }

    /// <summary>Finds places in the target's IL and weaves instructions and delegate calls in.</summary>
    public class ILWeaver
    {
        private readonly CecilBody _body;

        public ILManipulationInfo ManipulationInfo { get; }
        public IList<Instruction> Instructions => _body.Body.Instructions;
        public Instruction Current { get; set; }

        public ILWeaver(ILManipulationInfo info)
        {
            ManipulationInfo = info;
            _body = info.Body;
            Current = Instructions.FirstOrDefault();
        }

        public bool SetCurrentTo(Instruction instruction)
        {
            Current = instruction;
            return true;
        }

        /// <summary>
        /// The predicates match consecutive instructions; the match succeeds only when the
        /// sequence stands exactly once in the body.
        /// </summary>
        public ILWeaverResult MatchRelaxed(params Predicate<Instruction>[] predicates)
        {
            var found = 0;
            for (int start = 0; start + predicates.Length <= Instructions.Count; start++)
            {
                int i = 0;
                while (i < predicates.Length && predicates[i](Instructions[start + i]))
                    i++;
                if (i == predicates.Length)
                    found++;
            }
            return new ILWeaverResult(this, found == 1 ? null
                : $"{ManipulationInfo.Original.DeclaringType}.{ManipulationInfo.Original.Name}: the pattern was found {found} times, not once");
        }

        /// <summary>Inserts instructions, and sequences of them such as delegate calls, after Current.</summary>
        public ILWeaver InsertAfterCurrent(params object[] items)
        {
            foreach (var instruction in Flatten(items))
            {
                _body.Body.GetILProcessor().InsertAfter(Current, instruction);
                Current = instruction;
            }
            return this;
        }

        /// <summary>Inserts before Current; branches that led to Current lead to the first one inserted.</summary>
        public ILWeaver InsertBeforeCurrent(params object[] items)
        {
            var inserted = Flatten(items).ToList();
            if (inserted.Count == 0) return this;
            foreach (var instruction in inserted)
                _body.Body.GetILProcessor().InsertBefore(Current, instruction);
            foreach (var branch in Instructions)
            {
                if (branch.Operand == Current && !inserted.Contains(branch))
                    branch.Operand = inserted[0];
                else if (branch.Operand is Instruction[] targets)
                    branch.Operand = targets.Select(t => t == Current ? inserted[0] : t).ToArray();
            }
            return this;
        }

        private static IEnumerable<Instruction> Flatten(object[] items) =>
            items.SelectMany(item => item is Instruction instruction ? new[] { instruction } : (IEnumerable<Instruction>)item);

        public Instruction Create(OpCode opCode) => Instruction.Create(opCode);

        /// <summary>For a local's opcode the number is the local's index, for an argument's the argument's.</summary>
        public Instruction Create(OpCode opCode, int value)
        {
            if (opCode.OperandType is OperandType.InlineVar or OperandType.ShortInlineVar && opCode.Name.Contains("loc"))
                return Instruction.Create(opCode, _body.Body.Variables[value]);
            var instruction = Instruction.Create(OpCodes.Nop);
            instruction.OpCode = opCode;
            instruction.Operand = opCode.OperandType == OperandType.ShortInlineI ? (object)(sbyte)value : value;
            return instruction;
        }

        public Instruction Create(OpCode opCode, MethodBase method) => Instruction.Create(opCode, _body.Import(method));

        /// <summary>
        /// Calls the delegate with the values on the stack as its arguments, leaving its return
        /// value: they are stored in new locals, the delegate is loaded and they are loaded again.
        /// </summary>
        public IEnumerable<Instruction> CreateDelegateCall(Delegate d)
        {
            var invoke = d.GetType().GetMethod("Invoke");
            var locals = invoke.GetParameters().Select(p => new VariableDefinition(_body.Import(p.ParameterType))).ToList();
            var instructions = new List<Instruction>();
            foreach (var local in Enumerable.Reverse(locals))
            {
                _body.Body.Variables.Add(local);
                instructions.Add(Instruction.Create(OpCodes.Stloc, local));
            }
            instructions.Add(Instruction.Create(OpCodes.Ldc_I4, DelegateCache.Add(d)));
            instructions.Add(Instruction.Create(OpCodes.Call, _body.Import(typeof(DelegateCache).GetMethod(nameof(DelegateCache.Get)))));
            instructions.Add(Instruction.Create(OpCodes.Castclass, _body.Import(d.GetType())));
            instructions.AddRange(locals.Select(local => Instruction.Create(OpCodes.Ldloc, local)));
            instructions.Add(Instruction.Create(OpCodes.Callvirt, _body.Import(invoke)));
            return instructions;
        }

        public IEnumerable<Instruction> CreateDelegateCall<T>(T d) where T : Delegate => CreateDelegateCall((Delegate)d);
    }

    /// <summary>Matchers on Cecil instructions.</summary>
    public static class ILPatternMatchingExt
    {
        private static bool Named(TypeReference type, Type expected) => type.FullName == expected.FullName.Replace('+', '/');

        private static bool IsLocal(Instruction instr, int index, params Code[] forms)
        {
            var code = instr.OpCode.Code;
            if (instr.Operand is VariableDefinition variable)
                return forms.Contains(code) && variable.Index == index;
            return forms.Length > 2 && index < 4 && code == forms[2 + index];
        }

        public static bool MatchLdloc(this Instruction instr, int index) =>
            IsLocal(instr, index, Code.Ldloc, Code.Ldloc_S, Code.Ldloc_0, Code.Ldloc_1, Code.Ldloc_2, Code.Ldloc_3);

        public static bool MatchLdloca(this Instruction instr, int index) => IsLocal(instr, index, Code.Ldloca, Code.Ldloca_S);

        public static bool MatchLdarg(this Instruction instr, int index)
        {
            switch (instr.OpCode.Code)
            {
                case Code.Ldarg_0: return index == 0;
                case Code.Ldarg_1: return index == 1;
                case Code.Ldarg_2: return index == 2;
                case Code.Ldarg_3: return index == 3;
                case Code.Ldarg:
                case Code.Ldarg_S:
                    return instr.Operand is IConvertible value && value.ToInt32(null) == index;
                default: return false;
            }
        }

        public static bool MatchDup(this Instruction instr) => instr.OpCode.Code == Code.Dup;

        public static bool MatchStfld(this Instruction instr, string typeFullName, string name) =>
            instr.OpCode.Code == Code.Stfld && instr.Operand is FieldReference field && field.DeclaringType.FullName == typeFullName && field.Name == name;

        public static bool MatchStfld<T>(this Instruction instr, string name) =>
            instr.OpCode.Code == Code.Stfld && instr.Operand is FieldReference field && Named(field.DeclaringType, typeof(T)) && field.Name == name;

        public static bool MatchLdfld<T>(this Instruction instr, string name) =>
            instr.OpCode.Code == Code.Ldfld && instr.Operand is FieldReference field && Named(field.DeclaringType, typeof(T)) && field.Name == name;

        public static bool MatchCallOrCallvirt(this Instruction instr, out MethodReference method)
        {
            method = instr.OpCode.Code is Code.Call or Code.Callvirt ? instr.Operand as MethodReference : null;
            return method != null;
        }

        public static bool MatchCallOrCallvirt<T>(this Instruction instr, string name) =>
            instr.MatchCallOrCallvirt(out var method) && Named(method.DeclaringType, typeof(T)) && method.Name == name;
    }
}
