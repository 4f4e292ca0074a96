/*
 * Maps each frequency enum value to a concrete schedule subclass through Create, and reverses that
 * mapping in DescriptionToEnum by building one instance per enum value and comparing its frequency
 * string with the given text. Subclasses supply the display string and the next-period date
 * arithmetic. The base class adds a shared end-of-month test.
 */
using System;

using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
    using DataTypes = Sage.Simply.DataTypes;
    public abstract class RcFrequency
    {
        public static RcFrequency Create(Sage.Simply.DataTypes.RC_FREQUENCY_TYPES type)
        {
            switch(type)
            {
                case DataTypes.RC_FREQUENCY_TYPES.RC_DAILY :
                    return new RcDaily();

                case DataTypes.RC_FREQUENCY_TYPES.RC_WEEKLY :
                    return new RcWeekly();

                case DataTypes.RC_FREQUENCY_TYPES.RC_BIWEEKLY :
                    return new RcBiWeekly();

                case DataTypes.RC_FREQUENCY_TYPES.RC_SEMIMONTHLY :
                    return new RcSemiMonthly();

                case DataTypes.RC_FREQUENCY_TYPES.RC_MONTHLY:
                    return new RcMonthly();

                case DataTypes.RC_FREQUENCY_TYPES.RC_13MONTH :
                    return new Rc13Periods();

                case DataTypes.RC_FREQUENCY_TYPES.RC_BIMONTHLY:
                    return new RcBiMonthly();

                case DataTypes.RC_FREQUENCY_TYPES.RC_QUARTERLY:
                    return new RcQuarterly();

                case DataTypes.RC_FREQUENCY_TYPES.RC_SEMIANNUALLY:
                    return new RcSemiAnnually();

                case DataTypes.RC_FREQUENCY_TYPES.RC_ANNUALLY:
                    return new RcAnnually();

                default:
                    // Any enum value without its own case falls here and gets an RcRandom,
                    // including Index_out_of_range.
                    return new RcRandom();
            }
        }

        //return RC_FREQUENCY_TYPES of the given description
        public static Sage.Simply.DataTypes.RC_FREQUENCY_TYPES DescriptionToEnum(string description)
        {
            // Values are tried in Enum.GetValues order, so the first type whose string matches
            // wins.
            foreach (DataTypes.RC_FREQUENCY_TYPES type in Enum.GetValues(typeof(DataTypes.RC_FREQUENCY_TYPES)))
            {
                // A fresh instance is built on every pass. The match ignores case on both sides
                // but trims only the description. A null description throws here.
                if (RcFrequency.Create(type).GetFrequencyString().ToLower().Equals(description.Trim().ToLower()))
                {
                    return type;
                }
            }
            // Returned when no frequency string matches, so callers must check for this value
            // rather than expect an exception.
            return DataTypes.RC_FREQUENCY_TYPES.Index_out_of_range;
        }

        protected RcFrequency()
        {

        }

        public abstract string GetFrequencyString();

        public abstract DateTime? RCNextPeriod(DateTime? curDate, bool increase, bool end);

        public virtual bool RCIsEndOfMonth(DateTime? theDate)
        {
            if (theDate == null)
            {
                return false;
            }
            else
            {
                // The result is true only when the date's day equals what
                // SimplyBaseDate.EndOfMonth gives for that same date.
                return (((DateTime)theDate).Day == Support.SimplyBaseDate.EndOfMonth(theDate));
            }
        }
    }
}
