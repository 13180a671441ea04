/*
 * Runs a caller-supplied job action on a BackgroundWorker that the constructor starts, with the
 * path and two flags bundled into a JobContext whose Run method is the DoWork handler. When the
 * worker finishes, OnWorkerCompleted marks the job finished, clears IsActive only when the
 * action's result equals one of two values taken from Module1, and then calls the done callback.
 * Cancel and WaitUntilStopped act on the same Worker, and the public flags are read and written
 * without locking.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

public class BackgroundJob2
{
	/// <summary>
	/// Set true in the constructor and cleared only by OnWorkerCompleted on a matching result, so a
	/// failed, cancelled or unmatched run leaves it true.
	/// </summary>
	public bool IsActive;
	private BackgroundJob2.JobAction jobAction;
	private BackgroundJob2.DoneCallback doneCallback;
	public BackgroundWorker Worker;
	public delegate void JobAction(string path, bool firstFrameHidden, bool disposeAfter, DoWorkEventArgs e);
	public delegate void DoneCallback();
	/// <summary>
	/// Nothing in this class sets it; WaitUntilStopped spins until other code clears it.
	/// </summary>
	public bool StopRequested;
	public bool HasFinished;

	/// <summary>
	/// When the object is collected, the finalizer disposes the worker it created.
	/// </summary>
	~BackgroundJob2()
	{
		if (Worker != null)
		{
			DisposeComponent(Worker);
		}
	}

	public BackgroundJob2(BackgroundJob2.JobAction action, BackgroundJob2.DoneCallback done, string path, bool firstFrameHidden, bool disposeAfter)
	{
		BackgroundJob2.JobContext context = new BackgroundJob2.JobContext();
		context.Callback = action;
		context.Path = path;
		context.FirstFrameHidden = firstFrameHidden;
		context.DisposeAfter = disposeAfter;
		IsActive = true;
		HasFinished = false;
		jobAction = context.Callback;
		doneCallback = done;
		// The handlers are attached before StartWorker because RunWorkerAsync starts DoWork at
		// once, and a handler added later would miss it. Cancellation support must be on because
		// CancelAsync throws InvalidOperationException otherwise.
		Worker = CreateWorker();
		SetSupportsCancellation(Worker, true);
		SetReportsProgress(Worker, true);
		AttachDoWork(Worker, new DoWorkEventHandler(context.Run));
		AttachWorkerCompleted(Worker, new RunWorkerCompletedEventHandler(OnWorkerCompleted));
		StartWorker(Worker);
	}

	private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// Result is read only after Error and Cancelled are checked, because
		// RunWorkerCompletedEventArgs.Result throws when the run failed or was cancelled. AreEqual
		// calls Equals on the Module1 value, so a null result compares false instead of throwing.
		if (e.Error == null && !e.Cancelled && (AreEqual(Module1.gk<string>(572358012u), GetResult(e)) || AreEqual(Module1.gj<string>(2883893484u), GetResult(e))))
		{
			IsActive = false;
		}
		// HasFinished is set before doneCallback, so the callback already sees it true.
		HasFinished = true;
		if (doneCallback != null)
		{
			doneCallback();
		}
	}

	public bool WaitUntilStopped()
	{
		// Polls every 100 ms until StopRequested is false and leaves early once cancellation is
		// pending; both exits return true.
		while (StopRequested)
		{
			Sleep(100);
			if (IsCancellationPending(Worker))
			{
				return true;
			}
		}
		return true;
	}

	public void Cancel()
	{
		// CancelAsync only sets CancellationPending, so the run ends early only if the job action
		// checks that flag.
		RequestCancel(Worker);
	}

	internal static void DisposeComponent(System.ComponentModel.Component component)
	{
		component.Dispose();
	}

	internal static BackgroundWorker CreateWorker()
	{
		return new BackgroundWorker();
	}

	internal static void SetSupportsCancellation(BackgroundWorker worker, bool value)
	{
		worker.WorkerSupportsCancellation = value;
	}

	internal static void SetReportsProgress(BackgroundWorker worker, bool value)
	{
		worker.WorkerReportsProgress = value;
	}

	internal static void AttachDoWork(BackgroundWorker worker, DoWorkEventHandler handler)
	{
		worker.DoWork += handler;
	}

	internal static void AttachWorkerCompleted(BackgroundWorker worker, RunWorkerCompletedEventHandler handler)
	{
		worker.RunWorkerCompleted += handler;
	}

	internal static void StartWorker(BackgroundWorker worker)
	{
		worker.RunWorkerAsync();
	}

	internal static object GetResult(RunWorkerCompletedEventArgs e)
	{
		return e.Result;
	}

	internal static bool AreEqual(object first, object second)
	{
		return first.Equals(second);
	}

	internal static void Sleep(int milliseconds)
	{
		System.Threading.Thread.Sleep(milliseconds);
	}

	internal static bool IsCancellationPending(System.ComponentModel.BackgroundWorker worker)
	{
		return worker.CancellationPending;
	}

	internal static void RequestCancel(System.ComponentModel.BackgroundWorker worker)
	{
		worker.CancelAsync();
	}

	private sealed class JobContext
	{
		public BackgroundJob2.JobAction Callback;
		public string Path;
		public bool FirstFrameHidden;
		public bool DisposeAfter;

		public JobContext()
		{
		}

		/// <summary>
		/// Runs on the worker thread and passes e through, so the action can set e.Result for
		/// OnWorkerCompleted to test, or set e.Cancel.
		/// </summary>
		public void Run(object sender, DoWorkEventArgs e)
		{
			Callback(Path, FirstFrameHidden, DisposeAfter, e);
		}
	}
}
