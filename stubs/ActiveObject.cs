// Replacement of the platform's active-object library: each active object owns one background
// worker thread that runs the scheduled actions one at a time, in the order they were scheduled.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Ixvera.IFace.AO
{
    public interface IActiveObject
    {
        void Schedule(Action action);
        Inner<T> CreateInner<T>(T data);
    }

    /// <summary>
    /// Data bound to one active object.
    /// </summary>
    public class Inner<T>
    {
        internal readonly T mData;

        internal Inner(T data)
        {
            mData = data;
        }
    }

    public static class ActiveObjectFactory
    {
        public static IActiveObject CreateActiveObject()
        {
            return new ActiveObject();
        }

        private class ActiveObject : IActiveObject
        {
            private readonly BlockingCollection<Action> mWork = new BlockingCollection<Action>();

            public ActiveObject()
            {
                Thread worker = new Thread(delegate ()
                {
                    foreach (Action action in mWork.GetConsumingEnumerable())
                    {
                        action();
                    }
                });
                worker.IsBackground = true;
                worker.Start();
            }

            public void Schedule(Action action)
            {
                mWork.Add(action);
            }

            public Inner<T> CreateInner<T>(T data)
            {
                return new Inner<T>(data);
            }
        }
    }
}
