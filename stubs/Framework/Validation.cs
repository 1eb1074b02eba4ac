// Stand-in for the maker's framework (Solribex.Validation): only the members this app calls.
using System;

namespace Solribex.Validation
{
    public static class Requires
    {
        public static void NotNull(object value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }
    }
}
