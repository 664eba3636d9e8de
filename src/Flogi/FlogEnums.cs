/*
 * Value sets for the enum parameters of IFlog and IFlogCallback. The tests expect a sent line to
 * carry the member name, so LogSystemState(Printing, UserRequest) is sent as
 * "values=Printing;UserRequest" and LogSystemMode(Service) as "values=Service".
 */
namespace Ixvera.IFace.Flogi
{
    public enum ServiceActionActionType { KOM, SDS, Test }

    public enum ServiceActionActionState { Started, Stopped }

    public enum AlertLightState { Off, On, Blinking }

    public enum RipPerformanceRipType { PreRip, JitRip }

    public enum RipPerformanceEmulationType { PDF, PostScript, PCL }

    public enum TpPerformanceTpEmulationType { PDF, PostScript, PCL }

    public enum DpColorSettingsPaperSimulation { Disabled, Enabled }

    public enum TpColorSettingsPaperSimulation { Disabled, Enabled }

    public enum SystemStateMainState { Idle, Printing, Error }

    public enum SystemStateStateReason { None, UserRequest, Failure }

    public enum SystemModeSystemModeType { Normal, Service }

    public enum CounterInfoBillingCounterId { TotalSheets, ColorSheets, BlackSheets }

    public enum JobProgressJobState { Started, Printing, Completed }
}
