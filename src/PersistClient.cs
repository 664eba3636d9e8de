/*
 * Reads the log server settings from a persistence service. Connect registers a client session,
 * fetches the log settings resource and copies its enabled flag, address, port and extra table
 * options into fields that the properties return. Disconnect unregisters the session and drops the
 * references, while the properties keep the last values read.
 */
using Ixvera;
using Ixvera.Proglibs;
using Ixvera.Proglibs.Dus;
using Ixvera.IFace.Persisti;

namespace Ixvera.Ctlrsvc.Flog
{
  class PersistClient
  {
    Ixvera.IFace.Persisti.IPersist         mPersistInterface;
    Ixvera.IFace.Persisti.IServerSession   mPersistServerSession;
    Ixvera.IFace.Persisti.IResource        mResLogSettings;
    bool                                mEnabled;
    string                              mIpAddress;
    int                                 mPort;
    string                              mAdditionalOptions;

    internal bool IsEnabled
    {
      get
      {
        return mEnabled;
      }
    }
    internal string LogServerIpAddress
    {
      get
      {
         return mIpAddress;
      }
    }
    internal int LogServerPort
    {
      get
      {
        return mPort;
      }
    }

    internal string LogAdditionalTableOptions
    {
      get
      {
         return mAdditionalOptions;
      }
    }

    /// <summary>
    /// Must run before the properties are read, since they hold default values until then; the
    /// assert fails if the resource path is not found.
    /// </summary>
    internal void Connect()
    {
      Dus.Trace2("");
      mPersistInterface = PersistConnector.Connect();
      mPersistServerSession = mPersistInterface.RegisterClient("FlogServer");
      bool found;
      mResLogSettings = mPersistServerSession.GetResourceByPath("RES_CTLRSVC_SETTINGS/RES_LOG_SETTINGS", out found);
      Dus.Assert(found, "Unable to fetch RES_CTLRSVC_SETTINGS/RES_LOG_SETTINGS resource");

      // Values are copied once here, so later changes to the resource are seen only after Connect
      // runs again.
      mEnabled = mResLogSettings.GetBooleanAttribute(1324);
      mIpAddress = mResLogSettings.GetStringAttribute(182);
      mPort = mResLogSettings.GetIntAttribute(209);
      mAdditionalOptions = mResLogSettings.GetStringAttribute(216);
      Dus.Trace2($"Socket logserver enabled:{mEnabled}");
      Dus.Trace2($"Socket logserver address:{mIpAddress} and port:{mPort}");
      Dus.Trace2($"Socket logserver additional table options are: {mAdditionalOptions}");
    }

    /// <summary>
    /// Requires an earlier Connect, because it uses the session that Connect created.
    /// </summary>
    internal void Disconnect()
    {
      Dus.Trace2("");
      mPersistServerSession.UnregisterClient();
      mResLogSettings = null;
      mPersistServerSession = null;
      mPersistInterface = null;
    }
  }
}
