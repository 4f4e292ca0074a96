namespace Sage.DALRONO.RALNONO.Framework.Common
{
   using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
   using Sage.DALRONO.RALNONO.Framework.DataTypes;

   /// <summary>
   /// Class encapsulating static functions we believe will be very useful in validating data
   /// </summary>
   public class ValidationHelpers
   {
      /// <summary>
      /// Validates a decimal to be within specified min/max values.
      /// </summary>
      /// <param name="target">object being validated</param>
      /// <param name="propertyName">property being validated</param>
      /// <param name="value">value of the property</param>
      /// <param name="attribute">attribute specifying the mix/max values, must be of type ValidateDecimalRangeAttribute</param>
      /// <returns>Null if successful, otherwise problem will be returned</returns>
      public static ValidationProblem ValidateDecimalMinMax(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
      {
         // This method assumes it was registered through ValidateDecimalRangeAttribute. Any other
         // attribute type makes minMaxAttribute null and the comparisons below throw.
         ValidateDecimalRangeAttribute minMaxAttribute = attribute as ValidateDecimalRangeAttribute;
         ValidationProblem result = null;

         // Only a boxed decimal is range checked. Other numeric types pass with no problem. A null
         // value throws here, because GetType is called on it.
         if (value.GetType() == typeof(decimal))
         {
            decimal currentValue = (decimal)value;
            // Max is tested before Min, so only one problem is reported even if both bounds were
            // misconfigured. For example, with Min 0 and Max 10, a value of 12 reports "too high".
            if (currentValue > minMaxAttribute.Max)
            {
               string msg = string.Format("The value entred is too high. It must not be greater than {0}", minMaxAttribute.Max);
               result = new ValidationProblem(ValidationResult.Error, target,  propertyName, msg);
            }
            else if (currentValue < minMaxAttribute.Min)
            {
               string msg = string.Format("The value entred is too low. It must not be less than {0}", minMaxAttribute.Min);
               result = new ValidationProblem(ValidationResult.Error, target,propertyName, msg); 
            }
         }

         return result;
      }

      /// <summary>
      /// Validates that the e-mail address is in the correct format.
      /// </summary>
      /// <param name="target">object being validated</param>
      /// <param name="propertyName">property being validated</param>
      /// <param name="emailAddressObj">email address being validated</param>
      /// <param name="attribute">attribute specifying if the e-mail is required to fit into a specific mask.</param>
      /// <returns>Null if successful, otherwise problem will be returned</returns>
      public static ValidationProblem ValidateEMailFormat(ValidatingComponent target, string propertyName, object emailAddressObj, ValidationMethodAttribute attribute)
      {
         // The length rules inherited from ValidateStringLengthAttribute run first. Any length
         // problem is returned as is, and the format checks are skipped.
         ValidationProblem result = ValidationHelpers.ValidateStringLength(target, propertyName, emailAddressObj, attribute);

         // We are not currently testing length, just construucting the array of email addresses.  There is no length issues we should be worried about
         if (result == null && emailAddressObj != null)
         {
            Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateEmailAddressAttribute emailAttribute = (Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateEmailAddressAttribute)attribute;
            bool hasProblem = false;
            string emailAddresses = emailAddressObj as string;
            if (emailAddresses == null)
            {
               result = new ValidationProblem(ValidationResult.Error, target, propertyName, "Wrong type given for Email Address");
               return result;
            }

            string[] emails = null;

            // In single-address mode the whole string is treated as one entry, so separator
            // characters in it are checked as part of that address.
            if (!emailAttribute.AllowMultipleAddresses)
            {
               emails = new string[1];
               emails[0] = emailAddresses;
            }
            else
            {
               emails = emailAddresses.Split(emailAttribute.Separator);
            }

            // Each entry is checked on its own. result is overwritten for each failing entry, so
            // only the last problem found is returned.
            foreach (string address in emails)
            {
               // for now, just make sure that every entry contains an @ sign and a '.' after the '@' sign, something like myemail@mycompany.com
               hasProblem = false;
               
               if (address.Length == 0)
               {
                  hasProblem = true;
               }

               if (address.IndexOf("@") > -1 &&
                   address.IndexOf(".", address.IndexOf("@")) > address.IndexOf("@"))
               {
                  hasProblem = true;
               }

               if (!hasProblem)
               {
                  result = new ValidationProblem(ValidationResult.Error, target, propertyName, "EMail must be valid e-mail address format.\nFor example 'someone@example.com'"); 
               }
            }
         }

         return result;
      }

      /// <summary>
      /// Validates a string's immediate minimum/maximum length.
      /// </summary>
      /// <param name="target">object being validated</param>
      /// <param name="propertyName">property being validated</param>
      /// <param name="value">value of the property</param>
      /// <param name="attribute">attribute specifying the length</param>
      /// <returns>Null if successful, otherwise problem will be returned</returns>
      public static ValidationProblem ValidateStringLength(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
      {
         ValidateStringLengthAttribute checkAttribute = attribute as ValidateStringLengthAttribute;
         string checkString = value as string;
         ValidationProblem result = null;

         // there is a maximum, so check against it.
         if (checkString != null && checkAttribute.IsMaxLengthSet && checkString.Length > checkAttribute.MaxLength)
         {
            // A null string skips the maximum check, because null has no length to exceed.
            string msg = string.Format("The string entered is too long. It must not be longer than {0} characters.", checkAttribute.MaxLength);
            result = new ValidationProblem(ValidationResult.Error, target, propertyName, msg);
         }

         // there is a minimum, so check against it
         if (checkAttribute.IsMinLengthSet)
         {
            // The minimum check runs after the maximum check, so when a minimum is set a too-short
            // or null value replaces any earlier problem. Without a minimum, null passes.
            if (checkString == null || checkString.Length < checkAttribute.MinLength)
            {
               string msg = string.Format("The string entered is too short. It must not at least {0} characters.", checkAttribute.MinLength);
               result = new ValidationProblem(ValidationResult.Error, target, propertyName, msg);
            }
         }

         return result;
      }

      /// <summary>
      /// Validates that the ID contains no unsupported characters.
      /// </summary>
      /// <param name="target">object being validated</param>
      /// <param name="propertyName">property being validated</param>
      /// <param name="objId">value of the property</param>
      /// <param name="attribute">attribute specifying a set of invalid characters</param>
      /// <returns>Null if successful, otherwise problem will be returned</returns>
      public static ValidationProblem ValidateForInvalidCharacters(ValidatingComponent target, string propertyName, object objId, ValidationMethodAttribute attribute)
      {
         ValidateForInvalidCharactersAttribute checkIDAttribute = attribute as ValidateForInvalidCharactersAttribute;
         string checkID = objId as string;
         ValidationProblem result = null;

         // A null value or a missing character set always passes. Only a string containing at
         // least one listed character fails.
         if (checkID != null && checkIDAttribute.IsInvalidArraySet && checkID.IndexOfAny(checkIDAttribute.InvalidCharArray) != -1)
         {
            string msgInvalidCharacter = string.Format("The string entered has invalid characters. It cannot contain any of these characters ({0}).", new string(checkIDAttribute.InvalidCharArray));
            // The more specific ValidationProblemInvalidCharacter type is returned, so callers can
            // tell this failure apart by its type.
            result = new ValidationProblemInvalidCharacter(ValidationResult.Error, target, propertyName, msgInvalidCharacter);
         }

         return result;
      }
   }
}
