namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
   using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
   using Sage.DALRONO.RALNONO.Framework.DataTypes;

   /// <summary>
   /// This class is will be exported because the ID10 instruments use it.
   /// Holds and issue with some value that will need to be verified by the user
   /// for error handling.
   /// </summary>
   /// <remarks>as of this moment, do not put any new fields into this class.
   /// we really do not want to break the serializer. Would be nice if there 
   /// was a more bullet proof way to do this, but at the moment, we 
   /// don't know one.
   /// </remarks>
   public class ValidationProblemInvalidCharacter : ValidationProblem
   {
      /// <summary>
      /// Initializes the class with problem details.
      /// </summary>
      /// <param name="result">the type of problem</param>
      /// <param name="target">the object being validated</param>
      /// <param name="propertyName">the property that was in error</param>
      /// <param name="msg">the message to display, typaically the raw message that will be localized out later (and to inform quick fixes)</param>
      public ValidationProblemInvalidCharacter(ValidationResult result, ValidatingComponent target, string propertyName, string msg)
         : base(result, target, propertyName, msg)
      {
      }
   }
}
