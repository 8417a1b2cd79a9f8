/*
 * Keeps one static Firebird connection and hands it out again while it is not closed. Otherwise it
 * builds and opens a new one from the connection string returned by info.ToString().
 */
using Qmigration.Entity;

namespace Qmigration.Dao
{
    class DBConnectionFactoryFB
    {
        private static ConnectionFB Connection = null;

        private DBConnectionFactoryFB()
        {
        }

        public static ConnectionFB CreateConnection(ConnectSettingFB info)
        {
            if (Connection != null && Connection.IsActive())
            {
                return Connection;
            }

            //適切なパラメータを与えClientオブジェクトを動的生成
            ConnectionFB _connection = new ConnectionFB(info.ToString());
            _connection.Open();
            Connection = _connection;
            return _connection;
        }
    }
}
