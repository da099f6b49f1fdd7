/*
 * Serves one named pipe. The constructor starts an asynchronous wait for a client, and OnConnected
 * ends that wait, raises connected and starts ReadLines on a task. ReadLines passes each received
 * line to the lineReceived handler. The static constructor builds the pipe name once from fixed
 * strings, a current-user registry value and the entry assembly's product version.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO.Pipes;

namespace SingleInstancePipe
{
    class PipeListener : IDisposable
    {
        private readonly NamedPipeServerStream pipeServer;
        private bool disposed;
        private Task readTask;
        private EventHandler connected;
        private EventHandler<string> lineReceived;

        internal static readonly string PipeName;

        public Task GetReadTask()
        {
            return readTask;
        }

        private void SetReadTask(Task task)
        {
            readTask = task;
        }

        public void AddConnected(EventHandler handler)
        {
            connected += handler;
        }

        public void RemoveConnected(EventHandler handler)
        {
            connected -= handler;
        }

        public EventHandler<string> GetLineReceived()
        {
            return lineReceived;
        }

        public void SetLineReceived(EventHandler<string> handler)
        {
            lineReceived = handler;
        }

        public PipeListener(int maxInstances)
        {
            // Starting with an empty delegate lets OnConnected invoke connected without a null
            // check, even after every added handler has been removed.
            connected = delegate {};
            pipeServer = new NamedPipeServerStream(PipeListener.PipeName, PipeDirection.InOut, maxInstances, PipeTransmissionMode.Message, PipeOptions.Asynchronous);
            try
            {
                pipeServer.BeginWaitForConnection(OnConnected, null);
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            disposed = true;
            this.pipeServer.Dispose();
        }

        private void OnConnected(IAsyncResult ar)
        {
            // If Dispose has already run, the callback returns here instead of ending the wait on
            // the disposed stream.
            if (disposed)
                return;
            this.pipeServer.EndWaitForConnection(ar);

            connected(this, EventArgs.Empty);
            SetReadTask(Task.Factory.StartNew(ReadLines));
        }

        private void ReadLines()
        {
            // Disposing the reader also disposes pipeServer, so once the client's side ends, this
            // listener cannot accept another connection.
            using (var streamReader = new StreamReader(pipeServer))
            {
                while (!streamReader.EndOfStream)
                {
                    var line = streamReader.ReadLine();
                    if (line == null)
                        continue;

                    // Handlers get a null sender and run on the task started in OnConnected.
                    GetLineReceived()?.Invoke(null, line);
                }
            }
        }

        static PipeListener()
        {
            // CreateSubKey creates the key if it is absent. A missing value makes the ?. chain
            // yield null, which concatenation treats as empty, so a name is still formed.
            PipeName = "ZGdrZ1E7"

            + (Registry.CurrentUser.CreateSubKey("UUxCSUxYVkQ1Ympi")?.GetValue("SUQ1Ympi")?.ToString())

            + "eFJ5dkxX" + FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductVersion;
        }
    }
}
