/*
 * Pairs an exception Type with a method that handles an exception.
 */
using System;

namespace Presentation
{
    public interface IExceptionHandler
    {
        Type ExceptionType { get; }
        void HandleException(Exception exception);
    }
}
