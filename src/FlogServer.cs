/*
 * Builds a fixed catalogue of 24 log event types, with ids 10 to 33, and exposes one Log method
 * per event. Each event has a name, a description and an ordered list of typed, optionally
 * sensitive arguments. The constructor fills the catalogue and passes it to a LogProcessor. The
 * Module phase overrides register the server with FlogConnector and connect the PersistClient,
 * then copy its enabled flag and log server settings into the LogProcessor, and undo both on the
 * way down. When the PersistClient is enabled, every Log method turns its parameters into strings
 * and schedules a write under its event id on the active object. If a callback is registered, it
 * also schedules a second delegate that hands the original typed values to that callback.
 */
using System;
using System.Collections.Generic;

using Ixvera.Proglibs.Dus;

using Ixvera.IFace.AO;
using Ixvera.IFace.Flogi;
using Ixvera.IFace.Pri2;
using Printqualitysettings = Ixvera.IFace.Printqualitysettings;


namespace Ixvera.Ctlrsvc.Flog
{
    /// <summary>
    /// Combines two roles. The overrides Init, Connect, Disconnect and Terminate manage
    /// registration and the connection of the persistence and log processing helpers. The public
    /// IFlog methods accept log events and callback registration at any time. A Log call only
    /// reaches the LogProcessor if mPersistClient.IsEnabled is true at the moment of the call.
    /// </summary>
    public class FlogServer : Module, IFlog
    {
        /// <summary>
        /// Created once in the constructor and never replaced. It wraps mInnerData and is handed to
        /// the LogProcessor. Every log write and every callback notification in this class is
        /// passed to its Schedule method as a delegate, never run directly on the caller's thread
        /// of control.
        /// </summary>
        private IActiveObject mActiveObject;
        /// <summary>
        /// Holds the InnerData instance wrapped by mActiveObject.CreateInner. InnerData declares no
        /// members, so this wrapper carries no data of its own.
        /// </summary>
        private Inner<InnerData> mInnerData;
        /// <summary>
        /// Event catalogue keyed by event id. Each key equals the id field of the descriptor stored
        /// under it. The Log method for that event passes the same number to mLogProcessor.log.
        /// Only the constructor writes to it, and it is complete before it is handed to the
        /// LogProcessor.
        /// </summary>
        private Dictionary<int, EventDescriptor> mMetadata;
        /// <summary>
        /// Gets the catalogue and the active object at construction. At Connect it also gets the
        /// enabled flag, log server address, port and table options from mPersistClient. The
        /// scheduled delegate of each Log method calls its log method with an event id and the list
        /// of string values.
        /// </summary>
        private LogProcessor mLogProcessor;
        /// <summary>
        /// Supplies the IsEnabled flag that gates every Log method, and the log server settings.
        /// Connect calls its Connect before reading any of those settings, so the order in Connect
        /// must be kept.
        /// </summary>
        private PersistClient mPersistClient;
        /// <summary>
        /// The single registered listener, or null when none is set. RegisterCallback asserts it is
        /// null before storing a new one, so at most one listener is kept. Each Log method reads it
        /// twice: once when deciding whether to schedule a notification, and again inside that
        /// delegate.
        /// </summary>
        private IFlogCallback mFlogCallback = null;

