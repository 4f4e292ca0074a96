namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
   using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
   using Sage.DALRONO.RALNONO.Framework.DataTypes;

   /// <summary>
   /// This class is will be exported because the ID10 instruments use it.
   /// Holds and issue with some value that falls outside the allowed range.  Generic allows for 
   /// type strictness above what a range usually provides (only a range for primitives)
   /// </summary>
   /// <remarks>as of this moment, do not put any new fields into this class.
   /// we really do not want to break the serializer. Would be nice if there 
   /// was a more bullet proof way to do this, but at the moment, we 
   /// don't know one.
   /// </remarks>
   /// <typeparam name="T">any comparable value</typeparam>
   public class ValidationProblemRangeViolation<T> : ValidationProblem where T : struct
   {
      /// <summary>
      /// Initializes the class with problem details.
      /// </summary>
      /// <param name="result">the type of problem</param>
      /// <param name="target">the object being validated</param>
      /// <param name="propertyName">the property that was in error</param>
      /// <param name="desiredValue">the value we wanted</param>
      /// <param name="minAcceptableValue">the minimum value that is acceptable</param>
      /// <param name="maxAcceptableValue">the maximum value that is acceptable</param>
      /// <param name="msg">the message to display, typaically the raw message that will be localized out later (and to inform quick fixes)</param>
      public ValidationProblemRangeViolation(ValidationResult result, ValidatingComponent target, string propertyName, T desiredValue, T? minAcceptableValue, T? maxAcceptableValue, string msg)
         : base(result, target, propertyName, msg)
      {
         // The bounds are stored before the message is chosen, because the message choice below
         // reads these fields.
         this.DesiredValue = desiredValue;
         this.MinAcceptableValue = minAcceptableValue;
         this.MaxAcceptableValue = maxAcceptableValue;

         // An explicit message is kept as given. Only a null message makes the constructor pick a
         // default text.
         if (msg == null)
         {
           // The wording depends on which bounds are present. For example, 15 with bounds 1 and 10
           // gives "Value (15) is outside of allowed range of 1 through 10.", and 15 with only a
           // maximum of 10 gives "too high".
           if (MinAcceptableValue.HasValue && MaxAcceptableValue.HasValue)
           {
             this.Message = string.Format("Value ({0}) is outside of allowed range of {1} through {2}.", desiredValue.ToString(), minAcceptableValue.ToString(), maxAcceptableValue.ToString());
           }
           else if (!MinAcceptableValue.HasValue && MaxAcceptableValue.HasValue)
           {
             this.Message = string.Format("Value ({0}) is too high, it must not be greater than {1}.", desiredValue.ToString(), maxAcceptableValue.ToString());
           }
           else if (MinAcceptableValue.HasValue && !MaxAcceptableValue.HasValue)
           {
             this.Message = string.Format("Value ({0}) is too low, it must not be less than {1}.", desiredValue.ToString(), minAcceptableValue.ToString());
           }
           else
           {
             this.Message = string.Format("Value ({0}) is outside of allowed range.", desiredValue.ToString());
           }
         }
      }

      /// <summary>
      /// A default message for missing msg argument
      /// </summary>
      /// <param name="result"></param>
      /// <param name="target"></param>
      /// <param name="propertyName"></param>
      /// <param name="desiredValue"></param>
      /// <param name="minAcceptableValue"></param>
      /// <param name="maxAcceptableValue"></param>
      public ValidationProblemRangeViolation(ValidationResult result, ValidatingComponent target, string propertyName, T desiredValue, T? minAcceptableValue, T? maxAcceptableValue)
         : this(result, target, propertyName, desiredValue, minAcceptableValue, maxAcceptableValue, null)
      {
      }

      /// <summary>
      /// Default for value even if not yet in context
      /// </summary>
      /// <param name="result"></param>
      /// <param name="minAcceptableValue"></param>
      /// <param name="maxAcceptableValue"></param>
      /// <param name="desiredValue"></param>
      public ValidationProblemRangeViolation(ValidationResult result, T desiredValue, T? minAcceptableValue, T? maxAcceptableValue)
         : this(result, null, null, desiredValue, minAcceptableValue, maxAcceptableValue)
      {
      }

      /// <summary>
      /// Constructor that provides a few default arguments to simplify callers
      /// </summary>
      /// <param name="result">the type of problem</param>
      /// <param name="maxAcceptableValue">the maximum value that is acceptable</param>
      /// <param name="minAcceptableValue">the minimum value that is acceptable</param>
      /// <param name="desiredValue">the value we wanted</param>
      public ValidationProblemRangeViolation(ValidationResult result, T desiredValue, T minAcceptableValue, T maxAcceptableValue)
         : this(result, null, null, desiredValue, minAcceptableValue, maxAcceptableValue)
      {
      }

      /// <summary>
      /// Gets the desired value that was causing the problem.
      /// </summary>
      public readonly T? DesiredValue;

      /// <summary>
      /// Gets the min value allowed in the range.
      /// </summary>
      public readonly T? MinAcceptableValue;

      /// <summary>
      /// Gets the max value allowed in the range.
      /// </summary>
      public readonly T? MaxAcceptableValue;
   }
}
