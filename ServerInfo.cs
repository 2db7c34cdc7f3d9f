using System.Runtime.CompilerServices;

namespace 服务器批量管理工具
{
    public class ServerInfo
    {
        private string _Remarks;
        public string Remarks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Remarks;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Remarks = value;
            }
        }
        private string _UserName;
        public string UserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _UserName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _UserName = value;
            }
        }
        private string _UserPwd;
        public string UserPwd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _UserPwd;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _UserPwd = value;
            }
        }
        private string _IPAddress;
        public string IPAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _IPAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _IPAddress = value;
            }
        }
        private int _Port;
        public int Port
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Port;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Port = value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServerInfo()
        {
        }
    }
}
