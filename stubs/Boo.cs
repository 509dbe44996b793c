// Stand-in for Boo.Lang's runtime (not served by NuGet): the one helper the game's converted
// UnityScript classes call, written from those calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Boxed numbers compare by value (an int 1 equals 1.0); other objects with Equals.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs is System.IConvertible && rhs is System.IConvertible && !(lhs is string) && !(rhs is string))
                return System.Convert.ToDouble(lhs) == System.Convert.ToDouble(rhs);
            return Equals(lhs, rhs);
        }
    }
}
