using CodeWriters;
using Converters;
using Storage;

namespace CodeWriters
{
    /// <summary>
    /// コードメーカー抽象クラス
    /// </summary>
    public abstract class CodeWriter
    {
        /// <summary>
        /// 抽象メソッド
        /// 各条件下のプログラムを作成します。
        /// </summary>
        /// <param name="classData">クラス構造物情報</param>
        public abstract void Generate(Models.ClassInfo classData);

        /// <summary>
        /// 指定した数のタブを返す
        /// </summary>
        /// <param name="count">取得するタブ数</param>
        /// <returns>取得したタブ文字列</returns>
        protected string Indent(int count)
        {
            // Returns an empty string when count is zero or negative; for example count 3 yields
            // three tab characters.
            string tabs = "";
            for (int i = 0; i < count; i++)
            {
                tabs += "\t";
            }
            return tabs;
        }
    }
}
