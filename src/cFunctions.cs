/*
 * Provides string helpers: text replacement with optional case-insensitivity, and path cleanup
 * that drops a segment repeating the one before it.
 */
using System;
using System.IO;
using System.Linq;

namespace RunOnce {
    internal static class cFunctions {
        public static string ReplaceText(string text, string find, string replacement, bool ignoreCase) =>
            text.Replace(find, replacement, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);

        /// <summary>
        /// Splits on both slash kinds and rejoins with the platform separator, so "a\Setup\setup\b"
        /// becomes "a/Setup/b" on Unix; empty segments are kept, so "a//b" survives unchanged.
        /// </summary>
        public static string RemoveDuplication(string path) {
            var parts = path.Split('\\', '/');
            return string.Join(Path.DirectorySeparatorChar, parts.Where((s, i) => i == 0 || s.Length == 0 || !s.Equals(parts[i - 1], StringComparison.OrdinalIgnoreCase)));
        }
    }
}
