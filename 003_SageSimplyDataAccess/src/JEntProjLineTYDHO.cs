namespace Sage.Simply.DataAccess
{
    using System;

    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Defines a Jounral Entry Account Line Project (JEntProjLineTY) item.
    /// </summary>
    /// <remarks>
    /// This class has a singleton data access partner <see cref="JEntProjLineTYDLO"/>.
    /// </remarks>
    [Serializable()]
    public class JEntProjLineTYDHO : JEntProjLineDHO
    {
        #region Constructors
        /// <summary>
        /// Initializes a new blank instance
        /// of the <see cref="JEntProjLineTYDHO"/> class.
        /// </summary>
        public JEntProjLineTYDHO()
        {
        }

        /// <summary>
        /// Initializes a new instance
        /// of the <see cref="JEntProjLineTYDHO"/> class.
        /// </summary>
        /// <param name="jEntId">Unique id for the JEntProjLine in the datastore.</param>
        /// <param name="lineNumAc">Account portion of the unique id for the JEntProjLine in the datastore.</param>
        /// <param name="lineNumPj">Project portion of the unique id for the JEntProjLine in the datastore.</param>
        /// <param name="compId">Company id for the JEntProjLine in the datastore.</param>
        public JEntProjLineTYDHO(int jEntId, short lineNumAc, short lineNumPj, int compId)
        {
        }
        #endregion

        #region JEntProjLineTYDHO Properties
        /// <summary>
        /// Gets an object that repersents the unique key to this DHO's web service.
        /// </summary>
        /// <value>An instance of an object that implements <see cref="ICustomKey"/>.</value>
        /// <remarks>
        /// 	<para>The <see cref="Key"/> property hides the inherited <see cref="SimplyDHO.Key"/>
		/// 	property since the inherited property would return a <see cref="string"/> object that
        /// repersents the unique key for the DHO.  Since you can no longer override a 
		/// <see cref="string"/>, this new property allows for a more complex object to be
        /// returned, thus allowing us to shadow the <see cref="SimplyDHO.Key"/> property.</para>
        /// <para><see cref="KeyInfo{T}"/> is an example of an object that implements 
        /// <see cref="ICustomKey"/>.</para>
        /// </remarks>
        /// <seealso cref="KeyInfoWrapper.JEntPrjKey"/>
        public override KeyInfoBase Key
        {
            // A new key object is built on each call from the four current values, so it follows
            // any later change to them; for example JEntId 12, LineNumAc 2, LineNumPj 1, CompId 1.
            get
            {
                return new KeyInfo<KeyInfoWrapper.JEntPrjKey>
                    (new KeyInfoWrapper.JEntPrjKey(this.JEntId, this.LineNumAc, this.LineNumPj, this.CompId));
            }
        }
        #endregion

        #region JEntProjLineTYDHO Implementation
        /// <summary>
        /// Clones an instance of this DHO.
        /// </summary>
        /// <returns>A new instance of this DHO that has all the same
        /// property values as this instance.</returns>
        /// <remarks>This DHO implements the <see cref="ICloneable"/>
        /// interface.</remarks>
		public override object Clone()
		{
			// The base clone does the copying; the cast only gives the result its concrete type.
			JEntProjLineTYDHO clone = (JEntProjLineTYDHO) base.Clone();
			return clone;
		}
        #endregion
    }
}
