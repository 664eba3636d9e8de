using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

using Xunit;

// The tests set environment variables that the module reads, so none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixvera.Ctlrsvc.Flog.Tests
{
    /// <summary>
    /// The log server: accepts one connection at a time and collects the lines it receives; every
    /// accepted connection first adds the line "&lt;connected&gt;".
    /// </summary>
    public sealed class LogServer : IDisposable
    {
        private readonly TcpListener mListener;
        private readonly BlockingCollection<string> mLines = new BlockingCollection<string>();
        private TcpClient mClient;

        public LogServer(int port = 0)
        {
            mListener = new TcpListener(IPAddress.Loopback, port);
            mListener.Start();
            Port = ((IPEndPoint)mListener.LocalEndpoint).Port;
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public int Port { get; }

        /// <summary>
        /// A port on which nothing listens.
        /// </summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    mClient = mListener.AcceptTcpClient();
                    mLines.Add("<connected>");
                    try
                    {
                        StreamReader reader = new StreamReader(mClient.GetStream());
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            mLines.Add(line);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
                // the listener was stopped
            }
        }

        /// <summary>
        /// The next line received, or null when none comes within the time.
        /// </summary>
        public string Next(int timeoutMs = 10000)
        {
            string line;
            return mLines.TryTake(out line, timeoutMs) ? line : null;
        }

        /// <summary>
        /// Reads a new connection and its 24 table definitions.
        /// </summary>
        public List<string> Tables(int timeoutMs = 10000)
        {
            Assert.Equal("<connected>", Next(timeoutMs));
            List<string> tables = new List<string>();
            for (int i = 0; i < 24; i++)
            {
                string line = Next();
                Assert.NotNull(line);
                tables.Add(line);
            }
            return tables;
        }

        /// <summary>
        /// Closes the current connection, as a lost log server would.
        /// </summary>
        public void Drop()
        {
            mClient.Close();
        }

        public void Dispose()
        {
            mListener.Stop();
            mClient?.Close();
        }
    }

    /// <summary>
    /// A subscriber that records each notification with its typed arguments; while its gate is
    /// closed, a notification holds the module's active object until the gate opens.
    /// </summary>
    public class RecordingCallback : DispatchProxy
    {
        public readonly BlockingCollection<Tuple<string, object[]>> Calls = new BlockingCollection<Tuple<string, object[]>>();
        public readonly ManualResetEventSlim Gate = new ManualResetEventSlim(true);

        protected override object Invoke(MethodInfo method, object[] args)
        {
            Calls.Add(Tuple.Create(method.Name, args));
            Gate.Wait();
            return null;
        }

        public Tuple<string, object[]> Next(int timeoutMs = 10000)
        {
            Tuple<string, object[]> call;
            return Calls.TryTake(out call, timeoutMs) ? call : null;
        }
    }
}
