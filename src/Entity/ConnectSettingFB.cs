/*
 * Carries the five Firebird connection values. ToString maps Server, Path, UserName, Password and
 * CharSet onto FbConnectionStringBuilder and returns the string that builder produces.
 */
using FirebirdSql.Data.FirebirdClient;

namespace Qmigration.Entity
{
    class ConnectSettingFB
    {
        public string Server { get; set; }
        public string Path { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string CharSet { get; set; }

        /// <summary>
        /// Firebirdの接続文字列を返します
        /// </summary>
        public override string ToString()
        {
            FbConnectionStringBuilder builder = new FbConnectionStringBuilder();
            builder.DataSource = Server;
            builder.Database = Path;
            builder.UserID = UserName;
            builder.Password = Password;
            builder.Charset = CharSet;
            return builder.ToString();
        }
    }
}
