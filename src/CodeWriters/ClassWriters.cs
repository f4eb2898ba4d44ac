/*
 * Turns a ClassInfo description into source text, one target language per writer: a VB class
 * module, a C++ source and header pair, a C struct appended to a shared main.c, or a C# class in
 * one of four layouts. Each Generate call opens a StreamWriter under
 * AppSettings.SourceOutputFolder, walks classInfo.Properties, and writes lines built by string
 * concatenation. Member names come from NameFormatter applied to each item's ButsuriName. Most
 * passes emit members only for items whose GetEnabled or SetEnabled flag is set. The VB and C#
 * writers each keep a private GetDefaultValue that quotes string defaults differently, while the
 * C++ writer asks NameFormatter.GetInitValue instead.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

/// <summary>
/// デコ作ジェネレータ Visual Basic用
/// </summary>
namespace CodeWriters
{
	/// <summary>
	/// Writes a VB class module with one m_-prefixed member variable per enabled item, an optional
	/// Class_Initialize that assigns defaults, and Property Get plus either Property Let or
	/// Property Set per item, chosen through valueTypes.
	/// </summary>
	public class VbClassWriter2 : CodeWriter
	{
		/// <summary>
        /// VBの予約語
        /// </summary>
        private List<string> valueTypes = new List<string>();

		/// <summary>
        /// コンストラクタ
        /// </summary>
        public VbClassWriter2()
        {
			// Entries are stored in uppercase because IsValueType uppercases its argument before
			// the lookup. Any DataType outside these ten names, such as a class name, is treated
			// as an object reference and gets Set semantics.
			valueTypes.Add("BOOLEAN");
			valueTypes.Add("BYTE");
			valueTypes.Add("CURRENCY");
			valueTypes.Add("DATE");
			valueTypes.Add("DOUBLE");
			valueTypes.Add("INTEGER");
			valueTypes.Add("LONG");
			valueTypes.Add("STRING");
			valueTypes.Add("SINGLE");
			valueTypes.Add("VARIANT");
		}

        /// <summary>
        /// クラスファイルを作成します
        /// </summary>
        /// <param name="classInfo">bukiksクラス</param>
		public override void Generate(global::Models.ClassInfo classInfo)
        {
			string line = "";
            // The module is named after ButsuriName with a .cls extension, and the false argument
            // overwrites an existing file instead of appending to it.
            string filePath = global::Models.AppSettings.SourceOutputFolder + "\\" + classInfo.ButsuriName + ".cls";
            StreamWriter writer = new StreamWriter(filePath, false);

			// クラスファイルの定義部分
            line = "Option Explicit";
            writer.WriteLine(line);
            line = "";
            writer.WriteLine(line);
            // useInitializer latches to true on the first enabled item whose default is non-empty.
            // After that, later items in this pass skip GetDefaultValue, and the flag alone
            // decides whether Class_Initialize is written.
            bool useInitializer = false;
            string propertyName = "";

            // 変数定義
            foreach (global::Models.ItemRecord item in classInfo.Properties)
            {
                // Items with neither accessor enabled get no member variable, no initializer and
                // no property. The same test is repeated in each later pass, so the three passes
                // cover the same set of items.
                if (item.GetEnabled || item.SetEnabled)
                {
                    propertyName = Helpers.NameFormatter.ToPropertyName(item.ButsuriName);

                    // 説明
                    line = "'" + item.LogicalName;
                    writer.WriteLine(line);

                    // 変数名
                    line = "Dim m_" + propertyName + " As " + item.DataType;
                    // The backing variable is m_ plus the formatted property name, typed with
                    // DataType exactly as entered. The Class_Initialize assignments and the
                    // property bodies below refer to this same name.
                    writer.WriteLine(line);

                    // 初期化を使用するかどうか
                    if (useInitializer == false)
                    {
                        string defaultValue = this.GetDefaultValue(item);
                        if (defaultValue != "")
                        {
                            useInitializer = true;
                        }
                    }
                }
            }

            // クラスの初期化
            string initialValue;
            // Class_Initialize is written only when at least one default exists. Its body calls
            // GetDefaultValue again for each item and assigns only the non-empty results. For
            // example, a String item formatted as Name with InitValue abc gives m_Name = "abc".
            if (useInitializer == true)
            {
                line = "";
                writer.WriteLine(line);
                line = "'--------------------------------------------";
                writer.WriteLine(line);
                line = "コンストラクタ";
                // The banner text is passed to PadToWidth with a width of 40 before the leading
                // apostrophe is prepended, so the apostrophe is outside that width. The property
                // banners below use the same pattern.
                line = "'" + Helpers.NameFormatter.PadToWidth(line, 40);
                writer.WriteLine(line);
                line = "'--------------------------------------------";
                writer.WriteLine(line);
                line = "Private Sub Class_Initialize()";
                writer.WriteLine(line);
                foreach (global::Models.ItemRecord item in classInfo.Properties)
                {
                    if (item.GetEnabled || item.SetEnabled)
                    {
                        propertyName = Helpers.NameFormatter.ToPropertyName(item.ButsuriName);

                        // 変数名
                        initialValue = this.GetDefaultValue(item);
                        if (initialValue != "")
                        {
                            line = Indent(1) + "m_" + propertyName + " = " + initialValue;
                            writer.WriteLine(line);
                        }
                    }
                }
                line = "End Sub";
                writer.WriteLine(line);
            }

            // プロパティ
            bool isValueType = true;
            // isValueType and setPrefix are recomputed for every enabled item, so a value set for
            // one item never carries over to the next.
            string setPrefix = "";
            foreach (global::Models.ItemRecord item in classInfo.Properties)
            {
                if (item.GetEnabled || item.SetEnabled)
                {
                    // VB needs the Set keyword to assign an object reference. A type outside
                    // valueTypes therefore gets "Set " in the getter body and a Property Set
                    // procedure, while a listed type gets a plain assignment and Property Let.
                    if (this.IsValueType(item.DataType))
                    {
                        isValueType = true;
                        setPrefix = "";
                    }
                    else
                    {
                        isValueType = false;
                        setPrefix = "Set ";
                    }
                    propertyName = Helpers.NameFormatter.ToPropertyName(item.ButsuriName);

                    // 取得
                    if (item.GetEnabled)
                    {
                        line = "";
                        writer.WriteLine(line);
                        line = "'----------------------------------------";
                        writer.WriteLine(line);
                        line = item.LogicalName + "を取得します";
                        line = "'" + Helpers.NameFormatter.PadToWidth(line, 40);
                        writer.WriteLine(line);
                        line = "'----------------------------------------";
                        writer.WriteLine(line);
                        line = "Public Property Get " + propertyName + "() As " + item.DataType;
                        writer.WriteLine(line);
                        // For an object type Owner this writes Set Owner = m_Owner; for a value
                        // type it writes Owner = m_Owner. The assignment to the property name is
                        // how a VB Property Get returns its value.
                        line = Indent(1) + setPrefix + propertyName + " = m_" + propertyName;
                        writer.WriteLine(line);
                        line = "End Property";
                        writer.WriteLine(line);
                    }

                    // 設定
                    if (item.SetEnabled)
                    {
                        // The two branches differ only in Let versus Set in the procedure header
                        // and the Set keyword before the member assignment. The banner and the End
                        // Property line are the same in both.
                        if (isValueType == true)
                        {
                            line = "'----------------------------------------";
                            writer.WriteLine(line);
                            line = item.LogicalName + "を設定します";
                            line = "'" + Helpers.NameFormatter.PadToWidth(line, 40);
                            writer.WriteLine(line);
                            line = "'----------------------------------------";
                            writer.WriteLine(line);
                            line = "Public Property Let " + propertyName + "(value As " + item.DataType + ")";
                            writer.WriteLine(line);
                            line = Indent(1) + "m_" + propertyName + " = value";
                            writer.WriteLine(line);
                            line = "End Property";
                            writer.WriteLine(line);
                        }
                        else
                        {
                            line = "'----------------------------------------";
                            writer.WriteLine(line);
                            line = item.LogicalName + "を設定します";
                            line = "'" + Helpers.NameFormatter.PadToWidth(line, 40);
                            writer.WriteLine(line);
                            line = "'----------------------------------------";
                            writer.WriteLine(line);
                            line = "Public Property Set " + propertyName + "(value As " + item.DataType + ")";
                            writer.WriteLine(line);
                            line = Indent(1) + "Set m_" + propertyName + " = value";
                            writer.WriteLine(line);
                            line = "End Property";
                            writer.WriteLine(line);
                        }
                    }
                }
            }
            // The writer is closed only after all three passes have written their lines.
            writer.Close();
		}

        /// <summary>
        /// 初期値を取得します
        /// </summary>
        /// <param name="item">引数にて渡したbukikuに含まれる変数</param>
        /// <returns>デフォルト値</returns>
        private string GetDefaultValue(global::Models.ItemRecord item)
        {
            // A null DataType becomes empty text, so the later STRING comparison just fails
            // instead of calling ToUpper on null.
            string dataType = item.DataType;
            if (dataType != null)
            {
                dataType = item.DataType.ToUpper();
            }
            else
            {
                dataType = "";
            }
            string value = item.InitValue;
            if (value != null)
            {
                // Only string items are rewritten, and DataType and InitValue are both compared in
                // uppercase, so String and string both match. Two quote characters become empty,
                // which callers read as no initializer. NULL in any case is returned as typed.
                // Anything else is wrapped in quotes, so abc becomes "abc". Other types return
                // InitValue unchanged, for example 0 for an Integer item.
                if (dataType == "STRING")
                {
                    string upperValue = value.ToUpper();
                    if (upperValue == "\"\"")
                    {
                        value = "";
                    }
                    else if (upperValue != "NULL")
                    {
                        value = "\"" + value + "\"";
                    }
                }
            }
            else
            {
                // A null InitValue yields empty text, which every caller in this class treats as
                // meaning no default.
                value = "";
            }

            return value;
        }

        /// <summary>
        /// Case-insensitive membership test against valueTypes. Generate uses the result to choose
        /// between Let and Set and to decide whether the getter body needs a Set prefix.
        /// </summary>
        private bool IsValueType(string dataType)
        {
            if (valueTypes.Contains(dataType.ToUpper()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
	}
}

namespace CodeWriters
{
	/// <summary>
	/// Writes a C++ class as a .cpp and .h pair named after ButsuriName. The pair holds a
	/// constructor that assigns defaults, an empty destructor, and GetX and SetX member functions
	/// built from each item.
	/// </summary>
	public class CppClassWriter : CodeWriter
	{
		public override void Generate(global::Models.ClassInfo classInfo)
        {
			// Each method opens and closes its own StreamWriter on a different file, so calling
			// the source writer first does not change the content of either file.
			this.WriteSource(classInfo);
			this.WriteHeader(classInfo);
		}

        /// <summary>
        /// CPPのソースを作成します
        /// </summary>
        /// <param name="classInfo">bukikuクラス</param>
        private void WriteSource(global::Models.ClassInfo classInfo)
        {
			string line = "";
            string filePath = global::Models.AppSettings.SourceOutputFolder + "\\" + classInfo.ButsuriName + ".cpp";
            StreamWriter writer = new StreamWriter(filePath, false);

			// ヘッダの取得
            writer.WriteLine("#include \"" + classInfo.ButsuriName + ".h\"");
			writer.WriteLine("using namespace std;");
			writer.WriteLine("");

			// コンストラクタ
			writer.WriteLine("/**");
			writer.WriteLine(" * コンストラクタ");
			writer.WriteLine(" */");
			writer.WriteLine(classInfo.ButsuriName + "::" + classInfo.ButsuriName + "()");
			writer.WriteLine("{");
            // The constructor body assigns only those enabled items for which
            // NameFormatter.GetInitValue returns non-empty text. Other items get no assignment
            // here.
            foreach (global::Models.ItemRecord item in classInfo.Properties)
            {
                if (item.GetEnabled || item.SetEnabled)
                {
                    string fieldName = Helpers.NameFormatter.ToFieldName(item.ButsuriName);
                    string defaultValue = Helpers.NameFormatter.GetInitValue(item);
                    if (defaultValue != "")
                    {
                        writer.WriteLine(Indent(1) + "this->" + fieldName + " = " + defaultValue + ";");
                    }
                }
            }
			writer.WriteLine("}");
			writer.WriteLine("");

			// デストラクタ
			writer.WriteLine("/**");
			writer.WriteLine(" * デストラクタ");
			writer.WriteLine(" */");
			writer.WriteLine(classInfo.ButsuriName + "::~" + classInfo.ButsuriName + "()");
			writer.WriteLine("{");
			writer.WriteLine("}");
			writer.WriteLine("");
			// Accessors are defined per flag: GetX only when GetEnabled is set, and SetX only when
			// SetEnabled is set.
			foreach (global::Models.ItemRecord item in classInfo.Properties)
            {
                if (item.GetEnabled || item.SetEnabled)
                {
                    string propertyName = Helpers.NameFormatter.ToPropertyName(item.ButsuriName);
                    string fieldName = Helpers.NameFormatter.ToFieldName(item.ButsuriName);

                    // 取得
                    if (item.GetEnabled)
                    {
                        writer.WriteLine("/**");
                        writer.WriteLine(" * " + item.LogicalName + "を取得します");
                        writer.WriteLine(" */");
                        line = item.DataType + " " + classInfo.ButsuriName + "::Get" + propertyName + "()";
                        writer.WriteLine(line);
                        writer.WriteLine("{");
                        line = Indent(1) + "return this->" + fieldName + ";";
                        writer.WriteLine(line);
                        writer.WriteLine("}");
                        writer.WriteLine("");
                    }

                    // 設定
                    if (item.SetEnabled)
                    {
                        writer.WriteLine("/**");
                        writer.WriteLine(" * " + item.LogicalName + "を設定します");
                        writer.WriteLine(" */");
                        // The setter parameter has the same name as the field, so the body writes
                        // this->field = field to assign the member and not the parameter to
                        // itself.
                        line = "void " + classInfo.ButsuriName + "::Set" + propertyName + "(" + item.DataType + " " + fieldName + ")";
                        writer.WriteLine(line);
                        writer.WriteLine("{");
                        line = Indent(1) + "this->" + fieldName + " = " + fieldName + ";";
                        writer.WriteLine(line);
                        writer.WriteLine("}");
                        writer.WriteLine("");
                    }
                }
            }
			writer.Close();
		}

		/// <summary>
        /// CPPのヘッダを作成します
        /// </summary>
        /// <param name="classInfo">bukikuクラス</param>
        private void WriteHeader(global::Models.ClassInfo classInfo)
        {
			string line = "";
            string filePath = global::Models.AppSettings.SourceOutputFolder + "\\" + classInfo.ButsuriName + ".h";
			string propertyName = "";
			string fieldName = "";
            StreamWriter writer = new StreamWriter(filePath, false);

            // ヘッダの取得
            line = "#include <string>";
            writer.WriteLine(line);
			line = "using namespace std;";
            writer.WriteLine(line);
            writer.WriteLine("");
			
			// 変数の定義
			line = "class " + classInfo.ButsuriName;
            writer.WriteLine(line);
            writer.WriteLine("{");
			writer.WriteLine("private:");
            // Every item gets a private field here, whatever its GetEnabled and SetEnabled flags
            // are.
            foreach (global::Models.ItemRecord item in classInfo.Properties)
            {
				fieldName = Helpers.NameFormatter.ToFieldName(item.ButsuriName);
				writer.WriteLine(Indent(1) + "// " + item.LogicalName);
                writer.WriteLine(Indent(1) + item.DataType + " " + fieldName + ";");
			}
			writer.WriteLine("public:");
			writer.WriteLine(Indent(1) + classInfo.ButsuriName + "();");
			writer.WriteLine(Indent(1) + "~" + classInfo.ButsuriName + "();");
			writer.WriteLine("");
			// Both a Get and a Set declaration are written for every item, independent of
			// GetEnabled and SetEnabled.
			foreach (global::Models.ItemRecord item in classInfo.Properties)
            {
				propertyName = Helpers.NameFormatter.ToPropertyName(item.ButsuriName);
				fieldName = Helpers.NameFormatter.ToFieldName(item.ButsuriName);

				// 取得メソッド
				writer.WriteLine(Indent(1) + "// " + item.LogicalName);
				writer.WriteLine(Indent(1) + item.DataType + " Get" + propertyName + "();");

				// 代入メソッド
				writer.WriteLine(Indent(1) + "void Set" + propertyName + "(" + item.DataType + " " + fieldName + ");");
			}			
			writer.WriteLine("};");
            writer.Close();
		}
	}
}

