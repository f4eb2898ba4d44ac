/*
 * Writes one Java source file per class into the configured output folder, named after the
 * physical name and overwriting any existing file. Generate writes a Javadoc header with the
 * logical name and the class declaration, and WriteBody fills it with a private field for each
 * item that has a physical name, followed by getter and setter methods for the items that enable
 * them. Field names come from NameFormatter with a lower-case first letter, accessor names with an
 * upper-case first letter, and initial values from NameFormatter.GetInitValue.
 */
using System.Collections.Generic;
using System.IO;
using Models;
using Helpers;

namespace CodeWriters
{
    public class JavaClassWriter : CodeWriter
    {
        /// <summary>
        /// コードを出力を行う
        /// </summary>
        /// <param name="classInfo">出力するクラス</param>
        public override void Generate(ClassInfo classInfo)
        {
            string line = "";

            // 出力ファイルのパスを作る
            string filePath = AppSettings.SourceOutputFolder + "\\" + classInfo.ButsuriName + ".java";
            // Passing false means an existing file of the same name is replaced, not appended to.
            StreamWriter writer = new StreamWriter(filePath, false);

            // コメントを書く
            line = "/**";
            writer.WriteLine(line);
            line = " * " + classInfo.RonriName;
            writer.WriteLine(line);
            line = " */";
            writer.WriteLine(line);

            // クラス開始
            line = "public class " + classInfo.ButsuriName + " {";
            // For example, physical name Order and logical name 受注 give a Javadoc line " * 受注"
            // followed by "public class Order {".
            writer.WriteLine(line);
            writer.WriteLine("");

            // クラス内容記述
            this.WriteBody(writer, classInfo);

            // クラス終了
            line = "}";
            writer.WriteLine(line);

            // ストリームを閉じる
            writer.Close();
        }

        /// <summary>
        /// クラスの内容を記述
        /// </summary>
        /// <param name="writer">出力先</param>
        /// <param name="classInfo">出力するクラス</param>
        private void WriteBody(StreamWriter writer, ClassInfo classInfo)
        {
            string line = "";
            // The item list is walked twice in the same order; an item with a null or empty
            // physical name is skipped in both passes and produces nothing.
            List<ItemRecord> items = classInfo.Properties;
            // 変数宣言
            foreach (ItemRecord item in items)
            {
                // 物理名が存在しない場合は対象外
                if (item.ButsuriName != null && item.ButsuriName.Length > 0)
                {
                    // Example: DataType String, InitValue abc and physical name UserName give
                    // private String userName = "abc";. DataType is written as stored, with no
                    // type mapping here.
                    string initValue = NameFormatter.GetInitValue(item);    // 初期値項目
                    string memberName = NameFormatter.ToFieldName(item.ButsuriName);   // メンバ変数用
                    line = "/**";
                    writer.WriteLine(Indent(1) + line);
                    line = " * " + item.LogicalName;
                    writer.WriteLine(Indent(1) + line);
                    line = " */";
                    writer.WriteLine(Indent(1) + line);
                    // An empty initial value gives a declaration with no initializer.
                    if (initValue != "")
                    {
                        line = "private " + item.DataType + " " + memberName + " = " + initValue + ";";
                    }
                    else
                    {
                        line = "private " + item.DataType + " " + memberName + ";";
                    }
                    writer.WriteLine(Indent(1) + line);
                }
            }

            // Accessors come after all the fields, in item order, and only for items with get or
            // set enabled whose field was declared above.
            foreach (ItemRecord item in items)
            {
                if ((item.GetEnabled || item.SetEnabled) && item.ButsuriName != null && item.ButsuriName.Length > 0)
                {
                    string memberName = NameFormatter.ToFieldName(item.ButsuriName);
                    // For physical name UserName the field is userName, the getter getUserName and
                    // the setter setUserName.
                    string methodName = NameFormatter.ToPropertyName(item.ButsuriName);
                    // getメソッド出力
                    if (item.GetEnabled)
                    {
                        // A blank line separates each accessor from what comes before it.
                        writer.WriteLine("");
                        line = "/**";
                        writer.WriteLine(Indent(1) + line);
                        line = " * " + item.LogicalName + "を取得します";
                        writer.WriteLine(Indent(1) + line);
                        line = " * @return " + item.LogicalName;
                        writer.WriteLine(Indent(1) + line);
                        line = " */";
                        writer.WriteLine(Indent(1) + line);
                        line = "public " + item.DataType + " get" + methodName + "() {";
                        writer.WriteLine(Indent(1) + line);
                        // Body lines carry two indents, one inside the line and one added when it
                        // is written.
                        line = Indent(1) + "return this." + memberName + ";";
                        writer.WriteLine(Indent(1) + line);
                        line = "}";
                        writer.WriteLine(Indent(1) + line);
                    }

                    // setメソッド出力
                    if (item.SetEnabled)
                    {
                        writer.WriteLine("");
                        line = "/**";
                        writer.WriteLine(Indent(1) + line);
                        line = " * " + item.LogicalName + "を設定します";
                        writer.WriteLine(Indent(1) + line);
                        line = " * @param " + memberName + " " + item.LogicalName;
                        writer.WriteLine(Indent(1) + line);
                        line = " */";
                        writer.WriteLine(Indent(1) + line);
                        // The parameter takes the field's name, which is why the assignment below
                        // qualifies the field with this.
                        line = "public void set" + methodName + "(" + item.DataType + " " + memberName + ") {";
                        writer.WriteLine(Indent(1) + line);
                        line = Indent(1) + "this." + memberName + " = " + memberName + ";";
                        writer.WriteLine(Indent(1) + line);
                        line = "}";
                        writer.WriteLine(Indent(1) + line);

                    }
                }
            }
        }

    }
}
