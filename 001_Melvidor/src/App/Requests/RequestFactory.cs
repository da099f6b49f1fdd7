/*
 * Creates the project object returned by SyncModels. A configuration flag, read once at
 * construction, chooses between CommunicationWithLogs and Xyz3ZipProject.
 */
using System;
using Microsoft.Extensions.Configuration;

namespace App.Requests
{
	public class RequestFactory : ModelSync.IModelSync
	{
		
		private readonly bool _showCommunicationLog;

		
		private readonly PrinterCatalog.ProfileSourceBase _profileSource;

		
		public RequestFactory(Microsoft.Extensions.Configuration.IConfiguration configuration, PrinterCatalog.ProfileSourceBase profileSource)
		{
            // A missing key yields false, and later changes to the setting do not affect an
            // existing instance.
            _showCommunicationLog = configuration.GetValue<bool>("SHOW_COMMUNICATION_LOG");
			_profileSource = profileSource;
		}

		
		public ProfileStorage.IProfileStorage SyncModels(string message, App.Slicing.Session.ISlicingSession session, EventHandler<System.ComponentModel.ProgressChangedEventArgs> progressChanged,
			System.Threading.CancellationTokenSource cancellationTokenSource = null)
		{
			// Both branches pass the same message, session, profile source and the software
			// version from the session's app environment; only the returned type differs.
			if (_showCommunicationLog)
			{
				return new ProjectFiles.CommunicationWithLogs(message, session, null, _profileSource, session.GetAppEnvironment().GetSoftwareVersion());
			}
			else
			{
				return new ProjectFiles.Xyz3ZipProject(message, session, null, _profileSource, session.GetAppEnvironment().GetSoftwareVersion());
			}
		}
	}

}
