/*
 * Checks typed text before it reaches the database.
 */
using System.Text.RegularExpressions;

namespace lorvazo
{
    public class ValidationRegex
    {
        /// <summary>
        /// 只能是字母和数字
        /// </summary>
        public static bool ValidteData(string str)
        {
            return Regex.IsMatch(str, "^[A-Za-z0-9]+$");
        }
    }
}
