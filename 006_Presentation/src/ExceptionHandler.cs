/*
 * Binds one exception type to an action, so handlers for different types can share one
 * IExceptionHandler list.
 */
using System;

namespace Presentation
{
    public class ExceptionHandler<T> : IExceptionHandler where T : Exception
    {
        private readonly Action<T> action;
        public Type ExceptionType
        {
            get { return typeof (T); }
        }

        public void HandleException(Exception exception)
        {
            // This is an `is` check, so subclasses of T pass it.
            if (!(exception is T))
            {
                throw new ArgumentException();
            }
            action(exception as T);
        }

        private ExceptionHandler()
        {
        }

        public ExceptionHandler(Action<T> action)
        {
            this.action = action;
        }
    }
}
