/*
 * Declares shared contracts and small value types used by slicing, printing, cloud and UI code,
 * and none of them carries an implementation. The interfaces describe services such as cloud
 * access, device control, print commands, progress reporting and transforms over line records, and
 * the structs and enums are plain data passed between them. The interfaces keep no state of their
 * own, so any shared state or required call order belongs to their implementers. Several enums fix
 * explicit numbers, so changing a member's number changes the meaning of any stored or compared
 * value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using CefSharp.WinForms;
using Melvidor.Data;
using Melvidor.State.Implementations;
using Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Device;
using Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Resources;
using ApiModels;
using Cloud.Accounts;
using Cloud.Devices;
using Cloud.Folders;
using Cloud.Jobs;
using Cloud.Printers;
using Cloud.Profiles;
using Cloud.Requests;
using Cloud.Transfers;
using Cloud.Uploads;
using Cloud.Users;
using Collections.Intrusive.Nodes;
using Events.Args;
using Geometry.Mesh;
using Loading.Data;
using Lookup.Models;
using Naming.Models;
using PathStore;
using Printing.Enums;
using PolygonSets;
using Validation.Models;
namespace Data.Sequences
{
    /// <summary>
    /// Exposes four separate integer lists, so each kind of index can be read without the others.
    /// </summary>
    public interface IIndexSource
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        List<int> LayerIndexes();
        [global::System.Runtime.CompilerServices.SpecialName]
        List<int> MaterialIndexes();
        [global::System.Runtime.CompilerServices.SpecialName]
        List<int> ToolIndexes();
        [global::System.Runtime.CompilerServices.SpecialName]
        List<int> NozzleIndexes();
    }
}
namespace Geometry.Extents
{
    /// <summary>
    /// Two doubles with value semantics, so assigning an Extent2 copies both fields, and a default
    /// instance has X and Y at zero.
    /// </summary>
    public struct Extent2
    {
        public double X;
        public double Y;
    }
}
namespace Printing.Planning
{
    /// <summary>
    /// Internal, so only code in the same assembly can implement or call it; planning works on
    /// intrusive nodes placed relative to an anchor node.
    /// </summary>
    internal interface IPrintPlanner
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        int PlanCount();
        void ScheduleBefore(IntrusiveNode node, IntrusiveNode anchor);
        void ScheduleAfter(IntrusiveNode node, IntrusiveNode anchor);
        /// <summary>
        /// Counterpart to the two Schedule methods; it takes the node alone, without an anchor.
        /// </summary>
        void RemovePlan(IntrusiveNode node);
    }
}
namespace Printing.Sections
{
    /// <summary>
    /// Stored as a byte, so every value must fit in 0 to 255; each End value is its Start value
    /// plus 100, for example RaftStart 1 pairs with RaftEnd 101.
    /// </summary>
    public enum SectionKind : byte
    {
        /// <summary>
        /// Takes 0, so a default SectionKind reads as Unknown.
        /// </summary>
        Unknown,
        RaftStart = 1,
        RaftEnd = 101,
        BrimStart = 2,
        BrimEnd = 102,
        ExtruderChangeStart = 3,
        ExtruderChangeEnd = 103,
        WasteTowerStart = 4,
        WasteTowerEnd = 104,
        /// <summary>
        /// Has no matching End value, unlike the four paired kinds above it.
        /// </summary>
        Other = 5,
    }
}
namespace Reporting.Named
{
    /// <summary>
    /// Description and Title are methods while Name is a property, so implementers supply both
    /// styles.
    /// </summary>
    public interface INamedItem
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        string Description();
        [global::System.Runtime.CompilerServices.SpecialName]
        string Title();
        string Render();
        string Name { get; }
    }
}
namespace Status.Checks
{
    /// <summary>
    /// Progress is an int and IsComplete is a separate flag, so completion is not inferred from the
    /// progress number here.
    /// </summary>
    public interface IStatusReport
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        int Progress();
        [global::System.Runtime.CompilerServices.SpecialName]
        string Message();
        bool IsComplete();
    }
}
namespace PrinterCapabilities
{
    /// <summary>
    /// The getter and setter are declared as a pair of methods rather than as a property.
    /// </summary>
    public interface ISwitchable
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        bool IsEnabled();
        [global::System.Runtime.CompilerServices.SpecialName]
        void SetEnabled(bool value);
    }
}
namespace Rendering.Viewports
{
    public struct ViewportInfo
    {
        public PolygonSet Colour;
        public double Zoom;
        public bool IsVisible;
    }
}
namespace Devices.Identity
{
    public interface IDeviceIdentity
    {
        string SerialNumber { get; }
    }
}
namespace Remote.Lookup
{
    /// <summary>
    /// Results come back wrapped in ApiResponse, so callers read the manifest through that wrapper
    /// rather than getting it directly.
    /// </summary>
    public interface IRemoteLookup
    {
        Task<ApiResponse<UpdateManifest>> LookupAsync(string url);
    }
}
namespace Files.Queue
{
    public interface IFileQueue
    {
        /// <summary>
        /// Only a getter is declared, but it returns a List, so callers can still add or remove
        /// entries in the list they receive.
        /// </summary>
        List<string> FilesToOpen { get; }
    }
}
namespace Pipelines.Chains
{
    public interface IChain
    {
        /// <summary>
        /// Returns IChain, so calls can be chained; the parameter is a PrintFile even though it is
        /// named extents.
        /// </summary>
        IChain Append(PrintFile extents);
        [global::System.Runtime.CompilerServices.SpecialName]
        uint Capacity { get; }
    }
}
namespace Processing.Transforms
{
    public interface ITransform
    {
        /// <summary>
        /// Takes the line records plus a PathSet named indexer and returns a PathSet.
        /// </summary>
        PathSet Apply(List<LineRecord> points, PathSet indexer);
    }
}
namespace Transfers.Progress
{
    /// <summary>
    /// Each Add method has a matching Remove method taking the same delegate type; completion and
    /// error both use PrintErrorEventArgs, while the count handler receives a plain int.
    /// </summary>
    public interface IProgressSource
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        void AddProgressChangedHandler(ProgressChangedEventHandler value);
        [global::System.Runtime.CompilerServices.SpecialName]
        void RemoveProgressChangedHandler(ProgressChangedEventHandler value);
        [global::System.Runtime.CompilerServices.SpecialName]
        void AddCompletedHandler(EventHandler<PrintErrorEventArgs> value);
        [global::System.Runtime.CompilerServices.SpecialName]
        void RemoveCompletedHandler(EventHandler<PrintErrorEventArgs> value);
        [global::System.Runtime.CompilerServices.SpecialName]
        void AddErrorHandler(EventHandler<PrintErrorEventArgs> value);
        [global::System.Runtime.CompilerServices.SpecialName]
        void RemoveErrorHandler(EventHandler<PrintErrorEventArgs> value);
        [global::System.Runtime.CompilerServices.SpecialName]
        void AddCountHandler(EventHandler<int> value);
        [global::System.Runtime.CompilerServices.SpecialName]
        void RemoveCountHandler(EventHandler<int> value);
        void Slice();
        void Cancel();
    }
}
namespace Printing.Toolchange
{
    /// <summary>
    /// Stored as a byte with implicit numbering from GarbageCenter at 0 up to
    /// LoadingSupportMaterial at 13, so inserting a member renumbers everything after it.
    /// </summary>
    public enum ToolchangeStage : byte
    {
        GarbageCenter,
        ExtruderSwitchingToModelSlow,
        ExtruderSwitchingToSupportSlow,
        ExtruderSwitchingToModelFast,
        ExtruderSwitchingToSupportFast,
        ExtruderSwitchingToModelBrushAvoid,
        ExtruderSwitchingToSupportBrushAvoid,
        ExtruderSwitchingToModelGarbageSide,
        ExtruderSwitchingToSupportGarbageSide,
        ExtruderSwitchingToModelGarbageOutSide,
        ExtruderSwitchingToSupportGarbageOutSide,
        HotendCleaningPosition,
        LoadingModelMaterial,
        LoadingSupportMaterial,
    }
}
namespace Printing.Plates
{
    /// <summary>
    /// How offsetting joins two edges at a corner. Square takes value 0, so it is also the default.
    /// </summary>
    public enum PlateShape : int
    {
        Square,
        /// <summary>
        /// Round takes 1 and Miter takes 2 by implicit numbering.
        /// </summary>
        Round,
        Miter,
    }
}
namespace Rendering.Frames
{
    /// <summary>
    /// A resin printer's exposure frame: the platform size it covers, the image size in pixels,
    /// and whether the image is rotated against the platform. A default FrameInfo is all zero.
    /// </summary>
    public struct FrameInfo
    {
        public double PlatformWidth;
        public double PlatformDepth;
        public double PlatformHeight;
        public int Width;
        public int Height;
        public bool IsRotated;
    }
}
namespace Printing.Primitives
{
    /// <summary>
    /// Numbering starts at Point = 1 and continues implicitly to Support = 11; no member has 0, so
    /// a default PrimitiveKind matches no named value.
    /// </summary>
    public enum PrimitiveKind : int
    {
        Point = 1,
        Custom,
        SupportsBuildUp,
        Supports,
        Manual,
        Island,
        Cone,
        RectangularPrism,
        Pillar,
        Tree,
        Support,
    }
}
namespace Cloud.Services
{
    /// <summary>
    /// Every remote call returns an ApiResponse wrapper, and calls without a typed payload use
    /// object as the result type.
    /// </summary>
    public interface ICloudService
    {
        event EventHandler SessionChanged;
        event EventHandler SyncChanged;
        void SetAccessToken(string accessToken);
        void Logout();
        /// <summary>
        /// The whole file is passed as one byte array, with a token for cancellation and a two-long
        /// callback for progress.
        /// </summary>
        Task<ApiResponse<PrintFileMetadata>> UploadFileAsync(byte[] bytes, string filename, CancellationToken cancellationToken, Action<long, long> uploadProgress);
        Task<ApiResponse<PrintBatch>> GetJobStatusAsync(PrintFileMetadata request, List<string> tags);
        Task<ApiResponse<FileReference>> UploadModelAsync(byte[] bytes, string filename, string MimeType, CancellationToken cancellationToken, Action<long, long> uploadProgress);
        Task<ApiResponse<object>> CreateFolderAsync(string deviceType, string deviceSerialNumber, string claimCode);
        Task<ApiResponse<List<DeviceDetails2>>> GetFilesAsync();
        Task<ApiResponse<List<PrinterModel2>>> ListRegisteredDevicesAsync();
        Task<ApiResponse<object>> RegisterDeviceAsync(AddRegisteredDeviceRequest request);
        Task<ApiResponse<object>> UpdateDeviceAsync(CommandRequest request);
        Task<ApiResponse<StatsAndResourcesResponse>> GetStatsAsync();
        Task<ApiResponse<TransferResourcesResponse>> GetTransfersAsync();
        Task<ApiResponse<MessagePayload>> GetUserAsync(string printJobId);
        Task<ApiResponse<UserProfile>> GetAccountAsync();
        Task<ApiResponse<object>> DeleteFileAsync();
        Task<ApiResponse<PrivacyPolicyStatus>> GetPrinterAsync(string fileId);
        Task<ApiResponse<VersionInfo>> GetProfileAsync();
        Task<ApiResponse<VersionInfo>> GetSettingsAsync();
        /// <summary>
        /// A Reactive Extensions BehaviorSubject holds a current value and replays the latest one
        /// to each new subscriber, so late subscribers still learn the login state at once.
        /// </summary>
        BehaviorSubject<bool> IsLoggedInCloud { get; }
    }
}
namespace Account.Sessions
{
    public interface ISession
    {
        string GetToken();
        string GetUserName();
        void Reset();
    }
}
namespace Lifecycle.Disposal
{
    public interface IDisposalHook
    {
        void Release();
    }
}
namespace Printing.Extrusion
{
    /// <summary>
    /// Facet takes 0, so a default ExtrusionRole is Facet, not Unknown; Unknown is 4.
    /// </summary>
    public enum ExtrusionRole : int
    {
        Facet,
        Fill,
        FillConnector,
        Wall,
        Unknown,
    }
}
namespace Browsing.Views
{
    public interface IBrowserView
    {
        /// <summary>
        /// Takes a CefSharp WinForms browser control.
        /// </summary>
        void AttachBrowser(ChromiumWebBrowser obj);
    }
}
namespace Geometry.Sizes
{
    /// <summary>
    /// Three ints with value semantics; a default SizeInfo has zero columns, rows and layers.
    /// </summary>
    public struct SizeInfo
    {
        public int Columns;
        public int Rows;
        public int Layers;
    }
}
namespace Devices.Controls
{
    /// <summary>
    /// State queries and commands are kept separate: the five queries return bools and the commands
    /// return nothing.
    /// </summary>
    public interface IDeviceControls
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        bool IsHomed();
        [global::System.Runtime.CompilerServices.SpecialName]
        bool HasBottomSupport();
        [global::System.Runtime.CompilerServices.SpecialName]
        bool IsConnected();
        [global::System.Runtime.CompilerServices.SpecialName]
        bool IsPrinting();
        [global::System.Runtime.CompilerServices.SpecialName]
        bool IsPaused();
        /// <summary>
        /// Takes a nullable int, so null is a legal argument.
        /// </summary>
        void SetFanSpeed(int? gcodeFileId);
        void Home();
        void Pause();
        void Resume();
        void Stop();
    }
}
namespace Printing.Commands
{
    public interface IPrintCommands
    {
        /// <summary>
        /// Only the first argument is required; every other parameter is optional, defaulting to
        /// null or, for cooling, to ContourType.Unknown, so callers can pass just the values they
        /// need by name.
        /// </summary>
        void ApplyProfile(int? lineOrder, double? x = null, double? y = null, double? FeedrateRatio = null, int? speed = null, double? extruder1TempInC = null, ContourType cooling = ContourType.Unknown, int? retract = null, double? extrudingEnergyMul = null, double? travelingEnergyMul = null, double? flow = null, byte? layerType = null, int? wait = null);
        void SetLabel(string text);
        /// <summary>
        /// Overload of SetLabel taking a GCodeCommand instead of text.
        /// </summary>
        void SetLabel(GCodeCommand obj);
    }
}
namespace Jobs.Cancellation
{
    /// <summary>
    /// The CancellationTokenSource is read and replaced through a get and set pair of methods.
    /// </summary>
    public interface IJobCancellation
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        double Scale();
        [global::System.Runtime.CompilerServices.SpecialName]
        CancellationTokenSource GetCancellationSource();
        [global::System.Runtime.CompilerServices.SpecialName]
        void SetCancellationSource(CancellationTokenSource value);
        int CalculateTileCount(double scale);
        /// <summary>
        /// An implementation must assign vertices before returning, as C# requires for out
        /// parameters; both flags default to false.
        /// </summary>
        object GenerateShiftedLayers(double scale, int verticesCount, out Point3[] vertices, bool isMount = false, bool isCenterRequired = false);
        object ComputeResult(List<int> transformedLines);
        [global::System.Runtime.CompilerServices.SpecialName]
        void AddProgressListener(Action<object, int> value);
        [global::System.Runtime.CompilerServices.SpecialName]
        void RemoveProgressListener(Action<object, int> value);
    }
}
namespace Models.Scalable
{
    /// <summary>
    /// Scale can be read and written, while Name is read-only.
    /// </summary>
    public interface IScalableModel
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        List<Point3> GetPoints();
        [global::System.Runtime.CompilerServices.SpecialName]
        Point3 GetOrigin();
        void Generate(LineRecord Value);
        string Name { get; }
        double Scale { get; set; }
    }
}