        public FlogServer()
        {
            // The active object must exist before the next line calls CreateInner on it, and
            // before the LogProcessor at the end of the constructor is given it. Moving this
            // creation later would leave both with a null reference.
            mActiveObject = ActiveObjectFactory.CreateActiveObject();
            mInnerData = mActiveObject.CreateInner<InnerData>(new InnerData());
            // Starts empty. The blocks below add one descriptor for each id from 10 to 33 in
            // increasing order, 24 in all. The finished dictionary is given to LogProcessor only
            // after the last block.
            mMetadata = new Dictionary<int, EventDescriptor>();

            // Every event block follows the same pattern. It creates the descriptor and sets name,
            // id and description. It gives the descriptor an empty argument list, appends one
            // ArgumentDescriptor per logged value, and stores the descriptor under its id. The id
            // set here, the dictionary key and the number LogSheetInfo passes to mLogProcessor.log
            // must all be 10.
            EventDescriptor event10 = new EventDescriptor();
            event10.name = "SheetInfo";
            event10.id = 10;
            event10.description = "Information for relating printed sheets back to their digital origins.";
            // A List keeps insertion order. LogSheetInfo adds its nine values in exactly this
            // order, so value n in its list lines up with argument n here. Adding, removing or
            // reordering an argument means changing the Log method, its logValues and its callback
            // call to match.
            event10.arguments = new List<ArgumentDescriptor>();

            // One local is reused for every argument of this event. Each reuse starts with a new
            // ArgumentDescriptor, so entries already added to the list keep their fields. Leaving
            // out a new would overwrite the previous entry and add the same object to the list
            // twice.
            ArgumentDescriptor argument0;

            argument0 = new ArgumentDescriptor();
            argument0.name = "JobFileName";
            argument0.type = "string";
            // An empty unit marks a value with no unit. Only the arguments of events 15 to 19 set
            // a unit, such as pages, pixel, dpi, ms, s or pixels.
            argument0.unit = "";
            // JobFileName is one of only three arguments in the catalogue flagged sensitive. The
            // other two are the JobName arguments of events 24 and 25. Every other argument,
            // including the JobName of event 21 and the FileName of event 22, sets sensitive to
            // false.
            argument0.sensitive = true;
            argument0.description = "Name of the file the sheet belongs to";
            event10.arguments.Add(argument0);

            argument0 = new ArgumentDescriptor();
            argument0.name = "JobId";
            // The type field is descriptive text, not a .NET type name. Int parameters are
            // described as integer and string parameters as string. The single long parameter in
            // the catalogue, JobSize of event 15, is described as long. Enum parameters use their
            // own lower-case type names.
            argument0.type = "integer";
            argument0.unit = "";
            argument0.sensitive = false;
            argument0.description = "Bundle_id (pbei) of the job the sheet belongs to. Note: jobs can be reordered so this is not incremental!";
            event10.arguments.Add(argument0);

            argument0 = new ArgumentDescriptor();
            argument0.name = "JobCount";
            argument0.type = "integer";
            argument0.unit = "";
            argument0.sensitive = false;
            argument0.description = "Whenever a new job is started (first prepare request sent for this job) towards ESW this counter is increased. Counting restarts at controller start.";
            event10.arguments.Add(argument0);

            argument0 = new ArgumentDescriptor();
            argument0.name = "SheetInJobCount";
            argument0.type = "integer";
            argument0.unit = "";
            argument0.sensitive = false;
            argument0.description = "Index of the sheet, since the start of the job. Counting restarts at job start.";
            event10.arguments.Add(argument0);

            argument0 = new ArgumentDescriptor();
            argument0.name = "CopyCount";
            argument0.type = "integer";
            argument0.unit = "";
            argument0.sensitive = false;
            argument0.description = "Whenever a new copy inside a job is started towards ESW this counter is increased. Counting restarts at job start.";
            event10.arguments.Add(argument0);

            argument0 = new ArgumentDescriptor();
            argument0.name = "SheetInCopyCount";
            argument0.type = "integer";
            argument0.unit = "";
            argument0.sensitive = false;
            argument0.description = "Index of the sheet, since the start of the copy. Counting restarts at copy start (thus, when sending the prepare request related to 'start of copy').";
            event10.arguments.Add(argument0);

            argument0 = new ArgumentDescriptor();
            argument0.name = "CeiRequestId";
            argument0.type = "integer";
            argument0.unit = "";
            argument0.sensitive = false;
            argument0.description = "ID as used in the communication PRISMAsync - ESW for this sheet.";
            event10.arguments.Add(argument0);

            argument0 = new ArgumentDescriptor();
            argument0.name = "CeiSessionId";
            // CeiSessionId reaches LogSheetInfo as a ready-made string. The method logs whatever
            // text it receives and does not build the hexadecimal four-part form itself, so the
            // formatting rule in the description is up to the caller.
            argument0.type = "string";
            argument0.unit = "";
            argument0.sensitive = false;
            argument0.description = "Makes request ids unique (every ESW communication session has a unique session id). Logged in hexadecimal form (each part fixed width of 8 characters): [SessionIdPart1]-[SessionIdPart2]-[SessionIdPart3]-[SessionIdPart4].";
            event10.arguments.Add(argument0);

            argument0 = new ArgumentDescriptor();
            argument0.name = "CeiRequestStatus";
            argument0.type = "string";
            argument0.unit = "";
            argument0.sensitive = false;
            argument0.description = "Result of the print request as communicated by ESW. Direct 'toString' of the cei result. Can be used to filter out failed sheets.";
            event10.arguments.Add(argument0);

            // Storing through the indexer replaces any descriptor already under the same key
            // instead of throwing. A block copied with an unchanged number would therefore
            // silently discard the earlier event.
            mMetadata[10] = event10;

            // Event 11 has five arguments. The first two use the enum-style type names action_type
            // and action_state. LogServiceAction fills them from ServiceActionActionType and
            // ServiceActionActionState values through ToString. The logged text is the member
            // name, or the numeric value as text if the value matches no member.
            EventDescriptor event11 = new EventDescriptor();
            event11.name = "ServiceAction";
            event11.id = 11;
            event11.description = "Information about the duration of service actions and performed tests.";
            event11.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument1;

            argument1 = new ArgumentDescriptor();
            argument1.name = "Action";
            argument1.type = "action_type";
            argument1.unit = "";
            argument1.sensitive = false;
            argument1.description = "Type of action, e.g. KOM/SDS/Test";
            event11.arguments.Add(argument1);

            argument1 = new ArgumentDescriptor();
            argument1.name = "State";
            argument1.type = "action_state";
            argument1.unit = "";
            argument1.sensitive = false;
            argument1.description = "State of action, e.g. started/stopped";
            event11.arguments.Add(argument1);

            argument1 = new ArgumentDescriptor();
            // The three test fields have no optional marker. LogServiceAction calls ToString on
            // each, so callers must pass non-null strings even when no test applies. A null throws
            // before anything is scheduled.
            argument1.name = "TestMri";
            argument1.type = "string";
            argument1.unit = "";
            argument1.sensitive = false;
            argument1.description = "MRI path of the test (if applicable)";
            event11.arguments.Add(argument1);

            argument1 = new ArgumentDescriptor();
            argument1.name = "TestName";
            argument1.type = "string";
            argument1.unit = "";
            argument1.sensitive = false;
            argument1.description = "Name of the test (if applicable)";
            event11.arguments.Add(argument1);

            argument1 = new ArgumentDescriptor();
            argument1.name = "TestType";
            argument1.type = "string";
            argument1.unit = "";
            argument1.sensitive = false;
            argument1.description = "Type of the test (if applicable)";
            event11.arguments.Add(argument1);

            mMetadata[11] = event11;

            // Event 12 holds 17 arguments: six strings describing the error, the
            // JobMediaInfoAvailable flag, then ten media fields. LogError takes 17 parameters and
            // adds them to its list in this same order.
            EventDescriptor event12 = new EventDescriptor();
            event12.name = "Error";
            event12.id = 12;
            event12.description = "Information about the occurred error.";
            event12.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument2;

            argument2 = new ArgumentDescriptor();
            argument2.name = "ErrorCode";
            argument2.type = "string";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Csn of the error";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            argument2.name = "Mri";
            argument2.type = "string";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Service mri of the error";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            argument2.name = "Type";
            argument2.type = "string";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Type of error, e.e. warning, MRE, etc.";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            argument2.name = "ErrorDetails";
            argument2.type = "string";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Details of the error";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            // DateTimeOfOccurrence and Counter are strings already formatted by the caller.
            // Nothing in this class parses, checks or reformats them before they are logged.
            argument2.name = "DateTimeOfOccurrence";
            argument2.type = "string";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Date and time of error occurrence.";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            argument2.name = "Counter";
            argument2.type = "string";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Total counter value at occurrence of error";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            // Logged as the decimal text of an int, so 0 becomes "0" and 1 becomes "1". LogError
            // does not read the flag: the ten media values that follow are logged whatever it
            // says, and the reader of the log decides whether to trust them.
            argument2.name = "JobMediaInfoAvailable";
            argument2.type = "integer";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Indicates if the job media info (parameters below) are valid, 0 means invalid and 1 means valid";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            argument2.name = "MediaName";
            argument2.type = "string";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Commercial name or ordering name";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            argument2.name = "MediaType";
            argument2.type = "string";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Material of which the media is made";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            // The rule that width never exceeds height is stated only in this description.
            // LogError and LogJobProgress log width and height exactly as passed, with no check or
            // swap.
            argument2.name = "MediaWidth";
            argument2.type = "integer";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Indicates the media width. MediaWidth is always smaller than or equal to MediaHeight";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            argument2.name = "MediaHeight";
            argument2.type = "integer";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Indicates the media height. MediaHeight is always larger than or equal to MediaWidth";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            argument2.name = "MediaWeight";
            argument2.type = "integer";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Indicates the media weight";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            argument2.name = "MediaColor";
            argument2.type = "string";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Indicate the colour appearance of the media";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            argument2.name = "PunchCount";
            argument2.type = "integer";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Indicates how many holes are prepunched in the sheets of the media";
            event12.arguments.Add(argument2);

            // TabInclusive and Insert are int parameters, logged as their decimal text. Any int
            // value is accepted, not only the states the descriptions speak of.
            argument2 = new ArgumentDescriptor();
            argument2.name = "TabInclusive";
            argument2.type = "integer";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Describes whether the media has tab edges attached to the main body.";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            argument2.name = "Insert";
            argument2.type = "integer";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Indicates if the media is insert media (i.e. cannot be printed) or not";
            event12.arguments.Add(argument2);

            argument2 = new ArgumentDescriptor();
            argument2.name = "CycleLength";
            argument2.type = "integer";
            argument2.unit = "";
            argument2.sensitive = false;
            argument2.description = "Indicates set size of cyclic media";
            event12.arguments.Add(argument2);

            // The ten media arguments from MediaName to CycleLength appear again with the same
            // names, types and order in event 33. LogError and LogJobProgress add them to their
            // lists in the same sequence.
            mMetadata[12] = event12;

            // Single-argument event. LogAlertLight logs the ToString text of its AlertLightState
            // value under the type name state.
            EventDescriptor event13 = new EventDescriptor();
            event13.name = "AlertLight";
            event13.id = 13;
            event13.description = "Changes in the state of the alert light.";
            event13.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument3;

            argument3 = new ArgumentDescriptor();
            argument3.name = "AlertLightState";
            argument3.type = "state";
            argument3.unit = "";
            argument3.sensitive = false;
            argument3.description = "State of the alert light";
            event13.arguments.Add(argument3);

            mMetadata[13] = event13;

            // Changes is logged as one string. Any list of added or removed units must be joined
            // into that text by the caller, since LogScalableRipChangeOfConfiguration passes it on
            // unchanged.
            EventDescriptor event14 = new EventDescriptor();
            event14.name = "ScalableRipChangeOfConfiguration";
            event14.id = 14;
            event14.description = "When the configuration changes, it contains new/removed RipUnits in the setup";
            event14.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument4;

            argument4 = new ArgumentDescriptor();
            argument4.name = "Changes";
            argument4.type = "string";
            argument4.unit = "";
            argument4.sensitive = false;
            argument4.description = "contains newly connected and/or RipUnits that are no longer connected";
            event14.arguments.Add(argument4);

            mMetadata[14] = event14;

            // Event 15 has 14 arguments. JobSize is the only long in the catalogue. RipType and
            // EmulationType come from enums and are logged by member name. LogRipPerformance adds
            // the values in exactly this order.
            EventDescriptor event15 = new EventDescriptor();
            event15.name = "RipPerformance";
            event15.id = 15;
            event15.description = "Time it takes to rip job";
            event15.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument5;

            argument5 = new ArgumentDescriptor();
            argument5.name = "JobId";
            argument5.type = "integer";
            argument5.unit = "";
            argument5.sensitive = false;
            argument5.description = "TBD";
            event15.arguments.Add(argument5);

            argument5 = new ArgumentDescriptor();
            argument5.name = "JobInputId";
            argument5.type = "integer";
            argument5.unit = "";
            argument5.sensitive = false;
            argument5.description = "input (pfei) identifier for the job (stable between re-rips)";
            event15.arguments.Add(argument5);

            argument5 = new ArgumentDescriptor();
            argument5.name = "RipType";
            argument5.type = "rip_type";
            argument5.unit = "";
            argument5.sensitive = false;
            argument5.description = "RIP type to uniquely identify pre-rip and jit-rip logging for the same job";
            event15.arguments.Add(argument5);

            argument5 = new ArgumentDescriptor();
            argument5.name = "JobSize";
            argument5.type = "long";
            argument5.unit = "";
            argument5.sensitive = false;
            argument5.description = "TBD";
            event15.arguments.Add(argument5);

            argument5 = new ArgumentDescriptor();
            argument5.name = "SpoolTime";
            argument5.type = "integer";
            argument5.unit = "";
            argument5.sensitive = false;
            argument5.description = "TBD";
            event15.arguments.Add(argument5);

            argument5 = new ArgumentDescriptor();
            argument5.name = "EmulationType";
            argument5.type = "emulation_type";
            argument5.unit = "";
            argument5.sensitive = false;
            argument5.description = "TBD";
            event15.arguments.Add(argument5);

            argument5 = new ArgumentDescriptor();
            argument5.name = "Pages";
            argument5.type = "integer";
            argument5.unit = "pages";
            argument5.sensitive = false;
            argument5.description = "TBD";
            event15.arguments.Add(argument5);

            // Size is a string even though its unit is pixel. The caller decides how both
            // dimensions are written into that single text.
            argument5 = new ArgumentDescriptor();
            argument5.name = "Size";
            argument5.type = "string";
            argument5.unit = "pixel";
            argument5.sensitive = false;
            argument5.description = "TBD";
            event15.arguments.Add(argument5);

            argument5 = new ArgumentDescriptor();
            argument5.name = "ResolutionX";
            argument5.type = "integer";
            argument5.unit = "dpi";
            argument5.sensitive = false;
            argument5.description = "TBD";
            event15.arguments.Add(argument5);

            argument5 = new ArgumentDescriptor();
            argument5.name = "ResolutionY";
            argument5.type = "integer";
            argument5.unit = "dpi";
            argument5.sensitive = false;
            argument5.description = "TBD";
            event15.arguments.Add(argument5);

            // The four timing arguments from TotalTime to NormalizedRipTime are ints in
            // milliseconds. An int holds at most 2,147,483,647 ms, which is about 24.8 days.
            argument5 = new ArgumentDescriptor();
            argument5.name = "TotalTime";
            argument5.type = "integer";
            argument5.unit = "ms";
            argument5.sensitive = false;
            argument5.description = "For jit-rip this is the total time the job is handled by the RIP (including job overlap related start delay). For pre-rip this is the pre-rip time.";
            event15.arguments.Add(argument5);

            argument5 = new ArgumentDescriptor();
            argument5.name = "RipTime";
            argument5.type = "integer";
            argument5.unit = "ms";
            argument5.sensitive = false;
            argument5.description = "The overall RIP time. Also counts any delay caused by PDF conversion (jit-rip only)";
            event15.arguments.Add(argument5);

            argument5 = new ArgumentDescriptor();
            argument5.name = "PerceivedRipTime";
            argument5.type = "integer";
            argument5.unit = "ms";
            argument5.sensitive = false;
            argument5.description = " Riptime as perceived in the LUI, time between previous job ripped until this job is ripped (jit-rip only)";
            event15.arguments.Add(argument5);

            argument5 = new ArgumentDescriptor();
            argument5.name = "NormalizedRipTime";
            argument5.type = "integer";
            argument5.unit = "ms";
            argument5.sensitive = false;
            argument5.description = "Sum of RIP times of all the drip clients (jit-rip only)";
            event15.arguments.Add(argument5);

            mMetadata[15] = event15;

            // Event 16 names the job by BundleId and JobInputId, then logs five counts.
            // LogVdpDeliversetsPerRecord takes seven ints in this order.
            EventDescriptor event16 = new EventDescriptor();
            event16.name = "VdpDeliversetsPerRecord";
            event16.id = 16;
            event16.description = "Number of deliver sets per record";
            event16.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument6;

            argument6 = new ArgumentDescriptor();
            argument6.name = "BundleId";
            argument6.type = "integer";
            argument6.unit = "";
            argument6.sensitive = false;
            argument6.description = "bundle (pbei) identifier of job for which data is logged";
            event16.arguments.Add(argument6);

            argument6 = new ArgumentDescriptor();
            argument6.name = "JobInputId";
            argument6.type = "integer";
            argument6.unit = "";
            argument6.sensitive = false;
            argument6.description = "input (pfei) identifier for the job (stable between re-rips)";
            event16.arguments.Add(argument6);

            argument6 = new ArgumentDescriptor();
            argument6.name = "MaxDeliversetsPerRecord";
            argument6.type = "integer";
            argument6.unit = "deliversetsPerRecord";
            argument6.sensitive = false;
            argument6.description = "TBD";
            event16.arguments.Add(argument6);

            argument6 = new ArgumentDescriptor();
            argument6.name = "PagesPerRecord";
            argument6.type = "integer";
            argument6.unit = "pages";
            argument6.sensitive = false;
            argument6.description = "TBD";
            event16.arguments.Add(argument6);

            argument6 = new ArgumentDescriptor();
            argument6.name = "MinPagesPerRecord";
            argument6.type = "integer";
            argument6.unit = "pages";
            argument6.sensitive = false;
            argument6.description = "TBD";
            event16.arguments.Add(argument6);

            argument6 = new ArgumentDescriptor();
            argument6.name = "MaxPagesPerRecord";
            argument6.type = "integer";
            argument6.unit = "pages";
            argument6.sensitive = false;
            argument6.description = "TBD";
            event16.arguments.Add(argument6);

            argument6 = new ArgumentDescriptor();
            argument6.name = "Copies";
            argument6.type = "integer";
            argument6.unit = "copies";
            argument6.sensitive = false;
            argument6.description = "TBD";
            event16.arguments.Add(argument6);

            mMetadata[16] = event16;

            // Event 17 has 11 integer arguments: three job identifiers, two running times and six
            // switch counts. LogJobScheduler takes them as ints in the same order.
            EventDescriptor event17 = new EventDescriptor();
            event17.name = "JobScheduler";
            event17.id = 17;
            event17.description = "Information about the duration of jobs and the number of switches.";
            event17.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument7;

            argument7 = new ArgumentDescriptor();
            argument7.name = "JobId";
            argument7.type = "integer";
            argument7.unit = "";
            argument7.sensitive = false;
            argument7.description = "Job (account)id of job for which data is logged";
            event17.arguments.Add(argument7);

            argument7 = new ArgumentDescriptor();
            argument7.name = "BundleId";
            argument7.type = "integer";
            argument7.unit = "";
            argument7.sensitive = false;
            argument7.description = "bundle (pbei) identifier of job for which data is logged";
            event17.arguments.Add(argument7);

            argument7 = new ArgumentDescriptor();
            argument7.name = "JobInputId";
            argument7.type = "integer";
            argument7.unit = "";
            argument7.sensitive = false;
            argument7.description = "input (pfei) identifier for the job (stable between re-rips)";
            event17.arguments.Add(argument7);

            argument7 = new ArgumentDescriptor();
            argument7.name = "CalculatedTime";
            argument7.type = "integer";
            // Both times of event 17 are in seconds, unlike the millisecond timings of events 15
            // and 18. A value compared across those events needs a factor of 1000, for example 90
            // s against 90000 ms.
            argument7.unit = "s";
            argument7.sensitive = false;
            argument7.description = "Calculated running time of job";
            event17.arguments.Add(argument7);

            argument7 = new ArgumentDescriptor();
            argument7.name = "RealTime";
            argument7.type = "integer";
            argument7.unit = "s";
            argument7.sensitive = false;
            argument7.description = "Actual running time of job";
            event17.arguments.Add(argument7);

            argument7 = new ArgumentDescriptor();
            argument7.name = "NrOfImages";
            argument7.type = "integer";
            argument7.unit = "";
            argument7.sensitive = false;
            argument7.description = "Nr of images in this job";
            event17.arguments.Add(argument7);

            argument7 = new ArgumentDescriptor();
            argument7.name = "NrOfPlexitySwitches";
            argument7.type = "integer";
            argument7.unit = "";
            argument7.sensitive = false;
            argument7.description = "Nr of plexity switches in this job";
            event17.arguments.Add(argument7);

            argument7 = new ArgumentDescriptor();
            argument7.name = "NrOfSizeSwitches";
            argument7.type = "integer";
            argument7.unit = "";
            argument7.sensitive = false;
            argument7.description = "Nr of size switches in this job";
            event17.arguments.Add(argument7);

            argument7 = new ArgumentDescriptor();
            argument7.name = "NrOfColorSwitches";
            argument7.type = "integer";
            argument7.unit = "";
            argument7.sensitive = false;
            argument7.description = "Nr of color switches in this job";
            event17.arguments.Add(argument7);

            argument7 = new ArgumentDescriptor();
            argument7.name = "NrOfTemperatureSwitches";
            argument7.type = "integer";
            argument7.unit = "";
            argument7.sensitive = false;
            argument7.description = "Nr of temperature switches in this job";
            event17.arguments.Add(argument7);

            argument7 = new ArgumentDescriptor();
            argument7.name = "NrOfPrcSpdSwitches";
            argument7.type = "integer";
            argument7.unit = "";
            argument7.sensitive = false;
            argument7.description = "Nr of process speed switches in this job";
            event17.arguments.Add(argument7);

            mMetadata[17] = event17;

            // Event 18 repeats part of event 15's layout: job ids, emulation type, pages, size,
            // resolution and total time. It has no RipType, JobSize, SpoolTime or split timings.
            // Its emulation type uses the separate type name tp_emulation_type, matching a
            // different enum parameter.
            EventDescriptor event18 = new EventDescriptor();
            event18.name = "TpPerformance";
            event18.id = 18;
            event18.description = "Time it takes to rip a tp job, while also printing";
            event18.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument8;

            argument8 = new ArgumentDescriptor();
            argument8.name = "JobId";
            argument8.type = "integer";
            argument8.unit = "";
            argument8.sensitive = false;
            argument8.description = "TBD";
            event18.arguments.Add(argument8);

            argument8 = new ArgumentDescriptor();
            argument8.name = "JobInputId";
            argument8.type = "integer";
            argument8.unit = "";
            argument8.sensitive = false;
            argument8.description = "input (pfei) identifier for the job (stable between re-rips)";
            event18.arguments.Add(argument8);

            argument8 = new ArgumentDescriptor();
            argument8.name = "EmulationType";
            argument8.type = "tp_emulation_type";
            argument8.unit = "";
            argument8.sensitive = false;
            argument8.description = "TBD";
            event18.arguments.Add(argument8);

            argument8 = new ArgumentDescriptor();
            argument8.name = "Pages";
            argument8.type = "integer";
            argument8.unit = "pages";
            argument8.sensitive = false;
            argument8.description = "TBD";
            event18.arguments.Add(argument8);

            argument8 = new ArgumentDescriptor();
            argument8.name = "Size";
            argument8.type = "string";
            argument8.unit = "pixel";
            argument8.sensitive = false;
            argument8.description = "TBD";
            event18.arguments.Add(argument8);

            argument8 = new ArgumentDescriptor();
            argument8.name = "ResolutionX";
            argument8.type = "integer";
            argument8.unit = "dpi";
            argument8.sensitive = false;
            argument8.description = "TBD";
            event18.arguments.Add(argument8);

            argument8 = new ArgumentDescriptor();
            argument8.name = "ResolutionY";
            argument8.type = "integer";
            argument8.unit = "dpi";
            argument8.sensitive = false;
            argument8.description = "TBD";
            event18.arguments.Add(argument8);

            argument8 = new ArgumentDescriptor();
            argument8.name = "TotalTime";
            argument8.type = "integer";
            argument8.unit = "ms";
            argument8.sensitive = false;
            argument8.description = "TBD";
            event18.arguments.Add(argument8);

            mMetadata[18] = event18;

            // Event 19 has eight arguments. LogRuiConnection logs agent, platform and language as
            // text, and the two viewport sizes, two screen sizes and printer count as decimal
            // ints.
            EventDescriptor event19 = new EventDescriptor();
            event19.name = "RuiConnection";
            event19.id = 19;
            event19.description = "type of connection the rui client runs on";
            event19.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument9;

            argument9 = new ArgumentDescriptor();
            argument9.name = "Agent";
            argument9.type = "string";
            argument9.unit = "";
            argument9.sensitive = false;
            argument9.description = "user agent (the browser)";
            event19.arguments.Add(argument9);

            argument9 = new ArgumentDescriptor();
            argument9.name = "Platform";
            argument9.type = "string";
            argument9.unit = "";
            argument9.sensitive = false;
            argument9.description = "platform of the browser";
            event19.arguments.Add(argument9);

            argument9 = new ArgumentDescriptor();
            argument9.name = "ViewportWidth";
            argument9.type = "integer";
            argument9.unit = "pixels";
            argument9.sensitive = false;
            argument9.description = "width of the viewport";
            event19.arguments.Add(argument9);

            argument9 = new ArgumentDescriptor();
            argument9.name = "ViewportHeight";
            argument9.type = "integer";
            argument9.unit = "pixels";
            argument9.sensitive = false;
            argument9.description = "height of the viewport";
            event19.arguments.Add(argument9);

            argument9 = new ArgumentDescriptor();
            argument9.name = "ScreenWidth";
            argument9.type = "integer";
            argument9.unit = "pixels";
            argument9.sensitive = false;
            argument9.description = "width of the screen of the system where the browser runs";
            event19.arguments.Add(argument9);

            argument9 = new ArgumentDescriptor();
            argument9.name = "ScreenHeight";
            argument9.type = "integer";
            argument9.unit = "pixels";
            argument9.sensitive = false;
            argument9.description = "height of the screen of the system where the browser runs";
            event19.arguments.Add(argument9);

            argument9 = new ArgumentDescriptor();
            argument9.name = "NrOfConnectedPrinters";
            argument9.type = "integer";
            argument9.unit = "";
            argument9.sensitive = false;
            argument9.description = "number of printers directly observed";
            event19.arguments.Add(argument9);

            argument9 = new ArgumentDescriptor();
            argument9.name = "Language";
            argument9.type = "string";
            argument9.unit = "";
            argument9.sensitive = false;
            argument9.description = "language set for the rui client";
            event19.arguments.Add(argument9);

            mMetadata[19] = event19;

            // Single string argument. LogRuiForwardJob logs the host text exactly as given.
            EventDescriptor event20 = new EventDescriptor();
            event20.name = "RuiForwardJob";
            event20.id = 20;
            event20.description = "When the forward action is used on remote manager";
            event20.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument10;

            argument10 = new ArgumentDescriptor();
            argument10.name = "Host";
            argument10.type = "string";
            argument10.unit = "";
            argument10.sensitive = false;
            argument10.description = "the host to which is forwarded";
            event20.arguments.Add(argument10);

            mMetadata[20] = event20;

            // IsAdvanced and GenerateTicket are typed string rather than integer. Whatever
            // spelling of true or false the caller passes is logged as is; LogRuiSubmitJob does
            // not convert it.
            EventDescriptor event21 = new EventDescriptor();
            event21.name = "RuiSubmitJob";
            event21.id = 21;
            event21.description = "job submissions from remote manager";
            event21.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument11;

            argument11 = new ArgumentDescriptor();
            argument11.name = "IsAdvanced";
            argument11.type = "string";
            argument11.unit = "";
            argument11.sensitive = false;
            argument11.description = "whether direct edit after submit is done";
            event21.arguments.Add(argument11);

            argument11 = new ArgumentDescriptor();
            argument11.name = "PrinterId";
            argument11.type = "integer";
            argument11.unit = "";
            argument11.sensitive = false;
            argument11.description = "the printer id to where submit is done";
            event21.arguments.Add(argument11);

            argument11 = new ArgumentDescriptor();
            argument11.name = "NofCopies";
            argument11.type = "integer";
            argument11.unit = "";
            argument11.sensitive = false;
            argument11.description = "number of copies when submitting";
            event21.arguments.Add(argument11);

            argument11 = new ArgumentDescriptor();
            argument11.name = "QueueName";
            argument11.type = "string";
            argument11.unit = "";
            argument11.sensitive = false;
            argument11.description = "the queue to where the job will end up in";
            event21.arguments.Add(argument11);

            argument11 = new ArgumentDescriptor();
            argument11.name = "JobName";
            argument11.type = "string";
            argument11.unit = "";
            argument11.sensitive = false;
            argument11.description = "job name submitted";
            event21.arguments.Add(argument11);

            argument11 = new ArgumentDescriptor();
            argument11.name = "AwfName";
            argument11.type = "string";
            argument11.unit = "";
            argument11.sensitive = false;
            argument11.description = "awf chosen";
            event21.arguments.Add(argument11);

            argument11 = new ArgumentDescriptor();
            argument11.name = "GenerateTicket";
            argument11.type = "string";
            argument11.unit = "";
            argument11.sensitive = false;
            argument11.description = "true if a ticket must be generated, false for as in file";
            event21.arguments.Add(argument11);

            mMetadata[21] = event21;

            // Four arguments in the order LogRuiDragAndDrop adds them: file count, file name,
            // printer id and queue name.
            EventDescriptor event22 = new EventDescriptor();
            event22.name = "RuiDragAndDrop";
            event22.id = 22;
            event22.description = "when files are drag and dropped";
            event22.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument12;

            argument12 = new ArgumentDescriptor();
            argument12.name = "NumberOfFiles";
            argument12.type = "integer";
            argument12.unit = "";
            argument12.sensitive = false;
            argument12.description = "the number of files hold in the DnD";
            event22.arguments.Add(argument12);

            argument12 = new ArgumentDescriptor();
            argument12.name = "FileName";
            argument12.type = "string";
            argument12.unit = "";
            argument12.sensitive = false;
            argument12.description = "file name submitted";
            event22.arguments.Add(argument12);

            argument12 = new ArgumentDescriptor();
            argument12.name = "PrinterId";
            argument12.type = "integer";
            argument12.unit = "";
            argument12.sensitive = false;
            argument12.description = "the printer id to where DnD is done";
            event22.arguments.Add(argument12);

            argument12 = new ArgumentDescriptor();
            argument12.name = "QueueName";
            argument12.type = "string";
            argument12.unit = "";
            argument12.sensitive = false;
            argument12.description = "the queue of the DnD targets";
            event22.arguments.Add(argument12);

            mMetadata[22] = event22;

            // HasError is typed string, not integer. The text the caller passes is logged without
            // conversion to a flag.
            EventDescriptor event23 = new EventDescriptor();
            event23.name = "PpmlJobCreator";
            event23.id = 23;
            event23.description = "Logs the creation tool of a ripped ppml job an if there was an error or not";
            event23.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument13;

            argument13 = new ArgumentDescriptor();
            argument13.name = "CreatorName";
            argument13.type = "string";
            argument13.unit = "";
            argument13.sensitive = false;
            argument13.description = "producer name";
            event23.arguments.Add(argument13);

            argument13 = new ArgumentDescriptor();
            argument13.name = "HasError";
            argument13.type = "string";
            argument13.unit = "";
            argument13.sensitive = false;
            argument13.description = "if job has an error";
            event23.arguments.Add(argument13);

            mMetadata[23] = event23;

            // Event 24 has 25 arguments, as does event 29. Seven use type names starting with
            // printqualitysettings, and PaperSimulation uses paper_simulation. These match the
            // eight enum parameters of LogDpColorSettings, which are logged through ToString.
            EventDescriptor event24 = new EventDescriptor();
            event24.name = "DpColorSettings";
            event24.id = 24;
            event24.description = "Logs the color settings that were used to rip a job";
            event24.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument14;

            // The list opens with three separate integer ids. LogDpColorSettings takes them as
            // jobRipId, jobReceptionId and jobInputId in that order. All three are int, so
            // swapping two at a call site still compiles and logs them under the wrong names.
            argument14 = new ArgumentDescriptor();
            argument14.name = "JobRipId";
            argument14.type = "integer";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "an identifier for the ripped job (differs between re-rips); a single job may consist of multiple sets of color settings";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "JobReceptionId";
            argument14.type = "integer";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "an identifier for the received job (stable between re-rips)";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "JobInputId";
            argument14.type = "integer";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "input (pfei) identifier for the job (stable between re-rips)";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "JobName";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = true;
            argument14.description = "the name of the job";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "PageNumber";
            argument14.type = "integer";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "the number of the first page of the range to which the settings apply";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "MediaFamily";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "name of the media family";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "OutputProfile";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "name of the output profile attached to the media family";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "SimulationProfile";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "name of the simulation profile in case of a composite output profile";
            event24.arguments.Add(argument14);

            // paper_simulation is the type name for the DpColorSettingsPaperSimulation parameter.
            // Event 25 uses the same name for TpColorSettingsPaperSimulation, a different .NET
            // type, so the type name alone does not tell the two enums apart.
            argument14 = new ArgumentDescriptor();
            argument14.name = "PaperSimulation";
            argument14.type = "paper_simulation";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "whether paper simulation was enabled in case a simulation profile was attached to an output profile";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "DeviceRgbInputProfile";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "name of the selected DeviceRGB input profile";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "DeviceRgbRenderIntent";
            argument14.type = "printqualitysettings.rendering_intent";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "the rendering intent selected for DeviceRGB";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "OverruleRgbProfile";
            argument14.type = "printqualitysettings.overrule_embedded_profile_intent";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "whether the selected DeviceRGB input profile overrules embedded profiles";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "DeviceCmykInputProfile";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "name of the selected DeviceCMYK input profile";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "DeviceCmykRenderIntent";
            argument14.type = "printqualitysettings.rendering_intent";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "the rendering intent selected for DeviceCMYK";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "OverruleCmykProfile";
            argument14.type = "printqualitysettings.overrule_embedded_profile_intent";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "whether the selected DeviceCMYK input profile overrules embedded profiles";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "SpotColorMatching";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "whether spot color matching is enabled";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "BlackAndWhite";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "whether black and white printing was requested";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "BlackPreservation";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "whether black preservation was requested";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "CmykSaturationIntentIccCompliant";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "whether cmyk saturation intent must be ICC compliant";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "PdfOverprintSimulation";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "whether PDF overprint simulation was enabled";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "PdfxOutputIntent";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "whether the PDF/X output intent is used (if present)";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "ForceBlackOverprint";
            argument14.type = "printqualitysettings.force_black_overprint";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "the force black overprint setting";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "ImageSmoothing";
            argument14.type = "string";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "whether image smoothing is enabled";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "ImageMoireReduction";
            argument14.type = "printqualitysettings.image_moire_reduction";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "whether image smoothing is enabled";
            event24.arguments.Add(argument14);

            argument14 = new ArgumentDescriptor();
            argument14.name = "BlackPointCompensation";
            argument14.type = "printqualitysettings.blackpoint_compensation";
            argument14.unit = "";
            argument14.sensitive = false;
            argument14.description = "the type of black point compensation used";
            event24.arguments.Add(argument14);

            mMetadata[24] = event24;

            // Event 25 has 21 arguments. Compared with event 24 it adds SetupName after JobName.
            // It logs default RGB and CMYK input profiles and a single default rendering intent
            // instead of per-colour-space profiles, intents and overrule settings.
            EventDescriptor event25 = new EventDescriptor();
            event25.name = "TpColorSettings";
            event25.id = 25;
            event25.description = "Logs the tp color settings that were used to rip a job";
            event25.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument15;

            argument15 = new ArgumentDescriptor();
            argument15.name = "JobRipId";
            argument15.type = "integer";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "an identifier for the ripped job; a single job may consist of multiple sets of color settings";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "JobReceptionId";
            argument15.type = "integer";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "an identifier for the received job";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "JobInputId";
            argument15.type = "integer";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "input (pfei) identifier for the job (stable between re-rips)";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "JobName";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = true;
            argument15.description = "the name of the job";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "SetupName";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "the name of the active setup";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "PageNumber";
            argument15.type = "integer";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "the number of the first page of the range to which the settings apply";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "MediaFamily";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "name of the media family";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "OutputProfile";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "name of the output profile attached to the media family";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "SimulationProfile";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "name of the simulation profile in case of a composite output profile";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "PaperSimulation";
            argument15.type = "paper_simulation";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "whether paper simulation was enabled in case a simulation profile was attached to an output profile";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "DefaultRgbInputProfile";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "name of the default DeviceRGB input profile";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "DefaultCmykInputProfile";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "name of the default DeviceCMYK input profile";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "DefaultRenderIntent";
            argument15.type = "printqualitysettings.rendering_intent";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "the default rendering intent";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "BlackAndWhite";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "whether black and white printing was requested";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "IgnoreTonerTransferCurve";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "whether embedded toner transfer curves must be ignored";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "IgnoreEmbeddedOutputProfile";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "whether embedded output profiles must be ignored";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "BlackPreservation";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "whether black preservation is enabled";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "PdfAllToBlack";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "whether PDF all to black is enabled";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "PdfOverprintSimulation";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "whether PDF overprint simulation was enabled";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "BlackPointCompensation";
            argument15.type = "printqualitysettings.blackpoint_compensation";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "the type of black point compensation used";
            event25.arguments.Add(argument15);

            argument15 = new ArgumentDescriptor();
            argument15.name = "MicrMode";
            argument15.type = "string";
            argument15.unit = "";
            argument15.sensitive = false;
            argument15.description = "whether micr mode is enabled";
            event25.arguments.Add(argument15);

            mMetadata[25] = event25;

            // Enabled is an int. LogJmfEnabled logs its decimal text, so 1 becomes "1" and 0
            // becomes "0". Other values are not rejected.
            EventDescriptor event26 = new EventDescriptor();
            event26.name = "JmfEnabled";
            event26.id = 26;
            event26.description = "is jmf enabled";
            event26.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument16;

            argument16 = new ArgumentDescriptor();
            argument16.name = "Enabled";
            argument16.type = "integer";
            argument16.unit = "";
            argument16.sensitive = false;
            argument16.description = "jmf enabled (1) or not (0)";
            event26.arguments.Add(argument16);

            mMetadata[26] = event26;

            // Events 27 and 28 share SenderId, AgentName and AgentVersion in the same three
            // positions. Event 28 adds JmfVersion as a fourth string.
            EventDescriptor event27 = new EventDescriptor();
            event27.name = "JmfSubmitJob";
            event27.id = 27;
            event27.description = "job submissions from jmf";
            event27.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument17;

            argument17 = new ArgumentDescriptor();
            argument17.name = "SenderId";
            argument17.type = "string";
            argument17.unit = "";
            argument17.sensitive = false;
            argument17.description = "ID of the sender that submitted the job";
            event27.arguments.Add(argument17);

            argument17 = new ArgumentDescriptor();
            argument17.name = "AgentName";
            argument17.type = "string";
            argument17.unit = "";
            argument17.sensitive = false;
            argument17.description = "Agent name that created the JDF ticket of the submitted job";
            event27.arguments.Add(argument17);

            argument17 = new ArgumentDescriptor();
            argument17.name = "AgentVersion";
            argument17.type = "string";
            argument17.unit = "";
            argument17.sensitive = false;
            argument17.description = "Agent version that created the JDF ticket of the submitted job";
            event27.arguments.Add(argument17);

            mMetadata[27] = event27;

            EventDescriptor event28 = new EventDescriptor();
            event28.name = "JmfKnownDevices";
            event28.id = 28;
            event28.description = "query known devices";
            event28.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument18;

            argument18 = new ArgumentDescriptor();
            argument18.name = "SenderId";
            argument18.type = "string";
            argument18.unit = "";
            argument18.sensitive = false;
            argument18.description = "ID of the sender that queried for known devices";
            event28.arguments.Add(argument18);

            argument18 = new ArgumentDescriptor();
            argument18.name = "AgentName";
            argument18.type = "string";
            argument18.unit = "";
            argument18.sensitive = false;
            argument18.description = "Agent name found in JMF query";
            event28.arguments.Add(argument18);

            argument18 = new ArgumentDescriptor();
            argument18.name = "AgentVersion";
            argument18.type = "string";
            argument18.unit = "";
            argument18.sensitive = false;
            argument18.description = "Agent version found in JMF query";
            event28.arguments.Add(argument18);

            argument18 = new ArgumentDescriptor();
            argument18.name = "JmfVersion";
            argument18.type = "string";
            argument18.unit = "";
            argument18.sensitive = false;
            argument18.description = "JMF version of JMF query";
            event28.arguments.Add(argument18);

            mMetadata[28] = event28;

            // Event 29 has 25 string arguments: the media family, eight stripe measurements, eight
            // LAB sets and eight DTW sets. Stripes run 1 to 4, front before back. Each LAB and DTW
            // group runs cyan, magenta, yellow, black, front before back. LogMediaColorCalibration
            // takes 25 string parameters in the same order.
            EventDescriptor event29 = new EventDescriptor();
            event29.name = "MediaColorCalibration";
            event29.id = 29;
            event29.description = "Logs the measurement and calculated values collected during the media color calibration";
            event29.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument19;

            argument19 = new ArgumentDescriptor();
            argument19.name = "MediaFamily";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "name of the media family";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "FrontMeasurementsStripe1";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "LAB measurements of stripe 1 on the front side of the media";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "FrontMeasurementsStripe2";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "LAB measurements of stripe 2 on the front side of the media";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "FrontMeasurementsStripe3";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "LAB measurements of stripe 3 on the front side of the media";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "FrontMeasurementsStripe4";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "LAB measurements of stripe 4 on the front side of the media";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "BackMeasurementsStripe1";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "LAB measurements of stripe 1 on the back side of the media";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "BackMeasurementsStripe2";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "LAB measurements of stripe 2 on the back side of the media";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "BackMeasurementsStripe3";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "LAB measurements of stripe 3 on the back side of the media";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "BackMeasurementsStripe4";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "LAB measurements of stripe 4 on the back side of the media";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "FrontLabCyan";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "Sorted LAB data for Cyan on front side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "FrontLabMagenta";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "Sorted LAB data for Magenta on front side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "FrontLabYellow";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "Sorted LAB data for Yellow on front side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "FrontLabBlack";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "Sorted LAB data for Black on front side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "BackLabCyan";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "Sorted LAB data for Cyan on back side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "BackLabMagenta";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "Sorted LAB data for Magenta on back side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "BackLabYellow";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "Sorted LAB data for Yellow on back side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "BackLabBlack";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "Sorted LAB data for Black on back side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "FrontDtwCyan";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "DTW data for Cyan on front side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "FrontDtwMagenta";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "DTW data for Magenta on front side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "FrontDtwYellow";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "DTW data for Yellow on front side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "FrontDtwBlack";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "DTW data for Black on front side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "BackDtwCyan";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "DTW data for Cyan on back side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "BackDtwMagenta";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "DTW data for Magenta on back side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "BackDtwYellow";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "DTW data for Yellow on back side";
            event29.arguments.Add(argument19);

            argument19 = new ArgumentDescriptor();
            argument19.name = "BackDtwBlack";
            argument19.type = "string";
            argument19.unit = "";
            argument19.sensitive = false;
            argument19.description = "DTW data for Black on back side";
            event29.arguments.Add(argument19);

            mMetadata[29] = event29;

            // Two enum arguments. LogSystemState logs the ToString text of a SystemStateMainState
            // and then of a SystemStateStateReason.
            EventDescriptor event30 = new EventDescriptor();
            event30.name = "SystemState";
            event30.id = 30;
            event30.description = "Logs the state of the system whenever it changes";
            event30.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument20;

            argument20 = new ArgumentDescriptor();
            argument20.name = "SystemState";
            argument20.type = "main_state";
            argument20.unit = "";
            argument20.sensitive = false;
            argument20.description = "State of the system";
            event30.arguments.Add(argument20);

            argument20 = new ArgumentDescriptor();
            argument20.name = "SystemReason";
            argument20.type = "state_reason";
            argument20.unit = "";
            argument20.sensitive = false;
            argument20.description = "Reason of the system state";
            event30.arguments.Add(argument20);

            mMetadata[30] = event30;

            // Single enum argument. LogSystemMode logs the SystemModeSystemModeType member name,
            // or its number if the value matches no member.
            EventDescriptor event31 = new EventDescriptor();
            event31.name = "SystemMode";
            event31.id = 31;
            event31.description = "Logs the mode of the system whenever it changes";
            event31.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument21;

            argument21 = new ArgumentDescriptor();
            argument21.name = "SystemMode";
            argument21.type = "system_mode_type";
            argument21.unit = "";
            argument21.sensitive = false;
            argument21.description = "mode of the system";
            event31.arguments.Add(argument21);

            mMetadata[31] = event31;

            // CounterId is logged as the name of a CounterInfoBillingCounterId value, and
            // CounterIdValue as the decimal text of an int.
            EventDescriptor event32 = new EventDescriptor();
            event32.name = "CounterInfo";
            event32.id = 32;
            event32.description = "Logs the counter id and value whenever it changes";
            event32.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument22;

            argument22 = new ArgumentDescriptor();
            argument22.name = "CounterId";
            argument22.type = "billing_counter_id";
            argument22.unit = "";
            argument22.sensitive = false;
            argument22.description = "Counter id";
            event32.arguments.Add(argument22);

            argument22 = new ArgumentDescriptor();
            argument22.name = "CounterIdValue";
            argument22.type = "integer";
            argument22.unit = "";
            argument22.sensitive = false;
            argument22.description = "Counter id value";
            event32.arguments.Add(argument22);

            mMetadata[32] = event32;

            // Event 33 has 14 arguments: job id, submission time, job state, the ten media fields
            // of event 12 in the same order, and SheetCount last. LogJobProgress follows that
            // order.
            EventDescriptor event33 = new EventDescriptor();
            event33.name = "JobProgress";
            event33.id = 33;
            event33.description = "Logs the job progress whenever it changes (only for jobs for which priting is started)";
            event33.arguments = new List<ArgumentDescriptor>();

            ArgumentDescriptor argument23;

            argument23 = new ArgumentDescriptor();
            argument23.name = "JobId";
            argument23.type = "integer";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Job id (as seen in vdli), this is not unique in itself but in combination with submission_time it is unique";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "SubmissionTime";
            argument23.type = "integer";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Date and time at which the job was submitted in seconds since epoch";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "JobState";
            argument23.type = "job_state";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "State of the job";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "MediaName";
            argument23.type = "string";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Commercial name or ordering name";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "MediaType";
            argument23.type = "string";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Material of which the media is made";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "MediaWidth";
            argument23.type = "integer";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Indicates the media width. MediaWidth is always smaller than or equal to MediaHeight";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "MediaHeight";
            argument23.type = "integer";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Indicates the media height. MediaHeight is always larger than or equal to MediaWidth";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "MediaWeight";
            argument23.type = "integer";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Indicates the media weight";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "MediaColor";
            argument23.type = "string";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Indicate the colour appearance of the media";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "PunchCount";
            argument23.type = "integer";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Indicates how many holes are prepunched in the sheets of the media";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "TabInclusive";
            argument23.type = "integer";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Describes whether the media has tab edges attached to the main body.";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "Insert";
            argument23.type = "integer";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Indicates if the media is insert media (i.e. cannot be printed) or not";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "CycleLength";
            argument23.type = "integer";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Indicates set size of cyclic media";
            event33.arguments.Add(argument23);

            argument23 = new ArgumentDescriptor();
            argument23.name = "SheetCount";
            argument23.type = "integer";
            argument23.unit = "";
            argument23.sensitive = false;
            argument23.description = "Count of sheets printed of media until occurrence of this event";
            event33.arguments.Add(argument23);

            mMetadata[33] = event33;

            // Built last, once every descriptor is in mMetadata. It receives the same active
            // object that the Log methods schedule their delegates on.
            mLogProcessor = new LogProcessor(mActiveObject, mMetadata);
            // Only constructed here. Its Connect is first called in this class's Connect, and its
            // enabled flag and server settings are only copied to the LogProcessor after that.
            mPersistClient = new PersistClient();
        }

