/*
 * Declares a test contract with a pass/fail check and a name, one implementation that always
 * passes, and a Main that runs it and prints "passed" or "failed".
 */
using System;

namespace MT3Q2
{
    public interface ITest
    {
        bool test();
        string id();
    }
}

namespace MT3Q2.Test1
{
    public class RealTest1 : ITest
    {
        public bool test()
        {
            // Unconditional, so Main always prints the passed branch.
            return true;
        }

        public string id()
        {
            return "RealTest1";
        }

        static void Main()
        {
            RealTest1 t = new RealTest1();
            bool result = t.test();

            if (result)
                Console.Write("\n  {0} passed", t.id());
            else
                Console.Write("\n  {0} failed", t.id());
            Console.Write("\n");
        }
    }
}
