/*
 * Keeps named objects as serialized byte arrays in an in-memory dictionary and persists the whole
 * dictionary to one gzip-compressed file. WriteObject2 and ReadObject turn a value into bytes and
 * back, choosing protobuf-net, MessagePack or BinaryFormatter by the entry name. Save and Load
 * move the dictionary to and from disk and raise ProgressChanged as bytes pass through, while
 * CancelToken can cut an operation short. Failures are caught and stored in LastError instead of
 * thrown. The nested TypeNameBinder remaps stored type names on read and limits which types
 * BinaryFormatter may create.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using ProtoBuf;
using Melvidor.Data;
using Melvidor.Configuration;
using Melvidor.Printers.JsonSerializationClasses;

namespace App.Storage
{
	public class ObjectCache : ModelStorage.IStorableDocument
    {		
        /// <summary>
        /// Entry names in this list go through MessagePack; "IrData" is matched before this list
        /// and uses protobuf-net; any other name falls through to BinaryFormatter.
        /// </summary>
        private readonly string[] _protobufSerializedTypes = { "PrintSettings", "PrintSettingsSliceV2", "PrinterDefinition", "PrinterDefinitionV2", "HeadParam", "LocConfig", "CaliData", "FilterData" };
		
		private readonly string _filePath;

		
		/// <summary>
		/// Last percentage sent to ProgressChanged, shared by every operation, so an operation
		/// whose first value equals the previous one's last value raises no event for it.
		/// </summary>
		private int _oldProgress = 0;

		
		/// <summary>
		/// Key is the entry name, value is that entry's serialized bytes; writes go here only, and
		/// nothing reaches disk until Save, while Load swaps in a new dictionary.
		/// </summary>
		private Dictionary<string, byte[]> _dataCollection;

		
		/// <summary>
		/// Checked once before a write and on each progress callback during reads and Load; it is
		/// not consulted inside Save's write loop.
		/// </summary>
		private System.Threading.CancellationTokenSource _cancellationTokenSource;

		
		/// <summary>
		/// Set by every failing operation and never cleared by these methods, so a value here may
		/// come from an earlier call.
		/// </summary>
		private Exception _errorException;

		
		public string Title
        {
            get { return System.IO.Path.GetFileName(_filePath); }
        }

		
		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

		
		public System.Threading.CancellationTokenSource CancelToken
        {
            get { return _cancellationTokenSource; }
            set { _cancellationTokenSource = value; }
        }

		
		public Exception LastError
        {
            get { return _errorException; }
            set { _errorException = value; }
        }

		
		public ObjectCache(string path)
        {
			_dataCollection = new Dictionary<string, byte[]>();
			_filePath = path;
        }

		
		/// <summary>
		/// A second write with the same name replaces the earlier bytes; on failure the dictionary
		/// is left unchanged and the exception goes to LastError.
		/// </summary>
		public void WriteObject2<T>(string typeName, T data, System.Runtime.Serialization.SerializationBinder binder = null)
        {
            try
            {
                using var stream = new MemoryStream();

                // Closing the stream here makes the serializer's writes fail, so a cancelled write
                // ends in the catch block and stores no entry.
                if (_cancellationTokenSource != null && _cancellationTokenSource.IsCancellationRequested)
                {
                    stream.Close();
                }

                if (typeName == "IrData")
                {
                    Serializer.Serialize(stream, data);
                }
                else if (_protobufSerializedTypes.Contains(typeName))
                {
                    MessagePack.MessagePackSerializer.Serialize(stream, data);

                }
                else
                {
                    var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // Without a caller binder the private TypeNameBinder is used, so names written
                    // here match what ReadObject's default binder expects.
                    formatter.Binder = binder ?? new TypeNameBinder();
                    formatter.Serialize(stream, data);
                }
                _dataCollection[typeName] = stream.ToArray();
            }
            catch (Exception ex)
            {
                LastError = ex;
            }
        }

		
		public bool Exists(string typeName)
        {
            return _dataCollection.ContainsKey(typeName);
        }

		
		/// <summary>
		/// The caller must pass the same name used when writing, since the name alone picks the
		/// deserializer; a missing entry or any failure yields default(T), and only a failure sets
		/// LastError.
		/// </summary>
		public T ReadObject<T>(string typeName, System.Runtime.Serialization.SerializationBinder binder = null)
        {
            if (_dataCollection.ContainsKey(typeName))
            {
                try
                {
                    using (var stream = new MemoryStream(_dataCollection[typeName]))
                    using (var dataStream = new ProgressStreams.ProgressStream(stream))
                    {
                        var length = dataStream.Length;
                        // Progress is measured over the entry's byte length; when cancellation is
                        // seen, the wrapped stream is closed so the deserializer's next read fails
                        // and the catch returns default(T).
                        dataStream.AddProgressChanged((sender, args) =>
                        {
                            ReportProgress(args.ProgressPercentage, length);
                            if (_cancellationTokenSource != null && _cancellationTokenSource.IsCancellationRequested)
                            {
                                ((ProgressStreams.ProgressStream)sender).Close();
                            }
                        });

                        if (typeName == "IrData")
                        {
                            return Serializer.Deserialize<T>(dataStream);
                        }
                        else if (_protobufSerializedTypes.Contains(typeName))
                        {
                            return MessagePack.MessagePackSerializer.Deserialize<T>(dataStream);
                        }
                        else
                        {
                            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            formatter.Binder = binder ?? new TypeNameBinder();
                            return (T)formatter.Deserialize(dataStream);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LastError = ex;
                    return default(T);
                }
            }
            else
            {
                return default(T);
            }
        }

		
		/// <summary>
		/// The dictionary is serialized to memory first so its total length is known before
		/// compression and can drive progress.
		/// </summary>
		public void Save()
        {
            try
            {
                using var tmpMemoryStream = new MemoryStream();

                var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The outer dictionary is written without a binder; only the byte arrays inside it
                // carry the objects' own type names.
                formatter.Serialize(tmpMemoryStream, _dataCollection);

                // FileMode.Create truncates an existing file, so a failure partway leaves an
                // incomplete file behind.
                using (var stream = new FileStream(_filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                using (var cryptoStream = new GZipStream(stream, CompressionMode.Compress))
                {
                    var length = tmpMemoryStream.Length;
                    var buffer = tmpMemoryStream.ToArray();
                    const int BufferLength = 8192;
                    // Writes in 8192-byte chunks and reports the offset before each chunk; for
                    // 20000 bytes the chunks are 8192, 8192 and 3616, reporting 0, 40 and 81
                    // percent, and the first of these is dropped when the previous value was also
                    // 0.
                    for (int i = 0; i < length; i += BufferLength)
                    {
                        var writeLength = (int)(BufferLength <= (length - i) ? BufferLength : (length - i));
                        cryptoStream.Write(buffer, i, writeLength);
                        ReportProgress(i, length);
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex;
            }
        }

		
		public void Load()
        {
            try
            {
                // The progress wrapper sits between the file and the decompressor, so progress
                // counts compressed bytes read against the file's length.
                using (var stream = new FileStream(_filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (var dataStream = new ProgressStreams.ProgressStream(stream))
                using (var cryptoStream = new GZipStream(dataStream, CompressionMode.Decompress))
                {
                    var length = stream.Length;
                    dataStream.AddProgressChanged((sender, args) =>
                    {
                        ReportProgress(args.ProgressPercentage, length);
                        if (_cancellationTokenSource != null && _cancellationTokenSource.IsCancellationRequested)
                        {
                            ((ProgressStreams.ProgressStream)sender).Close();
                        }
                    });

                    var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // Load always uses the restricting binder, so the stored dictionary can only
                    // rebuild types that IsStoredType accepts.
                    formatter.Binder = new TypeNameBinder();
                    // The old dictionary is replaced only when deserialization completes; on any
                    // failure it stays as it was.
                    _dataCollection = (Dictionary<string, byte[]>)formatter.Deserialize(cryptoStream);
                }
            }
            catch (Exception ex)
            {
                LastError = ex;
            }
        }

		
		/// <summary>
		/// Converts a byte position into a whole percentage by truncation, e.g. position 512 of
		/// 2048 gives 25.
		/// </summary>
		protected void ReportProgress(long position, long length)
        {
            ReportProgress((int)(position * 100.0 / length));
        }

		
		/// <summary>
		/// Raises the event only when someone is listening and the value differs from the last one
		/// sent, so repeated percentages from many small reads produce one event.
		/// </summary>
		protected void ReportProgress(int newProgress)
        {
            if (ProgressChanged == null || newProgress == _oldProgress)
            {
                return;
            }

            _oldProgress = newProgress;
            ProgressChanged(this, new ProgressChangedEventArgs(newProgress, null));
        }

		
		private class TypeNameBinder : System.Runtime.Serialization.SerializationBinder
        {
			
			private List<Tuple<string, Type>> _constantNamespaceReferences;

			private static readonly Assembly[] _storedAssemblies = { typeof(ObjectCache).Assembly, typeof(Melvidor.API.Enums.UpdateType).Assembly, typeof(object).Assembly, typeof(LinkedList<>).Assembly, typeof(System.Collections.ObjectModel.ObservableCollection<>).Assembly, typeof(System.Drawing.Color).Assembly };

			
			/// <summary>
			/// storedName keeps the name exactly as read so it can be tried again and reported if
			/// remapping fails.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
            {
                string storedName = typeName + "," + assemblyName;
                string dataWrapperName = string.Empty;
                // For these three prefixes a fixed number of leading characters is cut off and the
                // name is kept only up to its first comma; each branch assumes the name contains a
                // comma, because IndexOf would return -1 otherwise.
                if (typeName.StartsWith("ProductionConfigurationData"))
                {
                    dataWrapperName = "ProductionConfigurationData";
                    typeName = typeName.Substring(35, typeName.IndexOf(',') - 35);
                }
                else if (typeName.StartsWith("PointData"))
                {
                    dataWrapperName = "PointData";
                    typeName = typeName.Substring(38, typeName.IndexOf(',') - 38);
                }
                else if (typeName.StartsWith("ProductionConfigurationCollection"))
                {
                    dataWrapperName = "ProductionConfigurationCollection";
                    typeName = typeName.Substring(53, typeName.IndexOf(',') - 53);
                }

                // The first key that prefixes the type name redirects the lookup to the assembly
                // of the paired type; order in the list decides ties.
                foreach (var o in _constantNamespaceReferences)
                {
                    if (typeName.StartsWith(o.Item1))
                    {
                        assemblyName = o.Item2.Assembly.FullName;
                        break;
                    }
                }

                if (dataWrapperName.Contains("List"))
                {
                    typeName = dataWrapperName + typeName + "[" + assemblyName + "]";
                    assemblyName = typeof(System.Collections.Generic.List<>).Assembly.FullName;
                }
                else if (dataWrapperName.Contains("HashSet"))
                {
                    typeName = dataWrapperName + typeName + "[" + assemblyName + "]";
                    assemblyName = typeof(System.Collections.Generic.HashSet<>).Assembly.FullName;
                }
                else if (dataWrapperName.Contains("Queue"))
                {
                    typeName = dataWrapperName + typeName + "[" + assemblyName + "]";
                    assemblyName = typeof(System.Collections.Generic.List<>).Assembly.FullName;
                }

                // A stored System.Numerics.Vector3 is looked up as Melvidor.Data.Point3 in
                // whatever assembly name is current at this point.
                if (typeName == "System.Numerics.Vector3")
                {
                    typeName = "Melvidor.Data.Point3[" + assemblyName + "]";
                }

                // A name that does not resolve is read as stored, and assemblies are found by their
                // simple name, as the formatter itself does; only the program's own types and the
                // framework values and collections that hold them are read back.
                Type type = Type.GetType(typeName + "," + assemblyName, name => Assembly.Load(name.Name), null) ?? Type.GetType(storedName, name => Assembly.Load(name.Name), null);
                // Either no name resolved or the type came from outside the allowed assemblies;
                // both cases stop deserialization with the stored name as the message.
                if (type == null || !IsStoredType(type))
                {
                    throw new System.Runtime.Serialization.SerializationException(storedName);
                }
                return type;
            }

            /// <summary>
            /// Arrays are judged by their element type, generic types need both their own assembly
            /// and every type argument to pass, e.g. List&lt;Point3&gt; passes only if Point3's
            /// assembly is listed.
            /// </summary>
            private static bool IsStoredType(Type type)
            {
                return type.HasElementType ? IsStoredType(type.GetElementType()) : _storedAssemblies.Contains(type.Assembly) && type.GetGenericArguments().All(IsStoredType);
            }

			
			/// <summary>
			/// The base call sets both outputs to null, which lets the formatter write its default
			/// names unless a branch below fills them in.
			/// </summary>
			public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
            {
                base.BindToName(serializedType, out assemblyName, out typeName);

                string query = serializedType.ToString();
                string dataWrapperName = string.Empty;
                // Mirrors BindToType's prefix handling but measures from the full type name and
                // drops its last character as well as the prefix.
                if (query.StartsWith("Melvidor.Configuration.ProductionConfigurationData"))
                {
                    dataWrapperName = "ProductionConfigurationData";
                    query = query.Substring(34, query.Length - 35);
                }
                else if (query.StartsWith("Melvidor.Data.PointData"))
                {
                    dataWrapperName = "PointData";
                    query = query.Substring(37, query.Length - 38);
                }
                else if (query.StartsWith("Melvidor.Configuration.ProductionConfigurationCollection"))
                {
                    dataWrapperName = "ProductionConfigurationCollection";
                    query = query.Substring(52, query.Length - 53);
                }

                // A matching key replaces the assembly name with the key text itself; BindToType
                // later resolves that key back to the paired type's assembly through the same
                // list.
                foreach (var o in _constantNamespaceReferences)
                {
                    if (query.StartsWith(o.Item1))
                    {
                        assemblyName = o.Item1;
                        break;
                    }
                }

                if (dataWrapperName.Contains("List"))
                {
                    typeName = dataWrapperName + query + "[" + assemblyName + "]";
                    assemblyName = typeof(System.Collections.Generic.List<>).Assembly.FullName;
                }
                else if (dataWrapperName.Contains("HashSet"))
                {
                    typeName = dataWrapperName + query + "[" + assemblyName + "]";
                    assemblyName = typeof(System.Collections.Generic.HashSet<>).Assembly.FullName;
                }
                else if (dataWrapperName.Contains("Queue"))
                {
                    typeName = dataWrapperName + query + "[" + assemblyName + "]";
                    assemblyName = typeof(System.Collections.Generic.List<>).Assembly.FullName;
                }
            }

			
			/// <summary>
			/// The list pairs a type-name prefix with a type whose assembly stands in for it; it is
			/// built per binder instance, and BindToType and BindToName both read it.
			/// </summary>
			public TypeNameBinder() : base()
            {
                _constantNamespaceReferences = new List<Tuple<string, Type>>
                {
                    new Tuple<string, Type>("LayerThicknessDisplayTimeMap", typeof(LayerThicknessDisplayTime)),
					new Tuple<string, Type>("PointI3D", typeof(Point3)),
					new Tuple<string, Type>("PrintSettings", typeof(PrintSettingsToJson))
				};
            }
        }
	}

}
