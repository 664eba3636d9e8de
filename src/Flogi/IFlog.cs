/*
 * Declares the field-logging calls that a client gets through FlogConnector.Connect: one Log
 * method per event type, plus registration of one IFlogCallback subscriber. The tests expect each
 * event to reach the log server as one line "@LOGGING,ref=<table>,values=<v1>;<v2>;...", with the
 * values in parameter order and enums as member names. Each new connection first sends one table
 * definition per Log method. The same arguments, with their types kept, go to the registered
 * callback. When logging is disabled in the settings, the tests expect neither a line nor a
 * notification.
 */
using Printqualitysettings = Ixvera.IFace.Printqualitysettings;

namespace Ixvera.IFace.Flogi
{
    /// <summary>
    /// The field-logging interface that clients reach through FlogConnector. Each Log* call is one
    /// event of the catalogue; the values go to the log server and to the registered callback.
    /// </summary>
    public interface IFlog
    {
        /// <summary>
        /// The tests expect InvalidOperationException when a callback is already registered, so
        /// UnregisterCallback must come first.
        /// </summary>
        void RegisterCallback(IFlogCallback callback);
        /// <summary>
        /// Notifications that are already queued but have not yet run when this is called notify
        /// nobody, as the subscriber test checks.
        /// </summary>
        void UnregisterCallback();
        /// <summary>
        /// The tests expect table ref 10, with columns named after the parameters (first letter
        /// capitalised) in parameter order; strings are marked '$' and integers '#'. Outside
        /// research mode (environment variable isInRandDMode unset), jobFileName is sent as the
        /// decimal of its string hash code, so "brochure.pdf" becomes
        /// Convert.ToString("brochure.pdf".GetHashCode()).
        /// </summary>
        void LogSheetInfo(string jobFileName, int jobId, int jobCount, int sheetInJobCount, int copyCount, int sheetInCopyCount, int ceiRequestId, string ceiSessionId, string ceiRequestStatus);
        void LogServiceAction(ServiceActionActionType action, ServiceActionActionState state, string testMri, string testName, string testType);
        void LogError(string errorCode, string mri, string type, string errorDetails, string dateTimeOfOccurrence, string counter, int jobMediaInfoAvailable, string mediaName, string mediaType, int mediaWidth, int mediaHeight, int mediaWeight, string mediaColor, int punchCount, int tabInclusive, int insert, int cycleLength);
        void LogAlertLight(AlertLightState alertLightState);
        void LogScalableRipChangeOfConfiguration(string changes);
        /// <summary>
        /// The tests expect table ref 15 for this sixth Log method, which fits refs counted from 10
        /// in declaration order. jobSize is a long, so values above int.MaxValue, such as
        /// 123456789012, fit. The columns add units: Pages[pages], Size[pixel], ResolutionX and
        /// ResolutionY [dpi], and the four times in [ms].
        /// </summary>
        void LogRipPerformance(int jobId, int jobInputId, RipPerformanceRipType ripType, long jobSize, int spoolTime, RipPerformanceEmulationType emulationType, int pages, string size, int resolutionX, int resolutionY, int totalTime, int ripTime, int perceivedRipTime, int normalizedRipTime);
        void LogVdpDeliversetsPerRecord(int bundleId, int jobInputId, int maxDeliversetsPerRecord, int pagesPerRecord, int minPagesPerRecord, int maxPagesPerRecord, int copies);
        void LogJobScheduler(int jobId, int bundleId, int jobInputId, int calculatedTime, int realTime, int nrOfImages, int nrOfPlexitySwitches, int nrOfSizeSwitches, int nrOfColorSwitches, int nrOfTemperatureSwitches, int nrOfPrcSpdSwitches);
        void LogTpPerformance(int jobId, int jobInputId, TpPerformanceTpEmulationType emulationType, int pages, string size, int resolutionX, int resolutionY, int totalTime);
        void LogRuiConnection(string agent, string platform, int viewportWidth, int viewportHeight, int screenWidth, int screenHeight, int nrOfConnectedPrinters, string language);
        void LogRuiForwardJob(string host);
        void LogRuiSubmitJob(string isAdvanced, int printerId, int nofCopies, string queueName, string jobName, string awfName, string generateTicket);
        void LogRuiDragAndDrop(int numberOfFiles, string fileName, int printerId, string queueName);
        void LogPpmlJobCreator(string creatorName, string hasError);
        void LogDpColorSettings(int jobRipId, int jobReceptionId, int jobInputId, string jobName, int pageNumber, string mediaFamily, string outputProfile, string simulationProfile, DpColorSettingsPaperSimulation paperSimulation, string deviceRgbInputProfile, Printqualitysettings.RenderingIntent deviceRgbRenderIntent, Printqualitysettings.OverruleEmbeddedProfileIntent overruleRgbProfile, string deviceCmykInputProfile, Printqualitysettings.RenderingIntent deviceCmykRenderIntent, Printqualitysettings.OverruleEmbeddedProfileIntent overruleCmykProfile, string spotColorMatching, string blackAndWhite, string blackPreservation, string cmykSaturationIntentIccCompliant, string pdfOverprintSimulation, string pdfxOutputIntent, Printqualitysettings.ForceBlackOverprint forceBlackOverprint, string imageSmoothing, Printqualitysettings.ImageMoireReduction imageMoireReduction, Printqualitysettings.BlackpointCompensation blackPointCompensation);
        void LogTpColorSettings(int jobRipId, int jobReceptionId, int jobInputId, string jobName, string setupName, int pageNumber, string mediaFamily, string outputProfile, string simulationProfile, TpColorSettingsPaperSimulation paperSimulation, string defaultRgbInputProfile, string defaultCmykInputProfile, Printqualitysettings.RenderingIntent defaultRenderIntent, string blackAndWhite, string ignoreTonerTransferCurve, string ignoreEmbeddedOutputProfile, string blackPreservation, string pdfAllToBlack, string pdfOverprintSimulation, Printqualitysettings.BlackpointCompensation blackPointCompensation, string micrMode);
        void LogJmfEnabled(int enabled);
        void LogJmfSubmitJob(string senderId, string agentName, string agentVersion);
        void LogJmfKnownDevices(string senderId, string agentName, string agentVersion, string jmfVersion);
        void LogMediaColorCalibration(string mediaFamily, string frontMeasurementsStripe1, string frontMeasurementsStripe2, string frontMeasurementsStripe3, string frontMeasurementsStripe4, string backMeasurementsStripe1, string backMeasurementsStripe2, string backMeasurementsStripe3, string backMeasurementsStripe4, string frontLabCyan, string frontLabMagenta, string frontLabYellow, string frontLabBlack, string backLabCyan, string backLabMagenta, string backLabYellow, string backLabBlack, string frontDtwCyan, string frontDtwMagenta, string frontDtwYellow, string frontDtwBlack, string backDtwCyan, string backDtwMagenta, string backDtwYellow, string backDtwBlack);
        void LogSystemState(SystemStateMainState systemState, SystemStateStateReason systemReason);
        /// <summary>
        /// The tests expect table ref 31. A value logged while the server is disconnected is sent
        /// after the next Connect, behind the new table definitions.
        /// </summary>
        void LogSystemMode(SystemModeSystemModeType systemMode);
        void LogCounterInfo(CounterInfoBillingCounterId counterId, int counterIdValue);
        void LogJobProgress(int jobId, int submissionTime, JobProgressJobState jobState, string mediaName, string mediaType, int mediaWidth, int mediaHeight, int mediaWeight, string mediaColor, int punchCount, int tabInclusive, int insert, int cycleLength, int sheetCount);
    }
}
