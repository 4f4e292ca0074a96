using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
	/// <summary>
	/// An error raised by the framework itself (as opposed to one from the database).
	/// </summary>
	[Serializable]
	public class FrameworkException : Exception
	{
		public FrameworkException()
		{
		}

		public FrameworkException(string message)
			: base(message)
		{
		}

		public FrameworkException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		protected FrameworkException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Raised after every handler of a safe delegate ran, when one or more of them threw.
	/// </summary>
	[Serializable]
	public class InvokeSafeException : FrameworkException
	{
		private ArrayList m_exceptionList;

		public InvokeSafeException(string message)
			: base(message)
		{
		}

		protected InvokeSafeException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// The exceptions the handlers threw, in the order they ran.
		/// </summary>
		public ArrayList ExceptionList
		{
			get { return m_exceptionList; }
			set { m_exceptionList = value; }
		}
	}
}
