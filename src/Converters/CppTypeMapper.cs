/*
 * Maps one-letter type codes and their asterisk pointer forms to C type names, comparing without
 * regard to case; for example "d*" becomes "double*". Input matching no code, such as a full type
 * name, passes through unchanged.
 */
using System;

namespace Converters
{
    /// <summary>
    /// 日本語をC言語型に変換するクラス
    /// </summary>
    public class CppTypeMapper : TypeNameMapper
    {
        public override string MapTypeName(string typeName)
        {
            string result = typeName;
            // typeName must not be null; it is upper-cased with no check.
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
                // Unlike the C# mapper, where S gives string, here S gives short int.
                result = "short int";
            }
            return result;
        }
    }
}
