/*
 * Holds one software entry's settings as plain settable properties, three strings and one integer,
 * with no logic.
 */
using System;

namespace softwareUpdate.Models
{
    /// <summary>
    /// 软件配置信息
    /// </summary>
    public class SofwareConfig
    {
        public string Guid { get; set; }
        public string Name { get; set; }
        public string Virsion { get; set; }
        public int UpdateWay { get; set; }
    }
}
