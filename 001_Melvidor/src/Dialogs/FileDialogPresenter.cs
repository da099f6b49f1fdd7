/*
 * Shows the file dialogs behind IProjectCommands and returns the chosen path, or null when the
 * user cancels or the choice fails a check. The constructor fills the dialog titles with
 * string-table text passed through the owner window. Every dialog method creates a new dialog and
 * shows it over that window, except the folder browser, which has no owner. Most filters join
 * IResinFileFormats extension lists with JoinExtensions, and the chosen name's extension is then
 * checked or forced. Calls share only the title fields.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using StringResources;
using App.Project.Commands;
using App.Resin.Printing;
using Launcher.Shell;

namespace Dialogs
{
	public class FileDialogPresenter : IProjectCommands
	{
		/// <summary>
		/// Owner for the WPF dialogs and source of the translated titles.
		/// </summary>
		private readonly MainWindow mainWindow;

		private readonly IResinFileFormats formats;

		/// <summary>
		/// Title for BrowseForProject and GetDefaultFolder.
		/// </summary>
		private string saveFormat;

		private string recentProjectPath;

		private string lastSavePath;

		/// <summary>
		/// Title in GetRecentFiles and GetExportFolder.
		/// </summary>
		public string OpenImport
		{
			get;
			set;
		}

		/// <summary>
		/// Title in BrowseForImport.
		/// </summary>
		public string OpenProject
		{
			get;
			set;
		}

		/// <summary>
		/// Title in SaveProjectPicker.
		/// </summary>
		public string SaveProject
		{
			get;
			set;
		}

		public string GetSaveFormat()
		{
			return saveFormat;
		}

		public void SetSaveFormat(string value)
		{
			saveFormat = value;
		}

		/// <summary>
		/// Title in ResolveProjectName.
		/// </summary>
		public string Save
		{
			get;
			set;
		}

		public string GetRecentProjectPath()
		{
			return recentProjectPath;
		}

		public void SetRecentProjectPath(string value)
		{
			recentProjectPath = value;
		}

		public string GetLastSavePath()
		{
			return lastSavePath;
		}

		public void SetLastSavePath(string value)
		{
			lastSavePath = value;
		}

		private MainWindow GetOwner()
		{
			return mainWindow;
		}

		public FileDialogPresenter( MainWindow window, IResinFileFormats fileFormats )
		{
			mainWindow = window;
			formats = fileFormats;
			// OpenImport and the recent project path both come from message 1134.
			OpenImport = GetOwner().T( StringTable.GetMessage( 1134 ) );
			SetRecentProjectPath( GetOwner().T( StringTable.GetMessage( 1134 ) ) );
			SetLastSavePath( GetOwner().T( StringTable.GetMessage( 7118 ) ) );
			OpenProject = GetOwner().T( StringTable.GetMessage( 1046 ) );
			SaveProject = GetOwner().T( StringTable.GetMessage( 7156 ) );
			SetSaveFormat( GetOwner().T( StringTable.GetMessage( 1072 ) ) );
			Save = GetOwner().T( StringTable.GetMessage( 1034 ) );
		}

		/// <summary>
		/// Shows a multi-select open dialog filtered to primary and secondary formats and returns
		/// all picked paths, or null on cancel.
		/// </summary>
		public List<string> GetRecentFiles()
		{
			List<string> list = formats.PrimaryAndSecondaryFormatNames().ToList();
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.DefaultExt = StringTable.GetMessage( 7182 );
			// The joined extension list sits between two table texts to form one filter entry.
			openFileDialog.Filter = StringTable.GetMessage( 7194 ) + JoinExtensions( list ) + StringTable.GetMessage( 7216 );
			openFileDialog.Title = OpenImport;
			openFileDialog.Multiselect = true;
			OpenFileDialog openFileDialog2 = openFileDialog;
			if ( openFileDialog2.ShowDialog( GetOwner() ) != true )
			{
				return null;
			}
			return openFileDialog2.FileNames.ToList();
		}

		/// <summary>
		/// Accepts only the message 7248 extension. A name with no extension gets it appended. A
		/// name with any other extension is blanked, so the method returns null.
		/// </summary>
		public string BrowseForImport()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.DefaultExt = StringTable.GetMessage( 7248 );
			openFileDialog.Filter = StringTable.GetMessage( 7266 ) + JoinExtensions( formats.SecondaryFormatNames() );
			openFileDialog.Title = OpenProject;
			OpenFileDialog openFileDialog2 = openFileDialog;
			bool? flag = openFileDialog2.ShowDialog( GetOwner() );
			// This runs even after a cancel: the empty name has no extension and gets the default
			// appended, but the null return still follows.
			string extension = Path.GetExtension( openFileDialog2.FileName.ToLower() );
            if (extension != StringTable.GetMessage( 7248 ))
			{
				if ( string.IsNullOrEmpty( extension ) )
				{
					openFileDialog2.FileName += StringTable.GetMessage( 7248 );
				}
				else
				{
					openFileDialog2.FileName = "";
				}
			}
			if ( flag != true || string.IsNullOrEmpty( openFileDialog2.FileName ) )
			{
				return null;
			}
			return openFileDialog2.FileName;
		}

		/// <summary>
		/// Returns the pick only if its lowered extension, leading period included, is in the
		/// primary format list.
		/// </summary>
		public string BrowseForProject()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.DefaultExt = StringTable.GetMessage( 7290 );
			openFileDialog.Filter = StringTable.GetMessage( 7310 ) + JoinExtensions( formats.PrimaryFormatNames() );
			openFileDialog.Title = GetSaveFormat();
			OpenFileDialog openFileDialog2 = openFileDialog;
			bool? flag = openFileDialog2.ShowDialog( GetOwner() );
			string extension = Path.GetExtension( openFileDialog2.FileName.ToLower() );
			if ( flag != true || !formats.PrimaryFormatNames().Contains( extension ) )
			{
				return null;
			}
			return openFileDialog2.FileName;
		}

		public string GetDefaultFolder()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.DefaultExt = StringTable.GetMessage( 7290 );
			// Three filter groups: primary formats, legacy formats, and one fixed entry whose
			// extension is also accepted below.
			openFileDialog.Filter = $"{StringTable.GetMessage( 7310 ) + JoinExtensions( formats.PrimaryFormatNames() ) + StringTable.GetMessage( 7342 ) + StringTable.GetMessage( 7348 ) + JoinExtensions( formats.LegacyFormatNames() ) + StringTable.GetMessage( 7342 ) + StringTable.GetMessage( 7382 ) + StringTable.GetMessage( 7418 )}";
			openFileDialog.Title = GetSaveFormat();
			OpenFileDialog openFileDialog2 = openFileDialog;
			bool? flag = openFileDialog2.ShowDialog( GetOwner() );
			string extension = Path.GetExtension( openFileDialog2.FileName.ToLower() );
			// A pick passes if its extension is a primary format, a legacy format, or exactly
			// message 7418.
			if ( flag != true || ( !formats.PrimaryFormatNames().Contains( extension ) && !formats.LegacyFormatNames().Contains( extension ) && !( extension == StringTable.GetMessage( 7418 ) ) ) )
			{
				return null;
			}
			return openFileDialog2.FileName;
		}

		/// <summary>
		/// Save dialog for the secondary format. It is pre-filled with path's name without
		/// extension and opens in path's folder when that folder exists.
		/// </summary>
		public string SaveProjectPicker( string path )
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.DefaultExt = StringTable.GetMessage( 7248 );
			saveFileDialog.Filter = StringTable.GetMessage( 7266 ) + JoinExtensions( formats.SecondaryFormatNames() );
			saveFileDialog.Title = SaveProject;
			saveFileDialog.FileName = ( Path.GetFileNameWithoutExtension( path ) ?? path );
			SaveFileDialog saveFileDialog2 = saveFileDialog;
			if ( Directory.Exists( Path.GetDirectoryName( path ) ) )
			{
				saveFileDialog2.InitialDirectory = Path.GetDirectoryName( path );
			}
			bool? flag = saveFileDialog2.ShowDialog( GetOwner() );
			// Forces the extension: "plan" gains it, and "plan.old" keeps ".old" with the
			// extension added after it.
			if ( Path.GetExtension( saveFileDialog2.FileName.ToLower() ) != StringTable.GetMessage( 7248 ) )
			{
				saveFileDialog2.FileName += StringTable.GetMessage( 7248 );
			}
			if ( flag != true )
			{
				return null;
			}
			return saveFileDialog2.FileName;
		}

		/// <summary>
		/// The extension is a table prefix plus the lowered formatName, so "STL" gives that prefix
		/// followed by "stl". It serves as the default, the only filter entry and the forced
		/// suffix.
		/// </summary>
		public string ResolveProjectName( string formatName, string fileName = "" )
		{
			string text = StringTable.GetMessage( 2660 ) + formatName.ToLower();
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.DefaultExt = text;
			saveFileDialog.Filter = formatName + StringTable.GetMessage( 7432 ) + text + StringTable.GetMessage( 7216 );
			saveFileDialog.Title = Save;
			saveFileDialog.FileName = ( Path.GetFileNameWithoutExtension( fileName ) ?? fileName );
			SaveFileDialog saveFileDialog2 = saveFileDialog;
			bool? flag = saveFileDialog2.ShowDialog( GetOwner() );
			if ( Path.GetExtension( saveFileDialog2.FileName.ToLower() ) != text )
			{
				saveFileDialog2.FileName += text;
			}
			if ( flag != true )
			{
				return null;
			}
			return saveFileDialog2.FileName;
		}

		/// <summary>
		/// Keeps the extension of the suggested fileName. With "Report.PDF", a lowered pick ends in
		/// ".pdf", which never equals ".PDF", so ChangeExtension always restores ".PDF". With an
		/// empty fileName, the target extension is empty.
		/// </summary>
		public string BrowseForExport( string fileName = "" )
		{
			string extension = Path.GetExtension( fileName );
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = StringTable.GetMessage( 7452 );
			saveFileDialog.FileName = fileName;
			SaveFileDialog saveFileDialog2 = saveFileDialog;
			bool? flag = saveFileDialog2.ShowDialog( GetOwner() );
			if ( Path.GetExtension( saveFileDialog2.FileName.ToLower() ) != extension )
			{
				saveFileDialog2.FileName = Path.ChangeExtension( saveFileDialog2.FileName, extension );
			}
			if ( flag != true )
			{
				return null;
			}
			return saveFileDialog2.FileName;
		}

		/// <summary>
		/// WinForms folder browser shown without an owner; returns the selected folder path, or
		/// null unless OK.
		/// </summary>
		public string GetProjectTitle()
		{
			System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			if ( folderBrowserDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK )
			{
				return null;
			}
			return folderBrowserDialog.SelectedPath;
		}

		public string GetImportFilter( string fileName = "" )
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = StringTable.GetMessage( 7482 );
			saveFileDialog.FileName = fileName;
			SaveFileDialog saveFileDialog2 = saveFileDialog;
			bool? flag = saveFileDialog2.ShowDialog( GetOwner() );
			// The extension is replaced without a check, so any typed extension becomes message
			// 7596.
			saveFileDialog2.FileName = Path.ChangeExtension( saveFileDialog2.FileName, StringTable.GetMessage( 7596 ) );
			if ( flag != true )
			{
				return null;
			}
			return saveFileDialog2.FileName;
		}

		/// <summary>
		/// Formats each item with a table pattern, then drops the last character of the whole
		/// result. No items gives an empty string.
		/// </summary>
		private static string JoinExtensions( ICollection<string> extensions )
		{
			StringBuilder stringBuilder = new StringBuilder();
			foreach ( string item in extensions )
			{
				stringBuilder.AppendFormat( StringTable.GetMessage( 7608 ), item );
			}
			if ( stringBuilder.Length > 0 )
			{
				stringBuilder.Length--;
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Same steps as GetImportFilter, with message 7622 as both the default and the forced
		/// extension.
		/// </summary>
		public string BuildProjectPath( string fileName = "" )
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.DefaultExt = StringTable.GetMessage( 7622 );
			saveFileDialog.Filter = StringTable.GetMessage( 7638 );
			saveFileDialog.FileName = fileName;
			SaveFileDialog saveFileDialog2 = saveFileDialog;
			bool? flag = saveFileDialog2.ShowDialog( GetOwner() );
			saveFileDialog2.FileName = Path.ChangeExtension( saveFileDialog2.FileName, StringTable.GetMessage( 7622 ) );
			if ( flag != true )
			{
				return null;
			}
			return saveFileDialog2.FileName;
		}

		/// <summary>
		/// Single-select open dialog with BuildProjectPath's filter; the picked path is returned
		/// without an extension check.
		/// </summary>
		public string GetExportFolder()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.DefaultExt = StringTable.GetMessage( 7622 );
			openFileDialog.Filter = StringTable.GetMessage( 7638 );
			openFileDialog.Title = OpenImport;
			OpenFileDialog openFileDialog2 = openFileDialog;
			if ( openFileDialog2.ShowDialog( GetOwner() ) != true )
			{
				return null;
			}
			return openFileDialog2.FileName;
		}
	}
}
