/*
 * Writes one Visual Basic .NET class source file per ClassInfo, turning each ItemRecord in its
 * Properties list into class members. Generate opens the output file and writes the class header
 * and footer. In between, it passes the same StreamWriter to one of four body writers, chosen by
 * AppSettings.EasyDisplayVbNet. Each body writer applies the same item filter and takes member
 * names from NameFormatter. Initial values come from GetInitialValue, except in the classic
 * layout. The two auto-property layouts share the hasConstructor field, and each resets it before
 * use.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Models;
using Helpers;

namespace CodeWriters
{
    /// <summary>
    /// Generate is the entry point; the private writers rely on Generate having already written the
    /// "Public Class" line and writing "End Class" after them, so they emit only member lines.
    /// </summary>
    public class VbClassWriter : CodeWriter
    {
        /// <summary>
        /// Set by WriteAutoPropertiesWithConstructor while it declares properties and read
        /// afterwards to decide whether to emit Sub New; because it lives on the instance, each
        /// layout method clears it before its loop instead of inheriting a value left from an
        /// earlier class.
        /// </summary>
        private bool hasConstructor = false;
        /// <summary>
        /// 実行
        /// </summary>
        public override void Generate(ClassInfo classInfo)
        {
            string line = "";

            // The file name is the class's ButsuriName plus ".vb" inside the configured output
            // folder, joined with a backslash, e.g. folder out and ButsuriName Customer give
            // out\Customer.vb; passing false as the append flag makes the StreamWriter overwrite
            // any existing file of that name.
            string filePath = AppSettings.SourceOutputFolder + "\\" + classInfo.ButsuriName + ".vb";
            StreamWriter writer = new StreamWriter(filePath, false);

            line = "''' <summary>";
            writer.WriteLine(line);
            // RonriName becomes the one-line summary text of the generated class.
            line = "''' " + classInfo.RonriName;
            writer.WriteLine(line);
            line = "''' </summary>";
            writer.WriteLine(line);
            // The remarks block is written only for a non-null, non-empty Comment; null and an
            // empty string both leave just the summary.
            if (classInfo.Comment != null && classInfo.Comment.Length > 0)
            {
                line = "''' <remarks>";
                writer.WriteLine(line);
                line = "''' " + classInfo.Comment;
                writer.WriteLine(line);
                line = "''' </remarks>";
                writer.WriteLine(line);
            }
            // The class name is ButsuriName exactly as given, whereas member names below are
            // passed through NameFormatter first.
            line = "Public Class " + classInfo.ButsuriName;
            writer.WriteLine(line);
            writer.WriteLine("");

            // At most one body writer runs per class; a mode value matching none of the four
            // branches leaves the class with no members between the header and End Class.
            if (AppSettings.EasyDisplayVbNet == SettingEnums.VbNetDisplayMode.Normal)
            {
                this.WriteClassic(writer, classInfo);                                // 従来形
            }
            else if (AppSettings.EasyDisplayVbNet == SettingEnums.VbNetDisplayMode.Joined)
            {
                this.WriteFieldAndProperty(writer, classInfo);                       // プロパティのみ
            }
            else if (AppSettings.EasyDisplayVbNet == SettingEnums.VbNetDisplayMode.AutoProperty)
            {
                this.WriteAutoPropertiesWithConstructor(writer, classInfo);          // プロパティ一行
            }
            else if (AppSettings.EasyDisplayVbNet == SettingEnums.VbNetDisplayMode.AutoPropertyWithInitializer)
            {
                this.WriteAutoPropertiesWithInitializer(writer, classInfo);          // プロパティ簡易記述
            }

            line = "End Class";
            writer.WriteLine(line);
            // Close flushes the buffered text to disk, so the .vb file is complete only after this
            // call.
            writer.Close();
        }
        /// <summary>
        /// 初期値
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private string GetInitialValue(ItemRecord item)
        {
            string dataType;
            // A null DataType becomes "" so the STRING test below simply fails and the value is
            // returned unchanged; upper-casing makes the test case-insensitive, so "String" and
            // "string" both count.
            if (item.DataType != null) dataType = item.DataType.ToUpper(); else dataType = "";

            string initValue = item.InitValue;

            // Null or empty InitValue yields "", which every caller treats as "no initializer" and
            // then omits the "= value" part.
            if (initValue == null || initValue.Length == 0) initValue = "";
            else
            {
                // Only STRING values are quoted; other types pass through untouched, e.g. DataType
                // Integer with InitValue 0 returns 0 and the caller writes "= 0".
                if (dataType == "STRING")
                {
                    string upperValue = initValue.ToUpper();
                    // A value that is already two double quotes is kept as an empty VB string
                    // literal rather than being wrapped again into four quotes.
                    if ( upperValue == "\"\"")
                    {
                        // bypass
                        initValue = "\"\"";
                    }
                    else if ( upperValue == "NULL" )
                    {
                        // bypass
                        
                    }
                    else
                    {
                        // Any other text is wrapped in double quotes, e.g. abc becomes "abc"; a
                        // value equal to NULL in any letter case never reaches here and is
                        // returned unquoted in its original case.
                        initValue = "\"" + initValue + "\"";
                    }
                }
            }
            return initValue;
        }
        /// <summary>
        /// 生成
        /// 従来形
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="classInfo"></param>
        private void WriteClassic( StreamWriter writer , ClassInfo classInfo )
        {
            string line = "";

            bool isFirst = true;

            // Items are walked twice: the first loop writes every backing field, the second every
            // property, so all fields sit together at the top of the class.
            List<ItemRecord> items = classInfo.Properties;
            foreach (ItemRecord item in items)
            {
                // Items with an empty ButsuriName, or with neither get nor set enabled, produce
                // neither a field nor a property; every writer repeats this same filter.
                if (item.ButsuriName != null && item.ButsuriName.Length > 0)
                {
                    if (item.GetEnabled || item.SetEnabled)
                    {
                        // This uses NameFormatter.GetInitValue and not this class's
                        // GetInitialValue, so how String values are quoted depends on that helper.
                        string initValue = NameFormatter.GetInitValue(item);
                        // The field name is "_" plus NameFormatter.ToFieldName, built the same way
                        // as fieldName in the property loop so each property body refers to the
                        // field declared here.
                        string fieldDefinition = "Private _" + NameFormatter.ToFieldName(item.ButsuriName) + " As " + item.DataType;
                        if (initValue != "") line = fieldDefinition + " = " + initValue; else line = fieldDefinition;
                        writer.WriteLine(Indent(1) + "''' <summary>" + item.LogicalName + "</summary>");
                        // 検索用（コピペしやすいように変数定義部分は１行にしておく）
                        writer.WriteLine(Indent(1) + line);
                    }
                }
            }

            // ■プロパティ
            writer.WriteLine("");

            isFirst = true;
            foreach (ItemRecord item in items)
            {
                if (item.ButsuriName != null && item.ButsuriName.Length > 0)
                {
                    if (item.GetEnabled || item.SetEnabled)
                    {
                        // isFirst puts a blank line between consecutive properties but not before
                        // the first, which already follows the blank line written after the
                        // fields.
                        if (isFirst == true)
                        {
                            isFirst = false;
                        }
                        else
                        {
                            writer.WriteLine("");
                        }
                        string propertyName = NameFormatter.ToPropertyName(item.ButsuriName);
                        string fieldName = "_" + NameFormatter.ToFieldName(item.ButsuriName);

                        writer.WriteLine(Indent(1) + "''' <summary>");
                        writer.WriteLine(Indent(1) + "''' " + item.LogicalName);
                        writer.WriteLine(Indent(1) + "''' </summary>");

                        // line holds the shared part of the declaration and each branch adds the
                        // access prefix: both flags give Public with Get and Set, get-only gives
                        // Public ReadOnly with only Get, and set-only gives Public WriteOnly with
                        // only Set.
                        line = "Property " + propertyName + "() As " + item.DataType;

                        if (item.GetEnabled && item.SetEnabled)
                        {
                            // ## r/w ##
                            writer.WriteLine(Indent(1) + "Public " + line);
                            writer.WriteLine(Indent(2) + "Get");
                            writer.WriteLine(Indent(3) + "Return " + fieldName);
                            writer.WriteLine(Indent(2) + "End Get");
                            writer.WriteLine(Indent(2) + "Set(ByVal value As " + item.DataType + ")");
                            writer.WriteLine(Indent(3) + fieldName + " = value");
                            writer.WriteLine(Indent(2) + "End Set");
                            writer.WriteLine(Indent(1) + "End Property");
                        }
                        else if (item.GetEnabled)
                        {
                            // ## r ##
                            writer.WriteLine(Indent(1) + "Public ReadOnly " + line);
                            writer.WriteLine(Indent(2) + "Get");
                            writer.WriteLine(Indent(3) + "Return " + fieldName);
                            writer.WriteLine(Indent(2) + "End Get");
                            writer.WriteLine(Indent(1) + "End Property");
                        }
                        else if (item.SetEnabled)
                        {
                            // ## w ##
                            writer.WriteLine(Indent(1) + "Public WriteOnly " + line);
                            writer.WriteLine(Indent(2) + "Set(ByVal value As " + item.DataType + ")");
                            writer.WriteLine(Indent(3) + fieldName + " = value");
                            writer.WriteLine(Indent(2) + "End Set");
                            writer.WriteLine(Indent(1) + "End Property");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 生成
        /// プロパティを記述
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="classInfo"></param>
        private void WriteFieldAndProperty(StreamWriter writer, ClassInfo classInfo)
        {
            string line = "";

            bool isFirst = true;

            List<ItemRecord> items = classInfo.Properties;
            // Unlike WriteClassic this is a single pass, so each item's backing field is written
            // directly above its property and the blank line separates one item group from the
            // next.
            foreach (ItemRecord item in items)
            {
                if (item.ButsuriName != null && item.ButsuriName.Length > 0)
                {
                    if (item.GetEnabled || item.SetEnabled)
                    {
                        if (isFirst == true)
                        {
                            isFirst = false;
                        }
                        else
                        {
                            writer.WriteLine("");
                        }

                        // ■変数定義

                        string initValue = this.GetInitialValue(item);

                        string propertyName = NameFormatter.ToPropertyName(item.ButsuriName);
                        string fieldName = "_" + NameFormatter.ToFieldName(item.ButsuriName);

                        string fieldDefinition = "Private " + fieldName + " As " + item.DataType;
                        if (initValue != "") line = fieldDefinition + " = " + initValue; else line = fieldDefinition;

                        // ■コメント
                        writer.WriteLine(Indent(1) + "'''<summary>");
                        writer.WriteLine(Indent(1) + "''' " + item.LogicalName);
                        writer.WriteLine(Indent(1) + "''' </summary>");

                        writer.WriteLine(Indent(1) + line);

                        // ■プロパティ
                        line = "Property " + propertyName + "() As " + item.DataType;

                        // The get/set branches mirror WriteClassic exactly, so a change to
                        // property bodies there needs the same change here.
                        if (item.GetEnabled && item.SetEnabled)
                        {
                            // ## r/w ##
                            writer.WriteLine(Indent(1) + "Public " + line);
                            writer.WriteLine(Indent(2) + "Get");
                            writer.WriteLine(Indent(3) + "Return " + fieldName);
                            writer.WriteLine(Indent(2) + "End Get");
                            writer.WriteLine(Indent(2) + "Set(ByVal value As " + item.DataType + ")");
                            writer.WriteLine(Indent(3) + fieldName + " = value");
                            writer.WriteLine(Indent(2) + "End Set");
                            writer.WriteLine(Indent(1) + "End Property");
                        }
                        else if (item.GetEnabled)
                        {
                            // ## r ##
                            writer.WriteLine(Indent(1) + "Public ReadOnly " + line);
                            writer.WriteLine(Indent(2) + "Get");
                            writer.WriteLine(Indent(3) + "Return " + fieldName);
                            writer.WriteLine(Indent(2) + "End Get");
                            writer.WriteLine(Indent(1) + "End Property");
                        }
                        else if (item.SetEnabled)
                        {
                            // ## w ##
                            writer.WriteLine(Indent(1) + "Public WriteOnly " + line);
                            writer.WriteLine(Indent(2) + "Set(ByVal value As " + item.DataType + ")");
                            writer.WriteLine(Indent(3) + fieldName + " = value");
                            writer.WriteLine(Indent(2) + "End Set");
                            writer.WriteLine(Indent(1) + "End Property");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 生成
        /// コンストラクタにてプロパティ初期化
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="classInfo"></param>
        private void WriteAutoPropertiesWithConstructor(StreamWriter writer, ClassInfo classInfo)
        {
            string line = "";

            hasConstructor = false;

            List<ItemRecord> items = classInfo.Properties;
            // The first pass declares every auto-property without an initializer while checking
            // whether any item has an initial value that will require a constructor.
            foreach (ItemRecord item in items)
            {
                if (item.ButsuriName != null && item.ButsuriName.Length > 0)
                {
                    if (item.GetEnabled || item.SetEnabled)
                    {
                        // コンストラクタ処理の有無を判定する
                        if (hasConstructor != true)
                        {
                            // Once one item has produced a value the flag stays true and later
                            // items skip this call, since one value is enough to require Sub New.
                            string initValue = this.GetInitialValue(item);
                            if (initValue != "")
                            {
                                hasConstructor = true;
                            }
                        }

                        string propertyName = NameFormatter.ToPropertyName(item.ButsuriName);
                        writer.WriteLine(Indent(1) + "''' <summary>" + item.LogicalName + "</summary>");
                        // Auto-properties are always written as plain read-write Public Property;
                        // GetEnabled and SetEnabled only decide whether the item appears at all.
                        line = "Public Property " + propertyName + " As " + item.DataType;
                        writer.WriteLine(Indent(1) + line);
                    }
                }
            }

            string assignValue, assignName;

            // Sub New is written only when some item has an initial value, e.g. items A As Integer
            // with 0 and B As String with no value give a constructor containing just "Me.A = 0".
            if (hasConstructor == true)
            {
                line = "";
                writer.WriteLine(line);
                line = "''' <summary>";
                writer.WriteLine(Indent(1) + line);
                line = "''' コンストラクタ";
                writer.WriteLine(Indent(1) + line);
                line = "''' </summary>";
                writer.WriteLine(Indent(1) + line);
                line = "Public Sub New()";
                writer.WriteLine(Indent(1) + line);

                foreach (ItemRecord item in items)
                {
                    // This filter repeats the one in the first pass so every assignment targets a
                    // property declared above.
                    if (item.ButsuriName != null && item.ButsuriName.Length > 0)
                    {
                        if (item.GetEnabled || item.SetEnabled)
                        {
                            assignValue = this.GetInitialValue(item);
                            // Items without an initial value get no assignment line, so Sub New
                            // contains only the properties that need one.
                            if (assignValue == "") continue;

                            assignName = NameFormatter.ToPropertyName(item.ButsuriName);
                            line = "Me." + assignName + " = " + assignValue;
                            writer.WriteLine(Indent(2) + line);
                        }
                    }
                }

                line = "End Sub";
                writer.WriteLine(Indent(1) + line);
            }
        }
        /// <summary>
        /// プロパティを記述する
        /// 初期化付き
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="classInfo"></param>
        private void WriteAutoPropertiesWithInitializer(StreamWriter writer, ClassInfo classInfo)
        {
            string line = "";

            hasConstructor = false;

            List<ItemRecord> items = classInfo.Properties;
            // Each initial value goes inline on the declaration, e.g. Name As String with
            // InitValue abc becomes Public Property Name As String = "abc", and no constructor is
            // written; as in the constructor layout, the get/set flags only decide whether the
            // item is included.
            foreach (ItemRecord item in items)
            {
                if (item.ButsuriName != null && item.ButsuriName.Length > 0)
                {
                    if (item.GetEnabled || item.SetEnabled)
                    {
                        string initValue = this.GetInitialValue(item);

                        string propertyName = NameFormatter.ToPropertyName(item.ButsuriName);
                        writer.WriteLine(Indent(1) + "''' <summary>" + item.LogicalName + "</summary>");
                        if (initValue != "")
                        {
                            line = "Public Property " + propertyName + " As " + item.DataType + " = " + initValue;
                        }
                        else
                        {
                            line = "Public Property " + propertyName + " As " + item.DataType;
                        }
                        writer.WriteLine(Indent(1) + line);
                    }
                }
            }
        }
    }
}
