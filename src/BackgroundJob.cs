/*
 * Runs a caller-supplied work callback on a BackgroundWorker that starts as soon as the object is
 * constructed, passing the job itself so the callback can poll for cancellation and report
 * progress. Completion and progress events are forwarded to parameterless callbacks, and
 * completion sets IsCompleted first. StopRequested holds the polling call in a sleep loop until it
 * is cleared or cancellation arrives.
 */
using System.Threading;

public class BackgroundJob
{
	public delegate void WorkItemHandler(BackgroundJob worker, System.ComponentModel.DoWorkEventArgs e);

	public delegate void CompletedAction();

	public delegate void ProgressAction();

	private BackgroundJob.WorkItemHandler workItem;

	private BackgroundJob.CompletedAction completedAction;

	private BackgroundJob.ProgressAction progressAction;

	public System.ComponentModel.BackgroundWorker Worker;

	public bool StopRequested;

	public bool IsCompleted;

	~BackgroundJob()
	{
		if (this.Worker != null)
		{
			this.Worker.Dispose();
		}
	}

	public BackgroundJob(BackgroundJob.WorkItemHandler doWork, BackgroundJob.CompletedAction completed, BackgroundJob.ProgressAction progress)
	{
		this.IsCompleted = false;
		this.workItem = doWork;
		this.completedAction = completed;
		this.progressAction = progress;
		this.Worker = new System.ComponentModel.BackgroundWorker();
		this.Worker.WorkerSupportsCancellation = true;
		this.Worker.WorkerReportsProgress = true;
		this.Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnDoWork);
		this.Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnWorkCompleted);
		this.Worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnProgressChanged);
		// Work starts only after all three handlers are attached, so no event is missed; there is
		// no separate start call.
		this.Worker.RunWorkerAsync();
	}

	private void OnDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
	{
		if (this.workItem != null)
		{
			this.workItem(this, e);
		}
	}

	private void OnWorkCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
	{
		this.IsCompleted = true;
		if (this.completedAction != null)
		{
			this.completedAction();
		}
	}

	/// <summary>
	/// Meant for the work callback: while StopRequested is set it sleeps in 100 ms steps, returning
	/// true once Cancel has taken effect.
	/// </summary>
	public bool PollCancellation()
	{
		while (this.StopRequested)
		{
			Thread.Sleep(100);
			if (this.Worker.CancellationPending)
			{
				return true;
			}
		}
		return this.Worker.CancellationPending;
	}

	private void OnProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
	{
		if (this.progressAction != null)
		{
			this.progressAction();
		}
	}

	public void ReportIndeterminateProgress()
	{
		if (!this.IsCompleted)
		{
			this.Worker.ReportProgress(-1);
		}
	}

	public void Cancel()
	{
		this.Worker.CancelAsync();
	}
}