        protected override void Init()
        {
            // Registers this instance with FlogConnector and confirms the phase. Neither
            // mPersistClient nor mLogProcessor is connected here; that waits for Connect.
            Dus.Trace2("", "Init");
            FlogConnector.RegisterServer(this);
            ConfirmInit();
        }

        protected override void Connect()
        {
            // The order matters. mPersistClient.Connect runs first, and only then are its
            // IsEnabled, LogServerIpAddress, LogServerPort and LogAdditionalTableOptions read into
            // mLogProcessor.
            Dus.Trace2("", "Connect");
            mPersistClient.Connect();
            // The enabled flag is copied into the LogProcessor once, here. The Log methods, by
            // contrast, read mPersistClient.IsEnabled afresh on every call.
            mLogProcessor.IsEnabled = mPersistClient.IsEnabled;
            mLogProcessor.Connect(mPersistClient.LogServerIpAddress, mPersistClient.LogServerPort, mPersistClient.LogAdditionalTableOptions);
            ConfirmConnect();
        }

        protected override void Disconnect()
        {
            // Disconnects mPersistClient, then mLogProcessor, then confirms. Nothing in this
            // method removes delegates already handed to Schedule, and it does not clear
            // mFlogCallback.
            Dus.Trace2("", "Disconnect");
            mPersistClient.Disconnect();
            mLogProcessor.Disconnect();
            ConfirmDisconnect();
        }

