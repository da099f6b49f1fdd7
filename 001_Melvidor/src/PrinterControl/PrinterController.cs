/*
 * Builds an in-memory list of printer commands for one slicing session. Higher-level calls for
 * temperatures, fans, retraction and priming, moves and extruder selection turn their arguments
 * into commands and append them through AddCommand to the list exposed as ZCode. Text commands go
 * through SendCommand, which splits them on two separator strings and adds one command per
 * non-empty piece. Structured moves go through EnqueueMove, which builds each command from
 * BaseLine with GCodeCommand.Create. Running state such as ExtrusionLength, the last sent fan
 * speed, bed and chamber temperatures, the active extruder and the fan mode shapes later calls,
 * and extruder switching is delegated to an ExtruderState chosen from the hardware model in the
 * session constructor.
 */
using PackedFlags;
using App.Slicing.Session;
using ExtruderStates;
using ExtruderSwitching;
using ExtruderSwitchingVariants;
using Extruders;
using LongGeometry;
using MultiExtruder;
using Naming.Models;
using PrinterCore;
using PrinterModelMapping;
using Printing.Enums;
using Printing.Extensions;
using Printing.Sections;
using PolygonSets;
using SingleExtruder;
using StrategyFactory;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using Melvidor.Data;
using Melvidor.Printers.Enums;

namespace PrinterControl
{
	public class PrinterController
	{
		/// <summary>
		/// Two flags set by callers; IsReady is true only when both IsPrepared and IsFinished are
		/// set.
		/// </summary>
		public class PrintFlags
		{
			public bool IsPrepared;

			public bool IsFinished;

			public bool IsReady()
			{
				return IsPrepared && IsFinished;
			}
		}

		/// <summary>
		/// The two separator strings SendCommand splits on, read from the string table in each
		/// constructor.
		/// </summary>
		private readonly string[] lineSeparators;

		/// <summary>
		/// Template passed to GCodeCommand.Create on every EnqueueMove call; it is created with
		/// relative extrusion turned on.
		/// </summary>
		public GCodeCommand BaseLine;

		/// <summary>
		/// Assigned only by the session constructor through CreateExtruderState; the parameterless
		/// constructor leaves it null, so the extruder-switch members need the session constructor.
		/// </summary>
		private readonly ExtruderState extruderState;

		private int activeExtruder;

		private ModeValue fanState;

		/// <summary>
		/// Every queued command in call order; ZCode returns this same list object, not a copy.
		/// </summary>
		private readonly List<GCodeCommand> commands;

		/// <summary>
		/// The session constructor starts this at (-1, -1, z), and JumpTo replaces it with the jump
		/// target; the moves queued here do not change it.
		/// </summary>
		public Point3 Cursor;

		private PrintFlags state;

		public int StepCounter;

		/// <summary>
		/// Running extruder position on the non-busy path: ExtrudeBy and ExtrudeIdle add to it, and
		/// RetractBy subtracts, sends the result, then resets it to 0.
		/// </summary>
		public double ExtrusionLength;

		/// <summary>
		/// Last value sent by ApplyFanSpeed; the session constructor sets -1, which no byte can
		/// equal, so the first ApplyFanSpeed call there always queues a command.
		/// </summary>
		public int FanSpeed;

		/// <summary>
		/// Speed as requested through SetFanSpeed, before the under-51 cutoff in ApplyFanSpeed, so
		/// it can differ from FanSpeed.
		/// </summary>
		public byte TargetFanSpeed;

		public byte SupportFanSpeed;

		public int CurrentNozzle;

		/// <summary>
		/// Last bed value actually queued; it starts at 0, so a request for 0 is not queued until
		/// some other value has been.
		/// </summary>
		public int LastBedTemperature;

		public int LastChamberTemperature;

		public bool IsEnabled;

		private readonly ISlicingSession session;

		private int layer;

		/// <summary>
		/// Starts at -1 in both constructors and is only changed through its accessors.
		/// </summary>
		private int commandIndex;

		public List<GCodeCommand> ZCode => commands;

