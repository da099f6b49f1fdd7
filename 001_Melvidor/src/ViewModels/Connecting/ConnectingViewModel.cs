/*
 * Holds the translated texts of the connecting view. The WelcomeScreen constructor fills them once
 * through the host's Translate. The properties raise no change notification, so bindings see only
 * the values set at construction.
 */
using Melvidor.SolviTecWinWpf.View;

namespace ViewModels.Connecting
{
	public class ConnectingViewModel
	{
		private string title;

		private string message;

		private string cancelButton;

		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}

		public string Message
		{
			get
			{
				return message;
			}
			set
			{
				message = value;
			}
		}

		public string CancelButton
		{
			get
			{
				return cancelButton;
			}
			set
			{
				cancelButton = value;
			}
		}

		public ConnectingViewModel()
		{
		}

		public ConnectingViewModel(WelcomeScreen sScreen)
		{
			// The title is the translated text followed by a second resource string appended
			// without translation.
			Title = sScreen.Translate(StringResources.StringTable.GetMessage(2148)) + StringResources.StringTable.GetMessage(2172);
			Message = sScreen.Translate(StringResources.StringTable.GetMessage(2182));
			CancelButton = sScreen.Translate(StringResources.StringTable.GetMessage(2228));
		}
	}
}
