using System;
using TORLATIX.Tools.Collections;

namespace TORLATIX.Recognition.ParallelWorker
{
    internal class TaskInfo
    {		
        public object UserData;
        bool _isCompleted;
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
