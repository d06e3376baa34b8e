// Stand-in for the UnityScript runtime (no registry serves it): the one member that src/ calls,
// UnityBuiltins.parseInt, here for the int that Random.RandomRange gives.
namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static int parseInt(int value) => value;
    }
}
