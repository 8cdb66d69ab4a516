// Stand-in for the controller runtime's native binding. Usage: EclrBind <assembly> <Eclr.dll>
// Points each member of a [Native] class that is not [Managed] at the native of the same name and
// parameters in Eclr.Natives.<class>; an instance member's native takes the object first, and a
// constructor's native is named ctor. A member with no native keeps its body.
using System;
using System.IO;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

static class Program
{
	static bool Has(ICustomAttributeProvider member, string attribute)
	{
		return member.CustomAttributes.Any(a => a.AttributeType.FullName == attribute);
	}

	static MethodDefinition FindNative(TypeDefinition natives, MethodDefinition method)
	{
		string name = method.IsConstructor ? "ctor" : method.Name;
		var parameters = method.Parameters.Select(p => p.ParameterType.FullName);
		if (method.HasThis)
			parameters = new[] { "System.Object" }.Concat(parameters);

		return natives.Methods.FirstOrDefault(m => m.IsStatic && m.Name == name
			&& m.Parameters.Select(p => p.ParameterType.FullName).SequenceEqual(parameters));
	}

	static int Main(string[] args)
	{
		var nativeModule = ModuleDefinition.ReadModule(args[1]);
		bool changed = false;

		using (var module = ModuleDefinition.ReadModule(args[0], new ReaderParameters { ReadWrite = true, ReadSymbols = File.Exists(Path.ChangeExtension(args[0], ".pdb")) }))
		{
			foreach (var type in module.Types.Where(t => Has(t, "Eclr.NativeAttribute")))
			{
				var natives = nativeModule.GetType("Eclr.Natives." + type.Name);
				if (natives == null)
					continue;

				foreach (var method in type.Methods.Where(m => m.HasBody && !Has(m, "Eclr.ManagedAttribute")))
				{
					var native = FindNative(natives, method);
					if (native == null || method.Body.Instructions.Any(i => i.Operand is MethodReference r && r.FullName == native.FullName))
						continue;

					// A constructor keeps its call of the base constructor.
					method.DebugInformation.SequencePoints.Clear();
					method.DebugInformation.Scope = null;
					method.Body.ExceptionHandlers.Clear();
					method.Body.Variables.Clear();
					var il = method.Body.GetILProcessor();
					int keep = method.IsConstructor ? method.Body.Instructions.ToList().FindIndex(i => i.OpCode == OpCodes.Call && ((MethodReference)i.Operand).Name == ".ctor") + 1 : 0;
					while (method.Body.Instructions.Count > keep)
						il.RemoveAt(keep);

					if (method.HasThis)
						il.Emit(OpCodes.Ldarg_0);
					foreach (var parameter in method.Parameters)
						il.Emit(OpCodes.Ldarg, parameter);
					il.Emit(OpCodes.Call, module.ImportReference(native));
					il.Emit(OpCodes.Ret);
					changed = true;
					Console.WriteLine("EclrBind: {0} -> {1}", method.FullName, native.FullName);
				}
			}

			if (changed)
				module.Write(new WriterParameters { WriteSymbols = module.HasSymbols });
		}

		return 0;
	}
}
