namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
   using System;

   using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
   using Sage.DALRONO.RALNONO.Framework.Common;

   /// <summary>
   /// When a user wants to override the built-in methods for validating properties, they can
   /// pass a ValidationMethod that performs the specific work that this enterprise will require.
   /// </summary>
   /// <param name="target">The component being validated</param>
   /// <param name="propertyName">The property on the component currently being validated</param>
   /// <param name="value">The value passed in as the new property value, not yet set</param>
   /// <returns>Null if the validation succeeded, otherwise a non-null ValidationProblem.</returns>
   public delegate ValidationProblem UserValidationMethod(ValidatingComponent target, string propertyName, Object value);
}