namespace CodeWriters
{
	/// <summary>
	/// Writes each ClassInfo as a commented C struct. All structs go into a single main.c in the
	/// output folder rather than one file per class.
	/// </summary>
	public class CStructWriter : CodeWriter
	{
		public override void Generate(global::Models.ClassInfo classInfo)
        {
            string filePath = global::Models.AppSettings.SourceOutputFolder + "\\main.c";
            // Passing true opens the file in append mode. Each Generate call adds another struct
            // after the earlier ones, and the content stays until DeleteOutput removes the file.
            StreamWriter writer = new StreamWriter(filePath, true);
			string line = "";

			writer.WriteLine("/**");
			writer.WriteLine(" * " + classInfo.RonriName);
			writer.WriteLine(" */");
			line = "struct " + classInfo.ButsuriName;
			writer.WriteLine(line);
			writer.WriteLine("{");
            foreach (global::Models.ItemRecord item in classInfo.Properties)
            {
				line = "// " + item.LogicalName;
				writer.WriteLine(Indent(1) + line);
				// Uses ButsuriName as the member name as is, without NameFormatter, and includes
				// every item regardless of its Get and Set flags.
				line = item.DataType + " " + item.ButsuriName + ";";
				writer.WriteLine(Indent(1) + line);
			}
			writer.WriteLine("};");
			writer.WriteLine("");
			writer.Close();
		}

