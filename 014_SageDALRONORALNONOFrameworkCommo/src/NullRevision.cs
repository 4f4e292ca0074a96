namespace Sage.DALRONO.RALNONO.Framework.Common
{
	/// <summary>
	/// Summary description for NullRevision.
	/// </summary>
	public class NullRevision : Revision
    {
        static NullRevision s_Instance;

        /// <summary>
        /// The static singleton instance of NullRevision
        /// </summary>
        public static NullRevision Value
        {
            get
            { 
                // Lazy creation is not locked, so two threads may each create an instance. Only
                // the last one assigned is stored.
                if (s_Instance == null)
                {
                    s_Instance = new NullRevision();
                }
                return s_Instance;
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        protected NullRevision()
		{  
        }

		#region overloaded methods of the Revision base class

		/// <summary>
		/// This is a null revision, so calls to Increment don't do anything.
		/// </summary>
        public override void Increment()
        {
            // do nothing
        }

        /// <summary>
        /// This is a null revision, so calls to RejectChanges don't do anything.
        /// </summary>
		public override void RejectChanges()
        {
            // do nothing
        }
        #endregion

        /// <summary>
        /// Returns self, since this is a static object
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // This returns the stored instance. It is non-null whenever this object came from
            // Value.
            return s_Instance;
        }
    }
}
