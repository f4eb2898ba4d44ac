/*
 * Maps the same eight one-letter codes as the VB.NET mapper to the same VB type names, using a
 * switch on the upper-cased code; unknown codes are returned unchanged.
 */
using System;

namespace Converters
{
	public class VbTypeMapper : TypeNameMapper
	{
		public override string MapTypeName(string typeName)
        {
			// 型の名前を置換
			string mapped = typeName;
			switch (typeName.ToUpper())
			{
				case "B":
					mapped = "Boolean";
					break;
				case "I":
					mapped = "Integer";
					break;
				case "L":
					mapped = "Long";
					break;
				case "D":
					mapped = "Double";
					break;
				case "C":
					mapped = "Currency";
					break;
				case "O":
					mapped = "Object";
					break;
				case "S":
					mapped = "String";
					break;
				case "V":
					mapped = "Variant";
					break;
			}
            return mapped;
		}
	}
}
