// Stand-in for the module framework (the host program): a host drives a module's four phases
// through the Request* calls, each of which tells whether the module confirmed that phase.
using System;

namespace Ixvera.IFace.Pri2
{
    public abstract class Module
    {
        private string mConfirmed;

        protected abstract void Init();
        protected abstract void Connect();
        protected abstract void Disconnect();
        protected abstract void Terminate();

        protected void ConfirmInit() { mConfirmed = "Init"; }
        protected void ConfirmConnect() { mConfirmed = "Connect"; }
        protected void ConfirmDisconnect() { mConfirmed = "Disconnect"; }
        protected void ConfirmTerminate() { mConfirmed = "Terminate"; }

        public bool RequestInit() { return Drive(Init, "Init"); }
        public bool RequestConnect() { return Drive(Connect, "Connect"); }
        public bool RequestDisconnect() { return Drive(Disconnect, "Disconnect"); }
        public bool RequestTerminate() { return Drive(Terminate, "Terminate"); }

        private bool Drive(Action phase, string name)
        {
            mConfirmed = null;
            phase();
            return mConfirmed == name;
        }
    }
}
