/*
 * Doubles single quotes in string values so they fit inside quoted T-SQL literals.
 */
namespace Look
{
    internal static partial class SqlText
    {
        public static object[] Escape(params object[] values)
        {
            if (values == null)
            {
                return null;
            }

            object[] result = new object[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                string text = values[i] as string;
                // For example, it's becomes it''s; non-string and null entries are kept as they
                // are.
                result[i] = text != null ? text.Replace("'", "''") : values[i];
            }
            return result;
        }
    }
}
