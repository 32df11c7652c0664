// Stand-in: replacement of the app framework's view service (background-thread runner) and its default.
using System;
using System.Threading;

namespace Intersoft.Crosslight
{
    public interface IViewService
    {
        void RunOnBackgroundThread(Action action);
    }

    public class DefaultViewService : IViewService
    {
        public void RunOnBackgroundThread(Action action)
        {
            ThreadPool.QueueUserWorkItem(_ => action());
        }
    }
}
