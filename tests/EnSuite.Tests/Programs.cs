using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;

namespace EnSuite.Tests
{
    // Starts the product's programs from bin/ under Mono, as the README's commands do.
    internal static class Programs
    {
        public static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../bin"));

        public static (int code, string output) Run(string exe, string args, string workDir = null, int timeoutMs = 120000)
        {
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                WorkingDirectory = workDir ?? Path.GetDirectoryName(exe)
            };
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(timeoutMs), exe + " did not end");
                return (p.ExitCode, output);
            }
        }

        // A program named name.exe in the folder whose Main runs the given static method: a driver that runs among
        // the program's files, as the application looks for its pieces beside its program.
        public static void WriteDriver(string dir, string name, MethodInfo run)
        {
            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, dir);
            TypeBuilder program = assembly.DefineDynamicModule(name, name + ".exe").DefineType("Program", TypeAttributes.Class | TypeAttributes.Abstract | TypeAttributes.Sealed);
            MethodBuilder main = program.DefineMethod("Main", MethodAttributes.Static | MethodAttributes.Private, run.ReturnType, Type.EmptyTypes);
            main.SetCustomAttribute(new CustomAttributeBuilder(typeof(STAThreadAttribute).GetConstructor(Type.EmptyTypes), new object[0]));
            ILGenerator il = main.GetILGenerator();
            il.Emit(OpCodes.Call, run);
            il.Emit(OpCodes.Ret);
            program.CreateType();
            assembly.SetEntryPoint(main, PEFileKinds.WindowApplication);
            assembly.Save(name + ".exe");
        }
    }
}
