/*
 * Filters a fixed integer array down to its positive values, sorts them in ascending order and
 * prints them on one line.
 */
using System;
using System.Linq;

namespace MT4Q6
{
    class Program
    {
        private int[] ArrayOfInts = new int[] { 16, -3, 27, 1, -115, 37, 1 };

        static void Main(string[] args)
        {
            Console.Write("\n  MT4Q6 - LINQ query for integer array");
            Console.Write("\n ======================================\n");

            // ArrayOfInts is an instance field, so static Main needs an instance to reach it.
            Program demo = new Program();

            Console.Write("\n  Query Results");
            Console.Write("\n ===============\n  ");

            // The query runs only when the foreach enumerates it, and duplicates are kept, so it
            // prints "1 1 16 27 37".
            var query = from i in demo.ArrayOfInts
                        where i > 0
                        orderby i
                        select i;

            foreach (int i in query)
                Console.Write("{0} ", i.ToString());

            Console.Write("\n\n");
        }
    }
}
