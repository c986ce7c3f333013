/*
 * Declares a pool worker: Init takes setup data, DoWork takes per-task data, DoWarmUp warms up,
 * GetWorkersCountLimit reports a worker cap, and Dispose releases the worker.
 */
using System;

namespace TORLATIX.Recognition.ParallelWorker
{
    /// <summary>
    /// Исполнитель задач пула TaskProcessor
    /// </summary>
    internal interface IUserWorker : IDisposable
    {
        void Init(object data);
        void DoWork(object data);
        void DoWarmUp();
        int GetWorkersCountLimit();
    }
}
