/*
 * Declares the notifications a subscriber receives: one CallbackLog method per IFlog Log method,
 * each with the same parameters in the same order. A client hands an implementation to
 * IFlog.RegisterCallback. The tests show that the arguments arrive typed as logged, so enums stay
 * enum values and a long stays a long. They also show that notifications run on the module's
 * active-object thread one at a time. A subscriber that blocks therefore holds back the work
 * queued behind it.
 */
using Printqualitysettings = Ixvera.IFace.Printqualitysettings;

namespace Ixvera.IFace.Flogi
{
    /// <summary>
    /// Handed in by a client through IFlog.RegisterCallback; gets every logged event with its typed
    /// arguments.
    /// </summary>
    public interface IFlogCallback
    {
        /// <summary>
        /// Mirrors LogSheetInfo. The tests check the file-name substitution outside research mode
        /// only on the line sent to the log server.
        /// </summary>
        void CallbackLogSheetInfo(string jobFileName, int jobId, int jobCount, int sheetInJobCount, int copyCount, int sheetInCopyCount, int ceiRequestId, string ceiSessionId, string ceiRequestStatus);
        void CallbackLogServiceAction(ServiceActionActionType action, ServiceActionActionState state, string testMri, string testName, string testType);
        void CallbackLogError(string errorCode, string mri, string type, string errorDetails, string dateTimeOfOccurrence, string counter, int jobMediaInfoAvailable, string mediaName, string mediaType, int mediaWidth, int mediaHeight, int mediaWeight, string mediaColor, int punchCount, int tabInclusive, int insert, int cycleLength);
        /// <summary>
        /// In the tests, a notification that is already running when UnregisterCallback is called
        /// is delivered, while one still queued behind it is not.
        /// </summary>
        void CallbackLogAlertLight(AlertLightState alertLightState);
        void CallbackLogScalableRipChangeOfConfiguration(string changes);
        /// <summary>
        /// The tests expect the fourteen arguments as objects equal to 7, 3, PreRip, 123456789012L
        /// and so on, so jobSize arrives boxed as a long and the enums as enum values, not as the
        /// strings sent to the log server.
        /// </summary>
        void CallbackLogRipPerformance(int jobId, int jobInputId, RipPerformanceRipType ripType, long jobSize, int spoolTime, RipPerformanceEmulationType emulationType, int pages, string size, int resolutionX, int resolutionY, int totalTime, int ripTime, int perceivedRipTime, int normalizedRipTime);
        void CallbackLogVdpDeliversetsPerRecord(int bundleId, int jobInputId, int maxDeliversetsPerRecord, int pagesPerRecord, int minPagesPerRecord, int maxPagesPerRecord, int copies);
        void CallbackLogJobScheduler(int jobId, int bundleId, int jobInputId, int calculatedTime, int realTime, int nrOfImages, int nrOfPlexitySwitches, int nrOfSizeSwitches, int nrOfColorSwitches, int nrOfTemperatureSwitches, int nrOfPrcSpdSwitches);
        void CallbackLogTpPerformance(int jobId, int jobInputId, TpPerformanceTpEmulationType emulationType, int pages, string size, int resolutionX, int resolutionY, int totalTime);
        void CallbackLogRuiConnection(string agent, string platform, int viewportWidth, int viewportHeight, int screenWidth, int screenHeight, int nrOfConnectedPrinters, string language);
        void CallbackLogRuiForwardJob(string host);
        void CallbackLogRuiSubmitJob(string isAdvanced, int printerId, int nofCopies, string queueName, string jobName, string awfName, string generateTicket);
        void CallbackLogRuiDragAndDrop(int numberOfFiles, string fileName, int printerId, string queueName);
        void CallbackLogPpmlJobCreator(string creatorName, string hasError);
        /// <summary>
        /// The Printqualitysettings enum types come through the alias above and are the same types
        /// that IFlog.LogDpColorSettings takes.
        /// </summary>
        void CallbackLogDpColorSettings(int jobRipId, int jobReceptionId, int jobInputId, string jobName, int pageNumber, string mediaFamily, string outputProfile, string simulationProfile, DpColorSettingsPaperSimulation paperSimulation, string deviceRgbInputProfile, Printqualitysettings.RenderingIntent deviceRgbRenderIntent, Printqualitysettings.OverruleEmbeddedProfileIntent overruleRgbProfile, string deviceCmykInputProfile, Printqualitysettings.RenderingIntent deviceCmykRenderIntent, Printqualitysettings.OverruleEmbeddedProfileIntent overruleCmykProfile, string spotColorMatching, string blackAndWhite, string blackPreservation, string cmykSaturationIntentIccCompliant, string pdfOverprintSimulation, string pdfxOutputIntent, Printqualitysettings.ForceBlackOverprint forceBlackOverprint, string imageSmoothing, Printqualitysettings.ImageMoireReduction imageMoireReduction, Printqualitysettings.BlackpointCompensation blackPointCompensation);
        void CallbackLogTpColorSettings(int jobRipId, int jobReceptionId, int jobInputId, string jobName, string setupName, int pageNumber, string mediaFamily, string outputProfile, string simulationProfile, TpColorSettingsPaperSimulation paperSimulation, string defaultRgbInputProfile, string defaultCmykInputProfile, Printqualitysettings.RenderingIntent defaultRenderIntent, string blackAndWhite, string ignoreTonerTransferCurve, string ignoreEmbeddedOutputProfile, string blackPreservation, string pdfAllToBlack, string pdfOverprintSimulation, Printqualitysettings.BlackpointCompensation blackPointCompensation, string micrMode);
        void CallbackLogJmfEnabled(int enabled);
        void CallbackLogJmfSubmitJob(string senderId, string agentName, string agentVersion);
        void CallbackLogJmfKnownDevices(string senderId, string agentName, string agentVersion, string jmfVersion);
        /// <summary>
        /// All twenty-five parameters are strings, so the measurements reach the subscriber in
        /// whatever text form the caller logged.
        /// </summary>
        void CallbackLogMediaColorCalibration(string mediaFamily, string frontMeasurementsStripe1, string frontMeasurementsStripe2, string frontMeasurementsStripe3, string frontMeasurementsStripe4, string backMeasurementsStripe1, string backMeasurementsStripe2, string backMeasurementsStripe3, string backMeasurementsStripe4, string frontLabCyan, string frontLabMagenta, string frontLabYellow, string frontLabBlack, string backLabCyan, string backLabMagenta, string backLabYellow, string backLabBlack, string frontDtwCyan, string frontDtwMagenta, string frontDtwYellow, string frontDtwBlack, string backDtwCyan, string backDtwMagenta, string backDtwYellow, string backDtwBlack);
        /// <summary>
        /// Receives the enum values that the log server gets as names, for example Printing and
        /// UserRequest.
        /// </summary>
        void CallbackLogSystemState(SystemStateMainState systemState, SystemStateStateReason systemReason);
        /// <summary>
        /// When logging is disabled, the tests expect no call here within a second of
        /// LogSystemMode.
        /// </summary>
        void CallbackLogSystemMode(SystemModeSystemModeType systemMode);
        void CallbackLogCounterInfo(CounterInfoBillingCounterId counterId, int counterIdValue);
        /// <summary>
        /// Its parameter list is identical to that of LogJobProgress, as with every pair in these
        /// two interfaces.
        /// </summary>
        void CallbackLogJobProgress(int jobId, int submissionTime, JobProgressJobState jobState, string mediaName, string mediaType, int mediaWidth, int mediaHeight, int mediaWeight, string mediaColor, int punchCount, int tabInclusive, int insert, int cycleLength, int sheetCount);
    }
}
