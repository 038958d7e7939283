/*
 * Checks that pressing a ribbon button sends its command parameter to the command line by
 * capturing standard output while the handler runs as the ribbon would run it.
 */
using System;
using System.IO;
using Autodesk.Windows;
using Xunit;

namespace ribbonProject
{
    /// <summary>
    /// 按钮的命令交给命令行
    /// </summary>
    public class AdskCommandHandlerTests
    {
        [Fact]
        public void PressedButtonSendsItsCommandToTheCommandLine()
        {
            //按 InstallTemplateMenu_first 的方式设置按钮
            RibbonButton button = new RibbonButton();
            // The trailing space stays in the expected text.
            button.CommandParameter = "_-VIEW _TOP" + " ";
            button.CommandHandler = new AdskCommandHandler();

            StringWriter commandLine = new StringWriter();
            TextWriter stdout = Console.Out;
            Console.SetOut(commandLine);
            try
            {
                //AutoCAD 的 Ribbon 按下按钮时以按钮调用 Execute
                button.CommandHandler.Execute(button);
            }
            finally
            {
                // Restoring output in finally keeps later tests writing to the console even if
                // Execute throws.
                Console.SetOut(stdout);
            }

            Assert.Equal("命令: _-VIEW _TOP " + Environment.NewLine, commandLine.ToString());
        }
    }
}
