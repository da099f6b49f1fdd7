/*
 * Holds the translated title and button text of the update view. The title is formatted with the
 * first three parts of the required version.
 */
using Melvidor.SolviTecWinWpf.View;

namespace ViewModels.Update
{
	public class UpdateViewModel
	{
		private string title;

		private string updateButton;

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

		public string UpdateButton
		{
			get
			{
				return updateButton;
			}
			set
			{
				updateButton = value;
			}
		}

		public UpdateViewModel()
		{
		}

		public UpdateViewModel(WelcomeScreen sScreen, string version)
		{
			// A null version leaves Title and UpdateButton null.
			if (version == null)
			{
				return;
			}
			string[] array = version.Split('.');
			Title = string.Format(sScreen.Translate(StringResources.StringTable.GetMessage(2612)), $"{array[0]}.{array[1]}.{array[2]}");
			UpdateButton = sScreen.Translate(StringResources.StringTable.GetMessage(2666));
		}
	}
}
