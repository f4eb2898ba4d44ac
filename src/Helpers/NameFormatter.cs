/*
 * Static string helpers used when writing source code: they change the case of the first character
 * to build field and property names, centre text within a Shift_JIS byte width, and turn an item's
 * initial value into a literal. The case helpers convert only the first character through Visual
 * Basic's StrConv and leave the rest as it is; null or empty input is returned unchanged.
 */
using System;
using System.Text;
using Microsoft.VisualBasic;
using Models;
namespace Helpers
{
    public class NameFormatter
    {
        /// <summary>
        /// 一文字目を大文字にしてstringを返します
        /// </summary>
        /// <param name="text">対象文字列</param>
        public static string ToPropertyName(string text)
        {
            if ((text == null) || (text.Length == 0))
            {
                return text;
            }

            string first = text.Substring(0, 1);
            // Only the first character is converted, so "userName" becomes "UserName" and an
            // already upper-case first letter stays as it is.
            first = Strings.StrConv(first, Microsoft.VisualBasic.VbStrConv.Uppercase, 0x411);
            string result = "";
            if (text.Length == 1)
            {
                result = first;
            }
            else
            {
                result = first + text.Substring(1);
            }
            return result;
        }

        /// <summary>
        /// 一文字目を小文字にしてstringを返します
        /// </summary>
        /// <param name="text">対象文字列</param>
        public static string ToFieldName(string text)
        {
            if ((text == null) || (text.Length == 0))
            {
                return text;
            }

            string first = text.Substring(0, 1);
            // Same as ToPropertyName but to lower case, e.g. "UserId" becomes "userId".
            first = Strings.StrConv(first, Microsoft.VisualBasic.VbStrConv.Lowercase, 0x411);
            string result = "";
            if (text.Length == 1)
            {
                result = first;
            }
            else
            {
                result = first + text.Substring(1);
            }
            return result;
        }

        /// <summary>
        /// 指定した幅で文字列を調整します（中央寄せ）
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="width">文字列長さ</param>
        public static string PadToWidth(string text, int width)
        {
            string result = text;

            // 文字列のバイト数取得
            int byteCount = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(text);
            int padding = 0;
            if (byteCount < width)
            {
                padding = (width - byteCount) / 2;
                string spaces = new string(' ', padding);
                result = spaces + text;
            }
            // Text as wide as the width or wider is returned as is; there is no right padding.
            return result;
        }

        /// <summary>
        /// クラス内初期値を返します
        /// </summary>
        /// <param name="item">対象項目</param>
        public static string GetInitValue(ItemRecord item)
        {
            string dataType = item.DataType;
            // The type is compared upper-cased, so String, string and STRING all count as the
            // string type; a null type becomes empty and never matches.
            if (dataType != null)
            {
                dataType = item.DataType.ToUpper();
            }
            else
            {
                dataType = "";
            }

            string initValue = item.InitValue;
            if ((initValue != null) && (initValue.Length != 0))
            {
                // Only string items are quoted, and other types return the value as typed, e.g. 0
                // for an int. For a string, abc becomes "abc", null in any case stays bare as the
                // null literal, and "" stays "".
                if (dataType == "STRING")
                {
                    string upperValue = initValue.ToUpper();
                    if (upperValue == "\"\"")
                    {
                        initValue = "\"\"";
                    }
                    else if (upperValue != "NULL")
                    {
                        initValue = "\"" + initValue + "\"";
                    }
                }
            }
            else
            {
                // Null or empty gives "", which callers read as having no initializer.
                initValue = "";
            }
            return initValue;
        }
    }
}
