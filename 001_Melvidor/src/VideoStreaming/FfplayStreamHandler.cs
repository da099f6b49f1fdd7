/*
 * Derives FffplayLocation by replacing one string-table text in the entry assembly's path, and
 * gives null without an entry assembly.
 */
using System;
using System.Reflection;
using Melvidor.View.Abstracts;
using StringResources;

namespace VideoStreaming
{
	internal class FfplayStreamHandler : BaseVideoStreamHandler
	{
		public override string FffplayLocation => Assembly.GetEntryAssembly()?.Location.Replace( StringTable.GetMessage( 7068 ), StringTable.GetMessage( 7094 ) );
	}
}
