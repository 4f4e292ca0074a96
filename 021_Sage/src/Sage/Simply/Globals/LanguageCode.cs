/*
 * Integer language codes read from the registry and mapped to UI cultures.
 */
namespace Sage.Simply.Globals
{
    public class LanguageCode
    {
        public const int English = 0;
        public const int Spanish = 1;
        public const int French = 2;
    }
}
