/*
 * Checks TaskProcessor, the worker pool under ParallelRecognitionManager, using CountingWorker as
 * its worker type. CountingWorker's static fields record every instance and steer how it behaves.
 * The processor creates as many workers as the first one's GetWorkersCountLimit allows and gives
 * each the same init data. It spreads ProcessTask calls over the workers and passes WarmUp and
 * Dispose on to all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TORLATIX.Recognition.ParallelWorker;
using Xunit;

namespace TORLATIX.Tests
{
    class CountingWorker : IUserWorker
    {
        /// <summary>
        /// These fields are shared by all instances and all tests; the test class constructor
        /// resets Created and FailFrom before each test.
        /// </summary>
        public static List<CountingWorker> Created = new List<CountingWorker>();
        public static int Limit = 3;
        public static int FailFrom = int.MaxValue;
        public object InitData;
        public int Done, WarmedUp;
        public bool Disposed;

        /// <summary>
        /// Registration takes a lock because the list is shared by every worker and read by the
        /// tests.
        /// </summary>
        public CountingWorker() { lock (Created) Created.Add(this); }
        /// <summary>
        /// A worker's position in Created decides whether it fails: with FailFrom at 1, the first
        /// worker starts and the second throws.
        /// </summary>
        public void Init(object data) { if (Created.IndexOf(this) >= FailFrom) throw new InvalidOperationException("licence refused"); InitData = data; }
        public int GetWorkersCountLimit() { return Limit; }
        public void DoWarmUp() { WarmedUp++; }
        public void Dispose() { Disposed = true; }
        /// <summary>
        /// Pages named "bad" throw before Done is incremented. Other pages sleep 100 ms, so tasks
        /// running at the same time overlap and must use more than one worker.
        /// </summary>
        public void DoWork(object data)
        {
            if ((string)data == "bad") throw new ArgumentException("bad page");
            Thread.Sleep(100);
            Done++;
        }
    }

    public class TaskProcessorTests
    {
        public TaskProcessorTests()
        {
            CountingWorker.Created.Clear();
            CountingWorker.FailFrom = int.MaxValue;
        }

        [Fact] // job 12 (the pool that ParallelRecognitionManager runs on)
        public void TasksRunOnAsManyWorkersAsTheFirstAllows()
        {
            // With Limit at 3, the constructor creates three workers, each given the same init
            // data, and FirstWorker is the first one created.
            TaskProcessor<CountingWorker> processor = new TaskProcessor<CountingWorker>("init");
            Assert.Equal(3, CountingWorker.Created.Count);
            Assert.All(CountingWorker.Created, w => Assert.Equal("init", w.InitData));
            Assert.Same(CountingWorker.Created[0], processor.FirstWorker);

            // Six tasks start at once on three workers; all six must be done, and more than one
            // worker must have taken part.
            Task.WaitAll(Enumerable.Range(0, 6).Select(i => Task.Run(() => processor.ProcessTask("page"))).ToArray());
            Assert.Equal(6, CountingWorker.Created.Sum(w => w.Done));
            Assert.True(CountingWorker.Created.Count(w => w.Done > 0) > 1);

            processor.WarmUp();
            Assert.All(CountingWorker.Created, w => Assert.Equal(1, w.WarmedUp));
            processor.Dispose();
            Assert.All(CountingWorker.Created, w => Assert.True(w.Disposed));
        }

        [Fact]
        public void AWorkersErrorReachesTheCaller()
        {
            CountingWorker.Limit = 1;
            TaskProcessor<CountingWorker> processor = new TaskProcessor<CountingWorker>(null);
            // The worker's exception reaches the ProcessTask caller unchanged. The single worker
            // then keeps serving, and the good page counts as its only Done.
            Assert.Equal("bad page", Assert.Throws<ArgumentException>(() => processor.ProcessTask("bad")).Message);
            processor.ProcessTask("page");
            Assert.Equal(1, processor.FirstWorker.Done);
            processor.Dispose();
            CountingWorker.Limit = 3;
        }

        [Fact]
        public void AWorkerThatCannotStartFailsTheConstructor()
        {
            CountingWorker.FailFrom = 1;
            Assert.Equal("licence refused", Assert.Throws<InvalidOperationException>(() => new TaskProcessor<CountingWorker>(null)).Message);
            // Only two workers were created although Limit is 3. The second failed in Init,
            // construction stopped there, and only the first worker, which had started, was
            // disposed.
            Assert.Equal(new[] { true, false }, CountingWorker.Created.Select(w => w.Disposed));
        }
    }
}
