/*
 * Declares what a runnable test provides: a pass/fail result and an identifier.
 */
namespace MT4Q5
{
  public interface ITest
  {
    bool test();

    string id();
  }
}
