/*
 * SocialNumber subclass whose constructor only sets lastSpacePos to 6 after base construction.
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain
{
    public class SSNNumber : SocialNumber
    {
        public SSNNumber() :
            base()  
            
        {
            lastSpacePos = 6;   //  for SSN
        }
    }


}
