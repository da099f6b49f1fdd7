/*
 * Holds a print job as a 128-byte header plus an ordered list of binary-packed commands, and
 * converts it to and from a stream. Save writes the header, then appends the encrypted
 * configuration to the command list as raw payload chunks and writes every command. Read checks
 * the header CRC, rewrites fields of older header versions, then builds each command from its id
 * byte through ReadLayer. PrepareForExport and InsertTemperatureChanges edit the command list in
 * place, and GetBounds and CalculateAverageExtrusion only scan it. Save and Read report progress
 * through the registered handler and stop early when the cancellation source is triggered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using BinaryPacking;
using MotionTiming;
using Melvidor.Data;

namespace Validation.Models
{
    public class PrintFile
    {
        /// <summary>
        /// When set, Save XORs each command's bytes with 0xFF; ReadLayer detects such a command by
        /// an id byte above 127 and XORs it back, so both forms load the same way.
        /// </summary>
        private static bool obfuscateOutput = false;

        /// <summary>
        /// Gets the last byte and the command of each written command in Save, unless IsPrebuilt()
        /// reports true.
        /// </summary>
        private readonly App.Licensing.ActivationRequest activationRequest;

        /// <summary>
        /// Estimation chain used by PrepareForExport; when it is null, AttachToChain creates one
        /// from the header's hardware version.
        /// </summary>
        private Pipelines.Chains.IChain chain;

        /// <summary>
        /// Caches GetBounds results keyed by border thickness (null becomes 0), noFirst and noLast;
        /// a null border and a border of 0 produce the same box, so sharing a key is consistent.
        /// </summary>
        private Dictionary<(float, bool, bool), FootprintBounds.BoundingBox> cachedBounds = new Dictionary<(float, bool, bool), FootprintBounds.BoundingBox>();

        /// <summary>
        /// Ordered command list shared by every method here; Save, PrepareForExport,
        /// InsertTemperatureChanges and AddLayerElements change it in place rather than copying it.
        /// </summary>
        private List<IBinaryPacked> layers;

        private Melvidor.Configuration.Configuration configuration;

        /// <summary>
        /// Set by PrepareForExport to the chain's Capacity after the chain has processed this file.
        /// </summary>
        private uint totalTime;

        private EventHandler<ProgressChangedEventArgs> progressChanged;

        /// <summary>
        /// Checked before Save and Read start and after each command they handle; null means the
        /// work cannot be cancelled.
        /// </summary>
        protected CancellationTokenSource cancellationSource = null;

        public SliceData.DocumentHeader Header { get; set; }

        public List<IBinaryPacked> GetLayers()
        {
            return this.layers;
        }

        public void SetLayers(List<IBinaryPacked> value)
        {
            this.layers = value;
        }

        public Melvidor.Configuration.Configuration GetConfiguration()
        {
            return this.configuration;
        }

        public void SetConfiguration(Melvidor.Configuration.Configuration value)
        {
            this.configuration = value;
        }

        public uint GetTotalTime()
        {
            return this.totalTime;
        }

        public void SetTotalTime(uint value)
        {
            this.totalTime = value;
        }

        /// <summary>
        /// Adds the handler without a lock: it combines the delegate it last read with the handler
        /// and swaps the result in only if the field still holds that delegate. If another thread
        /// changed the field in between, CompareExchange returns the newer value and the loop
        /// retries with it.
        /// </summary>
        public void AddProgressChanged(EventHandler<ProgressChangedEventArgs> handler)
        {
            EventHandler<ProgressChangedEventArgs> current;
            EventHandler<ProgressChangedEventArgs> d;

            current = this.progressChanged;

            do
            {
                d = current;
                var value = (EventHandler<ProgressChangedEventArgs>)Delegate.Combine(d, handler);
                current = Interlocked.CompareExchange<EventHandler<ProgressChangedEventArgs>>(ref this.progressChanged, value, d);
            } while (current != d);
        }

        /// <summary>
        /// Same lock-free retry loop as AddProgressChanged, using Delegate.Remove; removing a
        /// handler that is not registered leaves the delegate unchanged.
        /// </summary>
        public void RemoveProgressChanged(EventHandler<ProgressChangedEventArgs> handler)
        {
            EventHandler<ProgressChangedEventArgs> current;
            EventHandler<ProgressChangedEventArgs> d;

            current = this.progressChanged;

            do
            {
                d = current;
                var value = (EventHandler<ProgressChangedEventArgs>)Delegate.Remove(d, handler);
                current = Interlocked.CompareExchange<EventHandler<ProgressChangedEventArgs>>(ref this.progressChanged, value, d);
            } while (current != d);
        }

        public CancellationTokenSource GetCancellationSource()
        {
            return this.cancellationSource;
        }

        public void SetCancellationSource(CancellationTokenSource value)
        {
            this.cancellationSource = value;
        }

        /// <summary>
        /// Every other constructor chains to this one, so each instance starts with a default
        /// header, a new activation request and an empty, non-null command list.
        /// </summary>
        public PrintFile(Pipelines.Chains.IChain chain = null)
        {
            this.Header = new SliceData.DocumentHeader();
            this.activationRequest = new App.Licensing.ActivationRequest();
            this.SetLayers(new List<IBinaryPacked>());
            this.chain = chain;
        }

        /// <summary>
        /// Replaces the default header with one built from the dimensions, after the base
        /// constructor has set everything else.
        /// </summary>
        public PrintFile(PrintLayout.PrintDimensions dimensions, Pipelines.Chains.IChain chain = null)
            : this(chain)
        {
            this.Header = new SliceData.DocumentHeader(dimensions);
        }

        /// <summary>
        /// Converts each model into commands with the same dimensions and appends them through
        /// AddLayerElements, which also raises the header's command count.
        /// </summary>
        public PrintFile(IEnumerable<Naming.Models.GCodeCommand> models, PrintLayout.PrintDimensions dimensions, Pipelines.Chains.IChain chain = null)
            : this(dimensions, chain)
        {
            foreach (var poly in models)
            {
                this.AddLayerElements(GCodeCommands.GCodeCommand.CreateCommands(poly, dimensions));
            }
        }

        /// <summary>
        /// Turns each path into a model through CreateModel, which reads the header's start-offset
        /// flag, and then adds the model's commands in the same way as the model-list constructor.
        /// </summary>
        public PrintFile(IEnumerable<string> filePaths, PrintLayout.PrintDimensions dimensions, Pipelines.Chains.IChain chain = null)
            : this(dimensions, chain)
        {
            foreach (var poly in filePaths.Select(this.CreateModel))
            {
                this.AddLayerElements(GCodeCommands.GCodeCommand.CreateCommands(poly, dimensions));
            }
        }

        /// <summary>
        /// This method writes the model from class to the stream.
        /// </summary>
        public void Save(Stream outputStream)
        {
            // Last percentage reported, so a given percentage is reported only once while commands
            // are written.
            int prevPercent = 0;

            if (cancellationSource != null && cancellationSource.IsCancellationRequested) {
                return;
            }

            ReportProgress(0);

            // Unless the request reports itself prebuilt, it is reset and given an identifier from
            // the string table before the loop below adds an entry for every command.
            if (!this.activationRequest.IsPrebuilt())
            {
                this.activationRequest.Reset();
                this.activationRequest.Identifier = StringResources.StringTable.GetMessage(82526);
            }

            // The count is stored before the configuration payload messages are appended below, so
            // it covers only the commands present at this point; the payload messages follow those
            // counted commands in the stream.
            Header.SetCommandCount(this.GetLayers().Count);

            var headerData = Header.SerializeToBytes(true);
            outputStream.Write(headerData, 0, headerData.Length);

            var count = 0;
            var size = GetLayers().Count;

            var ms = new MemoryStream();

            // The encrypted configuration is built in memory first because it must be split into
            // fixed-size messages before anything is written.
            var store = new ConfigurationPersistence.EncryptedConfigurationStore(this.GetConfiguration());
            store.WriteEncrypted(ms);

            var arr = ms.ToArray();

            var labm = new List<RawPayloads.RawPayloadMessage>();
            // Cuts the encrypted bytes into chunks of at most 253. For example, 600 bytes give i =
            // 0, 1 and 2 (start offsets 0, 253 and 506) with lengths 253, 253 and 94; the loop
            // stops at i = 3 because 759 is not below 600.
            for (int i = 0; i * 253 < arr.Length; i++)
            {
                var b = new byte[253];
                int l = Math.Min(arr.Length - i * 253, 253);
                Buffer.BlockCopy(arr, i * 253, b, 0, l);
                // Trims the 253-byte buffer to the real chunk length, so only the last chunk can
                // be shorter.
                b = b.Take(l).ToArray();

                var cmd = new RawPayloads.RawPayloadMessage(b);

                labm.Add(cmd);
            }

            // The payload messages are added to the file's own command list, so after Save they
            // remain part of GetLayers().
            this.GetLayers().AddRange(labm);
            size = GetLayers().Count;

            // Writes every command, including the payload messages, and checks for cancellation
            // after each write; returning there leaves a partly written stream.
            foreach (var cmd in GetLayers())
            {
                headerData = cmd.ToBytes(true);
                if (!this.activationRequest.IsPrebuilt())
                {
                    this.activationRequest.Add(headerData[headerData.Length - 1], cmd);
                }

                if (obfuscateOutput)
                {
                    headerData = ByteExtensions.ByteXorExtensions.XorWith(headerData, 0xff);
                }

                outputStream.Write(headerData, 0, headerData.Length);
                count++;

                if (cancellationSource != null && cancellationSource.IsCancellationRequested) {
                    return;
                }

                // The long multiplication keeps count * 100 from overflowing for large lists. With
                // 400 commands, the percentage first moves to 1 after the fourth command.
                var percent = (count * 100L / size);
                if (percent > prevPercent)
                {
                    prevPercent = (int)percent;
                    ReportProgress(prevPercent);
                }
            }

            ReportProgress(100);
        }

        /// <summary>
        /// Convenience overload that passes no closures, so nothing reads the stream after the
        /// counted commands.
        /// </summary>
        public void Read(Stream inputStream, bool isDental, Melvidor.Configuration.PrintSettings settings = null)
        {
            Read(inputStream, settings, isDental, null);
        }

        /// <summary>
        /// This method reads the model and loads it into the class instance.
        /// </summary>
        /// <exception cref="IOException"></exception>
        public void Read(Stream inputStream, Melvidor.Configuration.PrintSettings settings, bool isDental, List<Action<Stream>> closures)
        {
            // Last percentage reported; Read reports a new value whenever the computed percentage
            // differs from it.
            int prevPercent = 0;

            if (cancellationSource != null && cancellationSource.IsCancellationRequested) {
                return;
            }

            ReportProgress(0);

            //porównywanie crc pliku z 128 bajtu
            byte[] headerData = new byte[128];
            inputStream.Read(headerData, 0, 128);

            // The last header byte holds a CRC-8 over the first 127 bytes; a mismatch stops the
            // load before any header field is used.
            if (Crc8Checksum.Checksum.Compute(headerData.Take(127).ToArray()) != headerData[127])
            {
                throw new IOException("Wrong header CRC");
            }

            // May rewrite bytes 63 to 65 of older-version headers and recompute byte 127, so the
            // header is deserialized in its updated form.
            bool ambient = this.GetVersionType(headerData, out string updatedFlowTypemV, out string updatedImageModelTypemV);

            // A null settings object is allowed here and yields a null registration key.
            Header.DeserializeFromBytes(headerData, isDental, settings != null ? settings.GetRegKey() : null, ambient, updatedFlowTypemV, updatedImageModelTypemV);

            // Even with a valid CRC, the header must carry this exact profile name and a non-zero
            // hardware version before any command is read.
            if (Header.GetProfileName() != "STG_MF," || Header.GetHardwareVersion() == 0)
            {
                throw new IOException("Wrong header CRC");
            }

            // Reads exactly the number of commands stored in the header. A null result (unknown
            // id, zero length or id, or end of stream) is skipped but still uses one iteration.
            for (int i = 0; i < Header.GetCommandCount(); i++)
            {
                IBinaryPacked cmd = ReadLayer(inputStream);
                if (cmd != null) {
                    this.GetLayers().Add(cmd);
                }

                if (cancellationSource != null && cancellationSource.IsCancellationRequested) {
                    return;
                }

                // Progress is based on the stream position, so the stream must support Position
                // and Length.
                var progress = (int)(inputStream.Position * 100 / inputStream.Length);
                if (progress != prevPercent)
                {
                    prevPercent = progress;
                    ReportProgress(prevPercent);
                }
            }

            // Each closure reads from the stream where the counted commands ended, in list order,
            // which is where data written after those commands can be read.
            if (closures is not null && closures.Any())
            {
                foreach (var closure in closures)
                {
                    closure(inputStream);
                }
            }

            ReportProgress(100);
        }

        /// <summary>
        /// Reads one command: a length byte, an id byte, then length − 1 body bytes, giving a
        /// record of length + 1 bytes. It returns null at end of stream, for a zero length or id,
        /// and for an id with no matching type. It throws if the chosen type rejects the bytes.
        /// </summary>
        public static IBinaryPacked ReadLayer(Stream inputStream)
        {
            byte[] buffer = new byte[2];
            if (inputStream.Read(buffer, 0, 2) <= 0) 
            { 
                return default; 
            }

            byte length = buffer[0];
            byte id = buffer[1];

            // Written commands have ids up to 30, so an id byte above 127 can only appear after
            // the XOR with 0xFF. For example, a raw id of 0xFE decodes to 1.
            bool isObfuscated = id > 127;
            if (isObfuscated)
            {
                length ^= 0xff;
                id ^= 0xff;
            }

            if (length == 0 || id == 0)
            {
                return default;
            }

            // Length is at least 1 here, so the body array is never negative in size. A length of
            // 1 gives an empty body.
            var dt = new byte[length - 1];
            inputStream.Read(dt, 0, length - 1);

            var result = new byte[length + 1];
            // The record is rebuilt from the raw two prefix bytes (buffer still holds the
            // undecoded values) plus the body, so one XOR over the whole record restores all of it
            // at once.
            buffer.CopyTo(result, 0);
            dt.CopyTo(result, 2);

            if (isObfuscated)
            {
                result = ByteExtensions.ByteXorExtensions.XorWith(result, 255);
            }

            IBinaryPacked cmd;
            // Maps id bytes to command types. Ids 23 to 25 and anything above 30 have no case and
            // make the method return null.
            switch (id)
            {
                case 1:
                    cmd = new Messaging.Optional.OptionalFieldsMessage();
                    break;
                case 2:
                    cmd = new Messaging.Integers.IntegerMessage();
                    break;
                case 3:
                    cmd = new Messaging.Flags.FlagsMessage();
                    break;
                case 4:
                    cmd = new Messages.Numeric.OptionalIntsMessage();
                    break;
                case 5:
                    cmd = new Messages.Flags.FlagsMessage();
                    break;
                case 6:
                    cmd = new Messages.Toggles.ToggleMessage();
                    break;
                case 7:
                    cmd = new Messages.Byte.ByteMessage();
                    break;
                case 8:
                    cmd = new Messages.ByteInt.ByteIntMessage();
                    break;
                case 9:
                    cmd = new Messages.RelativeOff.StatusMessage();
                    break;
                case 10:
                    cmd = new Messages.RelativeOn.FlagsMessage();
                    break;
                case 11:
                    cmd = new Messages.Filament.FilamentUsageMessage();
                    break;
                case 12:
                    cmd = new Messages.Sequence.SequenceMessage();
                    break;
                case 13:
                    cmd = new Messages.ChannelValue.ChannelValueMessage();
                    break;
                case 14:
                    cmd = new Messages.Count.CountMessage();
                    break;
                case 15:
                    cmd = new Messages.Size.SizeMessage();
                    break;
                case 16:
                    cmd = new Messages.Index.IndexMessage();
                    break;
                case 17:
                    cmd = new Messages.Mode.ModeMessage();
                    break;
                case 18:
                    cmd = new RawPayloads.RawPayloadMessage();
                    break;
                case 19:
                    cmd = new MarkerMessages.MarkerMessage();
                    break;
                case 20:
                    cmd = new UintMessages.UintMessage();
                    break;
                case 21:
                    cmd = new EnumMessages.EnumMessage();
                    break;
                case 22:
                    cmd = new IntMessages.IntMessage();
                    break;
                case 26:
                    cmd = new ByteEnumMessages.ByteEnumMessage();
                    break;
                case 27:
                    cmd = new NullableMessages.NullableMessage();
                    break;
                case 28:
                    cmd = new Telemetry.Readings.SensorPacket();
                    break;
                case 29:
                    cmd = new Telemetry.Heartbeat.HeartbeatPacket();
                    break;
                case 30:
                    cmd = new Telemetry.Position.PositionPacket();
                    break;
                default:
                    cmd = null;
                    break;
            }

            if (cmd is null)
            {
                return null;
            }

            // The message includes the stream position after the failed command, which helps
            // locate it in the file.
            if (!cmd.FromBytes(result))
            {
                throw new IOException($"Failed to read command - type {cmd.Version} at position {inputStream.Position}");
            }

            return cmd;
        }

        /// <summary>
        /// Repeats Read's header checks without progress, cancellation or command reading. Unlike
        /// Read, it calls settings.GetRegKey() directly, so settings must not be null.
        /// </summary>
        public string ReadModelName(Stream inputStream, Melvidor.Configuration.PrintSettings settings, bool isDental)
        {
            //porównywanie crc pliku z 128 bajtu
            byte[] headerData = new byte[128];
            inputStream.Read(headerData, 0, 128);

            if (Crc8Checksum.Checksum.Compute(headerData.Take(127).ToArray()) != headerData[127])
            {
                throw new IOException("Wrong header CRC");
            }

            bool ambient = this.GetVersionType(headerData, out string updatedFlowTypemV, out string updatedImageModelTypemV);

            Header.DeserializeFromBytes(headerData, isDental, settings.GetRegKey(), ambient, updatedFlowTypemV, updatedImageModelTypemV);

            if (Header.GetProfileName() != "STG_MF," || Header.GetHardwareVersion() == 0)
            {
                throw new IOException("Wrong header CRC");
            }

            // The printer factory (clinical or general, chosen by isDental) resolves the model
            // from the hardware version; its name is joined with the header's printing profile
            // name.
            return (isDental ? new ClinicalPrinterFactories.PrinterFactory().CreateFromHardwareVersion(Header.GetHardwareVersion()) : new PrinterFactories.PrinterFactory().CreateFromHardwareVersion(this.Header.GetHardwareVersion())).Model + " - " + this.Header.PrintingProfile.Name;
        }

        /// <summary>
        /// Rebuilds the FilamentUsage progress markers. Old markers are removed first so repeated
        /// calls do not duplicate them; then the chain processes the file, a 0 marker is placed at
        /// the start index, and percentage markers are inserted backwards from the end.
        /// </summary>
        public void PrepareForExport()
        {
            GetLayers().RemoveAll(c => c.GetType() == typeof(Messages.Filament.FilamentUsageMessage));

            this.AttachToChain();

            var index = GetStartIndex();
            GetLayers().Insert(index, new Messages.Filament.FilamentUsageMessage(0));

            // Capacity is read after AttachToChain has appended this file to the chain.
            SetTotalTime(chain.Capacity);

            // The last command's Length is taken as 100%; a value of 0 becomes 1 so the division
            // below cannot divide by zero.
            var lastTimestamp = GetLayers().Last().Length;
            lastTimestamp = lastTimestamp == 0 ? 1 : lastTimestamp;

            var percent = 100;
            // Walks backwards and inserts a marker whenever a command's share of the final Length
            // falls below the last inserted percentage. For example, with Lengths 0, 50, 100, 150,
            // 200, markers 75, 50, 25 and 0 are inserted before the commands with Lengths 150,
            // 100, 50 and 0. Inserting at i only shifts items that have already been visited.
            for (int i = GetLayers().Count - 1; i >= 0; i--)
            {
                var prog = (int)(GetLayers()[i].Length / (float)lastTimestamp * 100f);
                if (prog < percent)
                {
                    GetLayers().Insert(i, new Messages.Filament.FilamentUsageMessage((byte)prog));
                    percent = prog;
                }
            }

            // A trailing MarkerMessage stays the last command, so the 100 marker is placed just
            // before it.
            if (GetLayers().Any() && GetLayers().Last() is MarkerMessages.MarkerMessage)
            {
                GetLayers().Insert(GetLayers().Count - 1, new Messages.Filament.FilamentUsageMessage(100));
            }
            else
            {
                GetLayers().Add(new Messages.Filament.FilamentUsageMessage(100));
            }
        }

        /// <summary>
        /// Returns the index of the first command at or after startIndex whose Length reaches
        /// elapsedTime, or −1 if there is none.
        /// </summary>
        private int FindIndexAtTime(int startIndex, uint elapsedTime)
        {
            return GetLayers().FindIndex(startIndex, c => c.Length >= elapsedTime);
        }

        /// <summary>
        /// Inserts ByteInt commands around ByteMessage switches, based on the time between
        /// consecutive switches. The profile is picked by the value of the next switch: 0 uses the
        /// model extruder settings, anything else the support extruder settings.
        /// </summary>
        public void InsertTemperatureChanges(Melvidor.Configuration.Configuration configuration)
        {
            PrinterCore.PrinterBase inChamberTemperature = new ModelExtruderConfig.ModelExtruderSettings(configuration);
            PrinterCore.PrinterBase outChamberTemperature = new SupportExtruderConfig.SupportExtruderSettings(configuration);

            // If neither profile has a positive step count, the list is left unchanged.
            if (inChamberTemperature.GetStepCount() <= 0 && outChamberTemperature.GetStepCount() <= 0)
            {
                return;
            }

            // The first ByteInt message is looked up; if there is none, there is nothing to change
            // and the method returns.
            var index = GetLayers().FindIndex(c => c is Messages.ByteInt.ByteIntMessage);
            if (index == -1) return;
            var setChamberTemp = (Messages.ByteInt.ByteIntMessage)GetLayers()[index];

            // Index of the first ByteInt whose byte value differs from the first one; if every
            // ByteInt has the same byte value, nothing is changed.
            index = GetLayers().FindIndex(index + 1, c => c is Messages.ByteInt.ByteIntMessage t && t.GetByteValue() != setChamberTemp.GetByteValue());
            if (index == -1) return;

            // Finds the last ByteInt and then the last earlier ByteInt with a different byte
            // value; the ByteInts at both ends of the range are kept.
            var lastSetChamberIndex = GetLayers().FindLastIndex(c => c is Messages.ByteInt.ByteIntMessage);
            setChamberTemp = (Messages.ByteInt.ByteIntMessage)GetLayers()[lastSetChamberIndex];

            lastSetChamberIndex = GetLayers().FindLastIndex(lastSetChamberIndex - 1, c => c is Messages.ByteInt.ByteIntMessage t && t.GetByteValue() != setChamberTemp.GetByteValue());

            // Removes every ByteInt strictly between the two kept positions. It walks downwards,
            // so each removal leaves the lower indices still to be checked unchanged.
            for (var i = lastSetChamberIndex - 1; i > index; i--)
            {
                if (GetLayers()[i] is Messages.ByteInt.ByteIntMessage)
                {
                    GetLayers().RemoveAt(i);
                }
            }

            var cmds = new List<PendingInsert>();

            // Records each ByteMessage with its index in the list, before any insertion, so the
            // positions in the pending inserts refer to the current list.
            var switches = GetLayers().Select((c, i) => new IndexedCommand { Index = i, Command = c as Messages.Byte.ByteMessage }).Where(c => c.Command != null).ToList();

            if (switches.Any())
            {
                var start = GetLayers().FindIndex(c => c is Messaging.Optional.OptionalFieldsMessage && c.Length != 0);
                // When motion starts before the first switch, a synthetic opposite switch at index
                // 0 is added. It goes at the start of the list, so the pairing loop below pairs it
                // first.
                if (start > 0 && start < switches[0].Index)
                {
                    switches.Insert(0, new IndexedCommand { Index = 0, Command = new Messages.Byte.ByteMessage((byte)(switches[0].Command.GetValue() == 0 ? 1 : 0)) });
                }
            }

            // Compares each pair of consecutive switches; diff is the gap between their Length
            // values. Pairs with no positive gap get no inserts.
            for (int i = 0; i < switches.Count - 1; i++)
            {
                var outTemp = switches[i].Command;
                var inTemp = switches[i + 1].Command;

                var diff = (int)(inTemp.Length - outTemp.Length);
                if (diff <= 0)
                {
                    continue;
                }

                var profile = inTemp.GetValue() == 0 ? inChamberTemperature : outChamberTemperature;

                // A long gap gets two commands: one right after the outgoing switch with
                // GetRemainingSeconds(), and one at the command reached at time inTemp.Length −
                // GetStepCount() − GetErrorCode() with ExtruderTemperature.
                if (diff > profile.GetStepCount() * 2 + profile.GetErrorCode())
                {
                    var heat = new PendingInsert { Position = switches[i].Index + 1, Command = new Messages.ByteInt.ByteIntMessage(inTemp.GetValue(), profile.GetRemainingSeconds()) };
                    cmds.Add(heat);

                    var elapsedTime = (uint)(inTemp.Length - profile.GetStepCount() - profile.GetErrorCode());
                    var coolIndex = FindIndexAtTime(i, elapsedTime);

                    var cool = new PendingInsert { Position = coolIndex, Command = new Messages.ByteInt.ByteIntMessage(inTemp.GetValue(), profile.ExtruderTemperature) };
                    cmds.Add(cool);
                }
                else if (diff > profile.GetErrorCode())
                {
                    var diffInTemp = (profile.ExtruderTemperature - profile.GetRemainingSeconds()) / (float)profile.GetStepCount();

                    var diffSecond = (diff - profile.GetErrorCode()) / 2;
                    var firstTimeSpan = (uint)(outTemp.Length + diffSecond);

                    var firstTempFix = profile.ExtruderTemperature - (int)(diffInTemp * diffSecond);

                    var heat = new PendingInsert { Position = switches[i].Index + 1, Command = new Messages.ByteInt.ByteIntMessage(inTemp.GetValue(), firstTempFix) };
                    cmds.Add(heat);

                    var cool = new PendingInsert { Position = FindIndexAtTime(i, firstTimeSpan), Command = new Messages.ByteInt.ByteIntMessage(inTemp.GetValue(), profile.ExtruderTemperature) };
                    cmds.Add(cool);
                }
            }

            // add last 
            if (switches.Count > 0)
            {
                // After the last switch, a ByteInt is added for the opposite byte value (0 becomes
                // 1, anything else 0) with value 0.
                cmds.Add(new PendingInsert { Position = switches.Last().Index + 1, Command = new Messages.ByteInt.ByteIntMessage((byte)(switches.Last().Command.GetValue() == 0 ? 1 : 0), 0) });
            }

            if (cmds.Count > 0) {

                // Inserts are applied from the highest position down, so each insertion does not
                // shift the positions still waiting to be inserted.
                cmds = cmds.OrderByDescending(x => x.Position).ToList();
                var firstSwitch = cmds.Last();

                // The lowest-position insert is merged into an existing ByteInt with the same byte
                // value when one exists: that command's int value is updated and the insert is
                // dropped.
                var prevChamberSetCommand =
                    GetLayers().FirstOrDefault(c => (c as Messages.ByteInt.ByteIntMessage)?.GetByteValue() == firstSwitch.Command.GetByteValue()) as Messages.ByteInt.ByteIntMessage;

                if (prevChamberSetCommand is not null)
                {
                    prevChamberSetCommand.SetIntValue(firstSwitch.Command.GetIntValue());
                    cmds.RemoveAt(cmds.Count - 1);
                }

                foreach (var cmd in cmds)
                {
                    // Each new command takes the Length of the command it is placed before, so the
                    // timeline stays non-decreasing.
                    cmd.Command.Length = GetLayers()[cmd.Position].Length;
                    GetLayers().Insert(cmd.Position, cmd.Command);
                }
            }
        }

        /// <summary>
        /// Adds up extruder movement across move commands and divides it by the header's travel
        /// speed. Relative and absolute mode are tracked with a running offset (unitRetraction) and
        /// the last absolute position.
        /// </summary>
        public double CalculateAverageExtrusion()
        {
            long sumFilament = 0 , unitRetraction = 0 , lastExtruderMovementUnits = 0;
            bool isRetracted = false;

            foreach (var item in GetLayers())
            {
                switch (item.Version)
                {
                    case LayerTimeEstimator.MoveBlockType:
                        {
                            var movement = (Messaging.Optional.OptionalFieldsMessage)item;
                            if (movement.Quaternary != null)
                            {
                                long currentExtruderMovementUnits;

                                // When isRetracted is false, the Quaternary value is treated as
                                // absolute and shifted by the offset; otherwise it is added to the
                                // last position. For example, with offset 1000 an absolute value
                                // of 5 gives 1005.
                                if (!isRetracted)
                                    currentExtruderMovementUnits = unitRetraction + movement.Quaternary.Value;
                                else
                                    currentExtruderMovementUnits = lastExtruderMovementUnits + movement.Quaternary.Value;

                                // Only the change from the last position is added, so a move that
                                // returns to an earlier position subtracts from the sum.
                                var tmp = currentExtruderMovementUnits - lastExtruderMovementUnits;
                                lastExtruderMovementUnits = currentExtruderMovementUnits;

                                sumFilament += tmp;
                            }
                            break;
                        }
                    case LayerTimeEstimator.RelativeBaseBlockType:
                        {
                            var move = (Messaging.Flags.FlagsMessage)item;
                            if (move.GetFlags2().IsOn)
                            {
                                // Sets the offset to the current position, so the next absolute
                                // values continue from where the extruder is.
                                unitRetraction = lastExtruderMovementUnits;
                            }
                            break;
                        }
                    case LayerTimeEstimator.SetPositionBlockType:
                        {
                            var ser = (Messages.Numeric.OptionalIntsMessage)item;
                            if (ser.FourthValue != null)
                            {
                                // A set-position value maps the current position onto it. For
                                // example, a last position of 1000 and a set value of 0 give an
                                // offset of 1000, so a following absolute 5 adds 5.
                                unitRetraction = lastExtruderMovementUnits - ser.FourthValue.Value;
                            }
                            break;
                        }
                    case LayerTimeEstimator.RelativeOffBlockType:
                        {
                            var begin = (Messages.RelativeOff.StatusMessage)item;
                            if (begin.GetStatus().IsOn)
                            {
                                isRetracted = false;
                            }
                            break;
                        }
                    case LayerTimeEstimator.RelativeOnBlockType:
                        {
                            var unbegin = (Messages.RelativeOn.FlagsMessage)item;
                            if (unbegin.GetFlags3().IsOn)
                            {
                                isRetracted = true;
                            }
                            break;
                        }
                    case LayerTimeEstimator.HeadDropFactorBlockType:
                        break;
                    default:
                        break;
                }
            }

            // The division is done in double, so a travel speed of 0 gives an infinite or NaN
            // result instead of an exception.
            return sumFilament / (double)this.Header.GetTravelSpeed();
        }

        /// <summary>
        /// Lets the chain process this file and copies the chain's Capacity into the header's print
        /// time as an int.
        /// </summary>
        private void AttachToChain()
        {
            if (this.chain == null)
            {
                this.chain = PrintTimeEstimationFactory.EstimatorFactory.Create(PrinterModelMapping.HardwareVersionExtensions.ToPrinterModel(this.Header.GetHardwareVersion()));
            }

            this.chain.Append(this);
            this.Header.SetPrintTime((int)this.chain.Capacity);
        }

        /// <summary>
        /// Reports synchronously on the calling thread, with this file as sender.
        /// </summary>
        protected void ReportProgress(int percent)
        {
            if (progressChanged != null)
            {
                progressChanged(this, new ProgressChangedEventArgs(percent, null));
            }
        }

        /// <summary>
        /// This method adds new commands to object of this class.
        /// </summary>
        internal void AddLayerElements(List<GCodeCommands.GCodeCommand> newCommands)
        {
            this.GetLayers().AddRange(newCommands);
            Header.SetCommandCount(Header.GetCommandCount() + newCommands.Count);
        }

        /// <summary>
        /// Adjusts a raw header from older format versions (major in byte 68, minor in byte 69)
        /// before deserialization. It returns true, with byte 127 recomputed, when the header was
        /// treated as an older version. For example, version 1.6 sets the flow string from byte 64
        /// and the image string from byte 65; version 2.1 only sets the image string; version 2.2
        /// changes nothing.
        /// </summary>
        private bool GetVersionType(byte[] headerData, out string updatedFlowTypemV, out string updatedImageModelTypemV)
        {
            bool ambient = false;

            updatedFlowTypemV = null;
            updatedImageModelTypemV = null;

            byte[] versionBuffer = new byte[4];
            versionBuffer[0] = headerData[68];
            versionBuffer[1] = headerData[69];
            versionBuffer[2] = headerData[70];
            versionBuffer[3] = headerData[71];

            // For versions up to 1.5, byte 63 is decremented when its value is not an id in the
            // legacy configuration but the value one lower is.
            if (versionBuffer[0] < 1 || (versionBuffer[0] == 1 && versionBuffer[1] <= 5))
            {
                var layerByte = headerData[63];
                var values = Melvidor.Configuration.Legacy.Configuration.Instance.Elements.SelectMany(e => e.Elements).SelectMany(p => p.Elements).ToList();

                if (values.All(lt => lt.Id != layerByte.ToString()) && values.Any(lt => lt.Id == (layerByte - 1).ToString()))
                {
                    ambient = true;
                    headerData[63] = (byte)(layerByte - 1);
                }
            }

            if (versionBuffer[0] <= 1)
            {
                byte imageModelType = headerData[64];
                if (versionBuffer[0] == 1 && versionBuffer[1] <= 6)
                {
                    ambient = true;

                    if (imageModelType == 0) updatedFlowTypemV = "ME 3/5";
                    if (imageModelType == 1) updatedFlowTypemV = "ME 5/10";
                }
                else if (versionBuffer[0] == 1 && versionBuffer[1] <= 7)
                {
                    ambient = true;

                    if (imageModelType == 0) updatedFlowTypemV = "ME 3/5";
                    if (imageModelType == 1) updatedFlowTypemV = "FHD + ME";
                    if (imageModelType == 2) updatedFlowTypemV = "Embossing + ME";
                }
            }

            if (versionBuffer[0] < 1 || (versionBuffer[0] == 1 && versionBuffer[1] <= 5))
            {
                ambient = true;
                byte imageModelType = headerData[65];
                if (imageModelType == 0) updatedImageModelTypemV = "ME 3/5";
                else if (imageModelType == 1) updatedImageModelTypemV = "ME 5/10";
                else if (imageModelType == 2) updatedImageModelTypemV = "FHD + ME";
                else if (imageModelType == 3) updatedImageModelTypemV = "Embossing + ME";
            }
            else if (versionBuffer[0] < 2 || (versionBuffer[0] == 2 && versionBuffer[1] <= 1))
            {
                ambient = true;
                byte imageModelType = headerData[65];
                if (imageModelType == 6) updatedImageModelTypemV = "None";
                else if (imageModelType == 7) updatedImageModelTypemV = "FHD + ME";
                else if (imageModelType == 2) updatedImageModelTypemV = "Embossing + ME";
                else if (imageModelType == 8) updatedImageModelTypemV = "FHD1080 + ME";
                else if (imageModelType == 4) updatedImageModelTypemV = "FHD4K + ME";
                else if (imageModelType == 5) updatedImageModelTypemV = "FHDMagnifying + ME";
            }

            // Byte 127 is recomputed after the changes above so the modified header still passes
            // CRC checks.
            if (ambient)
            {
                headerData[127] = Crc8Checksum.Checksum.Compute(headerData.Take(127).ToArray());
            }

            return ambient;
        }

        /// <summary>
        /// With a start offset, returns the first OptionalFields command (exact type) with a
        /// non-null, non-zero Quaternary value. The loop stops before the last command, and 0 is
        /// returned when nothing matches or there is no start offset.
        /// </summary>
        private int GetStartIndex()
        {
            if (!this.Header.HasStartOffset())
            {
                return 0;
            }

            for (int i = 0; i < this.GetLayers().Count - 1; i++)
            {
                if (this.GetLayers()[i].GetType() == typeof(Messaging.Optional.OptionalFieldsMessage))
                {
                    var e = ((Messaging.Optional.OptionalFieldsMessage)GetLayers()[i]).Quaternary;
                    if (e != null && e != 0)
                    {
                        return i;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Computes the XYZ extent of the path coordinates in OptionalFields commands of known
        /// contour type, scaled by the printer's factors and optionally widened in X and Y. Results
        /// are cached by thickness and flags, but not by isDental.
        /// </summary>
        public FootprintBounds.BoundingBox GetBounds(float? borderThickness = default, bool noFirst = false, bool noLast = false, bool isDental = false)
        {
            var key = (borderThickness.GetValueOrDefault(), noFirst, noLast);
            if (cachedBounds.TryGetValue(key, out var value))
            {
                return value;
            }

            var prt = (Printing.Models.PrinterBase)(isDental ? new ClinicalPrinterFactories.PrinterFactory().CreateFromHardwareVersion(Header.GetHardwareVersion()) : new PrinterFactories.PrinterFactory().CreateFromHardwareVersion(Header.GetHardwareVersion()));
            var scl = prt.BuildPlatform();
            var abox = prt.PrinterKind();

            // The minimum starts at the build platform size times the kind factors, which puts it
            // in the raw coordinate scale it is compared with; the maximum starts at the origin.
            var min = new Point3(
                scl.X * abox.Left,
                scl.Y * abox.Top,
                scl.Z * abox.Right
                );

            var max = new Point3(0, 0, 0);

            var anyPath = false;

            IEnumerable<IBinaryPacked> list = this.GetLayers();

            if (noFirst)
            {
                // Drops everything before the first IndexMessage with index 0; commands of other
                // types give null, which is not 0, so they are skipped too.
                list = list.SkipWhile(f => (f as Messages.Index.IndexMessage)?.GetIndex() != 0);
            }

            if (noLast)
            {
                var curr = 0;
                var newlist = new List<IBinaryPacked>();

                foreach (var x in list)
                {
                    // Extruder-change and waste-tower sections raise the depth at their start and
                    // lower it at their end; only commands at depth 0 or below are kept for the
                    // bounds.
                    var key8 = (Printing.Sections.SectionKind)((x as ByteEnumMessages.ByteEnumMessage)?.GetKind()).GetValueOrDefault();
                    switch (key8)
                    {
                        case Printing.Sections.SectionKind.ExtruderChangeStart:
                        case Printing.Sections.SectionKind.WasteTowerStart:
                            curr += 1;
                            // Section start and end markers adjust the depth and are never added
                            // to the kept list.
                            continue;
                        case Printing.Sections.SectionKind.ExtruderChangeEnd:
                        case Printing.Sections.SectionKind.WasteTowerEnd:
                            curr -= 1;
                            continue;
                    }

                    if (curr <= 0)
                    {
                        newlist.Add(x);
                    }
                }
                list = newlist;
            }

            foreach (var item in list)
            {
                if (item is Messaging.Optional.OptionalFieldsMessage pos && pos.GetMessageType() != Printing.Enums.ContourType.Unknown)
                {
                    if (pos.Primary != null)
                    {
                        var a = (double?)pos.Primary;
                        if (a < min.X)
                        {
                            min.X = pos.Primary.Value;
                        }

                        if (a > max.X)
                        {
                            max.X = pos.Primary.Value;
                        }
                        anyPath = true;
                    }
                    if (pos.Secondary != null)
                    {
                        var a = (double?)pos.Secondary;
                        if (a < min.Y)
                        {
                            min.Y = pos.Secondary.Value;
                        }

                        if (a > max.Y)
                        {
                            max.Y = pos.Secondary.Value;
                        }
                        anyPath = true;
                    }
                    if (pos.Tertiary != null)
                    {
                        var a = (double?)pos.Tertiary;
                        if (a < min.Z)
                        {
                            min.Z = pos.Tertiary.Value;
                        }

                        if (a > max.Z)
                        {
                            max.Z = pos.Tertiary.Value;
                        }
                        anyPath = true;
                    }
                }
            }

            // Raw coordinates are divided by the same factors the platform size was multiplied by,
            // which brings both corners back to platform units.
            min = new Point3( min.X / prt.PrinterKind().Left , 
                min.Y /  prt.PrinterKind().Top ,
                 min.Z / prt.PrinterKind().Right );
            max = new Point3(max.X / prt.PrinterKind().Left, 
                max.Y / prt.PrinterKind().Top,
                 max.Z / prt.PrinterKind().Right);

            if (borderThickness.HasValue)
            {
                min = new Point3(min.X - borderThickness.Value, min.Y - borderThickness.Value, min.Z);
                max = new Point3(max.X + borderThickness.Value, max.Y + borderThickness.Value, max.Z);
            }

            var boundss = new FootprintBounds.BoundingBox(min, max);
            // Throws when no coordinate was seen, or when both X and Y extents are under 0.5; the
            // "expected" entry in Data marks this failure.
            if (!anyPath || (boundss.Size.X < 0.5 && boundss.Size.Y < 0.5)) {
                throw new Exception("No object in file"){Data = {{"expected" , true}}};
            }

            // Only successful results are cached; the earlier TryGetValue miss means the key is
            // not yet present when Add runs.
            this.cachedBounds.Add(key, boundss);

            return boundss;
        }

        /// <summary>
        /// Builds a model from a path, passing the header's start-offset flag, so the header must
        /// be set before this is called.
        /// </summary>
        private Naming.Models.GCodeCommand CreateModel(string path)
        {
            return new Naming.Models.GCodeCommand(this.Header.HasStartOffset(), path);
        }

        /// <summary>
        /// A ByteMessage switch paired with its index in the command list.
        /// </summary>
        private class IndexedCommand
        {
            public int Index;
            public Messages.Byte.ByteMessage Command;
        }

        /// <summary>
        /// A ByteInt command waiting to be inserted at a list position; InsertTemperatureChanges
        /// applies these from the highest position down.
        /// </summary>
        private class PendingInsert
        {
            public int Position;
            public Messages.ByteInt.ByteIntMessage Command;
        }
    }
}
