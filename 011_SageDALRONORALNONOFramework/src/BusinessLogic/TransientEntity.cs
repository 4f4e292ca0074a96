using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
    /// <summary>
    /// This class acts as a base class for all classes that want to implement object equality.
    /// 
    /// For example, since DocumentInformation is one, and ReportDefinition could also be, they both derive from us.  Then two instances from
    /// the same class hierarchy could be compared, in this case DocumentInformation, and the check performed here would verify the equality
    /// coming from the base.
    /// </summary>
    /// <remarks>
    /// This class is sort of a transient entity and also a BO.  
    /// </remarks>
    [System.Serializable]
    public abstract class TransientEntity : System.ICloneable
    {
        /// <summary>
        /// Holds the entity's data. It stays null when the parameterless constructor is used, and
        /// Equals and Clone both read it without a null check.
        /// </summary>
        private TransientDHO m_dho = null;   

        /// <summary>
        /// Constructor
        /// </summary>
        public TransientEntity()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dho"></param>
        public TransientEntity(TransientDHO dho)
        {
            // The DHO passed in is stored as given, so the caller and this entity share it until
            // Clone replaces it with a copy.
            m_dho = dho;
        }
         

        ///<summary>
        /// Overrides the default object.equals
        ///</summary>
        ///<param name="o">a parcel detail object</param>
        ///<returns>True if they are equal, false otherwise</returns>
        public override bool Equals(object o)
        {
            base.Equals(o);

            if (o == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, o))
            {
                return true;
            }

            // Types must match exactly, so a base instance never equals a derived one, even when
            // their DHOs hold the same data.
            if (this.GetType() != o.GetType())
            {
                return false;
            }
              
            // The cast cannot fail, because the type check above guarantees o is the same concrete
            // type as this.
            TransientEntity toBeCompared = (TransientEntity)o;
             
            // compare the DHO for data equality, the DHO must support paramter-by-value-ness
            if (!this.m_dho.Equals(toBeCompared.m_dho))
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Returns a hash code for this specific instance.
        /// </summary>
        /// <returns>hash code of the DHO, or 0 when no DHO is set</returns>
        /// <remarks>
        /// </remarks>
        public override int GetHashCode()
        {
            return m_dho == null ? 0 : m_dho.GetHashCode();
        }

        /// <summary>
        /// This is defined in the ICloneable interface. Abstract so we know everyone implements it.  We can't use MemberwiseCopy because we have references
        /// to objects and we would be copying the references of those inner objects themselves. Instead of writing clone for every inner object, we just
        /// clone the DHO and set the DHO for its children.
        /// </summary>
        /// <returns>copy of the structure data type</returns>
        public virtual object Clone()
        {
            // we can't use MemberwiseCopy because we have references to objects and we would be copying the references
            // of those inner objects themselves. instead of writing clone for every inner object, we just
            // clone the DHO and set the DHO for its children
            TransientEntity clone = this.MemberwiseClone() as TransientEntity;
            // MemberwiseClone only copies the reference, so the DHO is cloned here to keep the
            // copy from sharing data with the source. This requires a DHO to be set, or the Clone
            // call throws.
            clone.m_dho = (TransientDHO)this.m_dho.Clone();
            return clone;
        }

        /// <summary>
        /// The data holder object.
        /// </summary>
        protected virtual TransientDHO TransientDHO
        {
            get { return m_dho; }
            set { m_dho = value; }
        }
    }
}
