/*
 * Holds the connection settings stored as one LiteDB document with Id 1. `Heght` and `Width` hold
 * the custom window size.
 */
namespace 服务器批量管理工具.Models
{
    /// <summary>
    /// 连接设置（LiteDB 集合 SqlConfig，Id 为 1）
    /// </summary>
    public class SqlConfig
    {
        public int Id { get; set; }
        public bool IsRedirectDrives { get; set; }
        public bool IsMaxOpen { get; set; }
        public bool IsSystemOpen { get; set; }
        public int Heght { get; set; }
        public int Width { get; set; }
    }
}
