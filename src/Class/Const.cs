/*
 * Holds the program's shared constants: connection status texts, file names and paths relative to
 * a Setting folder, four group numbers, a prefix for temporary output, and the names of the zip,
 * AES and key files.
 */
using System.Configuration;

namespace Qmigration.Class
{
    class Const
    {
        public const string CON_START = "給管鳥へ接続";
        public const string CON_CUT = "切断する";
        public const string CON_STATUS_ING = "接続成功";
        public const string CON_STATUS_OUT = "切断中";
        public const string CON_STATUS_FATAL = "接続失敗";


        public const string QKAN_PROPERTYXML = "property.xml";

        public const string SETTING_TABLES_XML = @"Setting\SettingTables.xml";
        public const string SETTING_SYSTEM_XML = @"Setting\SettingSystem.xml";
        public const string ADDRESSEE_TXT = @"Setting\SettingAddress.txt";
        /// <summary>
        /// RSAEncryption.Encrypt joins this path to the current working directory to find the
        /// public key XML.
        /// </summary>
        public const string RSA_PUBLIC_KEY = @"Setting\rsaPublicKey.txt";
        public const string LICENSE_TXT = "license.txt";

        public const int GRP1 = 1;
        public const int GRP2 = 2;
        public const int GRP3 = 3;
        public const int GRP4 = 4;
        
        //一時出力結果の名称
        public const string QKAN_PREFIX ="qkan_migration_";

        public const string CSV_REPORT = "REPORT";

        public const string ZIP_QKANCSV = "qkancsv.zip";
        public const string ZIP_QKANDATA = "qkandata.zip";
        public const string AES_QKANDATA = "qkandata.aes";
        public const string TXT_COMMOMKEY = "commom.pass";

        public const string test = "";
    }
}
