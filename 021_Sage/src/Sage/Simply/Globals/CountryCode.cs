/*
 * Integer codes for the country, read by SimplyConstants.GetCountryCode and placed in registry key
 * paths; the values skip 4.
 */
namespace Sage.Simply.Globals
{
    public class CountryCode
    {
        public const int CANADA = 1;
        public const int USA = 2;   //  US
        public const int FRCANADA = 3;  //  French - Canada
        public const int AUSTRALIA = 5; //  Australia
        public const int INDIA = 6; //  India
        public const int AFRICA = 7;    //  South Africa
        public const int UNITEDKINGDOM = 8; //  UK
        public const int OTHERCOUNTRY = 9;  //  Other        
        public const int ASIA = 10;
    }
}
