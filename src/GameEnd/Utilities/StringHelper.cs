/*
 * Provides path and text helpers: quoting paths that contain spaces, thin wrappers over Path for
 * extensions and file names, and a word-overlap check. ContainsWords cleans both strings with
 * RemoveSpecialCharacters, lowercases them, splits on single spaces and removes duplicates before
 * comparing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace GameEnd.Utilities
{
    static class StringHelper
    {
        public static string EscapeSpaces(string path)
        {
            if (!path.Contains(" "))
            {
                return path;
            }

            // Wraps the whole path in double quotes, so C:\My Dir becomes "C:\My Dir".
            return string.Format("{0}{1}{2}", "\"", path, "\"");
        }

        public static string GetFileExtension(string filePath)
        {
            return Path.GetExtension(filePath);
        }

        public static string GetFileNameWithoutExtension(this string filePath)
        {
            return Path.GetFileNameWithoutExtension(filePath);
        }

        public static string GetFileNameWithExtension(this string filePath)
        {
            return Path.GetFileName(filePath);
        }

        public static string RemoveSpecialCharacters(this string str)
        {
            // Keeps only letters, digits and whitespace, so "it's!" becomes "its".
            return new string (Array.FindAll(str.ToCharArray(), c => (char.IsLetterOrDigit(c) || char.IsWhiteSpace(c))));
        }

        public static (bool Contains, int TotalWordMatches, int TargetWordCount) ContainsWords(this string source, string target)
        {
            var cleanSource = RemoveSpecialCharacters(source).ToLower();

            // Splitting on a single space turns runs of spaces into empty-string words, and tabs
            // stay inside words.
            var sourceWords = cleanSource.Split(' ').Distinct().ToList();

            var same = true;
            var matches = 0;

            var cleanTarget = RemoveSpecialCharacters(target).ToLower();

            var targetWords = cleanTarget.Split(' ').Distinct().ToList();

            // Counts source words up to the first one missing from the target and stops there; for
            // example, source "a b c" and target "a c" return (false, 1, 2).
            foreach (var word in sourceWords)
            {
                matches = matches + 1;
                if (!targetWords.Contains(word))
                {
                    same = false;
                    matches = matches - 1;
                    break;
                }
            }
            return (same, matches, targetWords.Count);
        }
    }
}
