namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
    using System;

    using Sage.DALRONO.RALNONO.Framework.DataTypes;

    /// <summary>
    /// this interface is used by UI tools that want to interrogate Components about validation requirements
    /// of its properties.
    /// </summary>
    public interface IValidateable
    {
        /// <summary>
        /// Asks the component about itself to see what a property will validate against
        /// </summary>
        /// <param name="propertyName">The name of the property to query for</param>
        /// <returns>Null if the property name does not exist, otherwise binding information about the property.</returns>
        PropertyBindingInfo PropertyBindingInfoFor(string propertyName);

        /// <summary>
        /// Validates a given property using provided value.  This method is intended
        /// for a validating property. 
        /// 
        /// validation should always take place by adding a property to the
        /// ValidationProblemList parameter. ValidatingProperty implementation returns the new ValidationProblemList.
        /// </summary>
        /// <param name="propertyName">the name of the property to validate</param>
        /// <param name="value">the value you want to test the property against for validation</param>
        /// <param name="problemList">a ValidationProblemList that holds any issues that are detected</param>
        /// <returns>true when property was validated successfully</returns>
        bool ValidateProperty(string propertyName, Object value, ValidationProblemList problemList);
    }
}
