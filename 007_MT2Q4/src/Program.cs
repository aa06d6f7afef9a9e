using System;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;

namespace MT2Q4
{
    class Program
    {
        // Show content to user
        private void show(IEnumerable<string> results)
        {
            // Each name goes on its own indented line; an empty sequence prints only the trailing
            // blank lines.
            foreach (string result in results)
                Console.Write("\n  {0}", result);
            Console.Write("\n\n");
        }
        static void Main(string[] args)
        {

            Console.Write("\n  MT2Q4 - Test Suite definition and query");
            Console.Write("\n =========================================\n");

            // An instance is needed because show and xmlString are instance members and Main is
            // static.
            Program prog = new Program();

            // Parse the xml string to get XDocument
            XDocument xd = XDocument.Parse(prog.xmlString);
            // Select the testlib elements in xml and get the value
            IEnumerable<string> testLibs = from tests in xd.Elements("testSuite").Elements("testlib")
                                           select tests.Value;

            // Select the inputfile elements on xml and get the value
            IEnumerable<string> inputFile = from tests in xd.Elements("testSuite").Elements("inputfile")
                                            select tests.Value;

            //Union the two sequences to get the result
            prog.show(testLibs.Union(inputFile));

        }
        /// <summary>
        /// The root element is testSuite, so xd.Elements("testSuite") matches it directly; tag
        /// names are case-sensitive, so renaming any tag here silently empties the query results.
        /// </summary>
        string xmlString = "<testSuite>" +
                            "<testlib>TestDriver</testlib>" +
                            "<testlib>ProductionCode</testlib>" +
                            "<inputfile>InputDataFile</inputfile></testSuite>";
    }
}
