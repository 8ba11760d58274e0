/*
 * Declares RalteVioEnums, an internal class with no members.
 */
namespace RalteVio.Entities.Enums
{
    class RalteVioEnums
    {
    }
}
