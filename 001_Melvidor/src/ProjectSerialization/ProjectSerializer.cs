/*
 * Converts a Project to and from XML and JSON, over streams, files or strings. XML goes through
 * XmlSerializer and the XmlElement and XmlArray attributes on the library classes; JSON goes
 * through DataContractJsonSerializer and the DataMember names. The file and string helpers only
 * open a stream or reader and hand it to the matching stream method. A new serializer is built on
 * every call, and no state is kept between calls.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ProjectSerialization
{
	public static class ProjectSerializer
	{
		public static Melvidor.Shared.Implementations.Library.Project DeserializeXml(StreamReader reader)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(Melvidor.Shared.Implementations.Library.Project));
			// Malformed XML makes Deserialize throw; the as cast turns a result that is not a
			// Project into null instead of an exception.
			return serializer.Deserialize(reader) as Melvidor.Shared.Implementations.Library.Project;
		}

		public static Melvidor.Shared.Implementations.Library.Project DeserializeJson(Stream stream)
		{
			System.Runtime.Serialization.Json.DataContractJsonSerializer dataContractJsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(Melvidor.Shared.Implementations.Library.Project));
			return dataContractJsonSerializer.ReadObject(stream) as Melvidor.Shared.Implementations.Library.Project;
		}

		public static Melvidor.Shared.Implementations.Library.Project LoadXmlFile(string path)
		{
			using StreamReader reader = new StreamReader(path, Encoding.UTF8);
			// The reader is disposed when the method returns, after DeserializeXml has read it; a
			// missing file throws when the reader is opened.
			return DeserializeXml(reader);
		}

		public static Melvidor.Shared.Implementations.Library.Project LoadJsonFile(string path)
		{
			using Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
			// FileMode.Open throws when the file does not exist instead of creating it.
			return DeserializeJson(stream);
		}

		public static Melvidor.Shared.Implementations.Library.Project DeserializeXmlString(string str)
		{
			using Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(str));
			using StreamReader reader = new StreamReader(stream);
			// Encodes the string to UTF-8 bytes and reads them back through a reader, so strings
			// take the same XML path as files.
			return DeserializeXml(reader);
		}

		public static Melvidor.Shared.Implementations.Library.Project DeserializeJsonString(string str)
		{
			using Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(str));
			System.Runtime.Serialization.Json.DataContractJsonSerializer dataContractJsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(Melvidor.Shared.Implementations.Library.Project));
			return dataContractJsonSerializer.ReadObject(stream) as Melvidor.Shared.Implementations.Library.Project;
		}

		public static void SerializeXml(this Melvidor.Shared.Implementations.Library.Project project, StreamWriter writer)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(Melvidor.Shared.Implementations.Library.Project));
			serializer.Serialize(writer, project);
		}

		public static void SerializeJson(this Melvidor.Shared.Implementations.Library.Project project, Stream stream)
		{
			System.Runtime.Serialization.Json.DataContractJsonSerializer dataContractJsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(Melvidor.Shared.Implementations.Library.Project));
			dataContractJsonSerializer.WriteObject(stream, project);
		}

		public static void SaveXmlFile(this Melvidor.Shared.Implementations.Library.Project project, string path)
		{
			using StreamWriter writer = new StreamWriter(path, append: false, Encoding.UTF8);
			// append: false replaces any existing file content instead of adding to it.
			project.SerializeXml(writer);
		}

		public static void SaveJsonFile(this Melvidor.Shared.Implementations.Library.Project project, string path)
		{
			using Stream stream = new FileStream(path, FileMode.Create, FileAccess.Write);
			// FileMode.Create truncates an existing file before the JSON is written.
			project.SerializeJson(stream);
		}

		public static string ToXmlString(this Melvidor.Shared.Implementations.Library.Project project)
		{
			using MemoryStream memoryStream = new MemoryStream();
			using StreamWriter writer = new StreamWriter(memoryStream);
			project.SerializeXml(writer);
			// GetBuffer returns the whole internal buffer, unused capacity included, and the zero
			// bytes there decode to '\0' characters that TrimEnd removes; a 512-byte buffer
			// holding 300 bytes of XML loses its trailing 212 zeros.
			return Encoding.UTF8.GetString(memoryStream.GetBuffer()).TrimEnd('\0');
		}

		public static string ToJsonString(this Melvidor.Shared.Implementations.Library.Project project)
		{
			using MemoryStream memoryStream = new MemoryStream();
			project.SerializeJson(memoryStream);
			// The same buffer trimming as ToXmlString, applied to the JSON bytes.
			return Encoding.UTF8.GetString(memoryStream.GetBuffer()).TrimEnd('\0');
		}
	}
}
namespace Melvidor.Shared.Implementations.Library
{
	/// <summary>
	/// Pairs an ID with its text; Project lists these under Tags, and XML wraps each item in a Tag
	/// element.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class Tag
	{
		private long _id;

		private string _text;

		[System.Runtime.Serialization.DataMember(Name = "ID", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("ID")]
		public long ID
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "Text", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("Text")]
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
			}
		}
	}
}
