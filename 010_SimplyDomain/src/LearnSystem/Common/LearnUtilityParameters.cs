/*
 * Four LearnWebUtilParameters subclasses, each fixing SimplySKU to one edition value: Enterprise,
 * Premium, Lite or Basic. Everything else comes from the base class, and LearnSystemContentModel
 * reads the SKU through the base type when it builds the web utilities.
 */
using Sage.Simply.WebService;

namespace Simply.Domain.LearnSystem.Common
{
    public class LearnWebUtilParametersEnterprise : LearnWebUtilParameters
    {
        public override SimplySKUs SimplySKU
        {
            get { return SimplySKUs.Enterprise; }
        }
    }

    public class LearnWebUtilParametersPremium : LearnWebUtilParameters
    {
        public override SimplySKUs SimplySKU
        {
            get { return SimplySKUs.Premium; }
        }
    }

    public class LearnWebUtilParametersLite : LearnWebUtilParameters
    {
        public override SimplySKUs SimplySKU
        {
            get { return SimplySKUs.Lite; }
        }
    }

    public class LearnWebUtilParametersBasic : LearnWebUtilParameters
    {
        public override SimplySKUs SimplySKU
        {
            get { return SimplySKUs.Basic; }
        }
    }
}
