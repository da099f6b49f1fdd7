#pragma warning disable CS1591
using System.ComponentModel;

namespace App.Background
{

	/// <summary>
	/// Each completion handler in fn runs when the job ends.
	/// </summary>
	public interface IBackgroundWorker
	{
		/// <summary>
		/// Nullable id: null means no job was started.
		/// </summary>
		int? RunWorkerAsync(DoWorkEventHandler work, object[] arguments = null, params RunWorkerCompletedEventHandler[] fn);

		/// <summary>
		/// Returns a plain int id where RunWorkerAsync can return null.
		/// </summary>
		int StartBackgroundJob(DoWorkEventHandler work, object[] arguments = null, params RunWorkerCompletedEventHandler[] fn);

		bool IsWorkerBusy();

		void CancelWorker();
	}
}
