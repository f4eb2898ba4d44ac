/*
 * Turns one-letter type shorthands, in either case, into Java type names; any other name is
 * returned as given.
 */
using System;

namespace Converters
{
	public class JavaTypeMapper : TypeNameMapper
	{
		public override string MapTypeName(string typeName)
        {
			// 型の名前を置換
			string mapped = typeName;
			// Upper-casing lets "b" and "B" both give boolean.
			switch (typeName.ToUpper())
			{
				case "B":
					mapped = "boolean";
					break;
				case "C":
					mapped = "char";
					break;
				case "D":
					mapped = "double";
					break;
				case "F":
					mapped = "float";
					break;
				case "I":
					mapped = "int";
					break;
				case "L":
					mapped = "long";
					break;
				case "S":
					mapped = "String";
					break;
			}
            return mapped;
		}
	}
}
