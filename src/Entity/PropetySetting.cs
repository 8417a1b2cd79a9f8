/*
 * System setting read by XmlSerializer; OutPutDir starts empty.
 */
namespace Qmigration.Entity
{
    /// <summary>
    /// 共通設定（Setting\SettingSystem.xml）
    /// </summary>
    public class PropetySetting
    {
        public string OutPutDir { get; set; } = string.Empty;
    }
}
