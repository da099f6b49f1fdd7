/*
 * Holds plain data objects that only store values: display rows for files, a login pair, a service
 * name with a function name and arguments, a request subclass with no members of its own, and the
 * library records that make up a Project. The library classes carry both XmlSerializer and
 * DataContract attributes under the same names, so ProjectSerializer writes one Project as XML or
 * JSON with matching keys. No property checks its value, and unset members keep their type
 * defaults.
 */
using System;
namespace Melvidor.Shared.Implementations.Models
{
    /// <summary>
    /// Display row for one file, with every member held as text; Date arrives already formatted
    /// from the last access time by ConvertToHomeFiles.
    /// </summary>
    public class HomeFile
    {
		public string Name
		{
			get;
			set;
		}

		public string Description
		{
			get;
			set;
		}

		public string Extension
		{
			get;
			set;
		}

		public string Date
		{
			get;
			set;
		}

		public string FullPath
		{
			get;
			set;
		}
    }
}
namespace Account.Authentication
{
	/// <summary>
	/// Login and password set together by the constructor; the properties do no checking, so null
	/// or empty values are kept as given.
	/// </summary>
	public class Credentials
	{
		private string _login;

		private string _password;

		public string Login
		{
			get
			{
				return _login;
			}
			set
			{
				_login = value;
			}
		}

		public string Password
		{
			get
			{
				return _password;
			}
			set
			{
				_password = value;
			}
		}

		public Credentials(string login, string password)
		{
			Login = login;
			Password = password;
		}
	}
}
namespace Melvidor.Shared.Implementations.Models
{
    /// <summary>
    /// Holds a service name, a function name and an argument array; nothing here checks that the
    /// names resolve or that Args fits, and Args may be null.
    /// </summary>
    public class StartFunction
    {
        public string ServiceName
        {
            get;
            set;
        }

        public string ServiceFunction
        {
            get;
            set;
        }

        public object[] Args
		{
			get;
			set;
		}
    }
}
namespace Requests
{
	/// <summary>
	/// Declares no members of its own; everything comes from Controls.Control2.
	/// </summary>
	public class DefaultRequest : Controls.Control2
	{
	}
}
namespace Melvidor.Shared.Implementations.Library
{
	/// <summary>
	/// Library record with an ID and a Name, each under the same XmlElement and DataMember name, so
	/// XML and JSON use the same keys.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class Author
	{
		private long _id;

		private string _name;

		/// <summary>
		/// IsRequired = false lets JSON input leave the member out, in which case ID stays 0 and
		/// Name stays null.
		/// </summary>
		[System.Xml.Serialization.XmlElement("ID")]
		[System.Runtime.Serialization.DataMember(Name = "ID", IsRequired = false)]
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

		[System.Xml.Serialization.XmlElement("Name")]
		[System.Runtime.Serialization.DataMember(Name = "Name", IsRequired = false)]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
	}

