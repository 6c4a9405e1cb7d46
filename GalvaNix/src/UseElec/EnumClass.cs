/*
 * Declares an empty internal class with no members, fields or behavior.
 */
namespace GalvaNix.UseElec
{
    class EnumClass
    {
    }
}
