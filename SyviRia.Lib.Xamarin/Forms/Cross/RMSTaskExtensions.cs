using System;
using System.Threading.Tasks;

namespace SyviRia.Lib.Xamarin.Forms.Cross
{
    public static class RMSTaskExtensions
    {
        /// <summary>
        /// Runs next with the task's result once the task has finished.
        /// </summary>
        public static async Task<TResult> Then<T, TResult>(this Task<T> task, Func<T, Task<TResult>> next)
        {
            return await next(await task);
        }
    }
}
