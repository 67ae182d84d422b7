/*
 * Adds a string Contains overload that takes a StringComparison.
 */
using System;

namespace RunOnce {
    public static class Extensions {
        public static bool Contains(this string source, string toCheck, StringComparison comp) => source.IndexOf(toCheck, comp) >= 0;
    }
}
