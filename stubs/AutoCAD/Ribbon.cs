// AutoCAD 的替身(stand-in):Autodesk.AutoCAD.Ribbon 中 src/ 用到的部分
using Autodesk.Windows;

namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>
    /// AutoCAD 显示的 Ribbon 面板集
    /// </summary>
    public class RibbonServices
    {
        public static RibbonPaletteSet RibbonPaletteSet { get; } = new RibbonPaletteSet();
    }

    /// <summary>
    /// Ribbon 面板集,从启动起就有其 Ribbon 控件
    /// </summary>
    public class RibbonPaletteSet
    {
        public RibbonControl RibbonControl { get; } = new RibbonControl();
    }
}
