using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using Hnc.Controls.Model;

namespace Hcl
{
    /// <summary>
    /// 文件对话框的设置。作为结构体按值复制，但 filesInfo 列表仍是同一个引用，可能为 null。
    /// </summary>
    public struct FileGuideInfo
    {
        /// <summary>
        /// 以保存或者打开的方式
        /// </summary>
        public bool save;
        /// <summary>
        /// 文件类型
        /// </summary>
        public string type;
        /// <summary>
        /// 初始文件夹
        /// </summary>
        public string path;
        /// <summary>
        /// 打开文件说明
        /// </summary>
        public string explain;
        /// <summary>
        /// 文件筛选信息
        /// </summary>
        public List<string> filesInfo;
    }
}
