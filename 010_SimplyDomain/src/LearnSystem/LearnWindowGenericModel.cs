/*
 * A GenericModel subclass whose only member is an empty constructor.
 */
using Simply.Domain.Utility;

namespace Simply.Domain.LearnSystem
{
    public class LearnWindowGenericModel : GenericModel
    {
        public LearnWindowGenericModel()
        {

        }
    }
}
