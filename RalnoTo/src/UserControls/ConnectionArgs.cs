/*
 * Carries the log-in control's Connection to ConnectionChanged handlers; the constructor rejects a
 * null connection, and IsConnected reads the state of that connection each time it is asked.
 */
using System;

namespace RalnoTo.UserControls
{
    public class ConnectionArgs : System.EventArgs
    {
        private Connection _connection;
        public Connection Connection
        {
            get
            {
                return _connection;
            }

            set
            {
                _connection = value;
            }
        }

        public bool IsConnected
        {
            get
            {
                return _connection.IsConnected;
            }
        }

        public ConnectionArgs(Connection connection)
        {
            if (connection == null)
                throw new System.ArgumentNullException();

            this._connection = connection;
        }

    }
}
