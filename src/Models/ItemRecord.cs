/*
 * Defines ItemRecord, one property row whose strings start empty and whose Set and Get flags start
 * true, and AppInfo, whose static Title supplies the caption for the main form's save prompts.
 */
namespace Models
{
    /// <summary>
    /// プロパティ情報クラス
    /// </summary>
    public class ItemRecord
    {
        /// <summary>
        /// 物理名称
        /// </summary>
        public string ButsuriName
        {
            get { return _butsuriName; }
            set { _butsuriName = value; }
        }
        /// <summary>
        /// The empty default means a record built outside the grid returns text, not null, until
        /// null is assigned.
        /// </summary>
        private string _butsuriName = "";

        /// <summary>
        /// 論理名称
        /// </summary>
        public string LogicalName
        {
            get { return _ronriName; }
            set { _ronriName = value; }
        }
        private string _ronriName = "";

        /// <summary>
        /// データ型
        /// </summary>
        public string DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        private string _dataType = "";


        /// <summary>
        /// 初期化値
        /// </summary>
        public string InitValue
        {
            get { return _initValue; }
            set { _initValue = value; }
        }
        private string _initValue = "";

        /// <summary>
        /// set出力
        /// </summary>
        public bool SetEnabled
        {
            get { return _setFlag; }
            set { _setFlag = value; }
        }
        /// <summary>
        /// Defaults to true, like the value the property grid's RowsAdded handler ticks for rows
        /// the user adds.
        /// </summary>
        private bool _setFlag = true;

        /// <summary>
        /// get出力
        /// </summary>
        public bool GetEnabled
        {
            get { return _getFlag; }
            set { _getFlag = value; }
        }
        private bool _getFlag = true;
    }

    /// <summary>
    /// 共有クラス
    /// </summary>
    public class AppInfo
    {
        /// <summary>
        /// constructor
        /// </summary>
        public AppInfo()
        {
        }

        /// <summary>
        /// アプリケーションタイトル
        /// </summary>
        public static string Title = "Dekosaku";
    }
}
