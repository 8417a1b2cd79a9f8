/*
 * Root object that XmlSerializer fills from the table list file; Tablelist starts empty.
 */
using System.Collections.Generic;

namespace Qmigration.Entity
{
    /// <summary>
    /// 抽出設定（Setting\SettingTables.xml）
    /// </summary>
    public class ExtractionSetting
    {
        public List<Table> Tablelist { get; set; } = new List<Table>();
    }
}
