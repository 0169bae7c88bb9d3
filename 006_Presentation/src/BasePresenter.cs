/*
 * Shows a busy spinner around work run through ErrorHandlingPresenter, and makes the two default
 * error handlers hide it again. The task is wrapped before it reaches the base class, so the
 * spinner appears before the task starts.
 */
using System;
using System.Threading.Tasks;

namespace Presentation
{
	public abstract class BasePresenter : ErrorHandlingPresenter
	{
		private readonly IBaseView view;

		public BasePresenter (IBaseView view) : base(view)
		{
			this.view = view;
		}
			
		// --- ErrorHandlingPresenter Overrides ---
	
		public override void NoInternetConnectionHandling (Exception e)
	    {
			view.ShowConnectionError ();
			view.HideSpinner ();
	    }
	
	    // Default generic error handling
	    public override void GenericErrorHandling (Exception e)
	    {
			view.ShowGenericErrorScreen ();
			view.HideSpinner ();
	    }

		public override Task TryWithSpecificExceptionHandler (Func<Task> task, 
		                                                     IExceptionHandler exceptionHandler, 
		                                                     Action<Exception> genericErrorHandler = null)
		{
			return base.TryWithSpecificExceptionHandler (AddSpinnerTo (task), 
			                                                 exceptionHandler, 
			                                                 genericErrorHandler);
		}
		
		public override Task TryAsync (Func<Task> task)
		{
			return base.TryAsync (AddSpinnerTo (task));
		}
		
		/// <summary>
		/// ShowSpinner runs first and HideSpinner runs after the task completes. If the task
		/// throws, HideSpinner is skipped here, so whichever handler catches the exception must
		/// hide it, as both overrides above do.
		/// </summary>
		private Func<Task> AddSpinnerTo (Func<Task> task)
		{
			return async () => 
			{
				view.ShowSpinner ();
				await task ();
				view.HideSpinner ();
			};
		}
	}
}
