/*
 * Constructs an empty timer object with no state or scheduling.
 */
using System;
using System.Threading;

namespace java.util {
    public class Timer : java.lang.Object {
        public Timer() {
        }
    }
}