		/// <summary>
		/// Scales X and Y by 10,000,000 and truncates toward zero, e.g. X = 1.5 gives 15,000,000; Z
		/// is dropped.
		/// </summary>
		public LongPair GetCursorInMicrons()
		{
			return new LongPair((long)(Cursor.X * 10000000.0), (long)(Cursor.Y * 10000000.0));
		}

		public PrintFlags GetState()
		{
			return state;
		}

		public void SetState(PrintFlags a)
		{
			state = a;
		}

		public int GetActiveExtruder()
		{
			return activeExtruder;
		}

		/// <summary>
		/// Stores the index and queues a text command ending in it, even when it equals the current
		/// extruder.
		/// </summary>
		public void SetActiveExtruder(int a)
		{
			activeExtruder = a;
			SendCommand(StringResources.StringTable.GetMessage(33708) + activeExtruder.ToString());
		}

		public ModeValue GetFanState()
		{
			return fanState;
		}

		public ISlicingSession GetPrinterProfile()
		{
			return session;
		}

		public int Layer
		{
			get
			{
				return layer;
			}
			set
			{
				layer = value;
			}
		}

		public int GetCommandIndex()
		{
			return commandIndex;
		}

		public void SetCommandIndex(int a)
		{
			commandIndex = a;
		}

		/// <summary>
		/// Builds a controller with no session: session and extruderState stay null, so members
		/// that read the profile or the extruder state cannot be used on it.
		/// </summary>
		public PrinterController()
		{
			lineSeparators = new string[2]
			{
				StringResources.StringTable.GetMessage(33714),
				StringResources.StringTable.GetMessage(33722)
			};
			BaseLine = new GCodeCommand(relativeExtrusion: true);
			fanState = new ModeValue(isPrimary: false, isSecondary: false);
			commands = new List<GCodeCommand>();
			commandIndex = -1;
		}

		/// <summary>
		/// printerModel becomes activeExtruder only after the first line type 92 command is queued;
		/// that command carries extrusion 0 and no Z, so the Z offset check in EnqueueMove does not
		/// touch it.
		/// </summary>
		public PrinterController(ISlicingSession printer, float z, int printerModel = -1)
		{
			lineSeparators = new string[2]
			{
				StringResources.StringTable.GetMessage(33714),
				StringResources.StringTable.GetMessage(33722)
			};
			BaseLine = new GCodeCommand(relativeExtrusion: true);
			fanState = new ModeValue(isPrimary: false, isSecondary: false);
			commands = new List<GCodeCommand>();
			commandIndex = -1;
			session = printer;
			// Layer holds int.MinValue until SetLayer or the property assigns a value.
			Layer = int.MinValue;
			Cursor = new Point3(-1.0, -1.0, z);
			FanSpeed = -1;
			// Must follow the session assignment, because CreateExtruderState reads the profile.
			extruderState = CreateExtruderState();
			SetState(new PrintFlags());
			EnqueueMove(92, null, null, null, null, 0.0, ContourType.Unknown);
			activeExtruder = printerModel;
		}

		/// <summary>
		/// M300Dual and Endureal each get one of two classes depending on
		/// Configuration.ES_SwitchExtruder; every other model gets SingleExtruderState, and each
		/// receives this controller.
		/// </summary>
		private ExtruderState CreateExtruderState()
		{
			switch (HardwareVersionExtensions.ToPrinterModel(GetPrinterProfile().Printer.HardwareVersion))
			{
			case PrinterModel.M300Dual:
				if (!GetPrinterProfile().Configuration.ES_SwitchExtruder)
				{
					return new ExtruderSwitchCheckAlt(this);
				}
				return new ExtruderSwitchBase(this);
			case PrinterModel.Endureal:
				if (!GetPrinterProfile().Configuration.ES_SwitchExtruder)
				{
					return new ExtruderSwitchCheck(this);
				}
				return new MultiExtruderState(this);
			default:
				return new SingleExtruderState(this);
			}
		}

		public bool IsPrinterBusy()
		{
			return GetPrinterProfile().Printer.IsLegacy();
		}

		/// <summary>
		/// This and the next three members forward to the extruderState chosen at construction, so
		/// their results depend on that class.
		/// </summary>
		internal void SwitchExtruder(int gearStartPosition)
		{
			extruderState.SwitchExtruder(gearStartPosition);
		}

