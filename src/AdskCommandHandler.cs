/*
 * Ribbon command for buttons: Execute expects the pressed RibbonButton itself and sends its
 * CommandParameter, cast to string, to the active document's command line.
 */
using System;
using System.Windows.Input;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Windows;

namespace ribbonProject
{
    /// <summary>
    /// 按下按钮时,把按钮的命令交给当前图形的命令行
    /// </summary>
    public class AdskCommandHandler : ICommand
    {
        //按钮总是可用,此事件从不触发
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            RibbonButton button = parameter as RibbonButton;
            // Any other parameter, null included, does nothing.
            if (button == null)
                return;
            Application.DocumentManager.MdiActiveDocument.SendStringToExecute((string)button.CommandParameter, true, false, true);
        }
    }
}
