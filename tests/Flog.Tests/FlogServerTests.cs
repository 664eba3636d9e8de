/*
 * xUnit tests that drive a real FlogServer through the module phases against an in-process TCP log
 * server, with the settings written to a temporary persist file named by PERSIST_FILE. A test
 * writes the settings, calls RequestInit and RequestConnect, then checks the lines received: a
 * connection marker, 24 table definitions, then one @LOGGING line per event. The tests also cover
 * callback registration, disabled logging, retries and error reports when the log server is absent
 * or drops, and values logged across Disconnect and Connect. FlogConnector and the environment are
 * process-wide, so parallel test runs are turned off for the assembly.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;

using Ixvera.IFace.Flogi;
using Xunit;

namespace Ixvera.Ctlrsvc.Flog.Tests
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets its own temporary settings file,
    /// which Dispose deletes.
    /// </summary>
    public class FlogServerTests : IDisposable
    {
        /// <summary>
        /// The persist path under which Start writes the log settings; a file without it makes
        /// Connect fail.
        /// </summary>
        private const string Resource = "RES_CTLRSVC_SETTINGS/RES_LOG_SETTINGS";
        private readonly string mSettingsFile = Path.GetTempFileName();

        public FlogServerTests()
        {
            Environment.SetEnvironmentVariable("PERSIST_FILE", mSettingsFile);
            // Clears research mode so that a value set by an earlier test cannot carry over; only
            // the research-mode test sets it.
            Environment.SetEnvironmentVariable("isInRandDMode", null);
        }

        public void Dispose()
        {
            File.Delete(mSettingsFile);
        }

        /// <summary>
        /// Creates the server and drives Init and Connect as the host does, with the log settings
        /// given.
        /// </summary>
        private FlogServer Start(int port, bool enabled = true, string tableOptions = "")
        {
            File.WriteAllText(mSettingsFile, $"{Resource} 1324 {enabled}\n{Resource} 182 127.0.0.1\n{Resource} 209 {port}\n{Resource} 216 {tableOptions}\n");
            FlogServer server = new FlogServer();
            Assert.True(server.RequestInit());
            Assert.True(server.RequestConnect());
            return server;
        }

        [Fact]
        public void InitRegistersTheServerAndTerminateUnregistersIt()
        {
            FlogServer server = new FlogServer();
            Assert.True(server.RequestInit());
            Assert.Same(server, FlogConnector.Connect());
            Assert.True(server.RequestTerminate());
            Assert.Null(FlogConnector.Connect());
        }

        [Theory]
        [InlineData("a=1", "a=1,")]
        [InlineData("", "")]
        public void ConnectSendsOneTableDefinitionPerEvent(string tableOptions, string inserted)
        {
            using LogServer log = new LogServer();
            Start(log.Port, true, tableOptions);
            var tables = log.Tables();
            for (int i = 0; i < 24; i++)
            {
                // Refs are consecutive from 10, one per Log method: index 0 is ref 10 and index 23
                // is ref 33.
                Assert.StartsWith($"@TABLE,ref={10 + i},name=", tables[i]);
            }
            // With options "a=1" the definition reads "...name=SheetInfo,a=1,path=..."; with empty
            // options nothing is inserted, not even a comma.
            Assert.Equal($"@TABLE,ref=10,name=SheetInfo,{inserted}path=/controller,columns=JobFileName$;JobId#;JobCount#;SheetInJobCount#;CopyCount#;SheetInCopyCount#;CeiRequestId#;CeiSessionId$;CeiRequestStatus$", tables[0]);
            Assert.Equal($"@TABLE,ref=15,name=RipPerformance,{inserted}path=/controller,columns=JobId#;JobInputId#;RipType$;JobSize#;SpoolTime#;EmulationType$;Pages[pages]#;Size[pixel]$;ResolutionX[dpi]#;ResolutionY[dpi]#;TotalTime[ms]#;RipTime[ms]#;PerceivedRipTime[ms]#;NormalizedRipTime[ms]#", tables[5]);
        }

        [Fact]
        public void MissingSettingsResourceFailsConnect()
        {
            File.WriteAllText(mSettingsFile, "RES_OTHER 1324 true\n");
            FlogServer server = new FlogServer();
            Assert.True(server.RequestInit());
            // Init confirms without the resource, but Connect throws, and the exception passes out
            // through RequestConnect.
            Assert.Throws<InvalidOperationException>(() => server.RequestConnect());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LoggedEventsArriveAsLinesAfterTheTables(bool researchMode)
        {
            Environment.SetEnvironmentVariable("isInRandDMode", researchMode ? "yes" : null);
            using LogServer log = new LogServer();
            Start(log.Port);
            IFlog flog = FlogConnector.Connect();
            flog.LogSheetInfo("brochure.pdf", 7, 1, 2, 1, 2, 4711, "0000000A-0000000B-0000000C-0000000D", "Ok");
            flog.LogSystemState(SystemStateMainState.Printing, SystemStateStateReason.UserRequest);
            // Skips the connection marker and the 24 tables.
            log.Tables();
            // The hash is computed in this test process because string hash codes differ between
            // .NET processes.
            string fileName = researchMode ? "brochure.pdf" : Convert.ToString("brochure.pdf".GetHashCode());
            Assert.Equal($"@LOGGING,ref=10,values={fileName};7;1;2;1;2;4711;0000000A-0000000B-0000000C-0000000D;Ok", log.Next());
            Assert.Equal("@LOGGING,ref=30,values=Printing;UserRequest", log.Next());
        }

        [Fact]
        public void DisabledLoggingSendsAndNotifiesNothing()
        {
            using LogServer log = new LogServer();
            Start(log.Port, false);
            IFlog flog = FlogConnector.Connect();
            IFlogCallback callback = DispatchProxy.Create<IFlogCallback, RecordingCallback>();
            flog.RegisterCallback(callback);
            flog.LogSystemMode(SystemModeSystemModeType.Service);
            // Waits a second for a notification and half a second more for a line; null from both
            // means nothing was produced.
            Assert.Null(((RecordingCallback)callback).Next(1000));
            Assert.Null(log.Next(500));
        }

        [Fact]
        public void SubscriberGetsTypedArgumentsUntilUnregistered()
        {
            using LogServer log = new LogServer();
            Start(log.Port);
            IFlog flog = FlogConnector.Connect();
            IFlogCallback callback = DispatchProxy.Create<IFlogCallback, RecordingCallback>();
            RecordingCallback recorder = (RecordingCallback)callback;
            flog.RegisterCallback(callback);
            // A second registration, here of the same callback, throws while one is registered.
            Assert.Throws<InvalidOperationException>(() => flog.RegisterCallback(callback));

            flog.LogRipPerformance(7, 3, RipPerformanceRipType.PreRip, 123456789012L, 40, RipPerformanceEmulationType.PDF, 12, "A4", 600, 600, 900, 700, 650, 680);
            var call = recorder.Next();
            Assert.Equal("CallbackLogRipPerformance", call.Item1);
            // 123456789012 is above int.MaxValue, so this checks that the long arrives as a long.
            Assert.Equal(new object[] { 7, 3, RipPerformanceRipType.PreRip, 123456789012L, 40, RipPerformanceEmulationType.PDF, 12, "A4", 600, 600, 900, 700, 650, 680 }, call.Item2);

            flog.UnregisterCallback();
            flog.LogAlertLight(AlertLightState.On);
            Assert.Null(recorder.Next(1000));

            // A notification queued before UnregisterCallback runs after it and notifies nobody.
            flog.RegisterCallback(callback);
            // With the gate closed, the next notification blocks the active object inside the
            // callback.
            recorder.Gate.Reset();
            flog.LogAlertLight(AlertLightState.On);
            Assert.Equal("CallbackLogAlertLight", recorder.Next().Item1);
            flog.LogAlertLight(AlertLightState.Off);
            // Off is still queued behind the blocked On notification when this unregisters.
            flog.UnregisterCallback();
            recorder.Gate.Set();
            Assert.Null(recorder.Next(1000));
        }

        [Fact]
        public void RetriesUntilTheLogServerIsUpThenSendsTablesAndQueuedValues()
        {
            // Nothing listens on this port yet, so the server has to keep retrying the connection.
            int port = LogServer.FreePort();
            Start(port);
            FlogConnector.Connect().LogSystemMode(SystemModeSystemModeType.Service);
            using LogServer log = new LogServer(port);
            // Allows 15 s for a retry to reach the listener opened just above; the value logged
            // before it must then follow the tables.
            log.Tables(15000);
            Assert.Equal("@LOGGING,ref=31,values=Service", log.Next());
        }

        [Fact]
        public void LostConnectionIsMadeAgainWithTheTablesFirst()
        {
            using LogServer log = new LogServer();
            Start(log.Port);
            IFlog flog = FlogConnector.Connect();
            log.Tables();
            log.Drop();
            Thread.Sleep(500);
            // The first write after the loss still goes into the closed connection; the next fails.
            flog.LogSystemMode(SystemModeSystemModeType.Normal);
            Thread.Sleep(500);
            flog.LogSystemMode(SystemModeSystemModeType.Service);
            log.Tables(15000);
            Assert.Equal("@LOGGING,ref=31,values=Service", log.Next());
        }

        [Fact]
        public void UnreachableLogServerIsReportedOnceAfterFiveRetries()
        {
            TextWriter standardError = Console.Error;
            StringWriter errors = new StringWriter();
            // Synchronized, because this thread reads the text while writes from elsewhere may be
            // in progress.
            Console.SetError(TextWriter.Synchronized(errors));
            try
            {
                Start(LogServer.FreePort());
                // Polls every 100 ms, for up to 40 s, until the report appears.
                for (int i = 0; i < 400 && !errors.ToString().Contains("[SDS 11982]"); i++)
                {
                    Thread.Sleep(100);
                }
                FlogConnector.Connect().LogSystemMode(SystemModeSystemModeType.Service);
                // A second report would show within this second; the single-match assert below
                // checks that none came.
                Thread.Sleep(1000);
            }
            finally
            {
                Console.SetError(standardError);
            }
            string text = errors.ToString();
            Assert.Single(Regex.Matches(text, @"\[SDS 11982\] Unable to connect to Embedded logserver"));
            // the first attempt and five retries fail before the report
            Assert.Equal(6, Regex.Matches(text.Substring(0, text.IndexOf("[SDS 11982]")), "Retrying").Count);
        }

        [Fact]
        public void ValuesLoggedWhileDisconnectedAreSentAfterTheNextConnect()
        {
            using LogServer log = new LogServer();
            FlogServer server = Start(log.Port);
            IFlog flog = FlogConnector.Connect();
            log.Tables();
            Assert.True(server.RequestDisconnect());
            flog.LogSystemMode(SystemModeSystemModeType.Service);
            // While disconnected, the value is held back rather than sent.
            Assert.Null(log.Next(1000));
            Assert.True(server.RequestConnect());
            // a new connection, so the tables come again first
            log.Tables();
            Assert.Equal("@LOGGING,ref=31,values=Service", log.Next());

            // A Connect that follows a Disconnect still queued on the active object stays connected.
            IFlogCallback callback = DispatchProxy.Create<IFlogCallback, RecordingCallback>();
            RecordingCallback recorder = (RecordingCallback)callback;
            flog.RegisterCallback(callback);
            // Blocks the active object in the next notification, so the Disconnect and Connect
            // below confirm while their work waits behind it.
            recorder.Gate.Reset();
            flog.LogSystemMode(SystemModeSystemModeType.Normal);
            Assert.NotNull(recorder.Next());
            Assert.True(server.RequestDisconnect());
            Assert.True(server.RequestConnect());
            recorder.Gate.Set();
            // Normal arrives before the new connection marker, so it went out on the old
            // connection. Tables then reads the reconnect, and Service shows the new link works.
            Assert.Equal("@LOGGING,ref=31,values=Normal", log.Next());
            log.Tables();
            flog.LogSystemMode(SystemModeSystemModeType.Service);
            Assert.Equal("@LOGGING,ref=31,values=Service", log.Next());
        }
    }
}
