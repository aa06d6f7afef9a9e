/*
 * Walks a fixed list of names through an enumerator and checks that the number of items seen
 * matches the list's reported size. ATVG gives empty defaults for a generator that is both
 * enumerable and its own enumerator. TVG fills these in over a five-name array. Testdriver puts a
 * TVG and a Logger into the ATest fields, and Main runs its test and prints the result.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace MT4Q5
{
  ///////////////////////////////////////////////////////////////////////
  // Abstract TestVecGen class provides default definitions for ITVG


  public abstract class ATVG<T> : ITVG<T>
  {
    public virtual T Current { get { return default(T); } }
    object System.Collections.IEnumerator.Current { get { return null; } }

    public virtual bool MoveNext() { return false; }
    public virtual void Reset() {}
    public virtual void Dispose() {}
    /// <summary>
    /// Returns the object itself, so enumeration position lives in the generator: a second foreach
    /// yields nothing until Reset is called.
    /// </summary>
    public System.Collections.Generic.IEnumerator<T> GetEnumerator() { return this; }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return this; }

    public virtual int size() { return 0; }
  }

  public class TVG : ATVG<string>
  {
    #region IEnumerator functions

    /// <summary>
    /// Valid only after MoveNext has returned true; index -1 is the before-first position.
    /// </summary>
    public override string Current { get { return Marxes[currentIndex]; } }

    // move to next in enumeration

    public override bool MoveNext()
    {
      // With five names this returns true for indexes 0 through 4, then false once currentIndex is
      // 4.
      if (currentIndex < Marxes.Length-1) { ++currentIndex; return true; }
      else return false;
    }

    public override void Reset() { currentIndex = -1; }

    #endregion

    public override int size() { return Marxes.Length; }

    private int currentIndex = -1;
    private string[] Marxes = { "Chico", "Groucho", "Gummo", "Harpo", "Zeppo" };

  }

  public class Logger : ILogger
  {
    public void add(string logitem) {
      log.Append("\n" + logitem);
    }

    private StringBuilder log = new StringBuilder();
  }


  ///////////////////////////////////////////////////////////////////////
  // abstract Test class requires subclass to define
  // - test() and id() <<=== must always be defined

  public abstract class ATest<T> : ITest
  {
    protected ITVG<T> testVecGen = default(ITVG<T>);
    protected ILogger logger = default(ILogger);
    public abstract bool test();
    public abstract string id();
  }

  ///////////////////////////////////////////////////////////////////////
  // the Testdriver class  

  public class Testdriver : ATest<string>
  {
    public Testdriver() {
      testVecGen = new TVG();
      logger = new Logger();
    }

    public override bool test() {
      int count = 0;
      Console.Write("\n  Marx brothers are:\n");
      foreach (string item in testVecGen)
      {
        ++count;
        Console.Write("\n    {0}", item);
      }
      // Passes when the enumerated count equals size(): five names give count 5 against size() 5.
      return (count == testVecGen.size());
    }

    /// <summary>
    /// Uses the runtime type, so a subclass reports its own name.
    /// </summary>
    public override string id() { return this.GetType().Name; }

    public int size() { return testVecGen.size(); }
  }

  class Program
  {
    static void Main(string[] args)
    {
      Console.Write("\n  MT4Q5 - Abstract Test Class");
      Console.Write("\n =============================\n");

      Testdriver td = new Testdriver();
      if (td.test())
        Console.Write("\n\n  there are {0} brothers so test passes",td.size());
      else
        Console.Write("\n\n  test fails");

      Console.Write("\n\n");
    }
  }
}
