// Stand-in for the Windows APIs that the program calls (Windows.Foundation,
// Windows.Graphics.Capture and the awaiting of System.WindowsRuntimeSystemExtensions): there is
// no Windows Runtime here. An IAsyncOperation completes through its Completed handler, as the real
// one does; Windows Graphics Capture is reported as not supported.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Foundation
{
    public enum AsyncStatus
    {
        Started,
        Completed,
        Canceled,
        Error,
    }

    public delegate void AsyncOperationCompletedHandler<TResult>(IAsyncOperation<TResult> asyncInfo, AsyncStatus asyncStatus);

    public interface IAsyncOperation<TResult>
    {
        /// <summary>Called once when the operation ends; set after the end, it is called at once.</summary>
        AsyncOperationCompletedHandler<TResult>? Completed { get; set; }
        AsyncStatus Status { get; }
        TResult GetResults();
    }
}

namespace Windows.Graphics.Capture
{
    public sealed class GraphicsCaptureSession
    {
        public static bool IsSupported() => false;
    }
}

namespace System
{
    public static class WindowsRuntimeSystemExtensions
    {
        public static Task<TResult> AsTask<TResult>(this IAsyncOperation<TResult> source)
        {
            var tcs = new TaskCompletionSource<TResult>();
            source.Completed = (op, status) =>
            {
                try
                {
                    if (status == AsyncStatus.Canceled) tcs.TrySetCanceled();
                    else tcs.TrySetResult(op.GetResults());
                }
                catch (Exception e)
                {
                    tcs.TrySetException(e);
                }
            };
            return tcs.Task;
        }

        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> source) => source.AsTask().GetAwaiter();

        public static IAsyncOperation<TResult> AsAsyncOperation<TResult>(this Task<TResult> source) => new TaskOperation<TResult>(source);

        private sealed class TaskOperation<TResult> : IAsyncOperation<TResult>
        {
            private readonly Task<TResult> task;
            private AsyncOperationCompletedHandler<TResult>? completed;

            public TaskOperation(Task<TResult> task) => this.task = task;

            public AsyncOperationCompletedHandler<TResult>? Completed
            {
                get => completed;
                set
                {
                    completed = value;
                    task.ContinueWith(_ => value?.Invoke(this, Status), TaskContinuationOptions.ExecuteSynchronously);
                }
            }

            public AsyncStatus Status => task.Status switch
            {
                TaskStatus.RanToCompletion => AsyncStatus.Completed,
                TaskStatus.Canceled => AsyncStatus.Canceled,
                TaskStatus.Faulted => AsyncStatus.Error,
                _ => AsyncStatus.Started,
            };

            public TResult GetResults() => task.GetAwaiter().GetResult();
        }
    }
}
