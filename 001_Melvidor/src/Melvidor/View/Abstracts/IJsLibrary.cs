/*
 * Declares two UI contracts: saving a project given as XML text to a library, and starting, ending
 * and checking video streams keyed by an IP string.
 */
#pragma warning disable CS1591

namespace Melvidor.View.Abstracts
{
	public interface IJsLibrary
	{
		void SaveProjectToLibrary(string xml);
	}
}

namespace Melvidor.View.Abstracts
{
	public interface IVideoStreamHandler
	{
		bool EndStream(string ip);

		bool EndAllStreams();

		bool IsPreparingStream(string ip);

		bool IsStreaming(string ip);

		bool StartStream(string ip, string name, string model, bool showUpsideDown);
	}
}
