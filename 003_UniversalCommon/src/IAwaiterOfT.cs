using System;
using System.Runtime.CompilerServices;

namespace Universal.Common
{
    /// <summary>
    /// The awaiter of an IAwaitable&lt;TResult&gt;: like IAwaiter, but GetResult hands back the value.
    /// Covariant, as IAwaitable&lt;out TResult&gt; requires.
    /// </summary>
    public interface IAwaiter<out TResult> : INotifyCompletion, ICriticalNotifyCompletion
    {
        Boolean IsCompleted { get; }
        TResult GetResult();
    }
}
