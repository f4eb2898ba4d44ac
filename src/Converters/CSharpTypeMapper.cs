/*
 * Maps one-letter type codes, optionally followed by an asterisk for the pointer form, to type
 * names for C# output; the match ignores case, so "i" and "I" both give "int". Any other input,
 * including full type names, is returned unchanged.
 */
using System;

namespace Converters
{
    /// <summary>
    /// 日本語をC#型に変換するクラス
    /// </summary>
    public class CSharpTypeMapper : TypeNameMapper
    {
        public override string MapTypeName(string typeName)
        {
            string result = typeName;
            // typeName must not be null, since ToUpper is called on it with no check.
            string upper = typeName.ToUpper();
            if (upper == "C")
            {
                result = "char";
            }
            else if (upper == "C*")
            {
                result = "char*";
            }
            else if (upper == "D")
            {
                result = "double";
            }
            else if (upper == "D*")
            {
                result = "double*";
            }
            else if (upper == "F")
            {
                result = "float";
            }
            else if (upper == "F*")
            {
                result = "float*";
            }
            else if (upper == "I")
            {
                result = "int";
            }
            else if (upper == "I*")
            {
                result = "int*";
            }
            else if (upper == "L")
            {
                result = "long int";
            }
            else if (upper == "S")
            {
                // Here S gives string, while the C++ mapper turns the same code into short int.
                result = "string";
            }
            return result;
        }
    }
}
