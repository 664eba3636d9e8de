// The host's part: creates the real FlogServer and drives it as the module framework does, then
// uses it as a client module would.
using System;
using System.Reflection;
using System.Threading;

using Ixvera.Ctlrsvc.Flog;
using Ixvera.IFace.Flogi;

namespace Ixvera.Example
{
    /// <summary>
    /// A subscriber that prints every notification it gets, with its arguments.
    /// </summary>
    public class PrintingCallback : DispatchProxy
    {
        protected override object Invoke(MethodInfo method, object[] args)
        {
            Console.WriteLine($"{method.Name}({string.Join(", ", args)})");
            return null;
        }
    }

    public static class Program
    {
        public static void Main()
        {
            FlogServer server = new FlogServer();
            Console.WriteLine($"Init confirmed: {server.RequestInit()}");
            Console.WriteLine($"Connect confirmed: {server.RequestConnect()}");

            IFlog flog = FlogConnector.Connect();
            flog.RegisterCallback(DispatchProxy.Create<IFlogCallback, PrintingCallback>());
            flog.LogSheetInfo("brochure.pdf", 7, 1, 1, 1, 1, 4711, "00000001-00000002-00000003-00000004", "Ok");
            flog.LogSystemState(SystemStateMainState.Printing, SystemStateStateReason.UserRequest);
            flog.LogRipPerformance(7, 3, RipPerformanceRipType.PreRip, 123456789012, 40, RipPerformanceEmulationType.PDF, 12, "A4", 600, 600, 900, 700, 650, 680);
            // The active object sends and notifies on its own thread; give it a moment.
            Thread.Sleep(1000);
            flog.UnregisterCallback();

            Console.WriteLine($"Disconnect confirmed: {server.RequestDisconnect()}");
            Console.WriteLine($"Terminate confirmed: {server.RequestTerminate()}");
        }
    }
}
