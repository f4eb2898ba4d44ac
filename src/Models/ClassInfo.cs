/*
 * Holds one class definition: its output flag, file path, names, comment and an ordered list of
 * property records. Matches compares two definitions by their names and their properties in order,
 * and Clone copies exactly those fields. As a result, a clone matches its source, while IsOutput,
 * Comment and FilePath play no part in either method.
 */
using System;
using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// クラス情報クラス
    /// </summary>
    public class ClassInfo
    {
        /// <summary>出力フラグ</summary>
        public bool IsOutput { get { return isOutput; } set { isOutput = value; } }
        /// <summary>ファイルフルパス</summary>
        public string FilePath { get { return filePath; } set { filePath = value; } }
        /// <summary>クラス物理名</summary>
        public string ButsuriName { get { return butsuriName; } set { butsuriName = value; } }
        /// <summary>クラス論理名</summary>
        public string RonriName { get { return ronriName; } set { ronriName = value; } }
        /// <summary>プロパティ情報リスト</summary>
        public List<ItemRecord> Properties { get { return properties; } set { properties = value; } }
        /// <summary>コメント</summary>
        public string Comment { get { return comment; } set { comment = value; } }


        /// <summary>出力フラグ</summary>
        private bool isOutput = true;
        /// <summary>ファイルフルパス</summary>
        private string filePath = "";
        /// <summary>クラス物理名</summary>
        private string butsuriName = "";
        /// <summary>クラス論理名</summary>
        private string ronriName = "";
        /// <summary>プロパティ情報リスト</summary>
        private List<ItemRecord> properties = new List<ItemRecord>();
        /// <summary>コメント</summary>
        private string comment = "";


        /// <summary>
        /// クラス情報等価判定
        /// </summary>
        /// <param name="item">比較対象のクラス情報</param>
        /// <returns>比較結果</returns>
        public bool Matches(ClassInfo item)
        {
            bool isMatch = true;

            // Names are compared with !=, an ordinal, case-sensitive comparison. A name that
            // differs only in case makes the method return false.
            if (item.ButsuriName != this.butsuriName)
            {
                return false;
            }
            if (item.RonriName != this.ronriName)
            {
                return false;
            }
            // The count check comes first so that indexing this.properties[idx] in the loop below
            // cannot run past the end.
            if (item.Properties.Count != this.properties.Count)
            {
                return false;
            }

            // idx starts at -1 and is increased before use, so the first property is compared with
            // index 0. The order matters: the same properties in a different order do not match.
            int idx = -1;
            foreach (ItemRecord prop in item.Properties)
            {
                idx++;
                // Each property is compared on six fields. The first difference stops the loop,
                // and the method returns false.
                if (prop.DataType != this.properties[idx].DataType)
                {
                    isMatch = false;
                    break;
                }
                if (prop.ButsuriName != this.properties[idx].ButsuriName)
                {
                    isMatch = false;
                    break;
                }
                if (prop.LogicalName != this.properties[idx].LogicalName)
                {
                    isMatch = false;
                    break;
                }
                if (prop.InitValue != this.properties[idx].InitValue)
                {
                    isMatch = false;
                    break;
                }
                if (prop.SetEnabled != this.properties[idx].SetEnabled)
                {
                    isMatch = false;
                    break;
                }
                if (prop.GetEnabled != this.properties[idx].GetEnabled)
                {
                    isMatch = false;
                    break;
                }
            }

            if (isMatch)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// クラス情報のコピーを作成
        /// </summary>
        /// <returns>クラス情報</returns>
        public ClassInfo Clone()
        {
            // The copy keeps the defaults for IsOutput (true), Comment and FilePath (empty). Only
            // the names and the properties are taken from the source.
            ClassInfo newClassInfo = new ClassInfo();
            newClassInfo.ButsuriName = this.butsuriName;
            newClassInfo.RonriName = this.ronriName;
            ItemRecord newProp = null;
            foreach (ItemRecord oriProp in this.properties)
            {
                // A new record is made for each property, so editing the copy's property records
                // does not change the source's list.
                newProp = new ItemRecord();
                newProp.DataType = oriProp.DataType;
                newProp.ButsuriName = oriProp.ButsuriName;
                newProp.LogicalName = oriProp.LogicalName;
                newProp.InitValue = oriProp.InitValue;
                newProp.GetEnabled = oriProp.GetEnabled;
                newProp.SetEnabled = oriProp.SetEnabled;
                newClassInfo.Properties.Add(newProp);
            }

            return newClassInfo;
        }
    }
}
