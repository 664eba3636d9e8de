/*
 * Streams functional log events to a log server over TCP as text lines. Callers queue entries with
 * log and control the link with Connect and Disconnect. Each of these schedules work on the active
 * object, where processFunctionalLogging does the processing and the socket writes. After each new
 * connection, the table lines built from the event metadata are sent first, one per scheduled
 * pass, and then queued log values are sent in arrival order. A failed write leaves its line at
 * the head of its queue and schedules another attempt after a pause, up to a fixed retry limit.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.IO;

using Ixvera;
using Ixvera.Proglibs;
using Ixvera.Proglibs.Dus;
using Ixvera.IFace.AO;

namespace Ixvera.Ctlrsvc.Flog
{
  public class LogProcessor
  {
    /// <summary>
    /// Once the log queue holds more than this many entries, log clears it before adding the next
    /// entry, so at most 100001 entries wait at once.
    /// </summary>
    private static int MAX_QUEUE_LENGTH                     = 100000;

    /// <summary>
    /// Set to Connected by Connect and to Disconnected by processDisconnect; processing does
    /// nothing while Disconnected.
    /// </summary>
    private PriStates                                       mPriState;
    /// <summary>
    /// Stays PreparingMetadata while table lines are still being sent after a connection, then
    /// becomes ReadyToLog; each new connection and each disconnect reset it to PreparingMetadata.
    /// </summary>
    private LogStates                                       mLogState;
    private Dictionary<int, EventDescriptor>                mMetadata;
    /// <summary>
    /// Pending log entries as event id and values, removed only after a successful write.
    /// </summary>
    private Queue<Tuple<int, List<string>>>                 mLogDataQueue;
    /// <summary>
    /// Table lines still to send for the current connection, rebuilt on every new connection.
    /// </summary>
    private Queue<string>                                   mTableDataQueue;
    private IActiveObject                                   mActiveObject;
    private TcpClient                                       mTcpClient;
    private string                                          mHost;
    private int                                             mPort;
    private string                                          mTableOptions;
    /// <summary>
    /// When false, values of arguments marked sensitive are replaced by their hash code before
    /// sending.
    /// </summary>
    private bool                                            mDisplaySensitiveData;

    private const int                                       mMaxRetryCount = 5;
    /// <summary>
    /// Only ever increases; once it passes the limit, retryConnection schedules nothing further.
    /// </summary>
    private int                                             mRetryCount;

    private bool                                            mIsEnabled;

    /// <summary>
    /// Both accessors trace the value; processSocketState only connects or sends while this is
    /// true.
    /// </summary>
    internal bool IsEnabled
    {
        get
        {
            Dus.Trace1($"FLog server is enabled:{mIsEnabled}");
            return mIsEnabled;
        }
        set
        {
            Dus.Trace1($"FLog server set enabled:{value}");
            mIsEnabled = value;
        }
    }

    /// <summary>
    /// Wraps the unit in brackets, so "mm" gives "[mm]", and gives an empty string for an empty
    /// unit.
    /// </summary>
    private string formatUnit(string unit)
    {
      string s;
      if (unit == "")
      {
        s = "";
      }
      else
      {
        s = "[" + unit + "]";
      }
      return s;
    }
    /// <summary>
    /// Maps an argument type to its column type mark: text and any unknown type give "$", numbers
    /// give "#" and lists give "~".
    /// </summary>
    private string formatType(string type)
    {
      string t;
      switch (type)
      {
        case "string":
          t = "$";
          break;
        case "integer":
          t = "#";
          break;
        case "long":
          t = "#";
          break;
        case "double":
          t = "#";
          break;
        case "integer_list":
          t = "~";
          break;
        case "double_list":
          t = "~";
          break;
        default:
          t = "$";
          break;
      }
      return t;
    }

    /// <summary>
    /// Every type outside the five listed ones counts as an enum, and "long" is not among them.
    /// </summary>
    private bool isEnumType(string type)
    {
      bool b;
      if (type == "string" || type == "integer" || type == "double" || type == "integer_list" || type == "double_list")
      {
        b = false;
      }
      else
      {
        b = true;
      }
      return b;
    }

    private string formatLogdata(int eventId, List<string> logValues)
    {
      Dus.Assert(mMetadata.ContainsKey(eventId));
      EventDescriptor descriptor = mMetadata[eventId];
      Dus.Assert(logValues != null);
      Dus.Assert(descriptor.arguments.Count == logValues.Count);
      string line = $"@LOGGING,ref={eventId},values=";
      string separator = "";
      for (int i = 0; i < logValues.Count; i++)
      {
        string value = logValues[i];
        if (!mDisplaySensitiveData && descriptor.arguments[i].sensitive)
        {
          // Sends the decimal text of the string's hash instead of the raw value; a null value
          // throws here.
          value = Convert.ToString(value.GetHashCode());
        }
        line += separator;
        line += value;
        separator = ";";
      }
      line += "\n";
      return line;
    }

    private List<string> formatMetadata(string tableOptions)
    {
      List<string> tables = new List<string>();
      string options = tableOptions == "" ? "" : tableOptions + ",";
      foreach (KeyValuePair<int, EventDescriptor> entry in mMetadata)
      {
        string table = $"@TABLE,ref={entry.Key},name={entry.Value.name},{options}path=/controller,columns=";
        string separator = "";
        foreach (ArgumentDescriptor argument in entry.Value.arguments)
        {
          table += $"{separator}{argument.name}{formatUnit(argument.unit)}{formatType(argument.type)}";
          separator = ";";
        }
        table += "\n";
        tables.Add(table);
        Dus.Trace2("Added log-table: " + table);
      }
      return tables;
    }

    /// <summary>
    /// Traces the reason and, while under the limit, sleeps on the thread running the scheduled
    /// pass before scheduling another pass. The failure that reaches the limit raises a single
    /// message, and later failures are only traced.
    /// </summary>
    private void retryConnection(string reason, int delayMs)
    {
      Dus.Trace2(reason);
      if (mRetryCount < mMaxRetryCount)
      {
        Thread.Sleep(delayMs);
        mActiveObject.Schedule(processFunctionalLogging);
        mRetryCount++;
      }
      else if (mRetryCount == mMaxRetryCount)
      {
        Dus.SDSMessage("Unable to connect to Embedded logserver", (Dus.SDSMsg)11982);
        mRetryCount++;
      }
    }

    /// <summary>
    /// Sends at most one queued line per call and schedules the next pass only after a success or a
    /// retry, so each pass advances by one line.
    /// </summary>
    private void processLogState()
    {
      switch (mLogState)
      {
        case LogStates.PreparingMetadata:
          if (mTableDataQueue.Count > 0)
          {
            // Peeked rather than dequeued, so a failed write leaves the line to be sent again.
            string tableData = mTableDataQueue.Peek();
            Dus.Trace2("Attempting to transmit the following table data: " + tableData);
            byte[] bytes = Encoding.ASCII.GetBytes(tableData);

            try {
              mTcpClient.GetStream().Write(bytes, 0, bytes.Length);
              mTableDataQueue.Dequeue();

              mActiveObject.Schedule(processFunctionalLogging);
            }
            catch (InvalidOperationException ex) {
              retryConnection($"TcpClient not connected [{ex.ToString()}]. Attempting to make a new connection.", 3000);
            }
            catch (IOException ex) {
              retryConnection($"Error during transfer [{ex.ToString()}]. Attempting to make a new connection.", 3000);
            }
            catch (Exception ex) {
              Dus.FatalException(ex);
            }
          }
          else
          {
            Dus.Trace2("All metadata has been sent. Ready to transmit log values.");
            // Switching only once the table queue is empty means the server receives every table
            // before any values that refer to it.
            mLogState = LogStates.ReadyToLog;
            mActiveObject.Schedule(processFunctionalLogging);
          }
          break;
        case LogStates.ReadyToLog:
          if (mLogDataQueue.Count > 0)
          {
            Tuple<int, List<string>> logEntry = mLogDataQueue.Peek();
            string logData = formatLogdata(logEntry.Item1, logEntry.Item2);
            Dus.Trace2("Attempting to transmit the following table data: " + logData);
            byte[] bytes = Encoding.ASCII.GetBytes(logData);

            try {
              mTcpClient.GetStream().Write(bytes, 0, bytes.Length);
              mLogDataQueue.Dequeue();

              mActiveObject.Schedule(processFunctionalLogging);
            }
            catch (InvalidOperationException ex) {
              retryConnection($"TcpClient not connected [{ex.ToString()}]. Attempting to make a new connection.", 3000);
            }
            catch (IOException ex) {
              retryConnection($"Error during transfer [{ex.ToString()}]. Attempting to make a new connection.", 3000);
            }
            catch (Exception ex) {
              Dus.FatalException(ex);
            }
          }
          else
          {
            // No pass is scheduled here; the next call to log schedules one.
            Dus.Trace2("All values to log have been sent. Waiting for more values.");
          }
          break;
        default:
          Dus.Fatal("Invalid state: " + mLogState.ToString());
          break;
      }
    }

    /// <summary>
    /// If the client is missing or not connected, opens a new connection and queues fresh table
    /// lines instead of sending; otherwise it sends through processLogState. While disabled it does
    /// nothing, and queued entries stay in place.
    /// </summary>
    private void processSocketState()
    {
      if (IsEnabled) {
        if (mTcpClient == null || !mTcpClient.Connected)
        {
          try {
            mTcpClient?.Close();
            mTcpClient = new TcpClient(mHost, mPort);
            // A send that exceeds 3000 ms fails with an IOException, which processLogState handles
            // by retrying.
            mTcpClient.SendTimeout = 3000;
            mTcpClient.NoDelay = true;
            Dus.Trace2("Connection to logserver established");

            mLogState = LogStates.PreparingMetadata;
            // Clearing first drops tables left from an earlier connection, so each connection
            // sends the full set once.
            mTableDataQueue.Clear();
            foreach (string table in formatMetadata(mTableOptions)) {
              mTableDataQueue.Enqueue(table);
            }
            mActiveObject.Schedule(processFunctionalLogging);
          }
          catch (SocketException ex) {
            retryConnection($"Connection to '{mHost}:{mPort}' failed [{ex.ToString()}]. Retrying...", 5000);
          }
          catch (Exception ex) {
            Dus.FatalException(ex);
          }
        }
        else
        {
          processLogState();
        }

      }
    }

    /// <summary>
    /// Entry point of every scheduled pass: it works only while Connected, and any exception from
    /// the socket work is reported as fatal.
    /// </summary>
    private void processFunctionalLogging()
    {
      Dus.Trace2($"Processing functional logging. Pri2='{mPriState.ToString()}', LogState='{mLogState.ToString()}'");
      if (mPriState != PriStates.Disconnected)
      {
        if (mPriState == PriStates.Connected)
        {
          try
          {
            processSocketState();
          }
          catch (Exception ex)
          {
            Dus.FatalException(ex);
          }
        }
        else
        {
          Dus.Fatal("Invalid state: " + mPriState.ToString());
        }
      }
    }

    /// <summary>
    /// Queued log entries are kept, and the reset log state makes the next connection send its
    /// tables again.
    /// </summary>
    private void processDisconnect()
    {
      mPriState = PriStates.Disconnected;
      // Closes the connection, so the next Connect opens a new one to its host and port.
      mTcpClient?.Close();
      mLogState = LogStates.PreparingMetadata;
    }

    /// <summary>
    /// Sensitive values start hidden. Setting the environment variable isInRandDMode to "yes", in
    /// any letter case, shows them. Nothing is sent until Connect.
    /// </summary>
    public LogProcessor(IActiveObject activeObject, Dictionary<int, EventDescriptor> metadata)
    {
      Dus.Trace2("Created new LogProcessor (there should only be one)");
      mLogDataQueue = new Queue<Tuple<int, List<string>>>();
      mTableDataQueue = new Queue<string>();
      mActiveObject = activeObject;
      mMetadata = metadata;
      mPriState = PriStates.Disconnected;
      mDisplaySensitiveData = false;

      string randDMode = Environment.GetEnvironmentVariable("isInRandDMode");
      if (randDMode != null)
      {
        mDisplaySensitiveData = (randDMode.ToLower() == "yes");
      }
    }

    /// <summary>
    /// Stores the target, then schedules the switch to Connected followed by a processing pass,
    /// which opens the socket.
    /// </summary>
    public void Connect(string host, int port, string tableOptions)
    {
      mHost = host;
      mPort = port;
      mTableOptions = tableOptions;
      // Settings are stored before the state changes so the scheduled processing sees the new
      // host, port and options. The state changes on the active object, after any Disconnect
      // scheduled before.
      mActiveObject.Schedule(delegate ()
      {
        mPriState = PriStates.Connected;
      });
      mActiveObject.Schedule(processFunctionalLogging);
    }

    /// <summary>
    /// Only schedules the disconnect, so passes scheduled before it still run first.
    /// </summary>
    public void Disconnect()
    {
      mActiveObject.Schedule(processDisconnect);
    }

    /// <summary>
    /// Enqueues the entry and schedules a pass to send it; entries go out in logging order once the
    /// current connection's tables are sent.
    /// </summary>
    public void log(int eventId, List<string> logValues)
    {
      if(mLogDataQueue.Count > MAX_QUEUE_LENGTH)
      {
        Dus.Trace1($"WARNING: Clearing logging queue to prevent memory leak. Data has been lost.");
        mLogDataQueue.Clear();
      }

      mLogDataQueue.Enqueue(Tuple.Create(eventId, logValues));
      Dus.Trace2("Enqueued new log-line");
      mActiveObject.Schedule(processFunctionalLogging);
    }
  }
}
