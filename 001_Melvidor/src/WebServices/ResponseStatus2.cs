/*
 * Holds an operation result as a success flag, a numeric code and a message, all set by the
 * constructor; Code is a property, while the flag and message use get and set methods.
 */
namespace WebServices
{
	public class ResponseStatus2
	{
		private bool _isSuccess;

		private int _code;

		private string _message;

		public bool GetIsSuccess()
		{
			return _isSuccess;
		}

		public void SetIsSuccess(bool isSuccess)
		{
			_isSuccess = isSuccess;
		}

		public int Code
		{
			get
			{
				return _code;
			}
			set
			{
				_code = value;
			}
		}

		public string GetMessage()
		{
			return _message;
		}

		public void SetMessage(string message)
		{
			_message = message;
		}

		public ResponseStatus2(bool isSuccess, int code, string message)
		{
			SetIsSuccess(isSuccess);
			Code = code;
			SetMessage(message);
		}
	}
}