		internal bool CanSelectExtruder(int gearMove)
		{
			return extruderState.CanSwitch(gearMove);
		}

		internal bool IsExtruderReady()
		{
			return extruderState.NeedsChange();
		}

		internal bool IsExtruderSwitched()
		{
			return extruderState.Perform();
		}

		/// <summary>
		/// Creates a new strategy for this controller on every call and lets it render the point;
		/// nothing is kept between calls.
		/// </summary>
		internal void QueueMove(double zOffset, PolygonSet offsetType, Point3 cursorOffset = null)
		{
			StrategyFactoryCore.CreateStrategy(this).RenderPoint(zOffset, offsetType, cursorOffset);
		}

		/// <summary>
		/// Records gear as CurrentNozzle, then queues one string with gear and lenght placed
		/// between three string-table pieces.
		/// </summary>
		public void SetExtruderTemperature(int gear, int lenght)
		{
			CurrentNozzle = gear;
			DefaultInterpolatedStringHandler defaultInterpolatedStringHandler = new DefaultInterpolatedStringHandler(33, 2);
			defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(33728));
			defaultInterpolatedStringHandler.AppendFormatted(gear);
			defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(33744));
			defaultInterpolatedStringHandler.AppendFormatted(lenght);
			defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(33752));
			SendCommand(defaultInterpolatedStringHandler.ToStringAndClear());
		}

		/// <summary>
		/// Always returns the text but queues it only when the value is non-negative and differs
		/// from the last one sent; e.g. last 60 and request 60 returns text without queuing, and -1
		/// neither queues nor updates LastBedTemperature.
		/// </summary>
		public string SetBedTemperature(int temperature)
		{
			string text = StringResources.StringTable.GetMessage(33806) + temperature + StringResources.StringTable.GetMessage(33822);
			if (LastBedTemperature == temperature || temperature < 0)
			{
				return text;
			}
			LastBedTemperature = temperature;
			SendCommand(text);
			return text;
		}

		/// <summary>
		/// Same rule as SetBedTemperature, tracked in LastChamberTemperature.
		/// </summary>
		public string SetChamberTemperature(int temperature)
		{
			string text = StringResources.StringTable.GetMessage(33870) + temperature + StringResources.StringTable.GetMessage(33886);
			if (LastChamberTemperature == temperature || temperature < 0)
			{
				return text;
			}
			LastChamberTemperature = temperature;
			SendCommand(text);
			return text;
		}

		public void WaitForHeating(int temperatureStabilizationTime = 0)
		{
			string _CommentLine;
			// A time of 0 selects a fixed message; any other value, negatives included, is
			// embedded in the text.
			if (temperatureStabilizationTime == 0)
			{
				_CommentLine = StringResources.StringTable.GetMessage(33942);
			}
			else
			{
				DefaultInterpolatedStringHandler defaultInterpolatedStringHandler = new DefaultInterpolatedStringHandler(27, 1);
				defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(33996));
				defaultInterpolatedStringHandler.AppendFormatted(temperatureStabilizationTime);
				defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(34012));
				_CommentLine = defaultInterpolatedStringHandler.ToStringAndClear();
			}
			SendCommand(_CommentLine);
		}

		public void SetFanSpeed(byte speed, bool corrected = true)
		{
			// corrected turns on the cutoff in ApplyFanSpeed.
			TargetFanSpeed = speed;
			ApplyFanSpeed(speed, corrected);
		}

		private void ApplyFanSpeed(byte a, bool b)
		{
			// With correction on, speeds 0 to 50 become 0, e.g. 40 is sent as 0 while 51 is sent
			// unchanged.
			if (b && a < 51f)
			{
				a = 0;
			}
			// Skips queuing when the possibly zeroed value equals the last one sent.
			if (FanSpeed != a)
			{
				string text = StringResources.StringTable.GetMessage(34058) + a;
				FanSpeed = a;
				SendCommand(text);
			}
		}

		/// <summary>
		/// When IsPrinterBusy is true the negated amount is sent alone; otherwise ExtrusionLength
		/// is reduced and sent, then reset to 0 with a line type 92 command, e.g. 5.0 minus 1.5
		/// queues 3.5, then 0.
		/// </summary>
		public void RetractBy(int spedd, float retraction, ContourType moveCommentType)
		{
			if (IsPrinterBusy())
			{
				EnqueueMove(1, null, null, null, spedd, -retraction, moveCommentType, null, null, null, null, null, null);
				return;
			}
			ExtrusionLength -= retraction;
			EnqueueMove(1, null, null, null, spedd, ExtrusionLength, moveCommentType, null, null, null, null, null, null);
			ExtrusionLength = 0.0;
			EnqueueMove(92, null, null, null, null, 0.0, ContourType.Unknown);
		}

		public void Retract()
		{
			// Model settings apply only when activeExtruder equals ES_ExtruderNrModel; any other
			// index takes the support settings.
			int speed = ((activeExtruder == GetPrinterProfile().Configuration.ES_ExtruderNrModel) ? GetPrinterProfile().Configuration.R_BackSpeed : GetPrinterProfile().Configuration.R_BackSupportSpeed);
			float retraction = ((activeExtruder == GetPrinterProfile().Configuration.ES_ExtruderNrModel) ? GetPrinterProfile().Configuration.R_Back : GetPrinterProfile().Configuration.R_BackSupport);
			RetractBy(speed, retraction, ContourType.RetractionBack);
		}

		/// <summary>
		/// Like RetractBy without the reset: with ExtrusionLength 3.5 and feeding 1.5 the non-busy
		/// path queues 5.0 and keeps it.
		/// </summary>
		public void ExtrudeBy(int speed, float feeding, ContourType moveCommentType)
		{
			if (IsPrinterBusy())
			{
				EnqueueMove(1, null, null, null, speed, feeding, moveCommentType, null, null, null, null, null, null);
				return;
			}
			ExtrusionLength += feeding;
			EnqueueMove(1, null, null, null, speed, ExtrusionLength, moveCommentType, null, null, null, null, null, null);
		}

		public void Prime()
		{
			// Forward settings chosen by the same model-or-support test as Retract.
			int speed = ((activeExtruder == GetPrinterProfile().Configuration.ES_ExtruderNrModel) ? GetPrinterProfile().Configuration.R_ForwardSpeed : GetPrinterProfile().Configuration.R_ForwardSupportSpeed);
			float feeding = ((activeExtruder == GetPrinterProfile().Configuration.ES_ExtruderNrModel) ? GetPrinterProfile().Configuration.R_Forward : GetPrinterProfile().Configuration.R_ForwardSupport);
			ExtrudeBy(speed, feeding, ContourType.RetractionForward);
		}

		public void RetractWith(PrinterBase a)
		{
			// Passes the three values read from a to RetractBy as speed, amount and contour type,
			// in that order.
			RetractBy(a.GetProgressValue(), a.GetLayerHeight(), a.GetPrintBounds());
		}

		public void ExtrudeWith(PrinterBase a)
		{
			ExtrudeBy(a.GetElapsedSeconds(), a.GetPurgeLength(), a.GetHomePosition());
		}

		/// <summary>
		/// Adds one string-table prefix unless the text already starts with another entry; the
		/// result is then split into lines by SendCommand.
		/// </summary>
		public void SendRawCommand(string a)
		{
			if (!a.StartsWith(StringResources.StringTable.GetMessage(22216)))
			{
				a = StringResources.StringTable.GetMessage(18328) + a;
			}
			SendCommand(a);
		}

		public void SetLayer(int layer)
		{
			Layer = layer;
			DefaultInterpolatedStringHandler defaultInterpolatedStringHandler = new DefaultInterpolatedStringHandler(6, 1);
			defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(34074));
			defaultInterpolatedStringHandler.AppendFormatted(layer);
			SendCommand(defaultInterpolatedStringHandler.ToStringAndClear());
		}

		/// <summary>
		/// Unlike ExtrudeBy, adds R_ForwardIdle to ExtrusionLength on both paths, but the busy path
		/// sends only the raw amount; the speed is the model forward speed in either case.
		/// </summary>
		public void ExtrudeIdle()
		{
			ExtrusionLength += GetPrinterProfile().Configuration.R_ForwardIdle;
			EnqueueMove(1, null, null, null, GetPrinterProfile().Configuration.R_ForwardSpeed, IsPrinterBusy() ? GetPrinterProfile().Configuration.R_ForwardIdle : ExtrusionLength, ContourType.RetractionForward);
		}

		public void MoveIdle(double? x = null, double? y = null, double? z = null)
		{
			MoveAtSpeed(GetPrinterProfile().Configuration.R_IdleMoveSpeed, x, y, z);
		}

		/// <summary>
		/// Legacy printers get line type 0 with no speed; the others get line type 1 with the given
		/// speed, both tagged Jump.
		/// </summary>
		public void MoveAtSpeed(int? speed, double? x = null, double? y = null, double? z = null)
		{
			if (GetPrinterProfile().Printer.IsLegacy())
			{
				EnqueueMove(0, x, y, z, null, null, ContourType.Jump);
			}
			else
			{
				EnqueueMove(1, x, y, z, speed, null, ContourType.Jump);
			}
		}

		/// <summary>
		/// Same split as MoveAtSpeed, but the speed is R_IdleMoveSpeed and the tag is JumpPath.
		/// </summary>
		public void MoveRapid(double? x = null, double? y = null, double? z = null)
		{
			if (GetPrinterProfile().Printer.IsLegacy())
			{
				EnqueueMove(0, x, y, z, null, null, ContourType.JumpPath);
			}
			else
			{
				EnqueueMove(1, x, y, z, GetPrinterProfile().Configuration.R_IdleMoveSpeed, null, ContourType.JumpPath);
			}
		}

		/// <summary>
		/// Forwards everything to EnqueueMove, with lineType moved last and defaulting to 1; the
		/// first three values become x, y and z.
		/// </summary>
		public void SendMove(double? cursorOffset = null, double? cursorX = null, double? cursorY = null, int? speed = null, double? retraction = null, ContourType paintRed = ContourType.Unknown, int? savePosition = null, double? fanSpeed = null, double? fanTimeOut = null, double? turnOffBeepingDelay = null, byte? turnOffBeeping = null, int? pauseTime = null, int lineType = 1)
		{
			EnqueueMove(lineType, cursorOffset, cursorX, cursorY, speed, retraction, paintRed, savePosition, fanSpeed, fanTimeOut, turnOffBeepingDelay, turnOffBeeping, pauseTime);
		}

		/// <summary>
		/// Order: retract, lift to layerWorkspace plus R_JumpLiftZ, let the extruder state perform
		/// a switch, lift again, travel in XY, lower to layerWorkspace, prime with waste-tower
		/// amounts, then record the target as Cursor.
		/// </summary>
		public void JumpTo(Point3 cursor, float layerWorkspace, int? extruderNr)
		{
			Retract();
			MoveIdle(null, null, layerWorkspace + GetPrinterProfile().Configuration.R_JumpLiftZ);
			IsExtruderSwitched();
			MoveIdle(null, null, layerWorkspace + GetPrinterProfile().Configuration.R_JumpLiftZ);
			MoveIdle(cursor.X, cursor.Y);
			MoveIdle(null, null, layerWorkspace);
			// A null extruderNr never equals ES_ExtruderNrModel under lifted comparison, so it
			// receives the support values.
			int speed = ((extruderNr == GetPrinterProfile().Configuration.ES_ExtruderNrModel) ? GetPrinterProfile().Configuration.R_ForwardSpeed : GetPrinterProfile().Configuration.R_ForwardSupportSpeed);
			float feeding = ((extruderNr == GetPrinterProfile().Configuration.ES_ExtruderNrModel) ? GetPrinterProfile().Configuration.R_ForwardWasteTower : GetPrinterProfile().Configuration.R_ForwardSupportWasteTower);
			ExtrudeBy(speed, feeding, ContourType.RetractionForward);
			Cursor = cursor;
		}

		public void InitializePrinter()
		{
			// Legacy printers first get two line type 28 commands, a line type 92 at the origin
			// and a move to Z 15 at speed 180; that Z gets ES_SupportOffsetZ when the active
			// extruder is not the model extruder.
			if (GetPrinterProfile().Printer.IsLegacy())
			{
				EnqueueMove(28, 0.0, 0.0, null, null, null, ContourType.Unknown);
				EnqueueMove(28, null, null, 0.0, null, null, ContourType.Unknown);
				EnqueueMove(92, 0.0, 0.0, 0.0, null, null, ContourType.Unknown);
				EnqueueMove(1, null, null, 15.0, 180, null, ContourType.Unknown);
			}
			// Every printer then gets the model factor for extruder 0 and the support factor for
			// extruder 1.
			SetLinearAdvance(GetPrinterProfile().Configuration.LinearAdvanceKFactorModel);
			SetLinearAdvance(GetPrinterProfile().Configuration.LinearAdvanceKFactorSupport, 1);
		}

		public void LiftAfterPrint()
		{
			// Lifts to Cursor.Z + 0.2, so the lift height relies on Cursor, then reselects
			// extruders, queues line type 28 for X and Y, and a closing string.
			EnqueueMove(1, null, null, Cursor.Z + 0.2, null, null, ContourType.Jump);
			SendExtruderSelection();
			EnqueueMove(28, 0.0, 0.0, null, null, null, ContourType.Unknown);
			SendCommand(StringResources.StringTable.GetMessage(34090));
		}

		/// <summary>
		/// The model extruder line is always queued; a second line for the support extruder follows
		/// only when the printer reports extruder switching and ES_SwitchExtruder is on.
		/// </summary>
		public void SendExtruderSelection()
		{
			DefaultInterpolatedStringHandler defaultInterpolatedStringHandler = new DefaultInterpolatedStringHandler(8, 2);
			defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(34130));
			defaultInterpolatedStringHandler.AppendFormatted(0);
			defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(33744));
			defaultInterpolatedStringHandler.AppendFormatted(GetPrinterProfile().Configuration.ES_ExtruderNrModel);
			SendCommand(defaultInterpolatedStringHandler.ToStringAndClear());
			if (EnumExtensions.ToBoolean(GetPrinterProfile().Printer.GetExtruderSwitching()) && GetPrinterProfile().Configuration.ES_SwitchExtruder)
			{
				DefaultInterpolatedStringHandler defaultInterpolatedStringHandler2 = new DefaultInterpolatedStringHandler(8, 2);
				defaultInterpolatedStringHandler2.AppendLiteral(StringResources.StringTable.GetMessage(34130));
				defaultInterpolatedStringHandler2.AppendFormatted(0);
				defaultInterpolatedStringHandler2.AppendLiteral(StringResources.StringTable.GetMessage(33744));
				defaultInterpolatedStringHandler2.AppendFormatted(GetPrinterProfile().Configuration.ES_ExtruderNrSupport);
				SendCommand(defaultInterpolatedStringHandler2.ToStringAndClear());
			}
		}

		/// <summary>
		/// Shares its leading entry with SetExtruderTemperature, with 0 in the first slot and
		/// nrExtrader in the second.
		/// </summary>
		public void SendToolChange(int nrExtrader)
		{
			DefaultInterpolatedStringHandler defaultInterpolatedStringHandler = new DefaultInterpolatedStringHandler(8, 2);
			defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(33728));
			defaultInterpolatedStringHandler.AppendFormatted(0);
			defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(33744));
			defaultInterpolatedStringHandler.AppendFormatted(nrExtrader);
			SendCommand(defaultInterpolatedStringHandler.ToStringAndClear());
		}

		public void SetFanState(bool glue, bool purge, bool forceUpdate = false)
		{
			ModeValue mode = new ModeValue(glue, purge);
			// Modes are compared as bytes; equal modes are skipped unless forceUpdate is set,
			// otherwise the mode is stored and glue and purge are sent as 1 or 0.
			if (!((byte)mode == (byte)GetFanState() && !forceUpdate))
			{
				fanState = mode;
				int num = (glue ? 1 : 0);
				DefaultInterpolatedStringHandler defaultInterpolatedStringHandler = new DefaultInterpolatedStringHandler(32, 2);
				defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(34146));
				defaultInterpolatedStringHandler.AppendFormatted(num);
				defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(34162));
				defaultInterpolatedStringHandler.AppendFormatted(purge ? 1 : 0);
				defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(34170));
				SendCommand(defaultInterpolatedStringHandler.ToStringAndClear());
			}
		}

		public void EnqueueMove(int? lineType, double? x = null, double? y = null, double? z = null, int? speed = null, double? extrusion = null, ContourType contourType = ContourType.Unknown, int? savePosition = null, double? fanSpeed = null, double? fanTimeOut = null, double? turnOffBeepingDelay = null, byte? turnOffBeeping = null, int? pauseTime = null)
		{
			// For any non-null line type up to 1 that carries a Z, ES_SupportOffsetZ is added when
			// the active extruder is not the model extruder, e.g. Z 0.3 with offset 0.1 becomes
			// 0.4; other line types keep Z unchanged.
			if (lineType.HasValue && lineType.Value <= 1 && z.HasValue && activeExtruder != GetPrinterProfile().Configuration.ES_ExtruderNrModel)
			{
				z = z.Value + GetPrinterProfile().Configuration.ES_SupportOffsetZ;
			}
			AddCommand(GCodeCommand.Create(lineType, BaseLine, x, y, z, speed, extrusion, contourType, savePosition, fanSpeed, fanTimeOut, turnOffBeepingDelay, turnOffBeeping, pauseTime));
		}

		public void SendCommand(string _CommentLine)
		{
			// Each non-empty piece becomes its own command, so two lines joined by a separator
			// give two commands, and text holding only separators adds none.
			string[] array = _CommentLine.Split(lineSeparators, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < array.Length; i++)
			{
				AddCommand(new GCodeCommand(relativeExtrusion: true, array[i]));
			}
		}

		/// <summary>
		/// Every method here appends through this, and null commands are dropped.
		/// </summary>
		private void AddCommand(GCodeCommand a)
		{
			if (a != null)
			{
				ZCode.Add(a);
			}
		}

		public void SendExtruderStatus(SectionKind boundaryType)
		{
			bool isCorrectCmd = IsPrinterBusy();
			int commandCode = 70;
			// Builds the command directly with code 70 and the section kind cast to a byte in the
			// last slot, with IsPrinterBusy as the first argument; BaseLine and the Z offset in
			// EnqueueMove are bypassed.
			AddCommand(new GCodeCommand(isCorrectCmd, null, null, null, null, null, null, ContourType.Unknown, commandCode, null, null, null, null, (byte)boundaryType));
		}

		public void RequestVersion()
		{
			SendCommand(StringResources.StringTable.GetMessage(34222));
		}

		public void SendFlowRate(float x, float y)
		{
			// Both values are formatted with the invariant culture, so the decimal separator does
			// not follow the machine locale.
			SendCommand(StringResources.StringTable.GetMessage(34286) + x.ToString(StringResources.StringTable.GetMessage(18316), CultureInfo.InvariantCulture) + StringResources.StringTable.GetMessage(34162) + y.ToString(StringResources.StringTable.GetMessage(18316), CultureInfo.InvariantCulture) + StringResources.StringTable.GetMessage(34300));
		}

		public void SetLinearAdvance(float kFactor, int extruderNr = 0)
		{
			// The handler receives the invariant culture, so kFactor is formatted alike on every
			// locale; extruderNr defaults to 0.
			DefaultInterpolatedStringHandler defaultInterpolatedStringHandler = new DefaultInterpolatedStringHandler(8, 2, CultureInfo.InvariantCulture);
			defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(34368));
			defaultInterpolatedStringHandler.AppendFormatted(kFactor, StringResources.StringTable.GetMessage(34384));
			defaultInterpolatedStringHandler.AppendLiteral(StringResources.StringTable.GetMessage(33744));
			defaultInterpolatedStringHandler.AppendFormatted(extruderNr);
			SendCommand(defaultInterpolatedStringHandler.ToStringAndClear());
		}
	}
}
