using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess;


namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Data harness object for FileVer.
	/// </summary>
    [Serializable]
    public class FileVerDHO : CompanySettingDHO
	{
        /// <summary>
        /// Value fields start at their defaults, false and 0, until a row is loaded or set.
        /// </summary>
        private bool m_acctCopy;
        private short m_dataType;
        private short m_dBType;
        private int m_id;
        private bool m_sample;
        private short m_vers;
        /// <summary>
        /// The string fields start non-null, so Equals and later string use on a new object do not
        /// meet null.
        /// </summary>
        private string m_dBResrvd = string.Empty;
        private string m_dBRsrvd2 = string.Empty;
        private string m_dBRsrvd3 = string.Empty;
        private string m_dBRsrvd4 = string.Empty;
        private string m_relNum = string.Empty;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the FileVerDHO.
		/// </summary>
		public FileVerDHO()
        {
        }


        /// <summary>
		/// Initializes a new instance of the FileVerDHO with the given identifier.
		/// </summary>
		public FileVerDHO(int id)
		{
            // Only the key is set. The other fields keep their defaults until they are loaded.
            m_id = id;
        }


		#endregion


		#region Public and private properties

		/// <summary>
		/// Flag indicating if the current database is an accountant's copy database. False if it
		/// is the live database.
		/// </summary>
		public bool IsAccountantCopyDB
        {
            [DebuggerStepThrough]
            get { return m_acctCopy; }
            [DebuggerStepThrough]
            set { m_acctCopy = value; }
        }


		/// <summary>
		/// The build data type (for example Win32 or 64 bit) that was used to create the database.
		/// </summary>
		public short DataType
        {
            [DebuggerStepThrough]
            get { return m_dataType; }
            [DebuggerStepThrough]
            set { m_dataType = value; }
        }


        /// <summary>
        /// Reserved for future use (was Simply 2009 data base version).
        /// </summary>
        public string DBResrvd
        {
            [DebuggerStepThrough]
            get { return m_dBResrvd; }
            [DebuggerStepThrough]
            set { m_dBResrvd = value; }
        }


        /// <summary>
        /// Reserved for future use (was build type the Database was created from [Program or Trial sample data]).
        /// </summary>
        public string DBRsrvd2
        {
            [DebuggerStepThrough]
            get { return m_dBRsrvd2; }
            [DebuggerStepThrough]
            set { m_dBRsrvd2 = value; }
        }


        /// <summary>
        /// Reserved for future use (was the the release date of the build the Database was created from).
        /// </summary>
        public string DBRsrvd3
        {
            [DebuggerStepThrough]
            get { return m_dBRsrvd3; }
            [DebuggerStepThrough]
            set { m_dBRsrvd3 = value; }
        }


        /// <summary>
        /// Reserved for future use (was the client copyright notice, incorrect, data base version).
        /// </summary>
        public string DBRsrvd4
        {
            [DebuggerStepThrough]
            get { return m_dBRsrvd4; }
            [DebuggerStepThrough]
            set { m_dBRsrvd4 = value; }
        }


        /// <summary>
        /// Database architecture type.
        /// </summary>
        public short DBType
        {
            [DebuggerStepThrough]
            get { return m_dBType; }
            [DebuggerStepThrough]
            set { m_dBType = value; }
        }


        /// <summary>
        /// Internal unique identifier.
        /// </summary>
        public int Id
        {
            [DebuggerStepThrough]
            get { return m_id; }
            [DebuggerStepThrough]
            set { m_id = value; }
        }


        /// <summary>
        /// The release number of build database was created from (for reference).
        /// </summary>
        public string RelNum
        {
            [DebuggerStepThrough]
            get { return m_relNum; }
            [DebuggerStepThrough]
            set { m_relNum = value; }
        }


        /// <summary>
        /// Trial Sample data flag - True if database was created from Trial Sample data install.
        /// </summary>
        public bool Sample
        {
            [DebuggerStepThrough]
            get { return m_sample; }
            [DebuggerStepThrough]
            set { m_sample = value; }
        }


        /// <summary>
        /// The build version number database was created from (does not match the database table version).
        /// </summary>
        public short Vers
        {
            [DebuggerStepThrough]
            get { return m_vers; }
            [DebuggerStepThrough]
            set { m_vers = value; }
        }

        #endregion


        #region Public methods and properties

        /// <summary>
		/// Retrieves the primary key for the object.
		/// </summary>
		public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
        {
            // The key is Id alone, so two objects with different content but the same Id address
            // the same row.
            get { return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(Id); }
        }


		/// <summary>
		/// Determines equality with another object.
		/// </summary>
		/// <param name="o">The other object.</param>
		/// <returns>True if equal.</returns>
		public override bool Equals(object o)
		{
			// The base comparison runs first. Only after it passes does the cast below run, and
			// then every field is compared.
			if (!base.Equals(o))
				return false;

			FileVerDHO thatDHO = (FileVerDHO)o;

			if (!Object.Equals(m_acctCopy, thatDHO.m_acctCopy))
				return false;
			if (!Object.Equals(m_dataType, thatDHO.m_dataType))
				return false;
			if (!Object.Equals(m_dBResrvd, thatDHO.m_dBResrvd))
				return false;
			if (!Object.Equals(m_dBRsrvd2, thatDHO.m_dBRsrvd2))
				return false;
			if (!Object.Equals(m_dBRsrvd3, thatDHO.m_dBRsrvd3))
				return false;
			if (!Object.Equals(m_dBRsrvd4, thatDHO.m_dBRsrvd4))
				return false;
			if (!Object.Equals(m_dBType, thatDHO.m_dBType))
				return false;
			if (!Object.Equals(m_id, thatDHO.m_id))
				return false;
			if (!Object.Equals(m_relNum, thatDHO.m_relNum))
				return false;
			if (!Object.Equals(m_sample, thatDHO.m_sample))
				return false;
			if (!Object.Equals(m_vers, thatDHO.m_vers))
				return false;
			return true;
		}


		/// <summary>
		/// Gets the hash code for this object.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			// The hash comes from the base class only, so objects that compare equal here share
			// the base hash.
			return base.GetHashCode();
		}


        /// <summary>
        /// Clones the DHO.
        /// </summary>
        /// <returns>A cloned object.</returns>
        public override Object Clone()
        {
            // Cloning is left to the base class. No field is handled here.
            FileVerDHO clone = (FileVerDHO)base.Clone();
            return clone;
        }
        #endregion
    }
}
