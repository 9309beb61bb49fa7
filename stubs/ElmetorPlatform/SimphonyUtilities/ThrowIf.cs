// Stand-in for the vendor platform's argument-check helper (only named by an alias so far).
namespace SimphonyUtilities.Utility
{
    public static class ThrowIf
    {
    }
}
