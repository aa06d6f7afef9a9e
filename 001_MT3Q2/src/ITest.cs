/*
 * Declares a contract pairing a boolean test run with a string identifier.
 */
namespace MT3Q2
{
    public interface ITest
    {
        bool test();
        string id();
    }
}
