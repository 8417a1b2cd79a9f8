/*
 * One extraction entry: a table name and its column names, both starting empty.
 */
namespace Qmigration.Entity
{
    /// <summary>
    /// 抽出するテーブルとカラム（カラムが空の場合は全カラム）
    /// </summary>
    public class Table
    {
        public string TblName { get; set; } = string.Empty;
        public string ClmName { get; set; } = string.Empty;
    }
}
