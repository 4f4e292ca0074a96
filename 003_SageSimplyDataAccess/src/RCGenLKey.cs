using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
namespace Sage.Simply.DataAccess
{
	namespace KeyInfoWrapper
	{
		/// <summary>
		/// Key object for grouping two keys together.
		/// </summary>
		public class RCGenLKey : ICustomKey
		{
			/// <summary>
			/// The first key
			/// </summary>
			readonly private int m_rCGenId;

			/// <summary>
			/// The second key
			/// </summary>
			readonly private short m_lineNum;

			/// <summary>
			/// Initializes a new instance of the <see cref="RCGenLKey"/> class.
			/// </summary>
			public RCGenLKey()
			{
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="RCGenLKey"/> class.
			/// </summary>
			/// <param name="rCGenId">The first key.</param>
			/// <param name="lineNum">The second key.</param>
			public RCGenLKey(int rCGenId, short lineNum)
			{
				// Both fields are readonly, so a key's hash stays fixed after construction.
				m_rCGenId = rCGenId;
				m_lineNum = lineNum;
			}

			/// <summary>
			/// Gets the RCGenId.
			/// </summary>
			/// <value>The RCGenId.</value>
			public int RCGenId { [DebuggerStepThrough]get { return m_rCGenId; } }
			/// <summary>
			/// Gets the LineNum.
			/// </summary>
			/// <value>The LineNum.</value>
			public short LineNum { [DebuggerStepThrough]get { return m_lineNum; } }

			public override int GetHashCode()
			{
				// Summed hashes collide for swapped-looking pairs, e.g. (1, 2) and (2, 1) give the
				// same code, which only costs speed since Equals decides.
				return m_rCGenId.GetHashCode() + m_lineNum.GetHashCode();
			}

			public override bool Equals(object obj)
			{
				if (obj == null)
				{
					return false;
				}

				if (object.ReferenceEquals(this, obj))
				{
					return true;
				}

				// Exact type match, so an instance of a derived class never equals a base
				// instance.
				if (this.GetType() != obj.GetType())
				{
					return false;
				}

				RCGenLKey other = (RCGenLKey)obj;

				if (!m_rCGenId.Equals(other.m_rCGenId) || !m_lineNum.Equals(other.m_lineNum))
				{
					return false;
				}

				return true;
			}

			public override string ToString()
			{
				return string.Format(@"RCGenId: <{0}> LineNum: <{1}> ", m_rCGenId.ToString(), m_lineNum.ToString());
			}

			public static bool operator ==(RCGenLKey key1, RCGenLKey key2)
			{
				// A null left side equals only a null right side, so null == null is true and
				// null != null is false.
				if ((object)key1 == null)
				{
					return (object)key2 == null;
				}

				return key1.Equals(key2);
			}

			public static bool operator !=(RCGenLKey key1, RCGenLKey key2)
			{
				return (!(key1 == key2));
			}

			#region ICustomKey Members

			/// <summary>
			/// Number of values making up this key.
			/// </summary>
			public int NumberOfColumnsInKey
			{
				get
				{
					// Must agree with the two parameters created by CreateDbParametersForKey.
					return 2;
				}
			}

			/// <summary>
			/// Create a sequence of database parameters that represent this key.
			/// </summary>
			/// <returns>A series of parameters.</returns>
			public IDbDataParameter[] CreateDbParametersForKey()
			{
				IDbDataParameter[] parameters = new IDbDataParameter[2];
				// Parameters are unnamed and positional: entry id first, line number second.
				parameters[0] = DALRONO.RALNONO.Framework.DataAccess.DbManager.Instance.CreateParameter(string.Empty, this.RCGenId, DbType.Int32);
				parameters[1] = DALRONO.RALNONO.Framework.DataAccess.DbManager.Instance.CreateParameter(string.Empty, this.LineNum, DbType.Int16);
				return parameters;
			}

			#endregion
		}
	}
}
