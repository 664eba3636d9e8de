namespace Ixvera.IFace.Flogi
{
    /// <summary>
    /// Where the flog server registers itself at Init so that clients can reach it, and where it
    /// unregisters at Terminate.
    /// </summary>
    public static class FlogConnector
    {
        private static IFlog mServer;

        public static void RegisterServer(IFlog server)
        {
            mServer = server;
        }

        public static void UnregisterServer()
        {
            mServer = null;
        }

        /// <summary>
        /// The registered server, or null when none is registered.
        /// </summary>
        public static IFlog Connect()
        {
            return mServer;
        }
    }
}
