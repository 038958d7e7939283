/*
 * Builds AutoCAD ribbon tabs, panels and command buttons, either from two comma-separated text
 * files beside the plug-in assembly or from fixed button sets written into the code. createRibbon
 * runs from the constructor and from the addMyRibbon command. It takes the application's
 * RibbonControl and reads menu.txt first, then tp.v, filing each line's button under a tab and a
 * panel named by the last '#'-separated part of its first two fields. Tabs and panels are looked
 * up by title before any are created, and an existing panel's items are cleared before it is
 * refilled, so a later file or a repeated run replaces that panel's buttons instead of adding to
 * them. Each button gets a command string as its CommandParameter and a new AdskCommandHandler.
 * RibbonRowBreak items then split the buttons into rows, and most panels use a row width of the
 * button count divided by three, rounded up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Windows;
using Autodesk.AutoCAD.Ribbon;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Reflection;
using System.IO;
using System.Windows.Controls;

namespace ribbonProject
{
    /// <summary>
    /// 在Ribbon中添加选项卡及面板菜单
    /// </summary>
    public class CAca5dRibbon
    {
        const string MY_TAB_ID = "KUOZHAN_3D_MODULEING";

        //构造函数
        public CAca5dRibbon()
        {
            // Because the constructor builds the ribbon, creating any instance sets it up. A
            // second build through the addMyRibbon command does not duplicate tabs or panels with
            // the same titles, because createRibbon's readers reuse them by title and empty panels
            // before refilling them.
            createRibbon();
        }

        /// <summary>
        /// Searches the control's tabs in order for an exact, case-sensitive Title match and
        /// returns the first one. It returns null when no tab has that title, and callers take null
        /// as the signal to create the tab. Built-in tabs are searched too, so a file line naming
        /// an existing tab adds panels to it.
        /// </summary>
        private RibbonTab findTab(RibbonControl ctr, string title)
        {
            foreach (RibbonTab tab in ctr.Tabs)
            {
                if (tab.Title == title)
                    return tab;
            }
            return null;
        }

        private string GetAssemblyPath()
        {
            string path = Assembly.GetExecutingAssembly().CodeBase;
            path = path.Substring(8, path.Length - 8);
            string[] strs = path.Split('/');
            string res = "";
            // Stopping one part short of the end drops the file name. Every kept part gets a '/'
            // after it, so any non-empty result ends with a separator, unlike the value GetPath
            // returns.
            for (int i = 0; i < strs.Length - 1; i++)
                res = res + strs[i] + "/";
            return res;
        }

        /// <summary>
        /// Reads menu.txt beside the assembly and builds tabs, panels and buttons with icons and
        /// key tips from it. A usable line has the fields tab,panel,label,command,icon,keytip. Only
        /// the part of the tab and panel fields after the last '#' is used as a title, so "a#Draw"
        /// and "Draw" end up on the same tab. Lines are first grouped in a two-level dictionary,
        /// keyed by tab title and then by panel title, so lines for one panel need not be next to
        /// each other. The groups are turned into ribbon items afterwards.
        /// </summary>
        private void InstallTemplateMenu_first(RibbonControl ribCntrl)
        {
            // dir ends in '/' and is used only for icon paths. GetPath returns a folder without a
            // trailing separator, which is why "/menu.txt" is appended with its own slash.
            string dir = GetAssemblyPath();
            string path = GetPath();
            path += "/menu.txt";
            // If menu.txt is missing, nothing is built from it, and createRibbon still goes on to
            // read tp.v.
            if (!File.Exists(path))
                return;
            // On .NET Framework, Encoding.Default is the system ANSI code page. Non-ASCII tab,
            // panel and button titles read correctly only when the file was saved in that code
            // page.
            string[] strLst = File.ReadAllLines(path, Encoding.Default);
            Dictionary<string, Dictionary<string, List<TemplateStruct>>> EditorCmds = new Dictionary<string, Dictionary<string, List<TemplateStruct>>>();
            foreach (string strofstr in strLst)
            {
                string datastr = strofstr.Trim();
                // Each line is trimmed, and a line shorter than 4 characters is skipped. This also
                // drops blank lines and lines made only of spaces.
                if (datastr.Length < 4)
                    continue;
                // A line whose first non-space character is a backslash is treated as a comment
                // and skipped.
                if (datastr[0] == ('\\'))
                    continue;
                // A line needs at least six comma-separated fields. With fewer, reading str[2] to
                // str[5] throws, and the catch in createRibbon silently ends all remaining menu
                // building, including tp.v. Nothing is quoted, so no field can contain a comma.
                string[] str = datastr.Split(',');

                string classname2 = str[0];
                string[] classname = classname2.Split('#');
                if (classname.Length == 0)
                    continue;

                // The tab title is the last '#' segment of field 0. For example, "Modeling#Tools"
                // gives "Tools", and a field with no '#' is used whole.
                classname2 = classname[classname.Length - 1];
                // The first line with a given tab title creates that tab's panel dictionary, and
                // later lines with the same title add to it.
                if (!EditorCmds.ContainsKey(classname2))
                    EditorCmds[classname2] = new Dictionary<string, List<TemplateStruct>>();

                string modelname2 = str[1];
                string[] modelname = modelname2.Split('#');
                if (modelname.Length == 0)
                    continue;

                // The panel title is likewise the last '#' segment of field 1, and panels are kept
                // separately under each tab.
                modelname2 = modelname[modelname.Length - 1];
                if (!EditorCmds[classname2].ContainsKey(modelname2))
                    EditorCmds[classname2][modelname2] = new List<TemplateStruct>();

                TemplateStruct template = new TemplateStruct();
                // className keeps the whole panel field, '#' parts included, while the grouping
                // key above keeps only its last segment.
                template.className = str[1];
                template.name = str[2];
                // Only the command is trimmed. The label, icon and key tip keep any spaces from
                // the file, so an icon field " cube.png" looks for a file whose name starts with a
                // space.
                template.cmd = str[3].Trim();
                template.icon = str[4];
                template.tips = str[5];
                EditorCmds[classname2][modelname2].Add(template);
            }
            foreach (KeyValuePair<string, Dictionary<string, List<TemplateStruct>>> item in EditorCmds)
            {
                string tabName = item.Key;
                // An existing tab with this title is reused, whether it came from an earlier run,
                // the other reader or the host application.
                RibbonTab addTab = findTab(ribCntrl, tabName);
                if (addTab == null)
                {
                    addTab = new RibbonTab();
                    addTab.Title = tabName;
                    // The Id is a fixed prefix plus the title, so the same title always gives the
                    // same Id.
                    addTab.Id = "asfasdf" + tabName;
                    ribCntrl.Tabs.Add(addTab);
                }
                foreach (KeyValuePair<string, List<TemplateStruct>> item2 in item.Value)
                {
                    string panelname = item2.Key;
                    List<TemplateStruct> GuidePros = item2.Value;
                    // The panel is found by its Source title. An existing panel keeps its place on
                    // the tab but loses all its items before it is refilled, so rerunning rebuilds
                    // the panel rather than appending a second copy of its buttons.
                    RibbonPanel ribPnl = findPanelObj(addTab, panelname);
                    RibbonPanelSource panel = null;
                    if (ribPnl != null)
                    {
                        panel = ribPnl.Source;
                        panel.Items.Clear();
                    }
                    else
                    {
                        panel = new RibbonPanelSource();
                        panel.Title = panelname;
                        ribPnl = new RibbonPanel();
                        ribPnl.Source = panel;
                        addTab.Panels.Add(ribPnl);
                    }
                    List<RibbonItem> items = new List<RibbonItem>();
                    foreach (TemplateStruct cmdpro in GuidePros)
                    {
                        RibbonButton button = new RibbonButton();
                        button.Text = cmdpro.name;
                        // One space is appended after the trimmed command, matching the trailing
                        // space on every hard-coded command string in this class.
                        button.CommandParameter = cmdpro.cmd + " ";
                        button.ShowText = true;
                        // dir ends in '/' and this adds a backslash, so the path mixes separators,
                        // as in "C:/plug/icon\cube.png". Windows file APIs accept both, and icons
                        // must sit in an "icon" folder next to the assembly.
                        string icValue = dir + "icon\\" + cmdpro.icon;
                        if (File.Exists(icValue))
                        {
                            // The absolute local path becomes a file URI, so BitmapImage loads the
                            // icon from disk. ShowImage is turned on only in this branch.
                            button.ShowImage = true; button.Image = new BitmapImage(new Uri(icValue));
                        }
                        else
                        {
                            // When the icon file does not exist, a space is added after the label
                            // and the image is hidden, so the button shows text only.
                            button.Text = button.Text + " ";
                            button.ShowImage = false;
                        }

                        // The sixth field becomes the KeyTip, the keyboard-access letters the
                        // ribbon shows for the button.
                        button.KeyTip = cmdpro.tips;
                        button.CommandHandler = new AdskCommandHandler();
                        items.Add(button);
                    }
                    // Three or fewer buttons get a row break after each one, which stacks them one
                    // per row. The width formula below would treat them differently: with 3
                    // buttons num is 1, its i>0 test skips index 0, and the rows would be [0,1]
                    // and [2].
                    if (items.Count <= 3)
                    {
                        for (int k = 0; k < items.Count; k++)
                        {
                            panel.Items.Add(items[k]);
                            panel.Items.Add(new RibbonRowBreak());
                        }
                    }
                    else
                    {
                        // The row width is the count divided by 3, rounded up. The fraction of
                        // count/3.0 is 0, 1/3 or 2/3, so adding 0.9 and truncating rounds up
                        // exactly the non-whole cases. For example, 7 buttons give 2.33+0.9=3.23,
                        // so num is 3, and 6 buttons give 2.0+0.9=2.9, so num is 2.
                        int num = (int)(items.Count / 3.0 + 0.9);
                        for (int k = 0; k < items.Count; k++)
                        {
                            panel.Items.Add(items[k]);
                            // A break follows every num-th button. With 7 buttons and num 3,
                            // breaks come after indices 2 and 5, giving rows of 3, 3 and 1. When
                            // the count is a multiple of num, a break also trails the last button.
                            if (k > 0 && (k + 1) % num == 0)
                            {
                                panel.Items.Add(new RibbonRowBreak());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads tp.v with the same six-field tab,panel,label,command,icon,keytip layout and the
        /// same two-level grouping as InstallTemplateMenu_first, but handles lines more plainly.
        /// Lines are not trimmed, only empty lines are skipped, a backslash does not mark a
        /// comment, and buttons show text only, with no icon or key tip. It runs after menu.txt has
        /// been read, so a tab and panel title pair found in both files ends up holding only tp.v's
        /// buttons.
        /// </summary>
        private void InstallTemplateMenu(RibbonControl ribCntrl)
        {
            string path = GetPath();
            path += "/tp.v";
            if (!File.Exists(path))
                return;
            string[] strLst = File.ReadAllLines(path, Encoding.Default);
            Dictionary< string, Dictionary<string, List<TemplateStruct>>> EditorCmds = new Dictionary<string, Dictionary<string, List<TemplateStruct>>>();
            foreach (string strofstr in strLst)
            {
                // Only a truly empty line is skipped. A line of spaces, or one with fewer than six
                // fields, throws at the field reads below, and createRibbon's catch then stops the
                // rest of this file.
                if (strofstr.Length == 0)
                    continue;
                string[] str = strofstr.Split(',');

                string classname2 = str[0];
                // The tab title is the part after the last '#' in field 0, the same rule as for
                // menu.txt, so both files address the same tabs.
                string[] classname=classname2.Split('#');
                if (classname.Length == 0)
                    continue;

                classname2 = classname[classname.Length - 1];
                if (!EditorCmds.ContainsKey(classname2))
                    EditorCmds[classname2] = new Dictionary<string, List<TemplateStruct>>();

                string modelname2 = str[1];
                string[] modelname = modelname2.Split('#');
                if (modelname.Length == 0)
                    continue;

                // The panel title is the last '#' segment of field 1, and it is grouped under the
                // tab chosen above.
                modelname2 = modelname[modelname.Length - 1];
                if (!EditorCmds[classname2].ContainsKey(modelname2))
                    EditorCmds[classname2][modelname2] = new List<TemplateStruct>();

                TemplateStruct template = new TemplateStruct();
                template.className = str[1];
                template.name = str[2];
                // The command is trimmed here and gets exactly one trailing space when its button
                // is built.
                template.cmd = str[3].Trim();
                
                template.icon = str[4];
                template.tips = str[5];
                EditorCmds[classname2][modelname2].Add(template);
            }

            foreach (KeyValuePair<string, Dictionary<string, List<TemplateStruct>>> item in EditorCmds)
            {
                string tabName = item.Key;
                // This uses the same find-or-create-by-title step as the menu.txt pass, so tabs
                // made there are found and reused here.
                RibbonTab addTab = findTab(ribCntrl, tabName);
                if (addTab == null)
                {
                    addTab = new RibbonTab();
                    addTab.Title = tabName;
                    addTab.Id = "asfasdf" + tabName;
                    ribCntrl.Tabs.Add(addTab);
                }
                foreach(KeyValuePair<string,List<TemplateStruct>> item2 in item.Value)
                {
                    string panelname =item2.Key;
                    List<TemplateStruct> GuidePros = item2.Value;
                    // An existing panel, including one just filled from menu.txt, is emptied
                    // before the buttons from tp.v are added.
                    RibbonPanel ribPnl = findPanelObj(addTab, panelname);
                    RibbonPanelSource panel = null;
                    if (ribPnl != null)
                    {
                        panel = ribPnl.Source;
                        panel.Items.Clear();
                    }
                    else
                    {
                        panel = new RibbonPanelSource();
                        panel.Title = panelname;
                        ribPnl = new RibbonPanel();
                        ribPnl.Source = panel;
                        addTab.Panels.Add(ribPnl);
                    }
                    List<RibbonItem> items = new List<RibbonItem>();
                    foreach (TemplateStruct cmdpro in GuidePros)
                    {
                        RibbonButton button = new RibbonButton();
                        button.Text = cmdpro.name;
                        button.CommandParameter = cmdpro.cmd + " ";
                        button.ShowText = true;
                        // Each button gets its own new AdskCommandHandler, as every button in this
                        // class does.
                        button.CommandHandler = new AdskCommandHandler();
                        items.Add(button);
                    }
                    // This reader has no special case for small panels. With 1 to 3 buttons num is
                    // 1, and because index 0 never gets a break, the first two buttons share a
                    // row: 2 buttons give 0.67+0.9=1.57, so num is 1, and a single break follows
                    // index 1.
                    int num = (int)(items.Count / 3.0 + 0.9);
                    for (int k = 0; k < items.Count; k++)
                    {
                        panel.Items.Add(items[k]);
                        // A group here always holds at least one button, because a list is only
                        // created for a line that then adds to it. num is therefore never 0 when
                        // this modulo runs.
                        if (k > 0 && (k + 1) % num == 0)
                        {
                            panel.Items.Add(new RibbonRowBreak());
                        }
                    }
                }
            }
        }





        /// <summary>
        /// Registers createRibbon as the AutoCAD command addMyRibbon, so the file-driven menus can
        /// be rebuilt on demand after menu.txt or tp.v is edited.
        /// </summary>
        [CommandMethod("addMyRibbon")]
        public void createRibbon()
        {
            // Every exception from either reader is swallowed. Tabs, panels and buttons added
            // before the failing line stay on the ribbon, later lines are skipped, and if menu.txt
            // fails then tp.v is not read at all.
            try
            {
                // Only the control is checked for null. If RibbonPaletteSet itself is null, the
                // property access throws and the catch below ends the call without any message.
                RibbonControl ribCntrl = RibbonServices.RibbonPaletteSet.RibbonControl;
                if (ribCntrl == null)
                    return;
                // menu.txt is read before tp.v. Where both files name the same tab and panel
                // titles, tp.v's contents replace menu.txt's.
                InstallTemplateMenu_first(ribCntrl);

                InstallTemplateMenu(ribCntrl);
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Appends one text-only button with the given label and command to the end of the panel's
        /// items, with a new AdskCommandHandler. Unlike the file readers it adds no trailing space
        /// and no row break, so the caller supplies both if they are wanted.
        /// </summary>
        private void AddCommand(string cmdName, string cmd, ref RibbonPanelSource panel)
        {
            RibbonButton button = new RibbonButton();
            button.Text = cmdName;
            button.CommandParameter = cmd;
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            panel.Items.Add(button);
        }


        //在tab For编辑部分添加菜单
        private void add_generate(RibbonTab ribTab)
        {
            // Builds a panel with two buttons. The new source is attached to the tab only when no
            // panel with this title exists yet. A row break follows each button, so the two stack
            // one per row.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "AutoCAD生成";
            // Panels are found by their Source title, so this string must equal the Title set just
            // above for the lookup to find a panel from an earlier call.
            RibbonPanel ribPnl = findPanelObj(ribTab, "AutoCAD生成");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            RibbonButton button = new RibbonButton();
            button.Text = "生成线框";
            button.CommandParameter = "cwire0 ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();

            RibbonButton button2 = new RibbonButton();
            button2.Text = "生成面";
            button2.CommandParameter = "cface1 ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();


            panel.Items.Add(button);
            panel.Items.Add(new RibbonRowBreak());
            panel.Items.Add(button2);
            panel.Items.Add(new RibbonRowBreak());
        }

        private void add_object(RibbonTab ribTab)
        {
            // Builds a panel of five fixed solid-primitive commands. It follows the same
            // find-or-attach pattern and uses the count/3 row rule.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "预制三维对象";
            RibbonPanel ribPnl = findPanelObj(ribTab, "预制三维对象");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonButton> items = new List<RibbonButton>();
            RibbonButton button = new RibbonButton();
            button.Text = "长方体";
            button.CommandParameter = "c_CFT ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);

            RibbonButton button2 = new RibbonButton();
            button2.Text = "圆柱体";
            button2.CommandParameter = "c_YZT ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();
            items.Add(button2);


            RibbonButton button3 = new RibbonButton();
            button3.Text = "圆锥体";
            button3.CommandParameter = "c_YZHUIT ";
            button3.ShowText = true;
            button3.CommandHandler = new AdskCommandHandler();
            items.Add(button3);

            RibbonButton button4 = new RibbonButton();
            button4.Text = "圆环";
            button4.CommandParameter = "c_YHT ";
            button4.ShowText = true;
            button4.CommandHandler = new AdskCommandHandler();
            items.Add(button4);

            RibbonButton button5 = new RibbonButton();
            button5.Text = "渐变段";
            button5.CommandParameter = "c_JBD ";
            button5.ShowText = true;
            button5.CommandHandler = new AdskCommandHandler();
            items.Add(button5);

            // With 5 buttons, 1.67+0.9=2.57, so num is 2. Breaks follow indices 1 and 3, giving
            // rows of 2, 2 and 1.
            int num = (int)(items.Count / 3.0 + 0.9);
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                if (i > 0 && (i + 1) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }

        private void add_solid(RibbonTab ribTab)
        {
            // Builds a panel of eight fixed modeling commands, covering face generation, extrude,
            // revolve, sweep, loft, trim, partial selection and STEP import.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "体建模";
            RibbonPanel ribPnl = findPanelObj(ribTab, "体建模");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonButton> items = new List<RibbonButton>();

            RibbonButton button = new RibbonButton();
            button.Text = "生成面";
            button.CommandParameter = "genfacecmd ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);

            RibbonButton button2 = new RibbonButton();
            button2.Text = "拉伸";
            button2.CommandParameter = "lst0 ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();
            items.Add(button2);


            RibbonButton button3 = new RibbonButton();
            button3.Text = "旋转体";
            button3.CommandParameter = "xzt0 ";
            button3.ShowText = true;
            button3.CommandHandler = new AdskCommandHandler();
            items.Add(button3);

            RibbonButton button4 = new RibbonButton();
            button4.Text = "扫略";
            button4.CommandParameter = "slt0 ";
            button4.ShowText = true;
            button4.CommandHandler = new AdskCommandHandler();
            items.Add(button4);

            RibbonButton button5 = new RibbonButton();
            button5.Text = "放样";
            button5.CommandParameter = "cLoft1 ";
            button5.ShowText = true;
            button5.CommandHandler = new AdskCommandHandler();
            items.Add(button5);

            RibbonButton button6 = new RibbonButton();
            button6.Text = "修剪";
            button6.CommandParameter = "xiuJian ";
            button6.ShowText = true;
            button6.CommandHandler = new AdskCommandHandler();
            items.Add(button6);

            RibbonButton button7 = new RibbonButton();
            button7.Text = "选择一部分";
            button7.CommandParameter = "slpt ";
            button7.ShowText = true;
            button7.CommandHandler = new AdskCommandHandler();
            items.Add(button7);


            RibbonButton button8 = new RibbonButton();
            button8.Text = "导入STEP文件";
            button8.CommandParameter = "importStep ";
            button8.ShowText = true;
            button8.CommandHandler = new AdskCommandHandler();
            items.Add(button8);

            // With 8 buttons, 2.67+0.9=3.57, so num is 3. Breaks follow indices 2 and 5, giving
            // rows of 3, 3 and 2.
            int num = (int)(items.Count / 3.0 + 0.9);
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                if (i > 0 && (i + 1) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }

        /// <summary>
        /// Returns the first panel on the tab whose Source Title equals title exactly, or null if
        /// none does. Source is read without a null check, so every panel on the tab must have one.
        /// Each panel created in this class is given its Source before it is added.
        /// </summary>
        private RibbonPanel findPanelObj(RibbonTab ribTab, string title)
        {
            foreach (RibbonPanel obj in ribTab.Panels)
            {
                if (obj.Source.Title == title)
                {
                    return obj;
                }
            }
            return null;
        }

        private void add_transform(RibbonTab ribTab)
        {
            // Builds a panel with four fixed spatial-transform commands: move, rotate, scale and
            // mirror.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "空间变换";
            RibbonPanel ribPnl = findPanelObj(ribTab, "空间变换");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonItem> items = new List<RibbonItem>();

            RibbonButton button = new RibbonButton();
            button.Text = "平移";
            button.CommandParameter = "pingyi ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);

            RibbonButton button2 = new RibbonButton();
            button2.Text = "旋转";
            button2.CommandParameter = "xuanZhuan ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();
            items.Add(button2);


            RibbonButton button3 = new RibbonButton();
            button3.Text = "缩放";
            button3.CommandParameter = "SuoFang ";
            button3.ShowText = true;
            button3.CommandHandler = new AdskCommandHandler();
            items.Add(button3);

            RibbonButton button4 = new RibbonButton();
            button4.Text = "镜像";
            button4.CommandParameter = "jingXiang ";
            button4.ShowText = true;
            button4.CommandHandler = new AdskCommandHandler();
            items.Add(button4);


            // With 4 buttons, 1.33+0.9=2.23, so num is 2. Breaks follow indices 1 and 3, giving
            // two rows of 2, with a break after the last button.
            int num = (int)(items.Count / 3.0 + 0.9);
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                if (i > 0 && (i + 1) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }

        private void add_boolean(RibbonTab ribTab)
        {
            // Builds a panel with a single boolean-operation button.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "布尔运算";
            RibbonPanel ribPnl = findPanelObj(ribTab, "布尔运算");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonItem> items = new List<RibbonItem>();

            RibbonButton button = new RibbonButton();
            button.Text = "布尔运算";
            button.CommandParameter = "buer ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);

            // With 1 button num is 1, but index 0 is excluded by the i>0 test, so no row break is
            // added.
            int num = (int)(items.Count / 3.0 + 0.9);
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                if (i > 0 && (i + 1) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }

        private void add_modify(RibbonTab ribTab)
        {
            // Builds a panel of four solid-editing commands: chamfer, fillet, draft and shell.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "三维对象修饰";
            RibbonPanel ribPnl = findPanelObj(ribTab, "三维对象修饰");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonItem> items = new List<RibbonItem>();

            RibbonButton button = new RibbonButton();
            button.Text = "倒角 ";
            button.CommandParameter = "daojiao ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);

            RibbonButton button2 = new RibbonButton();
            button2.Text = "圆角";
            button2.CommandParameter = "yuanjiao ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();
            items.Add(button2);


            RibbonButton button3 = new RibbonButton();
            button3.Text = "拔模";
            button3.CommandParameter = "bamo ";
            button3.ShowText = true;
            button3.CommandHandler = new AdskCommandHandler();
            items.Add(button3);

            RibbonButton button4 = new RibbonButton();
            button4.Text = "抽壳";
            button4.CommandParameter = "chouQiao ";
            button4.ShowText = true;
            button4.CommandHandler = new AdskCommandHandler();
            items.Add(button4);


            // The row width here is fixed at 3 instead of using the count rule. A break follows
            // index 2, giving rows of 3 and 1.
            int num = 3;
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                if (i > 0 && (i + 1) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }



        private void add_point(RibbonTab ribTab)
        {
            // Builds a panel of eleven point-creation commands, followed by one command for
            // setting an additional offset.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "AutoCAD扩展定点";
            RibbonPanel ribPnl = findPanelObj(ribTab, "AutoCAD扩展定点");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonItem> items = new List<RibbonItem>();

            RibbonButton button = new RibbonButton();
            button.Text = "独立点 ";
            button.CommandParameter = "dulidian ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);

            RibbonButton button2 = new RibbonButton();
            button2.Text = "参数点";
            button2.CommandParameter = "CPoint0 ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();
            items.Add(button2);


            RibbonButton button3 = new RibbonButton();
            button3.Text = "关联点";
            button3.CommandParameter = "CPoint1 ";
            button3.ShowText = true;
            button3.CommandHandler = new AdskCommandHandler();
            items.Add(button3);

            RibbonButton button4 = new RibbonButton();
            button4.Text = "等分点";
            button4.CommandParameter = "CPoint2 ";
            button4.ShowText = true;
            button4.CommandHandler = new AdskCommandHandler();
            items.Add(button4);

            RibbonButton button5 = new RibbonButton();
            button5.Text = "对称点";
            button5.CommandParameter = "duichengdian ";
            button5.ShowText = true;
            button5.CommandHandler = new AdskCommandHandler();
            items.Add(button5);

            RibbonButton button6 = new RibbonButton();
            button6.Text = "偏移点";
            button6.CommandParameter = "CPoint3 ";
            button6.ShowText = true;
            button6.CommandHandler = new AdskCommandHandler();
            items.Add(button6);

            RibbonButton button7 = new RibbonButton();
            button7.Text = "曲线上的点 ";
            button7.CommandParameter = "CPoint4 ";
            button7.ShowText = true;
            button7.CommandHandler = new AdskCommandHandler();
            items.Add(button7);

            RibbonButton button8 = new RibbonButton();
            button8.Text = "曲线交点";
            button8.CommandParameter = "CPoint5 ";
            button8.ShowText = true;
            button8.CommandHandler = new AdskCommandHandler();
            items.Add(button8);

            RibbonButton button9 = new RibbonButton();
            button9.Text = "最近点";
            button9.CommandParameter = "CPoint6 ";
            button9.ShowText = true;
            button9.CommandHandler = new AdskCommandHandler();
            items.Add(button9);

            RibbonButton button10 = new RibbonButton();
            button10.Text = "投影点";
            button10.CommandParameter = "CPoint7 ";
            button10.ShowText = true;
            button10.CommandHandler = new AdskCommandHandler();
            items.Add(button10);

            RibbonButton button11 = new RibbonButton();
            button11.Text = "设置附加偏移";
            button11.CommandParameter = "SPoint ";
            button11.ShowText = true;
            button11.CommandHandler = new AdskCommandHandler();
            items.Add(button11);

            // With 11 buttons, 3.67+0.9=4.57, so num is 4. Breaks follow indices 3 and 7, giving
            // rows of 4, 4 and 3.
            int num = (int)(items.Count / 3.0 + 0.9);
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                if (i > 0 && (i + 1) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }

        private void add_shademode(RibbonTab ribTab)
        {
            // Builds a panel with three visual-style buttons, each of which sends a SHADEMODE
            // command string.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "视觉样式";
            RibbonPanel ribPnl = findPanelObj(ribTab, "视觉样式");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonItem> items = new List<RibbonItem>();

            RibbonButton button = new RibbonButton();
            button.Text = "线框";
            button.CommandParameter = "shademode 2d ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);

            RibbonButton button2 = new RibbonButton();
            button2.Text = "三维";
            // The leading hyphen selects the command-line form of SHADEMODE, while the other two
            // buttons use the plain command name.
            button2.CommandParameter = "-shademode g ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();
            items.Add(button2);


            RibbonButton button3 = new RibbonButton();
            button3.Text = "三维消隐 ";
            button3.CommandParameter = "shademode h ";
            button3.ShowText = true;
            button3.CommandHandler = new AdskCommandHandler();
            items.Add(button3);


            // The row width is fixed at 2, and the test below uses i-1 instead of i+1.
            int num = 2;
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                // (i-1)%2 is 0 only at i=1 among the three indices, so the single break follows
                // the second button, giving rows [0,1] and [2].
                if (i > 0 && (i - 1) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }

        private void add_view(RibbonTab ribTab)
        {
            // Builds a panel of ten preset-view buttons plus one navigation-wheel button.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "AutoCAD视图";
            RibbonPanel ribPnl = findPanelObj(ribTab, "AutoCAD视图");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonItem> items = new List<RibbonItem>();

            RibbonButton button = new RibbonButton();
            button.Text = "俯视";
            // The leading underscore asks for the English command and option names, and the hyphen
            // asks for the command-line form of VIEW, so the preset is applied without opening a
            // dialog.
            button.CommandParameter = "_-VIEW _TOP ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);

            RibbonButton button2 = new RibbonButton();
            button2.Text = "仰视";
            button2.CommandParameter = "_-VIEW _BOTTOM ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();
            items.Add(button2);


            RibbonButton button3 = new RibbonButton();
            button3.Text = "左视";
            button3.CommandParameter = "_-VIEW _LEFT ";
            button3.ShowText = true;
            button3.CommandHandler = new AdskCommandHandler();
            items.Add(button3);

            RibbonButton button4 = new RibbonButton();
            button4.Text = "右视";
            button4.CommandParameter = "_-VIEW _RIGHT ";
            button4.ShowText = true;
            button4.CommandHandler = new AdskCommandHandler();
            items.Add(button4);

            RibbonButton button5 = new RibbonButton();
            button5.Text = "前视";
            button5.CommandParameter = "_-VIEW _FRONT ";
            button5.ShowText = true;
            button5.CommandHandler = new AdskCommandHandler();
            items.Add(button5);

            RibbonButton button6 = new RibbonButton();
            button6.Text = "后视";
            button6.CommandParameter = "_-VIEW _BACK ";
            button6.ShowText = true;
            button6.CommandHandler = new AdskCommandHandler();
            items.Add(button6);

            RibbonButton button7 = new RibbonButton();
            button7.Text = "西南轴测";
            button7.CommandParameter = "_-VIEW _SWISO ";
            button7.ShowText = true;
            button7.CommandHandler = new AdskCommandHandler();
            items.Add(button7);

            RibbonButton button8 = new RibbonButton();
            button8.Text = "东南轴测";
            button8.CommandParameter = "_-VIEW _SEISO ";
            button8.ShowText = true;
            button8.CommandHandler = new AdskCommandHandler();
            items.Add(button8);

            RibbonButton button9 = new RibbonButton();
            button9.Text = "东北轴测";
            button9.CommandParameter = "_-VIEW _NEISO ";
            button9.ShowText = true;
            button9.CommandHandler = new AdskCommandHandler();
            items.Add(button9);

            RibbonButton button10 = new RibbonButton();
            button10.Text = "西北轴测";
            button10.CommandParameter = "_-VIEW _NWISO ";
            button10.ShowText = true;
            button10.CommandHandler = new AdskCommandHandler();
            items.Add(button10);

            RibbonButton button11 = new RibbonButton();
            button11.Text = "全导航控制盘";
            // The command sets NAVSWHEELMODE to 2, then the apostrophe-prefixed _navswheel runs
            // transparently in the same string.
            button11.CommandParameter = "_navswheelmode 2 '_navswheel ";
            button11.ShowText = true;
            button11.CommandHandler = new AdskCommandHandler();
            items.Add(button11);

            // With 11 buttons, num is 4 (3.67+0.9=4.57). Breaks follow indices 3 and 7, giving
            // rows of 4, 4 and 3.
            int num = (int)(items.Count / 3.0 + 0.9);
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                if (i > 0 && (i + 1) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }



        private void add_group(RibbonTab ribTab)
        {
            // Builds a panel with a single button that sends the CreateGroup command.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "关联拷贝";
            RibbonPanel ribPnl = findPanelObj(ribTab, "关联拷贝");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonItem> items = new List<RibbonItem>();

            RibbonButton button = new RibbonButton();
            button.Text = "关联拷贝";
            button.CommandParameter = "CreateGroup ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);


            int num = (int)(items.Count / 3.0 + 0.9);
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                // This test uses i instead of i+1, so a break follows each non-zero index that is
                // a multiple of num. With one button and num 1, no break is added.
                if (i > 0 && (i) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }


        private void add_dixing(RibbonTab ribTab)
        {
            // Builds a panel of five terrain commands: load, clip, contour, section and
            // excavation.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "地形地质";
            RibbonPanel ribPnl = findPanelObj(ribTab, "地形地质");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonItem> items = new List<RibbonItem>();

            RibbonButton button = new RibbonButton();
            button.Text = "加载地形";
            button.CommandParameter = "jiaZaiDiXing ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);


            RibbonButton button2 = new RibbonButton();
            button2.Text = "裁剪地形";
            button2.CommandParameter = "caiDiXing ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();
            items.Add(button2);


            RibbonButton button3 = new RibbonButton();
            button3.Text = "等高线";
            button3.CommandParameter = "DengGaoXian ";
            button3.ShowText = true;
            button3.CommandHandler = new AdskCommandHandler();
            items.Add(button3);

            RibbonButton button4 = new RibbonButton();
            button4.Text = "地形剖切";
            button4.CommandParameter = "cutDiXing ";
            button4.ShowText = true;
            button4.CommandHandler = new AdskCommandHandler();
            items.Add(button4);

            RibbonButton button5 = new RibbonButton();
            button5.Text = "开挖运算";
            button5.CommandParameter = "KaiWa ";
            button5.ShowText = true;
            button5.CommandHandler = new AdskCommandHandler();
            items.Add(button5);

            int num = (int)(items.Count / 3.0 + 0.9);
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                // With 5 buttons num is 2, and the i%num test breaks after indices 2 and 4. This
                // gives rows of 3 and 2, with a break after the last button.
                if (i > 0 && (i) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }
        private void add_drawExt(RibbonTab ribTab)
        {
            // Builds a panel of eight drawing commands, covering edge extraction, lines, circles
            // by one, two and three points, polyline conversion and rule curves.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "AutoCAD绘图";
            RibbonPanel ribPnl = findPanelObj(ribTab, "AutoCAD绘图");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonItem> items = new List<RibbonItem>();

            RibbonButton button = new RibbonButton();
            button.Text = "提取边";
            button.CommandParameter = "ccurve ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);

            RibbonButton button2 = new RibbonButton();
            button2.Text = "直线";
            button2.CommandParameter = "CLine ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();
            items.Add(button2);

            RibbonButton button3 = new RibbonButton();
            button3.Text = "一点圆";
            button3.CommandParameter = "yidianyuan ";
            button3.ShowText = true;
            button3.CommandHandler = new AdskCommandHandler();
            items.Add(button3);


            RibbonButton button4 = new RibbonButton();
            button4.Text = "两点圆";
            button4.CommandParameter = "liangdianyuan ";
            button4.ShowText = true;
            button4.CommandHandler = new AdskCommandHandler();
            items.Add(button4);

            RibbonButton button5 = new RibbonButton();
            button5.Text = "三点圆";
            button5.CommandParameter = "sanDianYuan ";
            button5.ShowText = true;
            button5.CommandHandler = new AdskCommandHandler();
            items.Add(button5);

            RibbonButton button6 = new RibbonButton();
            button6.Text = "转多段线";
            button6.CommandParameter = "zhuanDDX ";
            button6.ShowText = true;
            button6.CommandHandler = new AdskCommandHandler();
            items.Add(button6);

            RibbonButton button7 = new RibbonButton();
            button7.Text = "法则曲线";
            button7.CommandParameter = "CreateRuleCurve ";
            button7.ShowText = true;
            button7.CommandHandler = new AdskCommandHandler();
            items.Add(button7);

            RibbonButton button8 = new RibbonButton();
            button8.Text = "修改法则曲线";
            button8.CommandParameter = "ModifyRuleCurve ";
            button8.ShowText = true;
            button8.CommandHandler = new AdskCommandHandler();
            items.Add(button8);

            // With 8 buttons, num is 3 (2.67+0.9=3.57). Breaks follow indices 2 and 5, giving rows
            // of 3, 3 and 2.
            int num = (int)(items.Count / 3.0 + 0.9);
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                if (i > 0 && (i + 1) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }



        private static string GetPath()
        {
            String codebase = Assembly.GetExecutingAssembly().CodeBase;
            int begin = 8;
            int end = codebase.LastIndexOf('/');
            return codebase.Substring(begin, end - begin);
        }

        /// <summary>
        /// Another tp.v reader, which puts panels straight onto a given tab instead of choosing
        /// tabs from the file. Here each line is read as five fields,
        /// group,label,command,icon,keytip, and lines are grouped by the whole first field. The
        /// panel title is the last '#' segment of that field. Two groups whose first fields differ
        /// but share a last segment map to one panel, and the later group clears the earlier
        /// group's buttons.
        /// </summary>
        private void InstallTemplateMenu(RibbonTab ribTab)
        {
            string path = GetPath();
            path += "/tp.v";
            if (!File.Exists(path))
                return;
            string[] strLst = File.ReadAllLines(path, Encoding.Default);

            Dictionary<string, List<TemplateStruct>> EditorCmds = new Dictionary<string, List<TemplateStruct>>();
            foreach (string strofstr in strLst)
            {
                // Blank lines are not skipped here. An empty line splits into a single field, so
                // str[1] throws, and every line needs at least five fields.
                string[] str = strofstr.Split(',');
                if (!EditorCmds.ContainsKey(str[0]))
                    EditorCmds[str[0]] = new List<TemplateStruct>();
                TemplateStruct template = new TemplateStruct();
                template.className = str[0];
                template.name = str[1];
                template.cmd = str[2].Trim();
                template.icon = str[3];
                template.tips = str[4];
                EditorCmds[str[0]].Add(template);
            }

            foreach (KeyValuePair<string, List<TemplateStruct>> item in EditorCmds)
            {
                // For example, a group key "Parts#Walls" gives the panel title "Walls".
                string[] panelName = item.Key.Split('#');
                if (panelName.Length == 0)
                    continue;
                string panelname = panelName[panelName.Length - 1];

                // Shows a modal WPF message box with each panel title, once per group, and
                // building pauses until it is dismissed.
                MessageBox.Show(panelname);

                List<TemplateStruct> GuidePros = item.Value;
                RibbonPanel ribPnl = findPanelObj(ribTab, panelname);
                RibbonPanelSource panel = null;
                if (ribPnl != null)
                {
                    panel = ribPnl.Source;
                    panel.Items.Clear();
                }
                else
                {
                    panel = new RibbonPanelSource();
                    panel.Title = panelname;
                    ribPnl = new RibbonPanel();
                    ribPnl.Source = panel;
                    ribTab.Panels.Add(ribPnl);
                }
                List<RibbonItem> items = new List<RibbonItem>();
                foreach (TemplateStruct cmdpro in GuidePros)
                {
                    // The button label is the part of the name field before the first '#', so
                    // "Box#note" shows as "Box". A name with no '#' is used whole.
                    string[] btname = cmdpro.name.Split('#');
                    if (btname.Length == 0)
                        continue;
                    RibbonButton button = new RibbonButton();
                    button.Text = btname[0];
                    button.CommandParameter = cmdpro.cmd + " ";
                    button.ShowText = true;
                    button.CommandHandler = new AdskCommandHandler();
                    items.Add(button);
                }
                // This uses the same count/3-rounded-up width and the same i>0 break test as the
                // other readers, with no small-panel special case.
                int num = (int)(items.Count / 3.0 + 0.9);
                for (int i = 0; i < items.Count; i++)
                {
                    panel.Items.Add(items[i]);
                    if (i > 0 && (i + 1) % num == 0)
                    {
                        panel.Items.Add(new RibbonRowBreak());
                    }
                }
            }
        }

        private void quDong_biaoZhu(RibbonTab ribTab)
        {
            // Builds a panel of sixteen annotation commands, covering sections, stations,
            // elevations, slopes and dimension alignment.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "体型标注";
            RibbonPanel ribPnl = findPanelObj(ribTab, "体型标注");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonItem> items = new List<RibbonItem>();

            RibbonButton button = new RibbonButton();
            button.Text = "剖面";
            button.CommandParameter = "cvs2 ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);


            RibbonButton button2 = new RibbonButton();
            button2.Text = "截面";
            button2.CommandParameter = "cvq2 ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();
            items.Add(button2);
            
            RibbonButton button3 = new RibbonButton();
            button3.Text = "钢筋剖面轮廓";
            button3.CommandParameter = "cvs ";
            button3.ShowText = true;
            button3.CommandHandler = new AdskCommandHandler();
            items.Add(button3);

            RibbonButton button4 = new RibbonButton();
            button4.Text = "钢筋截面轮廓";
            button4.CommandParameter = "cvq ";
            button4.ShowText = true;
            button4.CommandHandler = new AdskCommandHandler();
            items.Add(button4);

            RibbonButton button5 = new RibbonButton();
            button5.Text = "0桩号";
            button5.CommandParameter = "drw_zh0 ";
            button5.ShowText = true;
            button5.CommandHandler = new AdskCommandHandler();
            items.Add(button5);

            RibbonButton button6 = new RibbonButton();
            button6.Text = "桩号";
            button6.CommandParameter = "drw_zh1 ";
            button6.ShowText = true;
            button6.CommandHandler = new AdskCommandHandler();
            items.Add(button6);

            RibbonButton button7 = new RibbonButton();
            button7.Text = "高程";
            button7.CommandParameter = "drw_GaoCheng ";
            button7.ShowText = true;
            button7.CommandHandler = new AdskCommandHandler();
            items.Add(button7);

            RibbonButton button8 = new RibbonButton();
            button8.Text = "平面高程";
            button8.CommandParameter = "drw_pmgc ";
            button8.ShowText = true;
            button8.CommandHandler = new AdskCommandHandler();
            items.Add(button8);

            RibbonButton button9 = new RibbonButton();
            button9.Text = "对象名称标注";
            button9.CommandParameter = "Drw_do ";
            button9.ShowText = true;
            button9.CommandHandler = new AdskCommandHandler();
            items.Add(button9);

            RibbonButton button10 = new RibbonButton();
            button10.Text = "坡度标注";
            button10.CommandParameter = "drw_pd ";
            button10.ShowText = true;
            button10.CommandHandler = new AdskCommandHandler();
            items.Add(button10);

            RibbonButton button11 = new RibbonButton();
            button11.Text = "标注示坡";
            button11.CommandParameter = "drw_sp ";
            button11.ShowText = true;
            button11.CommandHandler = new AdskCommandHandler();
            items.Add(button11);

            RibbonButton button12 = new RibbonButton();
            button12.Text = "素线";
            button12.CommandParameter = "drw_sx ";
            button12.ShowText = true;
            button12.CommandHandler = new AdskCommandHandler();
            items.Add(button12);

            RibbonButton button13 = new RibbonButton();
            button13.Text = "对齐标注";
            button13.CommandParameter = "drw_duiQi ";
            button13.ShowText = true;
            button13.CommandHandler = new AdskCommandHandler();
            items.Add(button13);

            RibbonButton button14 = new RibbonButton();
            button14.Text = "线性标注";
            button14.CommandParameter = "drw_xx ";
            button14.ShowText = true;
            button14.CommandHandler = new AdskCommandHandler();
            items.Add(button14);

            RibbonButton button15 = new RibbonButton();
            button15.Text = "线性标注对齐";
            button15.CommandParameter = "DRW_dqDim ";
            button15.ShowText = true;
            button15.CommandHandler = new AdskCommandHandler();
            items.Add(button15);

            RibbonButton button16 = new RibbonButton();
            button16.Text = "增加线性标注对齐";
            button16.CommandParameter = "drw_ADDDim ";
            button16.ShowText = true;
            button16.CommandHandler = new AdskCommandHandler();
            items.Add(button16);




            // With 16 buttons, 5.33+0.9=6.23, so num is 6. Breaks follow indices 5 and 11, giving
            // rows of 6, 6 and 4.
            int num = (int)(items.Count / 3.0 + 0.9);
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                if (i > 0 && (i + 1) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }

        private void guanXianSheJi(RibbonTab ribTab)
        {
            // Creates this panel's source and attaches it when no panel has the title, but adds no
            // buttons, so the panel stays empty.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "管线建模";
            RibbonPanel ribPnl = findPanelObj(ribTab, "管线建模");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }
        }

        private void sanWeiPeiJing(RibbonTab ribTab)
        {
            // Builds a panel of ten reinforcement-placement commands, ending with one that updates
            // all reinforcement.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "三维配筋";
            RibbonPanel ribPnl = findPanelObj(ribTab, "三维配筋");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonItem> items = new List<RibbonItem>();

            RibbonButton button = new RibbonButton();
            button.Text = "投影面配筋";
            button.CommandParameter = "swpj ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);

            RibbonButton button2 = new RibbonButton();
            button2.Text = "剖切面纵向钢筋";
            button2.CommandParameter = "pqmzxpj ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();
            items.Add(button2);

            RibbonButton button3 = new RibbonButton();
            button3.Text = "剖切面横向钢筋";
            button3.CommandParameter = "pqmhxpj ";
            button3.ShowText = true;
            button3.CommandHandler = new AdskCommandHandler();
            items.Add(button3);

            RibbonButton button4 = new RibbonButton();
            button4.Text = "两点筋配筋";
            button4.CommandParameter = "mlldpj ";
            button4.ShowText = true;
            button4.CommandHandler = new AdskCommandHandler();
            items.Add(button4);

            RibbonButton button5 = new RibbonButton();
            button5.Text = "洞口加强筋";
            button5.CommandParameter = "dkjqj ";
            button5.ShowText = true;
            button5.CommandHandler = new AdskCommandHandler();
            items.Add(button5);

            RibbonButton button6 = new RibbonButton();
            button6.Text = "布置钢筋网片";
            button6.CommandParameter = "bzgjwp ";
            button6.ShowText = true;
            button6.CommandHandler = new AdskCommandHandler();
            items.Add(button6);

            RibbonButton button7 = new RibbonButton();
            button7.Text = "布置插筋";
            button7.CommandParameter = "bzgjcj ";
            button7.ShowText = true;
            button7.CommandHandler = new AdskCommandHandler();
            items.Add(button7);

            RibbonButton button8 = new RibbonButton();
            button8.Text = "布置螺旋筋";
            button8.CommandParameter = "bzgjls ";
            button8.ShowText = true;
            button8.CommandHandler = new AdskCommandHandler();
            items.Add(button8);

            RibbonButton button9 = new RibbonButton();
            button9.Text = "板阳角放射筋";
            button9.CommandParameter = "bzgjbyjfs ";
            button9.ShowText = true;
            button9.CommandHandler = new AdskCommandHandler();
            items.Add(button9);

            RibbonButton button10 = new RibbonButton();
            button10.Text = "更新所有钢筋";
            button10.CommandParameter = "gxgj ";
            button10.ShowText = true;
            button10.CommandHandler = new AdskCommandHandler();
            items.Add(button10);

            int num = (int)(items.Count / 3.0 + 0.9);
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                // With 10 buttons num is 4 (3.33+0.9=4.23), and the i%num test breaks after
                // indices 4 and 8, giving rows of 5, 4 and 1.
                if (i > 0 && (i) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }
        private void gongMingJianJiBen(RibbonTab ribTab)
        {
            // Builds a panel of six basic structural-member commands, covering beam, wall, slab,
            // column, wall opening and 3D member generation.
            RibbonPanelSource panel = new RibbonPanelSource();
            panel.Title = "基本构件";
            RibbonPanel ribPnl = findPanelObj(ribTab, "基本构件");
            if (ribPnl == null)
            {
                ribPnl = new RibbonPanel();
                ribPnl.Source = panel;
                ribTab.Panels.Add(ribPnl);
            }

            List<RibbonItem> items = new List<RibbonItem>();

            RibbonButton button = new RibbonButton();
            button.Text = "梁";
            button.CommandParameter = "cbean ";
            button.ShowText = true;
            button.CommandHandler = new AdskCommandHandler();
            items.Add(button);

            RibbonButton button2 = new RibbonButton();
            button2.Text = "墙";
            button2.CommandParameter = "cwall ";
            button2.ShowText = true;
            button2.CommandHandler = new AdskCommandHandler();
            items.Add(button2);

            RibbonButton button3 = new RibbonButton();
            button3.Text = "板";
            button3.CommandParameter = "cslab ";
            button3.ShowText = true;
            button3.CommandHandler = new AdskCommandHandler();
            items.Add(button3);

            RibbonButton button4 = new RibbonButton();
            button4.Text = "柱";
            button4.CommandParameter = "ccol ";
            button4.ShowText = true;
            button4.CommandHandler = new AdskCommandHandler();
            items.Add(button4);

            RibbonButton button5 = new RibbonButton();
            button5.Text = "墙上洞口";
            button5.CommandParameter = "wallhole ";
            button5.ShowText = true;
            button5.CommandHandler = new AdskCommandHandler();
            items.Add(button5);

            RibbonButton button6 = new RibbonButton();
            button6.Text = "生成三维构件";
            button6.CommandParameter = "barch ";
            button6.ShowText = true;
            button6.CommandHandler = new AdskCommandHandler();
            items.Add(button6);

            int num = (int)(items.Count / 3.0 + 0.9);
            for (int i = 0; i < items.Count; i++)
            {
                panel.Items.Add(items[i]);
                // With 6 buttons, 2.0+0.9=2.9, so num is 2. The i%num test breaks after indices 2
                // and 4, giving rows of 3, 2 and 1.
                if (i > 0 && (i) % num == 0)
                {
                    panel.Items.Add(new RibbonRowBreak());
                }
            }
        }
    }

}
