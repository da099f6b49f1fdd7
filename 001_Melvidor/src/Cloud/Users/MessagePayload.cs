/*
 * Holds a message body and its content type, which Newtonsoft.Json reads and writes under the
 * names Content and ContentType.
 */
using Newtonsoft.Json;

namespace Cloud.Users
{
	public class MessagePayload
	{
		private string _content;
		private string _contentType;

		[JsonProperty("Content")]
		public string Content
		{
			get { return _content; }
			set { _content = value; }
		}

		[JsonProperty("ContentType")]
		public string ContentType
		{
			get { return _contentType; }
			set { _contentType = value; }
		}
	}
}
