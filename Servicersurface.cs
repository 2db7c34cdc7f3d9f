/*
 * Holds one server record that pairs a numeric ID with address, port, note and login values; every
 * property simply reads or writes its own private field, without validation.
 */
namespace 服务器批量管理工具
{
	public class Servicersurface
	{
		/// <summary>
		/// Defaults to 0 when never assigned, and nothing in this class keeps IDs unique.
		/// </summary>
		private int _ID;
		public int ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}
		private string _IP;
		public string IP
		{
			get
			{
				return _IP;
			}
			set
			{
				_IP = value;
			}
		}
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
		private string _Remark;
		public string Remark
		{
			get
			{
				return _Remark;
			}
			set
			{
				_Remark = value;
			}
		}
		private string _QQ;
		public string QQ
		{
			get
			{
				return _QQ;
			}
			set
			{
				_QQ = value;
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
		private string _UserPassword;
		public string UserPassword
		{
			get
			{
				return _UserPassword;
			}
			set
			{
				_UserPassword = value;
			}
		}
	}
}
