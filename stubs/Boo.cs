// Stand-in for the Boo language runtime (Boo.Lang.dll, which the package registry does not serve):
// the namespace three scripts import and the equality that main_menu_mouseover.convert calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool EqualityOperator(object lhs, object rhs)
        {
            return Equals(lhs, rhs);
        }
    }
}
