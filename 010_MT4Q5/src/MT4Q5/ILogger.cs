/*
 * Declares the one-method contract for adding text entries to a log.
 */
namespace MT4Q5
{
  public interface ILogger
  {
    void add(string logItem);
  }
}
