// AutoCAD 的替身(stand-in):Autodesk.AutoCAD.Runtime 中 src/ 用到的部分
using System;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// 标记一个方法为 AutoCAD 命令
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        /// <summary>
        /// 用户在命令行输入的命令名
        /// </summary>
        public string GlobalName { get; private set; }
    }
}
