/*
 * Turns one-letter type codes into C# type names, and returns any other input unchanged. The
 * lowercase and uppercase s are told apart (string versus String); every other letter is matched
 * case-insensitively.
 */
using System;

namespace Converters
{
    /// <summary>
    /// Base type for type-name mapping. Callers work through MapTypeName.
    /// </summary>
    public abstract class TypeNameMapper
    {
        public abstract string MapTypeName(string originalType);
    }


    /// <summary>
    /// C#型コンバータ
    /// </summary>
    public class ShorthandTypeMapper : TypeNameMapper
    {
        /// <summary>
        /// 略記型対応C#型取得
        /// </summary>
        /// <param name="originalType">略記型</param>
        /// <returns>C#型</returns>
        public override string MapTypeName(string originalType)
        {
            string result = originalType;

            // The s checks come before ToUpper because case matters only for this letter.
            if (originalType == "s")
            {
                result = "string";
                return result;
            }
            if (originalType == "S")
            {
                result = "String";
                return result;
            }
            // After uppercasing, "i" and "I" both give int. A longer input such as "decimal"
            // matches no branch and comes back unchanged.
            string typeName = originalType.ToUpper();
            if (typeName == "B")
            {
                result = "bool";
            }
            else if (typeName == "C")
            {
                result = "char";
            }
            else if (typeName == "D")
            {
                result = "double";
            }
            else if (typeName == "F")
            {
                result = "float";
            }
            else if (typeName == "I")
            {
                result = "int";
            }
            else if (typeName == "L")
            {
                result = "long";
            }
            else if (typeName == "U")
            {
                result = "uint";
            }

            return result;
        }
    }
}