		/// <summary>
        /// mainファイルを削除する
        /// </summary>
        public void DeleteOutput()
        {
            // Deletes main.c when it exists, so the next series of appending Generate calls starts
            // from an empty file. When there is no file, nothing is done.
            string filePath = global::Models.AppSettings.SourceOutputFolder + "\\main.c";
			// ファイル有無確認
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
		}
	}
}

namespace CodeWriters
{
	/// <summary>
	/// Writes a C# class file whose layout is chosen by AppSettings.EasyDisplayCSharp. Each layout
	/// method writes the class body and closes the writer that Generate opened.
	/// </summary>
	public class CSharpClassWriter : CodeWriter
	{
		/// <summary>
        /// 初期値が存在するかどうか
        /// </summary>
        private bool hasDefaultValue = false;

		/// <summary>
        /// CSのソースを作成します
        /// </summary>
        /// <param name="classInfo">bukikuクラス</param>
        public override void Generate(global::Models.ClassInfo classInfo)
        {
			string line = "";
            // The file is named after ButsuriName with a .cs extension and overwritten on each
            // call. Generate itself never closes this writer; the layout method called from the
            // switch does.
            string filePath = global::Models.AppSettings.SourceOutputFolder + "\\" + classInfo.ButsuriName + ".cs";
            StreamWriter writer = new StreamWriter(filePath, false);

            // 注釈
			line = Indent(1) + "/// <summary>";
			writer.WriteLine(line);
			line = Indent(1) + "/// " + classInfo.RonriName;
			writer.WriteLine(line);
			line = Indent(1) + "/// </summary>";
			writer.WriteLine(line);
            // A remarks block is written only when Comment is non-null and non-empty.
            if (classInfo.Comment != null && classInfo.Comment.Length != 0)
            {
                line = Indent(1) + "/// <remarks>";
                writer.WriteLine(line);
                line = Indent(1) + "/// " + classInfo.Comment;
                writer.WriteLine(line);
                line = Indent(1) + "/// </remarks>";
                writer.WriteLine(line);
            }

            // Mode to style: Normal writes all fields and then all properties; Joined writes each
            // field next to its property; AutoProperty writes auto-properties with a constructor;
            // AutoPropertyWithInitializer writes auto-properties with initializers. An unmatched
            // mode writes only the header comment and leaves the writer open.
            switch (global::Models.AppSettings.EasyDisplayCSharp)
            {
				case global::Models.SettingEnums.CSharpDisplayMode.Normal:
					// フィールドとプロパティ
					WriteFieldsThenProperties(writer, classInfo);
					break;
				case global::Models.SettingEnums.CSharpDisplayMode.Joined:
					// フィールドごとのプロパティ
					WriteFieldWithProperty(writer, classInfo);
					break;
				case global::Models.SettingEnums.CSharpDisplayMode.AutoProperty:
					// 自動プロパティ
					WriteAutoPropertiesWithConstructor(writer, classInfo);
					break;
				case global::Models.SettingEnums.CSharpDisplayMode.AutoPropertyWithInitializer:
					// 自動プロパティ（初期化子）
					WriteAutoPropertiesWithInitializers(writer, classInfo);
					break;
			}
		}

