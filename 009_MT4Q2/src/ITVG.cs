namespace MT4Q2
{
    // Test vector generator: start() produces the test vectors for its subscribers.
    public interface ITVG
    {
        void start();
    }
}
