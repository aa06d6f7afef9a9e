/*
 * Factory that returns a new RealTest2 on each call, typed as ITest.
 */
using MT3Q2;

namespace MT3Q2.Test2
{
    public static class Creator
    {
        public static ITest CreateInstance()
        {
            return new RealTest2();
        }
    }
}
