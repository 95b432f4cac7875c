/*
 * Declares an empty class in the PACareBusiness namespace, with no members or behaviour.
 */
namespace PACareBusiness
{
    public class CareRoot
    {
    }
}
