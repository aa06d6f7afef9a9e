/*
 * Makes one object both enumerable and its own enumerator, with a size count.
 */
using System.Collections.Generic;

namespace MT4Q5
{
  public interface ITVG<T> : IEnumerator<T>, IEnumerable<T>
  {
    int size();
  }
}
