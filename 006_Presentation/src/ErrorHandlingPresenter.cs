/*
 * Runs asynchronous presenter work and sends its exceptions to view reactions on an
 * IErrorHandlingView. Exceptions are matched by exact runtime type, not by inheritance, against
 * either the ExceptionHandlers list or one handler the caller passes in. Anything unmatched goes
 * to a generic handler or is rethrown. The handler delegates are built from the virtual methods,
 * so a subclass that overrides GenericErrorHandling or NoInternetConnectionHandling changes both
 * the list entries and the TryAsync fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Domain;

namespace Presentation
{
	public abstract class ErrorHandlingPresenter
	{
        private readonly IErrorHandlingView view;
		
		public ErrorHandlingPresenter (IErrorHandlingView view)
		{
            this.view = view;
		}
		
		// Override this to set custom exception handlers
	    public virtual List<IExceptionHandler> ExceptionHandlers
	    {
	        get
	        {
	            // A new list is built on every get, and each delegate binds to the current
	            // override of its handling method.
	            return new List<IExceptionHandler>
	            {
					new ExceptionHandler<TimeoutException> (GenericErrorHandling),
					new ExceptionHandler<HttpRequestException> (GenericErrorHandling),
					new ExceptionHandler<NoInternetConnectionException> (NoInternetConnectionHandling)
	            };
	        }
	    }

	    private bool IsExceptionHandled (Exception e)
	    {
            var exceptionTypes = ExceptionHandlers.Select (eh => eh.ExceptionType);
            // This is an exact type comparison, so a subclass of TimeoutException does not match
            // and falls to the generic handler.
            return exceptionTypes.Any (type => (type == e.GetType ()));
	    }
		
		private IExceptionHandler GetExceptionHandlerFor (Exception e)
		{
            // Called only after IsExceptionHandled returned true. If a type is listed twice, the
            // first entry wins.
            return ExceptionHandlers.First (handler => handler.ExceptionType == e.GetType ());
		}

		// --- ErrorHandlingPresenter Methods --- 
	    public virtual void NoInternetConnectionHandling (Exception e)
	    {
            view.ShowConnectionError ();
	    }
	
	    // Default generic error handling
	    public virtual void GenericErrorHandling (Exception e)
	    {
            view.ShowGenericErrorScreen ();
	    }

		public virtual async Task TryWithSpecificExceptionHandler (Func<Task> task, 
		                                                     IExceptionHandler exceptionHandler, 
		                                                     Action<Exception> genericErrorHandler = null)
		{
	        try 
	        {
	            await task ();
	        }
		    catch(Exception e) when (exceptionHandler != null && exceptionHandler.ExceptionType == e.GetType()) 
		    {
	            // Reached only when a handler was given and its type equals the exception's exact
	            // type.
	            exceptionHandler.HandleException (e);
		    }	    
	        catch (Exception e)
	        {
				// With no generic handler, the exception is rethrown with its original stack
				// trace.
				if (genericErrorHandler == null)
				{
					throw;
				}
				else
				{
					genericErrorHandler?.Invoke (e);
				}
	        }
	    }

		public virtual async Task TryWithoutExceptionHandlersAsync(Func<Task> task, Action<Exception> genericErrorHandler = null)
		{
			// Passes no specific handler, so only genericErrorHandler or a rethrow applies. In
			// BasePresenter this virtual call also adds the spinner.
			await TryWithSpecificExceptionHandler (task, null, genericErrorHandler);
		}
		
		// Use this for calls that you would like to handle errors differently.
	    // Default functionality is to use the default behaviour for default exceptions, 
	    // and to call the genericErrorHandler for the rest
	    public virtual async Task TryAsync (Func<Task> task, 
	                                           Action<Exception> genericErrorHandler)
	    {
	        try 
	        {
	            await task ();
	        }
		    catch(Exception e) when (IsExceptionHandled(e))
		    {
	            GetExceptionHandlerFor (e).HandleException (e);
		    }	    
	        catch(Exception e)
	        {
	             genericErrorHandler (e);
	        }
	    }
	
	    // Use this for all pure service calls
	    public virtual async Task TryAsync (Func<Task> task)
	    {
	        await TryAsync (task, GenericErrorHandling);
	    }
	}
}
