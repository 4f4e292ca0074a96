using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// The private constructor means the only instance is the one that SetSingletonInstance
    /// installs.
    /// </summary>
    public class SimplyDbParamsHelper : DbParamsHelper
    {
        #region Constructors and Initialization
        private SimplyDbParamsHelper()
        {
        }

        /// <summary>
        /// This method is intended to called once from a module initialization point (such
        /// as Main, App.Init or an NUnit test fixture.)
        /// </summary>
        public static void SetSingletonInstance()
        {
            // If a helper is already installed, this call leaves it in place and does nothing.
            if (DbParamsHelper.Instance == null)
            {
                DbParamsHelper.SetSingleton(new SimplyDbParamsHelper());
            }
        }
        #endregion
    }
}
