// AutoCAD 的替身(stand-in):Autodesk.Windows 中 src/ 用到的 Ribbon 类,只保存所给的值,不引用 WPF
using System.Collections.Generic;
using System.Windows.Input;

namespace Autodesk.Windows
{
    /// <summary>
    /// Ribbon 控件
    /// </summary>
    public class RibbonControl
    {
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
    }

    /// <summary>
    /// 选项卡
    /// </summary>
    public class RibbonTab
    {
        public string Title { get; set; }
        public string Id { get; set; }
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();
    }

    /// <summary>
    /// 面板
    /// </summary>
    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
    }

    /// <summary>
    /// 面板内容
    /// </summary>
    public class RibbonPanelSource
    {
        public string Title { get; set; }
        public List<RibbonItem> Items { get; } = new List<RibbonItem>();
    }

    /// <summary>
    /// 面板中的一项
    /// </summary>
    public class RibbonItem
    {
    }

    /// <summary>
    /// 换行
    /// </summary>
    public class RibbonRowBreak : RibbonItem
    {
    }

    /// <summary>
    /// 按钮
    /// </summary>
    public class RibbonButton : RibbonItem
    {
        public string Text { get; set; }
        public bool ShowText { get; set; }
        public bool ShowImage { get; set; }
        public object Image { get; set; }
        public string KeyTip { get; set; }
        public object CommandParameter { get; set; }
        public ICommand CommandHandler { get; set; }
    }
}
