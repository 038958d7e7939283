// AutoCAD 的替身(stand-in):Autodesk.AutoCAD.ApplicationServices 中 src/ 用到的部分
using System;

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>
    /// AutoCAD 应用程序
    /// </summary>
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }

    /// <summary>
    /// 已打开的图形
    /// </summary>
    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; } = new Document();
    }

    /// <summary>
    /// 图形
    /// </summary>
    public class Document
    {
        /// <summary>
        /// 把命令交给命令行:写到标准输出,如同 AutoCAD 命令行所显示
        /// </summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            Console.WriteLine("命令: " + command);
        }
    }
}
