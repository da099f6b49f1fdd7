/*
 * Launches and tracks one ffplay process per camera IP address to show its live RTSP video, with
 * subclasses supplying the player's executable path. Two dictionaries hold the shared state:
 * _liveStreams maps an address to its player process, and _liveStreamsInPreparation flags
 * addresses whose launch is under way. StartStream creates both lazily, so the query methods
 * return false before the first start.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Melvidor.View.Abstracts 
{
    public abstract class BaseVideoStreamHandler : IVideoStreamHandler
    {
        private Dictionary<string, Process> _liveStreams;

        private Dictionary<string, bool> _liveStreamsInPreparation;

        private readonly int _connectionTimeout;

        public abstract string FffplayLocation { get; }

        public bool EndAllStreams()
        {
            if (_liveStreams == null || _liveStreams.Count == 0)
                return false;

            foreach (var ip in _liveStreams.Keys)
                EndStream(ip);

            // Dropping the dictionary makes IsStreaming false for every address; the next
            // StartStream creates a fresh one.
            _liveStreams = null;

            return true;
        }

        public bool IsPreparingStream(string ip)
        {
            if (_liveStreamsInPreparation == null || !_liveStreamsInPreparation.ContainsKey(ip))
                return false;

            return _liveStreamsInPreparation[ip];
        }

        public bool IsStreaming(string ip)
        {
            if (_liveStreams == null || !_liveStreams.ContainsKey(ip))
                return false;

            try
            {
                return _liveStreams[ip] != null && !_liveStreams[ip].HasExited;
            }
            catch
            {
                // A process whose status cannot be read is dropped from tracking, so later calls
                // report that address as not streaming.
                _liveStreams.Remove(ip);
                return false;
            }
        }

        public bool StartStream(string ip, string name, string model, bool showUpsideDown)
        {
            if (_liveStreams == null)
                _liveStreams = new Dictionary<string, Process>();

            if (_liveStreamsInPreparation == null)
                _liveStreamsInPreparation = new Dictionary<string, bool>();

            // Refuses a second launch for an address that is already playing or still being
            // launched.
            if (IsStreaming(ip) || IsPreparingStream(ip))
                return false;

            // At this point any tracked process has already exited or is null, so this call and
            // the removal only clear its stale entry.
            EndStream(ip);

            _liveStreams.Remove(ip);

            //Inserting into _liveStreamsInPreparation
            if (!_liveStreamsInPreparation.ContainsKey(ip))
                _liveStreamsInPreparation.Add(ip, true);
            else
                _liveStreamsInPreparation[ip] = true;

            // The address is added after the name only when the two differ.
            var title            = $"{model} on {name} {(ip == name ? "" : "(" + ip)}";
            // A tiny probe size, low-delay flags and frame dropping keep latency down; the stream
            // is pulled over TCP from port 8554.
            var fffplayArguments = new List<string>
            {
                "rtsp://" + ip + ":8554/live/av0?tcp",
                "-rtsp_transport", "tcp",
                "-probesize", "32",
                "-sync", "ext",
                "-x", "640",
                "-flags", "low_delay",
                "-framedrop",
                "-infbuf",
                "-noborder",
                "-window_title", title
            };
            if (showUpsideDown)
            {
                fffplayArguments.Add("-vf");
                // Rotates by pi radians, which is 180 degrees, for cameras mounted upside down.
                fffplayArguments.Add("rotate=PI");
            }

            var startStreamProcess = new ProcessStartInfo
            {
                UseShellExecute = false,
                FileName = FffplayLocation,
                CreateNoWindow = true,
                RedirectStandardOutput = true
            };
            // ArgumentList passes each item as a separate argument, so a title containing spaces
            // needs no quoting.
            foreach (var argument in fffplayArguments)
                startStreamProcess.ArgumentList.Add(argument);

            Process process = null;
            try
            {
                process = Process.Start(startStreamProcess);
                // Process.Start can return null; that case falls through and is stored as a null
                // entry, which IsStreaming treats as not streaming.
                if (process?.HasExited == true)
                {
                    _liveStreamsInPreparation[ip] = false;
                    return false;
                }
            }
            catch
            {
                _liveStreamsInPreparation[ip] = false;
                return false;
            }

            // The preparation flag is cleared on every exit path, so IsPreparingStream is true
            // only while a launch is in progress.
            _liveStreams.Add(ip, process);
            _liveStreamsInPreparation[ip] = false;
            return true;
        }

        public bool EndStream(string ip)
        {
            if (_liveStreams == null || !_liveStreams.ContainsKey(ip)) return false;

            var readProcess = _liveStreams[ip];

            // Only a still-running process is killed and disposed; the entry itself stays in
            // _liveStreams until StartStream removes it.
            if (readProcess != null && !readProcess.HasExited)
            {
                readProcess.Kill();
                readProcess.Dispose();
            }

            _liveStreamsInPreparation[ip] = false;
            return true;
        }

        protected BaseVideoStreamHandler()
        {
            _connectionTimeout = 15000;
        }
    }
}
