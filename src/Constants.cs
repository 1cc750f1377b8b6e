/*
 * Declares an empty class in this namespace; it has no members.
 */
namespace Quest.Tuning.Oracle.UIA
{
    class Constants
    {
    }
}
