/*
 * Doubles single quotes so that a value can sit inside a quoted T-SQL literal; EscapeAll applies
 * this to each element after turning it into text.
 */
using System;

namespace Look
{
    internal static partial class SqlText
    {
        public static string Escape(string value)
        {
            // Example: it's becomes it''s, which SQL reads back as it's.
            return value == null ? null : value.Replace("'", "''");
        }

        public static object[] EscapeAll(object[] values)
        {
            if (values == null)
                return null;

            object[] result = new object[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // Convert.ToString formats numbers and dates with the current culture, so 5
                // becomes "5". Null elements stay null, and string.Format renders them as empty
                // text.
                result[i] = values[i] != null ? Escape(Convert.ToString(values[i])) : null;
            }
            return result;
        }
    }
}
