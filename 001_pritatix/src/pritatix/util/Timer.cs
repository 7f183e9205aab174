using System;
using System.Threading;

namespace pritatix.util {
    /// <summary>
    /// Holds no state or behaviour of its own.
    /// </summary>
    public class Timer : pritatix.lang.Object {
        public Timer() {
        }
    }
}