        protected override void Terminate()
        {
            // Mirrors Init by unregistering from FlogConnector. The registered callback is left in
            // place; only UnregisterCallback clears it.
            Dus.Trace2("", "Terminate");
            FlogConnector.UnregisterServer();
            ConfirmTerminate();
        }

        public void RegisterCallback(IFlogCallback callback)
        {
            // Keeps a single listener. Registering while one is already set fails the Dus.Assert
            // check; to replace a listener, call UnregisterCallback first. Passing null leaves the
            // field null, so no notifications are scheduled afterwards.
            Dus.Trace2("", "RegisterCallback");
            Dus.Assert(mFlogCallback == null, "");
            mFlogCallback = callback;
        }

        public void UnregisterCallback()
        {
            // No check here. Unregistering when no callback is set just writes null again.
            Dus.Trace2("", "UnregisterCallback");
            // Notifications that are already scheduled still run, but find the field null and
            // notify nobody.
            mFlogCallback = null;
        }

        /// <summary>
        /// Builds nine strings in the order of event 10's arguments and schedules them for event
        /// 10. When the PersistClient is disabled at call time, nothing is logged and the callback
        /// is not notified, because both steps sit inside the same check. Each string parameter
        /// must be non-null: ToString on a null string throws NullReferenceException before
        /// anything is scheduled.
        /// </summary>
        public void LogSheetInfo(string jobFileName, int jobId, int jobCount, int sheetInJobCount, int copyCount, int sheetInCopyCount, int ceiRequestId, string ceiSessionId, string ceiRequestStatus)
        {
            // Traces every call, including calls made while logging is disabled, because it runs
            // before the IsEnabled check.
            Dus.Trace2("", "LogSheetInfo");
            if (mPersistClient.IsEnabled)
            {
                // A new list per call. The scheduled delegate captures it, and nothing in this
                // method changes it after scheduling, so the delegate sees the values present when
                // the call was made.
                List<string> logValues = new List<string>();
                // ToString on a string returns the same text, so string arguments are logged
                // unchanged. Int arguments become decimal text: a jobId of 42 is logged as "42"
                // and -1 as "-1".
                logValues.Add(jobFileName.ToString());
                logValues.Add(jobId.ToString());
                logValues.Add(jobCount.ToString());
                logValues.Add(sheetInJobCount.ToString());
                logValues.Add(copyCount.ToString());
                logValues.Add(sheetInCopyCount.ToString());
                logValues.Add(ceiRequestId.ToString());
                logValues.Add(ceiSessionId.ToString());
                logValues.Add(ceiRequestStatus.ToString());

                // The log write is passed to Schedule before the notification. If the active
                // object runs delegates in the order received, the write comes first.
                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(10, logValues);
                });
                // The callback is checked when the event is queued, but the field is read again
                // when the delegate runs. If UnregisterCallback runs in between, the delegate
                // finds null and notifies nobody.
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        // The callback receives the original parameters, not the strings in
                        // logValues. Ints arrive as ints and strings as the same text that was
                        // logged.
                        mFlogCallback?.CallbackLogSheetInfo(jobFileName, jobId, jobCount, sheetInJobCount, copyCount, sheetInCopyCount, ceiRequestId, ceiSessionId, ceiRequestStatus);
                    });
                }
            }
        }

        /// <summary>
        /// Logs event 11 from two enums and three strings. The enums go through ToString, giving
        /// the member name, or the number as text when the value matches no member. The strings
        /// must be non-null.
        /// </summary>
        public void LogServiceAction(ServiceActionActionType action, ServiceActionActionState state, string testMri, string testName, string testType)
        {
            Dus.Trace2("", "LogServiceAction");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(action.ToString());
                logValues.Add(state.ToString());
                logValues.Add(testMri.ToString());
                logValues.Add(testName.ToString());
                logValues.Add(testType.ToString());

                // The id 11 must match the key under which the ServiceAction descriptor was
                // stored. With another number, these five values would be paired with another
                // event's argument list.
                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(11, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        // The callback receives the enum values themselves, so it can compare
                        // members directly instead of parsing the logged text.
                        mFlogCallback?.CallbackLogServiceAction(action, state, testMri, testName, testType);
                    });
                }
            }
        }

        /// <summary>
        /// Logs event 12 with 17 values: six error strings, the availability flag, and the ten
        /// media fields. The media values are logged whether jobMediaInfoAvailable is 0 or 1, since
        /// the method never reads the flag. All string parameters, including media name, type and
        /// colour, must be non-null.
        /// </summary>
        public void LogError(string errorCode, string mri, string type, string errorDetails, string dateTimeOfOccurrence, string counter, int jobMediaInfoAvailable, string mediaName, string mediaType, int mediaWidth, int mediaHeight, int mediaWeight, string mediaColor, int punchCount, int tabInclusive, int insert, int cycleLength)
        {
            Dus.Trace2("", "LogError");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(errorCode.ToString());
                logValues.Add(mri.ToString());
                logValues.Add(type.ToString());
                logValues.Add(errorDetails.ToString());
                logValues.Add(dateTimeOfOccurrence.ToString());
                logValues.Add(counter.ToString());
                logValues.Add(jobMediaInfoAvailable.ToString());
                logValues.Add(mediaName.ToString());
                logValues.Add(mediaType.ToString());
                logValues.Add(mediaWidth.ToString());
                logValues.Add(mediaHeight.ToString());
                logValues.Add(mediaWeight.ToString());
                logValues.Add(mediaColor.ToString());
                logValues.Add(punchCount.ToString());
                logValues.Add(tabInclusive.ToString());
                logValues.Add(insert.ToString());
                logValues.Add(cycleLength.ToString());

                // The same ten media values are logged under event 12 here and under event 33 by
                // LogJobProgress. The id passed is what tells the two apart.
                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(12, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        // The callback receives all 17 parameters in the same order as logValues,
                        // as their original types.
                        mFlogCallback?.CallbackLogError(errorCode, mri, type, errorDetails, dateTimeOfOccurrence, counter, jobMediaInfoAvailable, mediaName, mediaType, mediaWidth, mediaHeight, mediaWeight, mediaColor, punchCount, tabInclusive, insert, cycleLength);
                    });
                }
            }
        }

        /// <summary>
        /// Single-value event 13. The AlertLightState is logged by member name, or by its number
        /// when it matches no member.
        /// </summary>
        public void LogAlertLight(AlertLightState alertLightState)
        {
            Dus.Trace2("", "LogAlertLight");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(alertLightState.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(13, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogAlertLight(alertLightState);
                    });
                }
            }
        }

        /// <summary>
        /// Logs the changes text unchanged as event 14. A null argument throws at the ToString
        /// call, so neither the write nor the notification is scheduled.
        /// </summary>
        public void LogScalableRipChangeOfConfiguration(string changes)
        {
            Dus.Trace2("", "LogScalableRipChangeOfConfiguration");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(changes.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(14, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogScalableRipChangeOfConfiguration(changes);
                    });
                }
            }
        }

        /// <summary>
        /// Logs event 15 with 14 values. jobSize is a long, so values beyond int range are kept:
        /// 3000000000 is logged as "3000000000". ripType and emulationType are logged by member
        /// name, and size must be a non-null string.
        /// </summary>
        public void LogRipPerformance(int jobId, int jobInputId, RipPerformanceRipType ripType, long jobSize, int spoolTime, RipPerformanceEmulationType emulationType, int pages, string size, int resolutionX, int resolutionY, int totalTime, int ripTime, int perceivedRipTime, int normalizedRipTime)
        {
            Dus.Trace2("", "LogRipPerformance");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(jobId.ToString());
                logValues.Add(jobInputId.ToString());
                logValues.Add(ripType.ToString());
                logValues.Add(jobSize.ToString());
                logValues.Add(spoolTime.ToString());
                logValues.Add(emulationType.ToString());
                logValues.Add(pages.ToString());
                logValues.Add(size.ToString());
                logValues.Add(resolutionX.ToString());
                logValues.Add(resolutionY.ToString());
                logValues.Add(totalTime.ToString());
                logValues.Add(ripTime.ToString());
                logValues.Add(perceivedRipTime.ToString());
                logValues.Add(normalizedRipTime.ToString());

                // The id 15 ties these 14 strings to the RipPerformance descriptor. The
                // descriptor's argument order is what gives each string its meaning.
                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(15, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogRipPerformance(jobId, jobInputId, ripType, jobSize, spoolTime, emulationType, pages, size, resolutionX, resolutionY, totalTime, ripTime, perceivedRipTime, normalizedRipTime);
                    });
                }
            }
        }

        /// <summary>
        /// Logs seven ints as event 16. No relation between minPagesPerRecord, pagesPerRecord and
        /// maxPagesPerRecord is checked; each is logged as passed.
        /// </summary>
        public void LogVdpDeliversetsPerRecord(int bundleId, int jobInputId, int maxDeliversetsPerRecord, int pagesPerRecord, int minPagesPerRecord, int maxPagesPerRecord, int copies)
        {
            Dus.Trace2("", "LogVdpDeliversetsPerRecord");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(bundleId.ToString());
                logValues.Add(jobInputId.ToString());
                logValues.Add(maxDeliversetsPerRecord.ToString());
                logValues.Add(pagesPerRecord.ToString());
                logValues.Add(minPagesPerRecord.ToString());
                logValues.Add(maxPagesPerRecord.ToString());
                logValues.Add(copies.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(16, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogVdpDeliversetsPerRecord(bundleId, jobInputId, maxDeliversetsPerRecord, pagesPerRecord, minPagesPerRecord, maxPagesPerRecord, copies);
                    });
                }
            }
        }

        /// <summary>
        /// Logs eleven ints as event 17. Every parameter is int, so arguments in the wrong order
        /// still compile. The order must follow the descriptor: job id, bundle id, input id,
        /// calculated time, real time, then the six switch counts.
        /// </summary>
        public void LogJobScheduler(int jobId, int bundleId, int jobInputId, int calculatedTime, int realTime, int nrOfImages, int nrOfPlexitySwitches, int nrOfSizeSwitches, int nrOfColorSwitches, int nrOfTemperatureSwitches, int nrOfPrcSpdSwitches)
        {
            Dus.Trace2("", "LogJobScheduler");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(jobId.ToString());
                logValues.Add(bundleId.ToString());
                logValues.Add(jobInputId.ToString());
                logValues.Add(calculatedTime.ToString());
                logValues.Add(realTime.ToString());
                logValues.Add(nrOfImages.ToString());
                logValues.Add(nrOfPlexitySwitches.ToString());
                logValues.Add(nrOfSizeSwitches.ToString());
                logValues.Add(nrOfColorSwitches.ToString());
                logValues.Add(nrOfTemperatureSwitches.ToString());
                logValues.Add(nrOfPrcSpdSwitches.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(17, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogJobScheduler(jobId, bundleId, jobInputId, calculatedTime, realTime, nrOfImages, nrOfPlexitySwitches, nrOfSizeSwitches, nrOfColorSwitches, nrOfTemperatureSwitches, nrOfPrcSpdSwitches);
                    });
                }
            }
        }

        /// <summary>
        /// Logs event 18 with eight values. emulationType is a TpPerformanceTpEmulationType, a
        /// different enum from the one LogRipPerformance takes, and is logged by member name.
        /// </summary>
        public void LogTpPerformance(int jobId, int jobInputId, TpPerformanceTpEmulationType emulationType, int pages, string size, int resolutionX, int resolutionY, int totalTime)
        {
            Dus.Trace2("", "LogTpPerformance");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(jobId.ToString());
                logValues.Add(jobInputId.ToString());
                logValues.Add(emulationType.ToString());
                logValues.Add(pages.ToString());
                logValues.Add(size.ToString());
                logValues.Add(resolutionX.ToString());
                logValues.Add(resolutionY.ToString());
                logValues.Add(totalTime.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(18, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogTpPerformance(jobId, jobInputId, emulationType, pages, size, resolutionX, resolutionY, totalTime);
                    });
                }
            }
        }

        /// <summary>
        /// Logs event 19: agent, platform and language as text, and five ints as decimal text. The
        /// three strings must be non-null.
        /// </summary>
        public void LogRuiConnection(string agent, string platform, int viewportWidth, int viewportHeight, int screenWidth, int screenHeight, int nrOfConnectedPrinters, string language)
        {
            Dus.Trace2("", "LogRuiConnection");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(agent.ToString());
                logValues.Add(platform.ToString());
                logValues.Add(viewportWidth.ToString());
                logValues.Add(viewportHeight.ToString());
                logValues.Add(screenWidth.ToString());
                logValues.Add(screenHeight.ToString());
                logValues.Add(nrOfConnectedPrinters.ToString());
                logValues.Add(language.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(19, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogRuiConnection(agent, platform, viewportWidth, viewportHeight, screenWidth, screenHeight, nrOfConnectedPrinters, language);
                    });
                }
            }
        }

        /// <summary>
        /// Logs the single host string as event 20. A null host throws before anything is
        /// scheduled.
        /// </summary>
        public void LogRuiForwardJob(string host)
        {
            Dus.Trace2("", "LogRuiForwardJob");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(host.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(20, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogRuiForwardJob(host);
                    });
                }
            }
        }

        /// <summary>
        /// Logs event 21. isAdvanced and generateTicket are strings logged as given, with no
        /// conversion to a boolean. printerId and nofCopies become decimal text.
        /// </summary>
        public void LogRuiSubmitJob(string isAdvanced, int printerId, int nofCopies, string queueName, string jobName, string awfName, string generateTicket)
        {
            Dus.Trace2("", "LogRuiSubmitJob");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(isAdvanced.ToString());
                logValues.Add(printerId.ToString());
                logValues.Add(nofCopies.ToString());
                logValues.Add(queueName.ToString());
                logValues.Add(jobName.ToString());
                logValues.Add(awfName.ToString());
                logValues.Add(generateTicket.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(21, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogRuiSubmitJob(isAdvanced, printerId, nofCopies, queueName, jobName, awfName, generateTicket);
                    });
                }
            }
        }

        /// <summary>
        /// Logs event 22 with a count, one file name, a printer id and a queue name. numberOfFiles
        /// is logged independently of the single fileName; nothing compares the two.
        /// </summary>
        public void LogRuiDragAndDrop(int numberOfFiles, string fileName, int printerId, string queueName)
        {
            Dus.Trace2("", "LogRuiDragAndDrop");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(numberOfFiles.ToString());
                logValues.Add(fileName.ToString());
                logValues.Add(printerId.ToString());
                logValues.Add(queueName.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(22, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogRuiDragAndDrop(numberOfFiles, fileName, printerId, queueName);
                    });
                }
            }
        }

        /// <summary>
        /// Logs two strings as event 23. hasError is text, so any value the caller passes is
        /// recorded.
        /// </summary>
        public void LogPpmlJobCreator(string creatorName, string hasError)
        {
            Dus.Trace2("", "LogPpmlJobCreator");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(creatorName.ToString());
                logValues.Add(hasError.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(23, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogPpmlJobCreator(creatorName, hasError);
                    });
                }
            }
        }

        /// <summary>
        /// Logs 25 values as event 24: strings, ints and eight enums. The seven
        /// Printqualitysettings enums and the paper simulation enum are logged by member name.
        /// Every string parameter, including profile names that may not apply, must be non-null
        /// because ToString is called on each.
        /// </summary>
        public void LogDpColorSettings(int jobRipId, int jobReceptionId, int jobInputId, string jobName, int pageNumber, string mediaFamily, string outputProfile, string simulationProfile, DpColorSettingsPaperSimulation paperSimulation, string deviceRgbInputProfile, Printqualitysettings.RenderingIntent deviceRgbRenderIntent, Printqualitysettings.OverruleEmbeddedProfileIntent overruleRgbProfile, string deviceCmykInputProfile, Printqualitysettings.RenderingIntent deviceCmykRenderIntent, Printqualitysettings.OverruleEmbeddedProfileIntent overruleCmykProfile, string spotColorMatching, string blackAndWhite, string blackPreservation, string cmykSaturationIntentIccCompliant, string pdfOverprintSimulation, string pdfxOutputIntent, Printqualitysettings.ForceBlackOverprint forceBlackOverprint, string imageSmoothing, Printqualitysettings.ImageMoireReduction imageMoireReduction, Printqualitysettings.BlackpointCompensation blackPointCompensation)
        {
            Dus.Trace2("", "LogDpColorSettings");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(jobRipId.ToString());
                logValues.Add(jobReceptionId.ToString());
                logValues.Add(jobInputId.ToString());
                logValues.Add(jobName.ToString());
                logValues.Add(pageNumber.ToString());
                logValues.Add(mediaFamily.ToString());
                logValues.Add(outputProfile.ToString());
                logValues.Add(simulationProfile.ToString());
                logValues.Add(paperSimulation.ToString());
                logValues.Add(deviceRgbInputProfile.ToString());
                // RGB settings come before CMYK settings, each as profile, rendering intent and
                // overrule. This matches the descriptor's DeviceRgb and OverruleRgbProfile
                // arguments preceding the DeviceCmyk and OverruleCmykProfile ones.
                logValues.Add(deviceRgbRenderIntent.ToString());
                logValues.Add(overruleRgbProfile.ToString());
                logValues.Add(deviceCmykInputProfile.ToString());
                logValues.Add(deviceCmykRenderIntent.ToString());
                logValues.Add(overruleCmykProfile.ToString());
                logValues.Add(spotColorMatching.ToString());
                logValues.Add(blackAndWhite.ToString());
                logValues.Add(blackPreservation.ToString());
                logValues.Add(cmykSaturationIntentIccCompliant.ToString());
                logValues.Add(pdfOverprintSimulation.ToString());
                logValues.Add(pdfxOutputIntent.ToString());
                logValues.Add(forceBlackOverprint.ToString());
                logValues.Add(imageSmoothing.ToString());
                logValues.Add(imageMoireReduction.ToString());
                logValues.Add(blackPointCompensation.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    // The id 24 selects the DpColorSettings descriptor. LogTpColorSettings uses 25
                    // for a similar but shorter layout, so the two ids cannot be swapped.
                    mLogProcessor.log(24, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogDpColorSettings(jobRipId, jobReceptionId, jobInputId, jobName, pageNumber, mediaFamily, outputProfile, simulationProfile, paperSimulation, deviceRgbInputProfile, deviceRgbRenderIntent, overruleRgbProfile, deviceCmykInputProfile, deviceCmykRenderIntent, overruleCmykProfile, spotColorMatching, blackAndWhite, blackPreservation, cmykSaturationIntentIccCompliant, pdfOverprintSimulation, pdfxOutputIntent, forceBlackOverprint, imageSmoothing, imageMoireReduction, blackPointCompensation);
                    });
                }
            }
        }

        /// <summary>
        /// Logs 21 values as event 25. In order: three int ids, job and setup names, page number,
        /// media family, output and simulation profiles, the paper simulation enum, default RGB and
        /// CMYK profiles and rendering intent, six string switches, black point compensation, and
        /// micrMode last.
        /// </summary>
        public void LogTpColorSettings(int jobRipId, int jobReceptionId, int jobInputId, string jobName, string setupName, int pageNumber, string mediaFamily, string outputProfile, string simulationProfile, TpColorSettingsPaperSimulation paperSimulation, string defaultRgbInputProfile, string defaultCmykInputProfile, Printqualitysettings.RenderingIntent defaultRenderIntent, string blackAndWhite, string ignoreTonerTransferCurve, string ignoreEmbeddedOutputProfile, string blackPreservation, string pdfAllToBlack, string pdfOverprintSimulation, Printqualitysettings.BlackpointCompensation blackPointCompensation, string micrMode)
        {
            Dus.Trace2("", "LogTpColorSettings");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(jobRipId.ToString());
                logValues.Add(jobReceptionId.ToString());
                logValues.Add(jobInputId.ToString());
                logValues.Add(jobName.ToString());
                logValues.Add(setupName.ToString());
                logValues.Add(pageNumber.ToString());
                logValues.Add(mediaFamily.ToString());
                logValues.Add(outputProfile.ToString());
                logValues.Add(simulationProfile.ToString());
                logValues.Add(paperSimulation.ToString());
                logValues.Add(defaultRgbInputProfile.ToString());
                logValues.Add(defaultCmykInputProfile.ToString());
                logValues.Add(defaultRenderIntent.ToString());
                logValues.Add(blackAndWhite.ToString());
                logValues.Add(ignoreTonerTransferCurve.ToString());
                logValues.Add(ignoreEmbeddedOutputProfile.ToString());
                logValues.Add(blackPreservation.ToString());
                logValues.Add(pdfAllToBlack.ToString());
                logValues.Add(pdfOverprintSimulation.ToString());
                logValues.Add(blackPointCompensation.ToString());
                logValues.Add(micrMode.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(25, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogTpColorSettings(jobRipId, jobReceptionId, jobInputId, jobName, setupName, pageNumber, mediaFamily, outputProfile, simulationProfile, paperSimulation, defaultRgbInputProfile, defaultCmykInputProfile, defaultRenderIntent, blackAndWhite, ignoreTonerTransferCurve, ignoreEmbeddedOutputProfile, blackPreservation, pdfAllToBlack, pdfOverprintSimulation, blackPointCompensation, micrMode);
                    });
                }
            }
        }

        /// <summary>
        /// Logs the int as decimal text for event 26. Any int is accepted, not only 0 and 1.
        /// </summary>
        public void LogJmfEnabled(int enabled)
        {
            Dus.Trace2("", "LogJmfEnabled");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(enabled.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(26, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogJmfEnabled(enabled);
                    });
                }
            }
        }

        /// <summary>
        /// Logs three strings as event 27. LogJmfKnownDevices uses the same first three fields for
        /// event 28.
        /// </summary>
        public void LogJmfSubmitJob(string senderId, string agentName, string agentVersion)
        {
            Dus.Trace2("", "LogJmfSubmitJob");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(senderId.ToString());
                logValues.Add(agentName.ToString());
                logValues.Add(agentVersion.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(27, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogJmfSubmitJob(senderId, agentName, agentVersion);
                    });
                }
            }
        }

        /// <summary>
        /// Logs four strings as event 28, with jmfVersion last. A null in any of them throws before
        /// scheduling.
        /// </summary>
        public void LogJmfKnownDevices(string senderId, string agentName, string agentVersion, string jmfVersion)
        {
            Dus.Trace2("", "LogJmfKnownDevices");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(senderId.ToString());
                logValues.Add(agentName.ToString());
                logValues.Add(agentVersion.ToString());
                logValues.Add(jmfVersion.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(28, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogJmfKnownDevices(senderId, agentName, agentVersion, jmfVersion);
                    });
                }
            }
        }

        /// <summary>
        /// Logs 25 strings as event 29 in descriptor order: media family, front stripes 1 to 4,
        /// back stripes 1 to 4, then the LAB and DTW sets, front before back, each in cyan,
        /// magenta, yellow, black order. Every parameter is a string, so a swapped pair still
        /// compiles.
        /// </summary>
        public void LogMediaColorCalibration(string mediaFamily, string frontMeasurementsStripe1, string frontMeasurementsStripe2, string frontMeasurementsStripe3, string frontMeasurementsStripe4, string backMeasurementsStripe1, string backMeasurementsStripe2, string backMeasurementsStripe3, string backMeasurementsStripe4, string frontLabCyan, string frontLabMagenta, string frontLabYellow, string frontLabBlack, string backLabCyan, string backLabMagenta, string backLabYellow, string backLabBlack, string frontDtwCyan, string frontDtwMagenta, string frontDtwYellow, string frontDtwBlack, string backDtwCyan, string backDtwMagenta, string backDtwYellow, string backDtwBlack)
        {
            Dus.Trace2("", "LogMediaColorCalibration");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(mediaFamily.ToString());
                logValues.Add(frontMeasurementsStripe1.ToString());
                logValues.Add(frontMeasurementsStripe2.ToString());
                logValues.Add(frontMeasurementsStripe3.ToString());
                logValues.Add(frontMeasurementsStripe4.ToString());
                logValues.Add(backMeasurementsStripe1.ToString());
                logValues.Add(backMeasurementsStripe2.ToString());
                logValues.Add(backMeasurementsStripe3.ToString());
                logValues.Add(backMeasurementsStripe4.ToString());
                logValues.Add(frontLabCyan.ToString());
                logValues.Add(frontLabMagenta.ToString());
                logValues.Add(frontLabYellow.ToString());
                logValues.Add(frontLabBlack.ToString());
                logValues.Add(backLabCyan.ToString());
                logValues.Add(backLabMagenta.ToString());
                logValues.Add(backLabYellow.ToString());
                logValues.Add(backLabBlack.ToString());
                logValues.Add(frontDtwCyan.ToString());
                logValues.Add(frontDtwMagenta.ToString());
                logValues.Add(frontDtwYellow.ToString());
                logValues.Add(frontDtwBlack.ToString());
                logValues.Add(backDtwCyan.ToString());
                logValues.Add(backDtwMagenta.ToString());
                logValues.Add(backDtwYellow.ToString());
                logValues.Add(backDtwBlack.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(29, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogMediaColorCalibration(mediaFamily, frontMeasurementsStripe1, frontMeasurementsStripe2, frontMeasurementsStripe3, frontMeasurementsStripe4, backMeasurementsStripe1, backMeasurementsStripe2, backMeasurementsStripe3, backMeasurementsStripe4, frontLabCyan, frontLabMagenta, frontLabYellow, frontLabBlack, backLabCyan, backLabMagenta, backLabYellow, backLabBlack, frontDtwCyan, frontDtwMagenta, frontDtwYellow, frontDtwBlack, backDtwCyan, backDtwMagenta, backDtwYellow, backDtwBlack);
                    });
                }
            }
        }

        /// <summary>
        /// Logs two enum member names as event 30: the main state first, then the reason.
        /// </summary>
        public void LogSystemState(SystemStateMainState systemState, SystemStateStateReason systemReason)
        {
            Dus.Trace2("", "LogSystemState");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(systemState.ToString());
                logValues.Add(systemReason.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(30, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogSystemState(systemState, systemReason);
                    });
                }
            }
        }

        /// <summary>
        /// Logs one enum member name as event 31.
        /// </summary>
        public void LogSystemMode(SystemModeSystemModeType systemMode)
        {
            Dus.Trace2("", "LogSystemMode");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(systemMode.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(31, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogSystemMode(systemMode);
                    });
                }
            }
        }

        /// <summary>
        /// Logs the counter id by enum member name and its value as decimal text, as event 32.
        /// </summary>
        public void LogCounterInfo(CounterInfoBillingCounterId counterId, int counterIdValue)
        {
            Dus.Trace2("", "LogCounterInfo");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(counterId.ToString());
                logValues.Add(counterIdValue.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(32, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogCounterInfo(counterId, counterIdValue);
                    });
                }
            }
        }

        /// <summary>
        /// Logs 14 values as event 33: job id, submission time, job state by member name, the ten
        /// media fields in the same order as LogError, and sheetCount last. submissionTime is an
        /// int and is logged as its decimal text.
        /// </summary>
        public void LogJobProgress(int jobId, int submissionTime, JobProgressJobState jobState, string mediaName, string mediaType, int mediaWidth, int mediaHeight, int mediaWeight, string mediaColor, int punchCount, int tabInclusive, int insert, int cycleLength, int sheetCount)
        {
            Dus.Trace2("", "LogJobProgress");
            if (mPersistClient.IsEnabled)
            {
                List<string> logValues = new List<string>();
                logValues.Add(jobId.ToString());
                logValues.Add(submissionTime.ToString());
                logValues.Add(jobState.ToString());
                logValues.Add(mediaName.ToString());
                logValues.Add(mediaType.ToString());
                logValues.Add(mediaWidth.ToString());
                logValues.Add(mediaHeight.ToString());
                logValues.Add(mediaWeight.ToString());
                logValues.Add(mediaColor.ToString());
                logValues.Add(punchCount.ToString());
                logValues.Add(tabInclusive.ToString());
                logValues.Add(insert.ToString());
                logValues.Add(cycleLength.ToString());
                logValues.Add(sheetCount.ToString());

                mActiveObject.Schedule(delegate ()
                {
                    mLogProcessor.log(33, logValues);
                });
                if (mFlogCallback != null)
                {
                    mActiveObject.Schedule(delegate ()
                    {
                        mFlogCallback?.CallbackLogJobProgress(jobId, submissionTime, jobState, mediaName, mediaType, mediaWidth, mediaHeight, mediaWeight, mediaColor, punchCount, tabInclusive, insert, cycleLength, sheetCount);
                    });
                }
            }
        }

        /// <summary>
        /// Declares no members. The only instance, created in the constructor, is wrapped by
        /// CreateInner and holds no data.
        /// </summary>
        private class InnerData
        {
        }
    }
}
