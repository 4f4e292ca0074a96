using System.Diagnostics;

namespace Sage.DALRONO.RALNONO.AllaZo {
	/// <summary>
	/// Configuration class to control global settings.
	/// </summary>
	public class SPSConfig {
		//controls whether to log or not. Debug only.
		internal static readonly bool LOGGING = false;

		//web service timeout in milliseconds.
		internal static readonly int TIMEOUT = 30000;

		/// <summary>
		/// Placed in SPSResponse.AuthCode when DoTransaction catches a WebException, instead of a
		/// gateway code.
		/// </summary>
		public const string CONNECTION_ERROR = "CONNECTION_ERROR";

		/// <summary>
		/// Placed in AuthCode for any other caught exception.
		/// </summary>
		public const string UNKNOWN_ERROR = "UNKNOWN_ERROR";

		public SPSConfig() {
		}
	}
}
