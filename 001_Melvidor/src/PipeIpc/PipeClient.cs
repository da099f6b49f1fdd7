/*
 * Sends text lines to a local named-pipe server over a NamedPipeClientStream wrapped in a reader
 * and a writer. An instance connects in its constructor and owns the three objects until Dispose.
 * The static helpers open a short-lived connection to PipeServer.PipeName for each probe or
 * message and swallow failures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;

namespace PipeIpc
{
    public class PipeClient : IDisposable
    {
        private readonly NamedPipeClientStream pipe;

        private readonly StreamReader reader;

        private readonly StreamWriter writer;

        /// <summary>
        /// Waits at most 100 ms for a server.
        /// </summary>
        public PipeClient( string pipeName )
            : this( pipeName, 100 )
        {
        }

        public PipeClient( string pipeName, int timeout )
        {
            pipe = new NamedPipeClientStream( pipeName );
            // Connect throws if no server accepts within timeout, so a finished constructor means
            // a live connection.
            pipe.Connect( timeout );
            reader = new StreamReader( pipe );
            writer = new StreamWriter( pipe );
        }

        public void Dispose()
        {
            writer.Dispose();
            reader.Dispose();
            pipe.Dispose();
        }

        /// <summary>
        /// Returns false for null and for any write or flush failure. Flush sends the line at once
        /// instead of leaving it buffered.
        /// </summary>
        public bool TrySendLine( string message )
        {
            if ( message == null )
            {
                return false;
            }
            try
            {
                writer.WriteLine( message );
                writer.Flush();
                return true;
            }
            catch ( Exception )
            {
                return false;
            }
        }
        /// <summary>
        /// True only if a connection opens within 100 ms; it is closed straight away.
        /// </summary>
        public static bool IsPipeAvailable()
        {
            try
            {
                using ( PipeClient client = new PipeClient( PipeServer.PipeName ) )
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Each message uses its own connection through SendOne, so one failed message does not
        /// stop the rest.
        /// </summary>
        public static void SendAll( IEnumerable<string> messages )
        {
            foreach ( string message in messages )
            {
                SendOne( message );
            }
        }

        public static void SendOne( string message )
        {
            try
            {
                using ( PipeClient client = new PipeClient( PipeServer.PipeName ) )
                {
                    client.TrySendLine( message );
                }
            }
            catch
            {
            }
        }
    }
}
