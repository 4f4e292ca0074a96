using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// This is the base implementation of a custom key for the ITRLotMT class.
    /// </summary>
    public class ITRLotKey : ICustomKey
    {
        #region [ Fields ]

        private readonly int m_iTRecId;
        /// <summary>
        /// LineNum is a short, matching the Int16 parameter type used in CreateDbParametersForKey.
        /// </summary>
        private readonly short m_lineNum;
        private readonly int m_lotId;

        #endregion [ Fields ]

        #region [ Constructors ]
        /// <summary>
        /// Paramaterless constructor
        /// </summary>
        public ITRLotKey()
        {
        }
        /// <summary>
        /// This initializes the key with the field values.
        /// </summary>
        /// <param name="iTRecId">The iTRecId value for the key.</param>
        /// <param name="lineNum">The lineNum value for the key.</param>
        /// <param name="lotId">The lotId value for the key.</param>
        public ITRLotKey(int iTRecId, short lineNum, int lotId)
        {
            this.m_iTRecId = iTRecId;
            this.m_lineNum = lineNum;
            this.m_lotId = lotId;
        }


        #endregion

        #region [ Value Properties ]

        /// <summary>
        /// This is the iTRecId value for this key
        /// </summary>
        public int ITRecId
        {
            [DebuggerStepThrough]
            get { return this.m_iTRecId; }
        }



        /// <summary>
        /// This is the lineNum value for this key
        /// </summary>
        public short LineNum
        {
            [DebuggerStepThrough]
            get { return this.m_lineNum; }
        }



        /// <summary>
        /// This is the lotId value for this key
        /// </summary>
        public int LotId
        {
            [DebuggerStepThrough]
            get { return this.m_lotId; }
        }


        #endregion

        #region [ Common Overrides ]

        /// <summary>
        /// This calculates a hashvalue for this key. This is used in the framework
        /// when it calls the GetHashValue method.
        /// </summary>
        /// <returns>An int that is the hashvalue for this key instance</returns>
        public override int GetHashCode()
        {
            // The three hashes are summed, so (1, 2, 3) and (3, 2, 1) both hash to 6.
            int result = this.m_iTRecId.GetHashCode();

            result += this.m_lineNum.GetHashCode();

            result += this.m_lotId.GetHashCode();

            return result;
        }

        /// <summary>
        /// This is a strict comparison of this key to the passed in key.
        /// </summary>
        /// <param name="obj">The instance from which to compare this one to</param>
        /// <returns>True if the they are equal, false otherwise</returns>
        public override bool Equals(object obj)
        {
            // A null argument is never equal to an instance.
            if (obj == null)
                return false;
            if (object.ReferenceEquals(this, obj))
                return true;
            // Exact type match is required, so a subclass instance never equals a base instance.
            if (this.GetType() != obj.GetType()) return false;

            ITRLotKey key = (ITRLotKey)obj;

            // All three fields must match. The first difference returns false.
            if (!this.m_iTRecId.Equals(key.m_iTRecId))
                return false;

            if (!this.m_lineNum.Equals(key.m_lineNum))
                return false;

            if (!this.m_lotId.Equals(key.m_lotId))
                return false;

            return true;
        }


        /// <summary>
        /// Standard ToString override
        /// </summary>
        /// <returns>The string value of this instance</returns>
        public override string ToString()
        {
            return string.Format("ITRecId: <{0}> LineNum: <{1}> LotId: <{2}> "
                , this.m_iTRecId.ToString()
                , this.m_lineNum.ToString()
                , this.m_lotId.ToString()
                );
        }


        /// <summary>
        /// This is a strict comparison of the passed in key
        /// </summary>
        /// <param name="key1">One instance to compare</param>
        /// <param name="key2">The other instance to compare</param>
        /// <returns>True if the they are equal, false otherwise</returns>
        public static bool operator ==(ITRLotKey key1, ITRLotKey key2)
        {
            // If the key is null, then it is equal only to another null key
            if ((object)key1 == null)
                return (object)key2 == null;

            // the equals works for null keys
            return key1.Equals(key2);
        }


        /// <summary>
        /// This is a strict comparison of the passed in key
        /// </summary>
        /// <param name="key1">One instance to compare</param>
        /// <param name="key2">The other instance to compare</param>
        /// <returns>True if the they are not equal, false if they are equal</returns>
        public static bool operator !=(ITRLotKey key1, ITRLotKey key2)
        {
            // This negates ==, so both operators share its rule that a null left operand
            // compares equal only to a null right operand.
            return !(key1 == key2);
        }


        #endregion

        #region [ ICustomKey Members ]


        /// <summary>
        /// This is the number of columns the key holds.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            // This is three here, and must equal the length of the array built in
            // CreateDbParametersForKey.
            get { return 3; }
        }

        /// <summary>
        /// Standard method to convert the key to an array of db parameters
        /// </summary>
        /// <returns>An array of db parameters</returns>
        public IDbDataParameter[] CreateDbParametersForKey()
        {

            // The parameters bind by position: ITRecId as Int32, LineNum as Int16, then LotId as
            // Int32.
            IDbDataParameter[] parentColName = new IDbDataParameter[]{
                
                        DbManager.Instance.CreateParameter("", this.ITRecId, DbType.Int32)
                        , DbManager.Instance.CreateParameter("", this.LineNum, DbType.Int16)                        
                        , DbManager.Instance.CreateParameter("", this.LotId, DbType.Int32)                        
            

            };
            return parentColName;
        }


        #endregion
    }
}
