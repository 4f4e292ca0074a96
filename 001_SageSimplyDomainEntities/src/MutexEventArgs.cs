/*
 * Carries an object key and a mutexed flag; both can be read and written after construction, and
 * the flag starts false.
 */
namespace Sage.Simply.Domain.Entities
{
    public class MutexEventArgs
    {
        #region Data Elements

        private object m_key;
        /// <summary>
        /// Stays false until it is set through Mutexed.
        /// </summary>
        private bool m_mutexed;

        #endregion

        #region Constructors

        public MutexEventArgs(object key)
        {
            m_key = key;
        }

        #endregion

        #region Properties

        public object LedgerKey
        {
            get
            {
                return m_key;
            }
            set
            {
                m_key = value;
            }
        }

        public bool Mutexed
        {
            get
            {
                return m_mutexed;
            }
            set
            {
                m_mutexed = value;
            }
        }

        #endregion
    }
}