        /// <summary>
        /// 初期値を取得します
        /// </summary>
        /// <param name="item">引数にて渡したbukikuに含まれる変数</param>
        /// <returns>デフォルト値</returns>
        private string GetDefaultValue(global::Models.ItemRecord item)
        {
            // Same rules as the VB writer, with one difference: an InitValue of two quote
            // characters stays "", so a string member gets an explicit empty-string initializer.
            // For example, DataType string with InitValue hello returns "hello", null in any case
            // is returned as typed, and a null InitValue returns empty, meaning no default.
            string dataType = item.DataType;
            if (dataType != null)
            {
                dataType = item.DataType.ToUpper();
            }
            else
            {
                dataType = "";
            }
            string value = item.InitValue;
            if (value != null)
            {
                if (dataType == "STRING")
                {
                    string upperValue = value.ToUpper();
                    if (upperValue == "\"\"")
                    {
                        value = "\"\"";
                    }
                    else if (upperValue != "NULL")
                    {
                        value = "\"" + value + "\"";
                    }
                }
            }
            else
            {
                value = "";
            }
            return value;
        }

		/// <summary>
        /// フィールド型構造体定義、クラスを出力します
        /// </summary>
        /// <param name="writer">Streamwriterオブジェクト</param>
        /// <param name="classInfo">content型オブジェクト</param>
        private void WriteFieldsThenProperties(StreamWriter writer, global::Models.ClassInfo classInfo)
        {
			string line = "";
            line = Indent(1) + "public class " + classInfo.ButsuriName;
            writer.WriteLine(line);
            line = Indent(1) + "{";
            writer.WriteLine(line);
			// isFirst suppresses the blank separator before the first member, so blank lines
			// appear only between members. It is reset after the field block for the property
			// block.
			bool isFirst = true;
            foreach (global::Models.ItemRecord item in classInfo.Properties)
            {
                // Items with a null or empty ButsuriName are skipped, since no field or property
                // name can be derived from them.
                if (item.ButsuriName != null && item.ButsuriName.Length != 0)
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
                    string defaultValue = this.GetDefaultValue(item);
                    string fieldName = Helpers.NameFormatter.ToFieldName(item.ButsuriName);
                    // A field gets an inline initializer only when a default exists; for example,
                    // a field count with InitValue 0 is written as count = 0.
                    if (defaultValue != "")
                    {
                        line = fieldName + " = " + defaultValue;
                    }
                    else
                    {
                        line = fieldName;
                    }
                    writer.WriteLine(Indent(2) + "/// <summary>" + item.LogicalName + "</summary>");
                    writer.WriteLine(Indent(2) + "private " + item.DataType + " " + line + ";");
                }
                }
            }
            writer.WriteLine("");
            isFirst = true;
            // The second pass writes one property per enabled item, backed by the field with the
            // same ButsuriName that was written in the first pass.
            foreach (global::Models.ItemRecord item in classInfo.Properties)
            {
                if (item.ButsuriName != null && item.ButsuriName.Length != 0)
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
                    string propertyName = Helpers.NameFormatter.ToPropertyName(item.ButsuriName);
                    string fieldName = Helpers.NameFormatter.ToFieldName(item.ButsuriName);
                    writer.WriteLine(Indent(2) + "/// <summary>");
                    writer.WriteLine(Indent(2) + "/// " + item.LogicalName);
                    writer.WriteLine(Indent(2) + "/// </summary>");
                    writer.WriteLine(Indent(2) + "public " + item.DataType + " " + propertyName);
                    writer.WriteLine(Indent(2) + "{");

                    // get
                    if (item.GetEnabled)
                    {
                        // The get and set blocks are independent, so an item with only SetEnabled
                        // gets a write-only property and one with only GetEnabled a read-only
                        // property. The backing field is written in either case.
                        writer.WriteLine(Indent(3) + "get");
                        writer.WriteLine(Indent(3) + "{");
                        writer.WriteLine(Indent(3) + "	return this." + fieldName + ";");
                        writer.WriteLine(Indent(3) + "}");
                    }

                    // set
                    if (item.SetEnabled)
                    {
                        writer.WriteLine(Indent(3) + "set");
                        writer.WriteLine(Indent(3) + "{");
                        writer.WriteLine(Indent(3) + "	this." + fieldName + " = value;");
                        writer.WriteLine(Indent(3) + "}");
                    }

                    writer.WriteLine(Indent(2) + "}");
                }
                }
            }
            line = Indent(1) + "}";
			writer.WriteLine(line);
            writer.Close();
		}

		/// <summary>
        /// 単純フィールド型構造体定義、クラスを出力します
        /// </summary>
        /// <param name="writer">Streamwriterオブジェクト</param>
        /// <param name="classInfo">content型オブジェクト</param>
        private void WriteFieldWithProperty(StreamWriter writer, global::Models.ClassInfo classInfo)
        {
			string line = "";
            line = Indent(1) + "public class " + classInfo.ButsuriName;
            writer.WriteLine(line);
            line = Indent(1) + "{";
            writer.WriteLine(line);
			bool isFirst = true;
            // Uses the same field and property text as the Normal layout, but each field is
            // followed directly by its property. The field summary spans three lines here instead
            // of one.
            foreach (global::Models.ItemRecord item in classInfo.Properties)
            {
                if (item.ButsuriName != null && item.ButsuriName.Length != 0)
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
                    string defaultValue = this.GetDefaultValue(item);
                    string fieldName = Helpers.NameFormatter.ToFieldName(item.ButsuriName);
                    if (defaultValue != "")
                    {
                        line = fieldName + " = " + defaultValue;
                    }
                    else
                    {
                        line = fieldName;
                    }
                    writer.WriteLine(Indent(2) + "/// <summary>");
                    writer.WriteLine(Indent(2) + "/// " + item.LogicalName);
                    writer.WriteLine(Indent(2) + "/// </summary>");
                    writer.WriteLine(Indent(2) + "private " + item.DataType + " " + line + ";");
                    string propertyName = Helpers.NameFormatter.ToPropertyName(item.ButsuriName);
                    writer.WriteLine(Indent(2) + "public " + item.DataType + " " + propertyName);
                    writer.WriteLine(Indent(2) + "{");

                    // get
                    if (item.GetEnabled)
                    {
                        writer.WriteLine(Indent(3) + "get");
                        writer.WriteLine(Indent(3) + "{");
                        writer.WriteLine(Indent(3) + "	return this." + fieldName + ";");
                        writer.WriteLine(Indent(3) + "}");
                    }

                    // set
                    if (item.SetEnabled)
                    {
                        writer.WriteLine(Indent(3) + "set ");
                        writer.WriteLine(Indent(3) + "{");
                        writer.WriteLine(Indent(3) + "	this." + fieldName + " = value;");
                        writer.WriteLine(Indent(3) + "}");
                    }

                    writer.WriteLine(Indent(2) + "}");
                }
                }
            }
            line = Indent(1) + "}";
			writer.WriteLine(line);
            writer.Close();
        }

        /// <summary>
        /// 自動プロパティ型の構造体定義、クラスを出力します（初期値はコンストラクタで設定）
        /// </summary>
        /// <param name="writer">Streamwriterオブジェクト</param>
        /// <param name="classInfo">content型オブジェクト</param>
        private void WriteAutoPropertiesWithConstructor(StreamWriter writer, global::Models.ClassInfo classInfo)
        {
			string line = "";
			// The flag is reset so a default found in an earlier Generate call cannot cause a
			// constructor to be written for this class.
			this.hasDefaultValue = false;
            line = Indent(1) + "public class " + classInfo.ButsuriName;
            writer.WriteLine(line);
            line = Indent(1) + "{";
            writer.WriteLine(line);
            foreach (global::Models.ItemRecord item in classInfo.Properties)
            {
                if (item.ButsuriName != null && item.ButsuriName.Length != 0)
                {
                if (item.GetEnabled || item.SetEnabled)
                {
					// Once one item has a default, later items skip GetDefaultValue in this pass.
					// The constructor pass below computes the defaults again for every item.
					if (this.hasDefaultValue == false)
                    {
						string defaultValue = this.GetDefaultValue(item);
                        if (defaultValue != "")
                        {
							this.hasDefaultValue = true;
						}
					}
					string propertyName = Helpers.NameFormatter.ToPropertyName(item.ButsuriName);
					string accessors = "";
					// At least one flag is set at this point, so at most one accessor becomes
					// private, and C# allows an access modifier on only one accessor. For example,
					// GetEnabled alone gives { get; private set; }.
					if (item.GetEnabled)
                    {
						accessors = "get; ";
                    }
                    else
                    {
                        accessors = "private get; ";
					}
					if (item.SetEnabled)
                    {
						accessors += "set; ";
                    }
                    else
                    {
						accessors += "private set; ";
					}
					writer.WriteLine(Indent(2) + "/// <summary>" + item.LogicalName + "</summary>");
                    line = "public " + item.DataType + " " + propertyName + " { " + accessors + "}";
                    writer.WriteLine(Indent(2) + line);
                }
                }
            }
            // The constructor is written only if some item had a default. It assigns through the
            // properties, e.g. this.Count = 0;, rather than through fields, since auto-properties
            // have no named backing field.
            if (this.hasDefaultValue == true)
            {
                line = "";
                writer.WriteLine(line);
                line = Indent(2) + "/// <summary>";
                writer.WriteLine(line);
                line = Indent(2) + "/// コンストラクタ";
                writer.WriteLine(line);
                line = Indent(2) + "/// </summary>";
                writer.WriteLine(line);
                line = Indent(2) + "public " + classInfo.ButsuriName + "()";
                writer.WriteLine(line);
                line = Indent(2) + "{";
                writer.WriteLine(line);
                foreach (global::Models.ItemRecord item in classInfo.Properties)
                {
                    if (item.ButsuriName != null && item.ButsuriName.Length != 0)
                    {
                        // Every enabled item with a default is assigned; a get-only item has a
                        // private setter, which the constructor can use.
                        if (item.GetEnabled || item.SetEnabled)
                        {
                            string defaultValue = this.GetDefaultValue(item);
                            if (defaultValue != "")
                            {
                                string propertyName = Helpers.NameFormatter.ToPropertyName(item.ButsuriName);
                                line = "this." + propertyName + " = " + defaultValue + ";";
                                writer.WriteLine(Indent(3) + line);
						    }
					    }
				    }
                }
                line = Indent(2) + "}";
                writer.WriteLine(line);
			}
            line = Indent(1) + "}";
            writer.WriteLine(line);
            writer.Close();
		}

        /// <summary>
        /// 自動プロパティ型、初期化子あり用の構造体定義、クラスを出力します
        /// </summary>
        /// <param name="writer">Streamwriterオブジェクト</param>
        /// <param name="classInfo">content型オブジェクト</param>
        private void WriteAutoPropertiesWithInitializers(StreamWriter writer, global::Models.ClassInfo classInfo)
        {
			string line = "";
			// The flag is reset here, but the loop below sets it again for every item, so only the
			// current item's default matters.
			this.hasDefaultValue = false;
            line = Indent(1) + "public class " + classInfo.ButsuriName;
            writer.WriteLine(line);
            line = Indent(1) + "{";
            writer.WriteLine(line);
			string defaultValue = "";
            foreach (global::Models.ItemRecord item in classInfo.Properties)
            {
                if (item.ButsuriName != null && item.ButsuriName.Length != 0)
                {
                if (item.GetEnabled || item.SetEnabled)
                {
					// hasDefaultValue is set to true or false on every iteration, so it describes
					// only this item and never carries over from the previous one.
					defaultValue = this.GetDefaultValue(item);
                    if (defaultValue != "")
                    {
						this.hasDefaultValue = true;
					}
                    else
                    {
						this.hasDefaultValue = false;
					}
					string propertyName = Helpers.NameFormatter.ToPropertyName(item.ButsuriName);
					string accessors = "";
					if (item.GetEnabled)
                    {
						accessors = "get; ";
                    }
                    else
                    {
                        accessors = "private get; ";
					}
					if (item.SetEnabled)
                    {
						accessors += "set; ";
                    }
                    else
                    {
						accessors += "private set; ";
					}
					writer.WriteLine(Indent(2) + "/// <summary>" + item.LogicalName + "</summary>");
					if (this.hasDefaultValue == true)
                    {
						// Uses auto-property initializer syntax, which requires C# 6 or later in
						// the generated code. For example, an int item Count with InitValue 0 and
						// both flags set gives public int Count { get; set; } = 0;.
						line = "public " + item.DataType + " " + propertyName + " { " + accessors + "} = " + defaultValue + ";";
					}
                    else
                    {
						line = "public " + item.DataType + " " + propertyName + " { " + accessors + "}";
					}
					writer.WriteLine(Indent(2) + line);
                }
                }
            }
            line = Indent(1) + "}";
            writer.WriteLine(line);
            writer.Close();
        }
    }
}
