/*
 * Holds a single static object that code in this assembly can lock on.
 */
using System;

namespace LiveUpdate
{
    class LiveUpdateLock
    {
        public static Object theLock = new Object();
    }
}
