using System.Runtime.CompilerServices;

namespace 服务器批量管理工具
{
	public class Servicersurface
	{
		private int _ID;
		public int ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ID;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ID = value;
			}
		}
		private string _IP;
		public string IP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _IP;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_IP = value;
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
		private string _Remark;
		public string Remark
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Remark;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_Remark = value;
			}
		}
		private string _QQ;
		public string QQ
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _QQ;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_QQ = value;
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
		private string _UserPassword;
		public string UserPassword
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _UserPassword;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_UserPassword = value;
			}
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Servicersurface()
		{
		}
	}
}