	/// <summary>
	/// Same shape as Author: an ID and a Name under identical XML and JSON names, left at 0 and
	/// null when absent.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class Category
	{
		private long _id;

		private string _name;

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

		[System.Runtime.Serialization.DataMember(Name = "Name", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("Name")]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
	}

	/// <summary>
	/// Same ID and Name shape again; nothing ties the ID to a Name or checks that it is positive.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class License
	{
		private long _id;

		private string _name;

		[System.Xml.Serialization.XmlElement("ID")]
		[System.Runtime.Serialization.DataMember(Name = "ID", IsRequired = false)]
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

		[System.Xml.Serialization.XmlElement("Name")]
		[System.Runtime.Serialization.DataMember(Name = "Name", IsRequired = false)]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
	}

	/// <summary>
	/// Project part with a local file path, a web file string, a name, an update time and a
	/// downloaded flag; nothing here keeps the two paths and IsDownloaded consistent with each
	/// other.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class Part
	{
		private long _id;

		private string _localFile;

		private string _webFile;

		private string _name;

		private System.DateTime _updatedTime;

		private bool _isDownloaded;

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

		[System.Runtime.Serialization.DataMember(Name = "LocalFile", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("LocalFile")]
		public string LocalFile
		{
			get
			{
				return _localFile;
			}
			set
			{
				_localFile = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "WebFile", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("WebFile")]
		public string WebFile
		{
			get
			{
				return _webFile;
			}
			set
			{
				_webFile = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "Name", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("Name")]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// When absent from input, UpdatedTime stays at DateTime's default value, not the current
		/// time.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "UpdatedTime", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("UpdatedTime")]
		public System.DateTime UpdatedTime
		{
			get
			{
				return _updatedTime;
			}
			set
			{
				_updatedTime = value;
			}
		}

		[System.Xml.Serialization.XmlElement("IsDownloaded")]
		[System.Runtime.Serialization.DataMember(Name = "IsDownloaded", IsRequired = false)]
		public bool IsDownloaded
		{
			get
			{
				return _isDownloaded;
			}
			set
			{
				_isDownloaded = value;
			}
		}
	}

	/// <summary>
	/// Has the same members as Part plus a Thumbnail string; the two classes share no base type, so
	/// a change to one has to be repeated by hand in the other.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class Picture
	{
		private long _id;

		private string _localFile;

		private string _webFile;

		private string _name;

		private System.DateTime _updatedTime;

		private bool _isDownloaded;

		private string _thumbnail;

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

		[System.Xml.Serialization.XmlElement("LocalFile")]
		[System.Runtime.Serialization.DataMember(Name = "LocalFile", IsRequired = false)]
		public string LocalFile
		{
			get
			{
				return _localFile;
			}
			set
			{
				_localFile = value;
			}
		}

		[System.Xml.Serialization.XmlElement("WebFile")]
		[System.Runtime.Serialization.DataMember(Name = "WebFile", IsRequired = false)]
		public string WebFile
		{
			get
			{
				return _webFile;
			}
			set
			{
				_webFile = value;
			}
		}

		[System.Xml.Serialization.XmlElement("Name")]
		[System.Runtime.Serialization.DataMember(Name = "Name", IsRequired = false)]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "UpdatedTime", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("UpdatedTime")]
		public System.DateTime UpdatedTime
		{
			get
			{
				return _updatedTime;
			}
			set
			{
				_updatedTime = value;
			}
		}

		[System.Xml.Serialization.XmlElement("IsDownloaded")]
		[System.Runtime.Serialization.DataMember(Name = "IsDownloaded", IsRequired = false)]
		public bool IsDownloaded
		{
			get
			{
				return _isDownloaded;
			}
			set
			{
				_isDownloaded = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "Thumbnail", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("Thumbnail")]
		public string Thumbnail
		{
			get
			{
				return _thumbnail;
			}
			set
			{
				_thumbnail = value;
			}
		}
	}

	/// <summary>
	/// Root object that ProjectSerializer reads and writes; it nests Author, License and Category
	/// objects and lists of Part, Picture and Tag, any of which is null when missing from input.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class Project
	{
		private long _id;

		private string _projectName;

		private Author _author;

		private License _license;

		/// <summary>
		/// Backs the DownloadTime property; Project has no member named UpdatedTime, so this value
		/// is serialized under the DownloadTime name.
		/// </summary>
		private System.DateTime _updatedTime;

		private Category _category;

		private System.Collections.Generic.List<Part> _parts;

		private System.Collections.Generic.List<Picture> _pictures;

		private long _thumbnailId;

		private System.Collections.Generic.List<Tag> _tags;

		private string _description;

		private string _projectFile;

		private bool _isDownloaded;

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

		[System.Runtime.Serialization.DataMember(Name = "ProjectName", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("ProjectName")]
		public string ProjectName
		{
			get
			{
				return _projectName;
			}
			set
			{
				_projectName = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "Author", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("Author")]
		public Author Author
		{
			get
			{
				return _author;
			}
			set
			{
				_author = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "License", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("License")]
		public License License
		{
			get
			{
				return _license;
			}
			set
			{
				_license = value;
			}
		}

		[System.Xml.Serialization.XmlElement("DownloadTime")]
		[System.Runtime.Serialization.DataMember(Name = "DownloadTime", IsRequired = false)]
		public System.DateTime DownloadTime
		{
			get
			{
				return _updatedTime;
			}
			set
			{
				_updatedTime = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "Category", IsRequired = false)]
		[System.Xml.Serialization.XmlElement("Category")]
		public Category Category
		{
			get
			{
				return _category;
			}
			set
			{
				_category = value;
			}
		}

		/// <summary>
		/// XmlArray and XmlArrayItem write the list as a Parts element with one Part child per
		/// item, while JSON writes a plain array under the Parts key.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "Parts", IsRequired = false)]
		[System.Xml.Serialization.XmlArray("Parts")]
		[System.Xml.Serialization.XmlArrayItem("Part")]
		public System.Collections.Generic.List<Part> Parts
		{
			get
			{
				return _parts;
			}
			set
			{
				_parts = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItem("Picture")]
		[System.Runtime.Serialization.DataMember(Name = "Pictures", IsRequired = false)]
		[System.Xml.Serialization.XmlArray("Pictures")]
		public System.Collections.Generic.List<Picture> Pictures
		{
			get
			{
				return _pictures;
			}
			set
			{
				_pictures = value;
			}
		}

		/// <summary>
		/// A plain number kept apart from Pictures; nothing here checks that a Picture with this ID
		/// exists.
		/// </summary>
		[System.Xml.Serialization.XmlElement("ThumbnailId")]
		[System.Runtime.Serialization.DataMember(Name = "ThumbnailId", IsRequired = false)]
		public long ThumbnailId
		{
			get
			{
				return _thumbnailId;
			}
			set
			{
				_thumbnailId = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name = "Tags", IsRequired = false)]
		[System.Xml.Serialization.XmlArrayItem("Tag")]
		[System.Xml.Serialization.XmlArray("Tags")]
		public System.Collections.Generic.List<Tag> Tags
		{
			get
			{
				return _tags;
			}
			set
			{
				_tags = value;
			}
		}

		[System.Xml.Serialization.XmlElement("Description")]
		[System.Runtime.Serialization.DataMember(Name = "Description", IsRequired = false)]
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
			}
		}

		[System.Xml.Serialization.XmlElement("ProjectFile")]
		[System.Runtime.Serialization.DataMember(Name = "ProjectFile", IsRequired = false)]
		public string ProjectFile
		{
			get
			{
				return _projectFile;
			}
			set
			{
				_projectFile = value;
			}
		}

		/// <summary>
		/// Project's own flag, set independently of the IsDownloaded values on its parts and
		/// pictures.
		/// </summary>
		[System.Xml.Serialization.XmlElement("IsDownloaded")]
		[System.Runtime.Serialization.DataMember(Name = "IsDownloaded", IsRequired = false)]
		public bool IsDownloaded
		{
			get
			{
				return _isDownloaded;
			}
			set
			{
				_isDownloaded = value;
			}
		}
	}
}
