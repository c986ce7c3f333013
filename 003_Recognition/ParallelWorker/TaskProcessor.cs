/*
 * Feeds caller requests to a fixed set of worker threads through one shared blocking queue.
 * ProcessTask wraps the request in a TaskInfo, queues it and blocks on that TaskInfo's monitor. A
 * worker thread runs the request, records completion or the exception in the TaskInfo, and pulses
 * the same monitor to wake the caller. Dispose closes the queue for adding, so no ProcessTask call
 * may come after it.
 */
using System;
using TORLATIX.Tools.Collections;

namespace TORLATIX.Recognition.ParallelWorker
{
    /// <summary>
    /// Every state change locks on the TaskInfo itself, which is the same monitor ProcessTask waits
    /// on, so state changes and wake-ups stay ordered.
    /// </summary>
    internal class TaskInfo
    {		
        public object UserData;
        bool _isCompleted;
        /// <summary>
        /// Starts true, and any of the three Set methods clears it, which ends the caller's wait
        /// loop.
        /// </summary>
        bool _isActive = true;

        public Exception Error
        {
            get;
            set;
        }

        public TaskInfo(object userData)
        {
            UserData = userData;
        }

        public void SetTaskCompleted()
        {
            lock (this)
            {
                _isCompleted = true;
                _isActive = false;
            }
        }

        public void SetTaskError(Exception e)
        {
            lock (this)
            {
                _isActive = false;
                Error = e;
            }
        }

        public void SetTaskCancelled()
        {
            lock (this)
            {
                _isActive = false;
            }
        }

        public bool IsTaskCompleted()
        {
            lock (this)
            {
                return _isCompleted;
            }
        }

        public bool IsTaskActive()
        {
            lock (this)
            {
                return _isActive;
            }
        }
    }

    internal class ParallelExecutionException : Exception
    {
        public ParallelExecutionException(string message) : base(message)
        {
        }
    }
}

namespace TORLATIX.Recognition.ParallelWorker
{
    /// <summary>
    /// Пул исполнителей T, каждый в своем потоке. Первый создается и инициализируется в конструкторе,
    /// всего их столько, сколько разрешает первый (GetWorkersCountLimit). Задача ждет своего завершения,
    /// ошибка исполнителя передается вызывающему
    /// </summary>
    internal class TaskProcessor<T> : IDisposable where T : IUserWorker, new()
    {
        private readonly System.Collections.Generic.List<T> workers = new System.Collections.Generic.List<T>();
        private readonly System.Collections.Generic.List<System.Threading.Thread> threads = new System.Collections.Generic.List<System.Threading.Thread>();
        private readonly System.Collections.Concurrent.BlockingCollection<TaskInfo> queue = new System.Collections.Concurrent.BlockingCollection<TaskInfo>();

        public TaskProcessor(object initData)
        {
            try
            {
                do
                {
                    // The do-while always creates at least one worker and keeps adding until the
                    // count reaches the first worker's limit. With a limit of 3 it creates three
                    // workers; with a limit of 0 or 1 it creates one.
                    T worker = new T();
                    worker.Init(initData);
                    workers.Add(worker);
                }
                while (workers.Count < workers[0].GetWorkersCountLimit());
            }
            catch
            {
                // a worker that could not start has nothing to dispose
                foreach (T worker in workers)
                    worker.Dispose();
                throw;
            }
            foreach (T worker in workers)
            {
                // The copy gives each thread's lambda its own worker variable.
                T current = worker;
                System.Threading.Thread thread = new System.Threading.Thread(() => work(current));
                thread.IsBackground = true;
                thread.Start();
                threads.Add(thread);
            }
        }

        public T FirstWorker
        {
            get { return workers[0]; }
        }

        private void work(T worker)
        {
            // Each thread takes tasks from the shared queue until the queue is closed for adding
            // and empty.
            foreach (TaskInfo task in queue.GetConsumingEnumerable())
            {
                try
                {
                    // Locking the worker keeps DoWork from overlapping a WarmUp call on the same
                    // worker.
                    lock (worker)
                        worker.DoWork(task.UserData);
                    task.SetTaskCompleted();
                }
                catch (Exception e)
                {
                    task.SetTaskError(e);
                }
                lock (task)
                    System.Threading.Monitor.PulseAll(task);
            }
        }

        public void ProcessTask(object data)
        {
            TaskInfo task = new TaskInfo(data);
            // The lock is taken before the task is queued, so the worker cannot pulse before this
            // thread waits. Monitor.Wait releases the lock, and both the worker's state change and
            // its PulseAll need that lock.
            lock (task)
            {
                queue.Add(task);
                while (task.IsTaskActive())
                    System.Threading.Monitor.Wait(task);
            }
            // A worker's exception is rethrown on the caller's thread with its original stack
            // trace kept.
            if (task.Error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(task.Error).Throw();
            // A task that became inactive without completing or failing is reported as cancelled.
            if (!task.IsTaskCompleted())
                throw new ParallelExecutionException("Task cancelled");
        }

        public void WarmUp()
        {
            foreach (T worker in workers)
                lock (worker)
                    worker.DoWarmUp();
        }

        public void Dispose()
        {
            // After this no task can be queued. The threads finish the tasks already in the queue
            // and exit, and the Join calls wait for them before the workers are disposed.
            queue.CompleteAdding();
            foreach (System.Threading.Thread thread in threads)
                thread.Join();
            foreach (T worker in workers)
                worker.Dispose();
            workers.Clear();
        }
    }
}
