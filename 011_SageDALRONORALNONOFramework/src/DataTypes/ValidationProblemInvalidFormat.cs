namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
   using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
   using Sage.DALRONO.RALNONO.Framework.DataTypes;

   /// <summary>
   /// This class is will be exported because the ID10 instruments use it.
   /// Holds and issue with some value that is not in the correct format.
   /// </summary>
   /// <remarks>as of this moment, do not put any new fields into this class.
   /// we really do not want to break the serializer. Would be nice if there 
   /// was a more bullet proof way to do this, but at the moment, we 
   /// don't know one.
   /// </remarks>
   public class ValidationProblemInvalidFormat : ValidationProblem
   {
      /// <summary>
      /// Initializes the class with problem details.
      /// </summary>
      /// <param name="result">the type of problem</param>
      /// <param name="target">the object being validated</param>
      /// <param name="propertyName">the property that was in error</param>
      /// <param name="value">the value that is incorrectly formatted</param>
      /// <param name="msg">the message to display, typaically the raw message that will be localized out later (and to inform quick fixes)</param>
      public ValidationProblemInvalidFormat(ValidationResult result, ValidatingComponent target, string propertyName, string value, string msg)
         : base(result, target, propertyName, msg)
      {
         // The default text is built only when no message was supplied. For example, the value
         // "ab-1" gives "Input (ab-1 is not in the correct format.".
         if (msg == null)
         {
            this.Message = string.Format("Input ({0} is not in the correct format.", value);
         }
      }

      /// <summary>
      /// Constructor that provides a few default arguments to simplify callers
      /// </summary>
      /// <param name="result">the type of problem</param>
      /// <param name="value">the value that is incorrectly formatted</param>
      public ValidationProblemInvalidFormat(ValidationResult result, string value)
         : this(result, null, null, value, null)
      {
      }
   }
}
