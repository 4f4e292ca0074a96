namespace Sage.DALRONO.RALNONO.Framework.Common
{
	/// <summary>
    /// HostApplication's primary purpose is to encapsulate a flag denoting that the current application
    /// is either Peachtree or not.
	/// </summary>
	/// <remarks>
    /// HostApplication's primary purpose is to encapsulate a flag denoting that the current application
    /// is either Peachtree or not.  This class enables us to distinguish between Solomon and Peachtree
    /// without adding and <c>#if</c> directives to the code.
	/// </remarks>
	public static class HostApplication
	{
        /// <summary>
        /// Gets or sets whether the current application is Peachtree.
        /// </summary>
		public static bool IsPeachtree
		{
            get { return s_IsPeachtree; }
            set { s_IsPeachtree = value; }
		}

        #region Data Members
        /// <summary>
        /// The flag defaults to true and is static, so one setting applies to the whole process.
        /// </summary>
        private static bool s_IsPeachtree = true;
        #endregion
    }
}
