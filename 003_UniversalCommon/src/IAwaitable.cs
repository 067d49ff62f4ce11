/*
 * Interfaces that let custom types be awaited: an awaitable hands out an awaiter, which reports
 * completion, accepts continuations and supplies the result.
 */
using System;
using System.Runtime.CompilerServices;

namespace Universal.Common
{
    public interface IAwaitable
    {
        IAwaiter GetAwaiter();
    }

    public interface IAwaitable<out TResult>
    {
        IAwaiter<TResult> GetAwaiter();
    }

    public interface IAwaiter : INotifyCompletion, ICriticalNotifyCompletion
    {
        Boolean IsCompleted { get; }
        void GetResult();
    }
}
