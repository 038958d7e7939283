/*
 * Holds one button's description as five public string fields, each null until assigned.
 */
namespace ribbonProject
{
    /// <summary>
    /// 菜单文件中的一行:一个按钮
    /// </summary>
    public class TemplateStruct
    {
        public string className;
        public string name;
        public string cmd;
        public string icon;
        public string tips;
    }
}
