namespace 服务器批量管理工具
{
    /// <summary>
    /// 启动密码（LiteDB 集合 opekkmkfsf，ID 为 1）
    /// </summary>
    public class BootPassword
    {
        public int ID { get; set; }
        /// <summary>
        /// Holds the text typed into the boot password box, unchanged.
        /// </summary>
        public string password { get; set; }
    }
}
