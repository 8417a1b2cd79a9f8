/*
 * Reads and writes the tool's XML settings. Connection values come from the DBConfig element of
 * the install folder's property file and are packed into a ConnectSettingFB. The system setting
 * and the table list are loaded with XmlSerializer from files in the current directory, and the
 * output folder is written back the same way.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Qmigration.Entity;

namespace Qmigration.Class
{
    class XmlSetting
    {
        /// <summary>
        /// 給管鳥インストールフォルダのproperty.xmlからDBConfigの接続情報を取得します。
        /// ファイルや値がない場合は空文字になります。
        /// </summary>
        /// <param name="dir">給管鳥インストールフォルダ</param>
        public static ConnectSettingFB ReadQkanPropertyXML(string dir)
        {
            string path = Path.Combine(dir, Const.QKAN_PROPERTYXML);
            // Only the first DBConfig element anywhere in the document is used; with no file or no
            // such element, config is null and every value below becomes empty. A malformed file
            // throws from XDocument.Load to the caller.
            XElement config = File.Exists(path) ? XDocument.Load(path).Descendants("DBConfig").FirstOrDefault() : null;
            // The string cast of a missing element yields null, which ?? turns into an empty
            // string, so a file without Password gives Password = "" rather than null.
            Func<string, string> value = name => (string)config?.Element(name) ?? string.Empty;

            return getConnectSettingFB(value("Server"), value("Path"), value("UserName"), value("Password"), value("CharSet"));
        }

        /// <summary>
        /// 画面の入力値から接続情報を作成します
        /// </summary>
        public static ConnectSettingFB getConnectSettingFB(string server, string path, string userName, string password, string charSet)
        {
            ConnectSettingFB setting = new ConnectSettingFB();
            setting.Server = server;
            setting.Path = path;
            setting.UserName = userName;
            setting.Password = password;
            setting.CharSet = charSet;
            return setting;
        }

        /// <summary>
        /// SettingSystem.xmlから共通設定を取得します
        /// </summary>
        public static void getSystemSetting(ref PropetySetting propetySetting)
        {
            // The ref argument is replaced by a new deserialized object, so whatever the caller
            // passed in is discarded; a missing file throws when the reader opens it.
            propetySetting = (PropetySetting)readSetting(Const.SETTING_SYSTEM_XML, typeof(PropetySetting));
        }

        /// <summary>
        /// 抽出データの出力先をSettingSystem.xmlに保存します
        /// </summary>
        public static void SaveToXML_OutPutDir(string outPutDir)
        {
            PropetySetting propetySetting = new PropetySetting();
            propetySetting.OutPutDir = outPutDir;

            // StreamWriter overwrites the whole file, so it ends up holding only this new object
            // with OutPutDir set.
            using (StreamWriter sw = new StreamWriter(Path.Combine(Directory.GetCurrentDirectory(), Const.SETTING_SYSTEM_XML)))
            {
                new XmlSerializer(typeof(PropetySetting)).Serialize(sw, propetySetting);
            }
        }

        /// <summary>
        /// SettingTables.xmlから抽出テーブルの一覧を取得します
        /// </summary>
        public static void TableGettingList(ref ExtractionSetting extractionSetting)
        {
            extractionSetting = (ExtractionSetting)readSetting(Const.SETTING_TABLES_XML, typeof(ExtractionSetting));
        }

        private static object readSetting(string file, Type type)
        {
            // Resolved against the same current directory that SaveToXML_OutPutDir writes to, so a
            // save followed by getSystemSetting returns the saved folder.
            using (StreamReader sr = new StreamReader(Path.Combine(Directory.GetCurrentDirectory(), file)))
            {
                return new XmlSerializer(type).Deserialize(sr);
            }
        }
    }
}
