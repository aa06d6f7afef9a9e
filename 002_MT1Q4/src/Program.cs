///////////////////////////////////////////////////////////////////
// Takes an xml file to query using Xlinq
// MT1Q4 - Test suite query
// Source file is written in XML, queried using XLinq

using System;
using System.Linq;
using System.Xml.Linq; 
using System.Collections.Generic;

namespace MT1Q4
{
    class Program
    {
        // Source file in XML, used to test
        private string fileRefXML = @"<testSuite>
	      <testlib>TestDriver</testlib>
	      <testlib>ProductionCode</testlib>
	      <inputfile>InputDataFile</inputfile></testSuite>";


        /// <summary>
        /// Each name goes on its own indented line.
        /// </summary>
        private void show(IEnumerable<string> results)
        {
            foreach (var result in results)
                Console.Write("\n  {0}", result);
            Console.Write("\n\n");
        }
        
        static void Main(string[] args)
        {
            Console.Write("\n   MT1Q4 - Test Suite Query");
            Console.Write("\n ===========================\n");

            Program prog = new Program();

            // Top level of XML in file
            XDocument MT1Q4Doc = XDocument.Parse(prog.fileRefXML);


            // Querying from the document root, an element named other than testSuite yields an
            // empty list, not an error.
            IEnumerable<string> filelib = from tests
                in MT1Q4Doc.Elements("testSuite").Elements("testlib")
                select tests.Value;

            IEnumerable<string> fileInput = from tests
                in MT1Q4Doc.Elements("testSuite").Elements("inputfile")
                select tests.Value;

            // Union removes duplicates, so a name listed twice, or under both testlib and
            // inputfile, prints once; libraries come first in their document order, then input
            // files not already shown.
            prog.show(filelib.Union(fileInput));
        }


    }

}
