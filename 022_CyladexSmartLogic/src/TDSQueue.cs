/*
 * A blocking queue that hands port reports and license data from installation callbacks to a
 * reader. push adds an item and wakes one waiting pop; pop blocks until an item arrives or Stop is
 * called. After Stop, the next pop returns null even if items are still queued, and it resets the
 * flag so the pop after that blocks again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Cyladex.SmartLogic
{
    public class TDSQueue
    {
        private bool mStop = false;
        private Queue mQueue = new Queue();
        private readonly object listLock = new object();
        public TDSQueue() { }
        public void push(Object o)
        {
            lock (listLock)//enter Critical section, if not available lock object 
            {
                mQueue.Enqueue(o);
                System.Threading.Monitor.Pulse(listLock);
            }
        }
        public Object pop()
        {
            lock (listLock)
            {
                while (mQueue.Count == 0 && !mStop)
                {
                    try
                    {                       
                            // An interrupt is swallowed, and the wait resumes unless an item or a
                            // stop has arrived.
                            Monitor.Wait(listLock);
                    }
                    catch (ThreadInterruptedException)
                    {
                    }
                }
                if (mStop)
                {
                    mStop = false;
                    return null;
                }
                return mQueue.Dequeue();
            }
        }
        public void Stop()
        {
            mStop = true;
            lock (listLock)
            {
                //
                // Stop the monitor
                //
                Monitor.Pulse(listLock);
            }
        }
    }
}
