/////////////////////////////////////////////////////////////////////////////
// Program.cs : Create test without reflection                             //
// ver 1.0                                                                 //
/////////////////////////////////////////////////////////////////////////////
/*
*   Package Operations:
*   This package uses a process object to execute another program.
*   It then uses reflection to execute the programs as an assembly.
*   
*   Required files:
*   Program.cs
*
*   Build:
*   Build program with C# compiler, Microsoft C# 6.0 or greater
*   '>csc Program.cs'
*
*   Main:
*   'Program' - the program is run from the command line with the executable file
*      'MT3Q2.exe'
*
*/
using System;
using System.Linq;
using System.Diagnostics;
using System.Reflection;

namespace MT3Q2
{
    class Program
    {
        private void startProcess(string procName)
        {       
            // Passed to the child as its single command-line argument.
            string arg1 = "one";

            procName = System.IO.Path.GetFullPath(procName);

            ProcessStartInfo psi = new ProcessStartInfo(procName, arg1);

            // With the shell off, the child runs the file directly and writes into this console.
            psi.UseShellExecute = false;

            using (Process p = Process.Start(psi))
            {
                // Waiting keeps each test's output from interleaving with the next stage.
                p.WaitForExit();    // wait for child to return
            }
        }
        static void Main(string[] args)
        {
            Console.Write("\n   MT3Q2 - Create test without reflection");
            Console.Write("\n =========================================\n");

            /*----< run and wait for MT3Q2.RealTest1 and MT3Q2.RealTest2 >----*/
            Console.Write("\n  Running Tests with no reflection");
            Console.Write("\n ----------------------------------\n");

            Program mt3q2 = new Program();
            // These relative paths resolve against the current working directory, so they only
            // reach the test builds when run from this project's output folder.
            mt3q2.startProcess("../../../MT3Q2.RealTest1/bin/debug/MT3Q2.RealTest1.exe");
            mt3q2.startProcess("../../../MT3Q2.RealTest2/bin/debug/MT3Q2.RealTest2.exe");
            
            /*----< run MT3Q2 tests using reflection >----*/
            Console.Write("\n  Running Tests invoking Main with reflection");
            Console.Write("\n ---------------------------------------------\n");

            Assembly assem;
            // The loaded assembly stays in this process until it exits.
            assem = Assembly.LoadFrom("../../../MT3Q2.RealTest1/bin/debug/MT3Q2.RealTest1.exe");
            MethodInfo method = assem.EntryPoint;
            // The entry point is static, so the target object is ignored; the empty argument array
            // fits only a parameterless Main, and a Main taking string[] would need one array
            // element.
            method.Invoke(new Object(), new object[] { });

            assem = Assembly.LoadFrom("../../../MT3Q2.RealTest2/bin/debug/MT3Q2.RealTest2.exe");
            method = assem.EntryPoint;
            method.Invoke(new Object(), new object[] { });

            Console.Write("\n\n");
        }
    }
}
