using System;
using System.Reflection;
using System.Text.RegularExpressions;

namespace OTH.Common
{
    public static class Extensions
    {
        public static string toVFormat(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>The value as a quoted SQL literal, its quotes doubled: O'Brien gives 'O''Brien'.</summary>
        public static string toPgVAR(this string value)
        {
            return value == null ? "null" : "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>Puts value in place of each :name in the SQL.</summary>
        public static string replacePgPara(this string sql, string name, string value)
        {
            return Regex.Replace(sql, ":" + name + @"\b", match => value);
        }

        /// <summary>Wraps ex with the name and arguments of the method that failed.</summary>
        public static Exception newException(this Exception ex, MethodBase method, params object[] args)
        {
            return new Exception(method.DeclaringType.Name + "." + method.Name + "(" + string.Join(", ", args) + "): " + ex.Message, ex);
        }
    }
}
