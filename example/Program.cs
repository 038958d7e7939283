/*
 * Finds each public method in the assembly of CAca5dRibbon that carries a command attribute named
 * addMyRibbon, creates its declaring type and invokes it, then walks the ribbon control's tabs,
 * panels and buttons. For each button it prints the text and command parameter, and runs its
 * handler if the trimmed text appears among the arguments. The command must run first, because the
 * printout shows only the tabs it added.
 */
using System;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Windows;

namespace ribbonProject
{
    /// <summary>
    /// 代替 AutoCAD:运行 addMyRibbon,打印 Ribbon,按下参数中给出的按钮
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            //如同用户在 AutoCAD 中输入 addMyRibbon:找到该命令的方法,创建其类并调用
            foreach (Type type in typeof(CAca5dRibbon).Assembly.GetTypes())
            {
                foreach (MethodInfo method in type.GetMethods())
                {
                    // Methods without the attribute give null and are skipped.
                    CommandMethodAttribute command = method.GetCustomAttribute<CommandMethodAttribute>();
                    if (command != null && command.GlobalName == "addMyRibbon")
                        method.Invoke(Activator.CreateInstance(type), null);
                }
            }

            //打印 Ribbon;如同 AutoCAD 的 Ribbon,按下参数中给出的按钮时以按钮调用其 CommandHandler
            RibbonControl ribCntrl = RibbonServices.RibbonPaletteSet.RibbonControl;
            Console.WriteLine("选项卡: " + ribCntrl.Tabs.Count);
            foreach (RibbonTab tab in ribCntrl.Tabs)
            {
                Console.WriteLine(tab.Title);
                foreach (RibbonPanel panel in tab.Panels)
                {
                    Console.WriteLine("  " + panel.Source.Title);
                    // OfType drops row breaks and any other non-button items.
                    foreach (RibbonButton button in panel.Source.Items.OfType<RibbonButton>())
                    {
                        Console.WriteLine("    " + button.Text + " -> " + button.CommandParameter);
                        // The button itself is the handler's parameter, since AdskCommandHandler
                        // reads its CommandParameter.
                        if (args.Contains(button.Text.Trim()))
                            button.CommandHandler.Execute(button);
                    }
                }
            }
        }
    }
}
