/*
 * Converts values read from a database into .NET types and back. ToString and ToArrayFromDbArray
 * turn null into an empty trimmed string, and ToDbString turns blank text into null. The other
 * methods pass straight to Convert, so they raise its exceptions.
 */
using System;

namespace CyreLio.MicroReport.Utility
{
    public class DbObjectConverter
    {
        public static string ToString(object obj)
        {
            if (obj == null)
                return string.Empty;
            // Formatting obj here, rather than calling its ToString, also turns DBNull.Value into
            // "" because its text is empty; surrounding whitespace is then trimmed.
            return string.Format("{0}", obj).Trim();
        }

        public static DateTime ToDateTime(object obj)
        {
            return Convert.ToDateTime(obj);
        }

        public static short ToShort(object obj)
        {
            return Convert.ToInt16(obj);
        }

        public static int ToInt(object obj)
        {
            return Convert.ToInt32(obj);
        }

        public static long ToLong(object obj)
        {
            return Convert.ToInt64(obj);
        }

        public static sbyte ToSbyte(object obj)
        {
            return Convert.ToSByte(obj);
        }

        public static double ToDouble(object obj)
        {
            return Convert.ToDouble(obj);
        }

        public static decimal ToDecimal(object obj)
        {
            return Convert.ToDecimal(obj);
        }

        public static bool ToBool(object obj)
        {
            return Convert.ToBoolean(obj);
        }

        public static Guid ToGuid(object obj)
        {
            // The value is turned into text first, so both Guid instances and GUID strings are
            // accepted.
            return new Guid(Convert.ToString(obj));
        }

        public static string ToDbString(string str)
        {
            if (str == null)
                return null;
            str = str.Trim();
            // Whitespace-only input becomes null after trimming, e.g. "  " gives null while " a "
            // gives "a".
            if (string.IsNullOrEmpty(str))
                return null;
            return str;
        }

        public static string[] ToArrayFromDbArray(object[] objs)
        {
            // Each item goes through ToString above, so null and DBNull items become "" and the
            // result has the same length as objs.
            string[] result = new string[objs.Length];
            for (int i = 0; i < objs.Length; i++)
            {
                result[i] = ToString(objs[i]);
            }
            return result;
        }
    }
}
