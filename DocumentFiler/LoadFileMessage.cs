/*
 * Holds the result of a file load as a status and an error text, which callers can read and set
 * through ILoadFileMessage.
 */
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.DocumentFiler
{
	public class LoadFileMessage : ILoadFileMessage
	{
		string _errorMessage;
		OnLoadMessage _onLoadMessage;
		
		/// <summary>
		/// A new instance reports success, with status Ok and an empty error text, until a caller
		/// sets other values.
		/// </summary>
		public LoadFileMessage ()
		{
			_errorMessage = string.Empty;
			_onLoadMessage = OnLoadMessage.Ok;
		}

		#region ILoadFileMessage implementation
		public string ErrorMessage {
			get {
				return _errorMessage;
			}
			set {
				_errorMessage = value;
			}
		}

		public OnLoadMessage OnLoadMessage {
			get {
				return _onLoadMessage;
			}
			set {
				_onLoadMessage = value;
			}
		}
		#endregion
	}
}
