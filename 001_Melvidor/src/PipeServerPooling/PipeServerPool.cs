/*
 * Keeps a pool of named-pipe servers that all share one pipe name, and passes each line a client
 * writes to the BrowserError handler. Construction starts poolSize servers, each waiting for a
 * connection. When one connects, it raises Connected, and the pool adds another waiting server
 * while the list is below buffersSize. The pool then drops servers whose read task has ended. A
 * connected server reads lines on its own task until the client closes the pipe.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Threading.Tasks;
using PipeIpc;
using RegistrySettings;
using StringResources;

namespace PipeServerPooling
{
    public class PipeServerPool
    {
        /// <summary>
        /// Caps both the number of listed servers and the maxNumberOfServerInstances passed to each
        /// pipe; the default is 254.
        /// </summary>
        private readonly int buffersSize;

        private readonly List<PipeServer> subPipesServer;

        private readonly object locker;

        public EventHandler<string> BrowserError { get; set; }

        public PipeServerPool(EventHandler<string> brwError) : this(254, 4, brwError) { }

        public PipeServerPool(int buffersSize, int poolSize, EventHandler<string> brwError)
        {
            subPipesServer = new List<PipeServer>();
            locker = new object();

            BrowserError += brwError;

            this.buffersSize = buffersSize;
            for (int i = 0; i < poolSize; i++)
            {
                StartNewPipe();
            }
        }

        public void Stop()
        {
            CollectPipes(true);
        }

        private void CollectPipes(bool killAll)
        {
            if (killAll)
            {
                foreach (PipeServer server in subPipesServer)
                {
                    server.Dispose();
                }
            }
            else
            {
                lock (locker)
                {
                    // Walks backwards so RemoveAt does not shift entries still to be checked. A
                    // server that never connected has a null ReadTask and is kept.
                    for (int i = subPipesServer.Count - 1; i >= 0; i--)
                    {
                        if (subPipesServer[i] == null)
                        {
                            subPipesServer.RemoveAt(i);
                        }
                        else if (subPipesServer[i].ReadTask != null && (subPipesServer[i].ReadTask.Status == TaskStatus.RanToCompletion || subPipesServer[i].ReadTask.Status == TaskStatus.Canceled || subPipesServer[i].ReadTask.Status == TaskStatus.Faulted))
                        {
                            subPipesServer[i].Dispose();
                            subPipesServer.RemoveAt(i);
                        }
                    }
                }
            }
        }

        private void StartNewPipe()
        {
            lock (locker)
            {
                // Once the list holds 254 servers, a connection adds no new waiting server.
                // Collection runs only after this check, so any room it frees is used on the next
                // connection.
                if (subPipesServer.Count < buffersSize)
                {
                    PipeServer newServer = new PipeServer(buffersSize);
                    newServer.Connected += NewServer_OnConnection;
                    // This adds BrowserError's current delegate value, so handlers attached to
                    // BrowserError later do not reach servers already created.
                    newServer.MessageReceived += BrowserError;

                    subPipesServer.Add(newServer);
                }
            }
            CollectPipes(false);
        }

        private void NewServer_OnConnection(object sender, EventArgs e)
        {
            StartNewPipe();
        }
    }
}

namespace PipeIpc
{
    internal class PipeServer : IDisposable
    {
        internal static readonly string PipeName;

        private readonly NamedPipeServerStream pipeStream;

        /// <summary>
        /// Dispose sets this before closing the stream, so the connection callback that then fires
        /// skips EndWaitForConnection.
        /// </summary>
        private bool killMe;

        public event EventHandler Connected;

        public EventHandler<string> MessageReceived { get; set; }

        public Task ReadTask { get; private set; }

        static PipeServer()
        {
            string prefix = "#1_";
            // The key or value may be null; interpolating null leaves that part of the name empty.
            object? version = RegistryStore.OpenSettingsKey()?.GetValue(StringTable.GetMessage(554));
            string? productVersion = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductVersion;

            PipeName = $"{prefix}{version}-{productVersion}";
        }

        public PipeServer(int buffersSize)
        {
            // An empty handler keeps Connected non-null, so WaitForConn can invoke it without a
            // null check.
            Connected += (_, _) => { };

            // Every instance uses the same name, and the sum of instances across the pool must
            // stay within maxNumberOfServerInstances. Messages are read as lines, so the byte mode
            // used where message mode is missing (off Windows) carries them the same way.
            pipeStream = new NamedPipeServerStream(pipeName: PipeName, 
                                                   direction: PipeDirection.InOut, 
                                                   maxNumberOfServerInstances: buffersSize, 
                                                   transmissionMode: OperatingSystem.IsWindows() ? PipeTransmissionMode.Message : PipeTransmissionMode.Byte, 
                                                   options: PipeOptions.Asynchronous);

            try
            {
                // Any failure to start waiting is swallowed; such a server never gets a ReadTask,
                // so CollectPipes keeps it.
                pipeStream.BeginWaitForConnection(WaitForConn, null);
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            killMe = true;
            pipeStream.Dispose();
        }

        private void WaitForConn(IAsyncResult result)
        {
            if (!killMe)
            {
                pipeStream.EndWaitForConnection(result);
                Connected(this, EventArgs.Empty);

                // Reading runs on its own task so the callback can return; CollectPipes looks at
                // this task's status.
                ReadTask = Task.Factory.StartNew(Listen);
            }
        }

        private void Listen()
        {
            using StreamReader reader = new StreamReader(pipeStream);

            // The loop ends when the client closes its end; the reader, which owns the pipe
            // stream, then disposes it. Each line is passed on with a null sender.
            while (!reader.EndOfStream)
            {
                string? readString = reader.ReadLine();

                if (readString != null)
                {
                    MessageReceived?.Invoke(null, readString);
                }
            }
        }
    }
}
