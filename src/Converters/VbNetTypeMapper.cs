/*
 * Maps one-letter type codes to VB type names, ignoring case, so "s" becomes "String". The codes
 * B, I, L, D, C, O, S and V are recognized; there are no pointer forms, and anything else is
 * returned as given.
 */
using System;

namespace Converters
{
    /// <summary>
    /// 日本語をVB.NET型に変換するクラス
    /// </summary>
    public class VbNetTypeMapper : TypeNameMapper
    {
        public override string MapTypeName(string typeName)
        {
            string result = typeName;
            // A null typeName is not checked and throws here.
            string upper = typeName.ToUpper();
            if (upper == "B")
	        {
                result = "Boolean";
	        }
            else if (upper == "I")
            {
                result = "Integer";
            }
            else if (upper == "L")
            {
                result = "Long";
            }
            else if (upper == "D")
            {
                result = "Double";
            }
            else if (upper == "C")
            {
                result = "Currency";
            }
            else if (upper == "O")
            {
                result = "Object";
            }
            else if (upper == "S")
            {
                result = "String";
            }
            else if (upper == "V")
            {
                result = "Variant";
            }
            return result;
        }
    }
}
