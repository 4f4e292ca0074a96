/*
 * Social number with its second space at index 7, so nine digits read "123 456 789".
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain;

namespace Simply.Domain
{    
    public class SINNumber : SocialNumber
    {
        /// <summary>
        /// Constructor of the SIN Number class
        /// </summary>
        public SINNumber(string number) : base()
        {
            // Must come before NumberString, because its setter formats immediately using this
            // position.
            lastSpacePos = 7;
            NumberString = number;
        }
    }
}
