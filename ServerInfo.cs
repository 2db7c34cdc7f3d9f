/*
 * Holds the connection and login details for one server, each value kept in a private backing
 * field behind a property that reads and writes it with no checks or conversion.
 */
namespace 服务器批量管理工具
{
    public class ServerInfo
    {
        /// <summary>
        /// Stays null until assigned, because no constructor sets any field.
        /// </summary>
        private string _Remarks;
        public string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                _Remarks = value;
            }
        }
        private string _UserName;
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }
        private string _UserPwd;
        public string UserPwd
        {
            get
            {
                return _UserPwd;
            }
            set
            {
                _UserPwd = value;
            }
        }
        private string _IPAddress;
        public string IPAddress
        {
            get
            {
                return _IPAddress;
            }
            set
            {
                _IPAddress = value;
            }
        }
        /// <summary>
        /// Starts at 0 until set, and the setter accepts any int, so values outside 0 to 65535 are
        /// not rejected here.
        /// </summary>
        private int _Port;
        public int Port
        {
            get
            {
                return _Port;
            }
            set
            {
                _Port = value;
            }
        }
    }
}
