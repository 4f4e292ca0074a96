namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
   using System;

   using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

   /// <summary>
   /// Handles the validation of a property using the settings of a validation attribute.
   /// </summary>
   /// <param name="target">The component being validated</param>
   /// <param name="propertyName">The property on the component currently being validated</param>
   /// <param name="value">The value passed in as the new property value</param>
   /// <param name="attribute">The attribute describing the validation</param>
   /// <returns>Null if the validation succeeded, otherwise a non-null ValidationProblem.</returns>
   public delegate ValidationProblem ValidationHandler(ValidatingComponent target, string propertyName, Object value, ValidationMethodAttribute attribute);
}
