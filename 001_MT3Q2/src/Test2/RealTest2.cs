/*
 * Implements the test contract with a test that unconditionally passes; Main runs it and prints
 * its id with passed or failed.
 */
using System;
using MT3Q2;


namespace MT3Q2.Test2
{
    public class RealTest2 : ITest
    {
        // test method
        public bool test()
        {
            return true;
        }
        // id method
        public string id()
        {
            return "RealTest2";
        }
        // test driver
        static void Main()
        {
            RealTest2 t = new RealTest2();
            bool result = t.test();
            if (result)
                Console.Write("\n  {0} passed", t.id());
            else
                Console.Write("\n  {0} failed", t.id());
            // Status lines start with a newline, so this ends the output.
            Console.Write("\n");
        }
    }
}
