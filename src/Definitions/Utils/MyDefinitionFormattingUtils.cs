/*
 * Formats a statistics template with arguments, avoiding the exception string.Format throws when a
 * placeholder has no argument. SafeFormatWithStats asks GetHighestFormatIndex for the largest
 * placeholder index. Any index above 100 is rejected, and the template is formatted directly when
 * the arguments cover every index. Otherwise it logs a warning and pads the missing arguments with
 * "N/A".
 */
using VRage.Utils;

namespace Sandbox.Definitions.Utils
{
    /// <summary>
    /// Utility class for safe string formatting of statistics text.
    /// Centralizes formatting logic to avoid duplication across definition types.
    /// </summary>
    internal static class MyDefinitionFormattingUtils
    {
        /// <summary>
        /// Caps the placeholder index; it also limits the padded argument array to at most 101
        /// entries.
        /// </summary>
        private const int MAX_FORMAT_INDEX = 100;

        /// <summary>
        /// Safely formats a format string with arguments, handling null and missing arguments gracefully.
        /// </summary>
        public static string SafeFormatWithStats(string format, object[] args)
        {
            // In this case the template is returned without formatting, so escaped braces such as
            // "{{" stay doubled.
            if (string.IsNullOrEmpty(format) || args == null || args.Length == 0)
                return format;

            int highestFormatIndex = GetHighestFormatIndex(format);
            // -1 means no placeholder was found, for example "Mass: 5 kg"; the text comes back
            // unchanged.
            if (highestFormatIndex < 0)
                return format;

            if (highestFormatIndex > MAX_FORMAT_INDEX)
            {
                MyLog.Default.Warning(
                    "SafeFormatWithStats: format index {0} exceeds maximum allowed ({1}), returning unformatted string",
                    highestFormatIndex, MAX_FORMAT_INDEX);
                return format;
            }

            // Example: "{0} of {2}" with three args gives highest index 2, and 2 < 3, so it
            // formats directly; any null argument prints as empty here.
            if (highestFormatIndex < args.Length)
            {
                return string.Format(format, args);
            }

            MyLog.Default.Warning("SafeFormatWithStats: not enough args for format \"{0}\". HighestIndex={1}, argsLength={2}",
                format, highestFormatIndex, args.Length);

            // Example: "{0} {2}" with args [5] gives [5, "N/A", "N/A"] and the text "5 N/A"; null
            // args also become "N/A".
            object[] fixedArgs = new object[highestFormatIndex + 1];
            for (int i = 0; i < fixedArgs.Length; i++)
                fixedArgs[i] = "N/A";
            for (int i = 0; i < args.Length; i++)
                fixedArgs[i] = args[i] ?? "N/A";

            return string.Format(format, fixedArgs);
        }

        /// <summary>
        /// Gets the highest format index referenced in a format string.
        /// </summary>
        private static int GetHighestFormatIndex(string format)
        {
            if (string.IsNullOrEmpty(format))
                return -1;

            int highestIndex = -1;
            int length = format.Length;

            for (int i = 0; i < length; i++)
            {
                char c = format[i];

                if (c == '{')
                {
                    // "{{" is an escaped literal brace, so both characters are skipped.
                    if (i + 1 < length && format[i + 1] == '{')
                    {
                        i++; 
                        continue;
                    }

               
                    int numStart = i + 1;
                    int num = 0;
                    bool hasDigit = false;

                    // Only digits right after '{' count: "{1:F2}" and "{1,5}" stop at ':' or ','
                    // and record 1, while "{ 0}" records nothing.
                    while (numStart < length && char.IsDigit(format[numStart]))
                    {
                        hasDigit = true;
                        num = num * 10 + (format[numStart] - '0');
                        numStart++;

                  
                        // Returning here keeps a long digit run from overflowing; for "{1234}" the
                        // value goes 1, 12, 123, and 123 is returned.
                        if (num > MAX_FORMAT_INDEX)
                        {
                            return num; // Return early, will be caught by caller
                        }
                    }

                    if (hasDigit && num > highestIndex)
                        highestIndex = num;
                }
                else if (c == '}' && i + 1 < length && format[i + 1] == '}')
                {
                    i++; 
                }
            }

            return highestIndex;
        }
    }
}
