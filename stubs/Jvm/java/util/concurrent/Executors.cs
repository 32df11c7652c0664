// Stand-in: the VM's java.util.concurrent.Executors factory, fixed pools only (C# replacement reached through the JNI stand-in).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace java.util.concurrent
{
    public static class Executors
    {
        /// <summary>
        /// A pool that runs at most nThreads tasks at once; the rest wait in FIFO order.
        /// No threads are kept idle: a worker is a background thread that drains the queue and exits when it is empty.
        /// (Tasks here block on sockets, so they do not run on the .NET thread pool, which they would starve.)
        /// </summary>
        public static ExecutorService newFixedThreadPool(int nThreads)
        {
            if (nThreads <= 0)
            {
                throw new ArgumentException("nThreads must be positive", nameof(nThreads));
            }
            return new FixedThreadPool(nThreads);
        }

        private sealed class FixedThreadPool : ExecutorService
        {
            private readonly int size;
            private readonly Queue<java.lang.Runnable> queue = new Queue<java.lang.Runnable>();
            private int workers;

            public FixedThreadPool(int size)
            {
                this.size = size;
            }

            public void submit(java.lang.Runnable task)
            {
                if (task == null)
                {
                    throw new ArgumentNullException(nameof(task));
                }
                lock (queue)
                {
                    queue.Enqueue(task);
                    if (workers >= size)
                    {
                        return;
                    }
                    workers++;
                }
                Thread worker = new Thread(Drain);
                worker.IsBackground = true;
                worker.Name = "Fixed thread pool worker";
                worker.Start();
            }

            private void Drain()
            {
                while (true)
                {
                    java.lang.Runnable task;
                    lock (queue)
                    {
                        if (queue.Count == 0)
                        {
                            workers--;
                            return;
                        }
                        task = queue.Dequeue();
                    }
                    try
                    {
                        task.run();
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("Executors: task failed: " + e.GetType().FullName + ": " + e.Message);
                    }
                }
            }
        }
    }
}
