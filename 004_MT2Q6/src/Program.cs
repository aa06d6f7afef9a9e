using System;

namespace MT2Q6
{
    static class Program
    {
        /// <summary>
        /// Set by again() and never cleared, so every camelCase call after the first again() keeps
        /// "me" unlowered.
        /// </summary>
        static bool again_ = false;

        static string show(this string me)
        {   /* extension method added to String - writes "me" to the console */
            Console.Write("\n  {0}", me);
            return me;
        }
        static string camelCase(this string me, string tail)
        {   /* processes "first" into "firstSecond" 
                 or "firstSecond" into "firstSecondThird",
                 depending upon "again_" flag
             */
            if (!again_)
                me = me.ToLower();
            // Lowercases the tail after its first letter, so "THIRD" becomes "Third". Throws if
            // tail is null, and Substring(0, 1) throws on an empty tail.
            me = me + tail.Substring(0, 1).ToUpper() + tail.Substring(1).ToLower();
            return me;
        }
        static string again(this string me)
        {   /* sets flag to keep "me" as it is when appending the next word */
            again_ = true;
            return me;
        }

        static void Main(string[] args)
        {
            Console.Write("\n  MT2Q6 - Chainable extension methods for string");
            Console.Write("\n ================================================\n");

            string first = "First";
            first = first.camelCase("second").show(); // first is "firstSecond"
            // Prints "firstSecondThird"; without again() the start would be lowered to
            // "firstsecondThird".
            first.again().camelCase("THIRD").show();

            Console.Write("\n\n");
        }
    }
}
