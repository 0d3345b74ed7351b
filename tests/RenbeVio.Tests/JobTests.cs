/*
 * Drives the main window through each job a user does (starting, new projects, adding, editing,
 * deleting and reordering entries, dragging in the tree, choosing the default tab, saving,
 * opening, exporting, help and closing) and checks the tree, toolbar, list rows, title and stored
 * settings that result. Most tests start the window in this process and reach its members by name
 * through Ui; one runs the built program as its own Mono process. Tests that write files use a
 * folder from Ui.TempFolder.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Priritia.DesktopSearch.RenbeVio.Classes;
using Xunit;

namespace Priritia.DesktopSearch.RenbeVio.Tests
{
    /// <summary>
    /// One test for each job of the program, run through the main window.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void Start_ShowsTheDefaultEnglishLayout()
        {
            using (MainForm v_Form = Ui.Start())
            {
                // Only top-level entries are listed; Shopping's sub-entries Books and Music sit
                // under its node.
                Assert.Equal(new[] { "Web", "News", "Shopping" }, Ui.Tree(v_Form));
                // The toolbar shows three items ahead of the layout's own, so a layout entry's
                // index is its position plus three, as Items[3] for Web below.
                Assert.Equal(new[] { "Everything", "Files", "Email", "Web", "News", "Shopping" }, Ui.Toolbar(v_Form));
                // Shopping, a group with sub-entries, is expected to be a drop-down button.
                Assert.IsType<ToolStripDropDownButton>(Ui.Get<ToolStrip>(v_Form, "mainToolbar").Items[5]);
                Assert.Equal(new[] { "Web", "News", "Shopping" }, Ui.Rows(v_Form, "listViewDeskbar"));
                // A row is drawn with its icon (the placeholder's colour), a selected one on the form's colour.
                ListView v_Deskbar = Ui.Get<ListView>(v_Form, "listViewDeskbar");
                // OnDrawItem reads Selected from the item itself, not from the state passed in, so
                // the row is selected first.
                v_Deskbar.Items[1].Selected = true;
                Bitmap v_Drawn = new Bitmap(200, 16);
                // The image is drawn from x 2 and centred in the 16-pixel height, so the pixel at
                // (8, 8) falls inside a 16×16 icon.
                Ui.Call(v_Deskbar, "OnDrawItem", new DrawListViewItemEventArgs(Graphics.FromImage(v_Drawn), v_Deskbar.Items[1], new Rectangle(0, 0, 200, 16), 1, ListViewItemStates.Selected));
                Assert.Equal(Color.FromArgb(176, 196, 222).ToArgb(), v_Drawn.GetPixel(8, 8).ToArgb());
                // x 190 lies past the short caption, so only the selection background shows there.
                Assert.Equal(SystemColors.Control.ToArgb(), v_Drawn.GetPixel(190, 1).ToArgb());
                // The combo shows a category's caption, which is what Category.ToString returns.
                Assert.Equal("Web", Ui.Get<ComboBox>(v_Form, "cbDefaultCategory").Text);
            }
        }

        [Fact]
        public void Start_WithOpenArgument_OpensThatProject()
        {
            string v_Folder = Ui.TempFolder();
            string v_Project = Path.Combine(v_Folder, "project.xml");
            DesktopSearchConfig v_Config = new DesktopSearchConfig();
            v_Config.InitializeFromResources(eBrandingLanguage.French);
            // The project file is built and saved without any window, straight from
            // DesktopSearchConfig.
            v_Config.SaveProject().Save(v_Project);

            // The program runs in a home of its own, whose registry then holds the project's folder.
            ProcessStartInfo v_Start = new ProcessStartInfo("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "RenbeVio.exe") + "\" -o" + v_Project);
            // UseShellExecute must be false for EnvironmentVariables to reach the child process.
            v_Start.UseShellExecute = false;
            // Mono keeps the per-user registry as files under HOME, in .mono/registry, so the
            // child gets a registry of its own that the test reads as plain files.
            v_Start.EnvironmentVariables["HOME"] = v_Folder;
            using (Process v_Program = Process.Start(v_Start))
            {
                string v_Registry = Path.Combine(v_Folder, ".mono", "registry");
                bool v_Opened = false;
                // Polls every 200 ms for up to 150 tries, about 30 seconds, until some values.xml
                // in that registry mentions the project's folder.
                for (int i = 0; i < 150 && !v_Opened; i++)
                {
                    Thread.Sleep(200);
                    v_Opened = Directory.Exists(v_Registry) && Directory.GetFiles(v_Registry, "values.xml", SearchOption.AllDirectories)
                        .Any(v_File => File.ReadAllText(v_File).Contains(v_Folder));
                }
                // The program does not exit by itself, so it is killed before the assert, which
                // would otherwise leave it running on failure.
                v_Program.Kill();
                Assert.True(v_Opened);
            }
        }

        [Fact]
        public void NewProject_InFrench_RebuildsTheFrenchLayout()
        {
            using (MainForm v_Form = Ui.Start())
            {
                // A French project replaces the layout: News and Shopping come back with French
                // captions, while Web keeps its name.
                Ui.Click(v_Form, "menuItemNewProjectFra");
                Assert.Equal(new[] { "Web", "Actualités", "Achats" }, Ui.Tree(v_Form));
                // A fresh project is untitled and unchanged, so the title has no star.
                Assert.Equal("New project - Customization Kit", v_Form.Text);
            }
        }

        [Fact]
        public void AddTab_IntoTheSelectedGroup()
        {
            using (MainForm v_Form = Ui.Start())
            {
                // With a group selected, the new tab is added inside it rather than at top level.
                Ui.Select(v_Form, "Shopping");
                Ui.Click(v_Form, "lnkNewTab");
                Ui.Type(v_Form, "txtHomeURL", "https://games.example.com/");
                Ui.Type(v_Form, "txtToolbarImage", "games.ico");
                // A URL and an image alone don't enable Add while the name is empty.
                Assert.False(Ui.Enabled(v_Form, "btnAdd"));
                Ui.Type(v_Form, "txtName", "Games");
                Ui.Click(v_Form, "btnAdd");
                // The new tab goes after Shopping's existing Books and Music.
                Assert.Equal(new[] { "Books", "Music", "Games" }, Ui.Node(v_Form, "Shopping").Nodes.Cast<TreeNode>().Select(v_Node => v_Node.Text));
            }
        }

        [Fact]
        public void AddGroup_WithoutUrls()
        {
            using (MainForm v_Form = Ui.Start())
            {
                // A group needs no URLs; a name and an image are enough for Add.
                Ui.Click(v_Form, "lnkNewGroup");
                Ui.Type(v_Form, "txtName", "Travel");
                Ui.Type(v_Form, "txtToolbarImage", "travel.ico");
                Ui.Click(v_Form, "btnAdd");
                Assert.Equal(new[] { "Web", "News", "Shopping", "Travel" }, Ui.Tree(v_Form));
                // A new top-level group also gets a toolbar item.
                Assert.Contains("Travel", Ui.Toolbar(v_Form));
            }
        }

        [Fact]
        public void Edit_SaveStoresAndCancelRestores()
        {
            using (MainForm v_Form = Ui.Start())
            {
                Ui.Select(v_Form, "News");
                // Nothing is edited yet, so Save and Cancel start disabled.
                Assert.False(Ui.Enabled(v_Form, "btnSave"));
                Assert.False(Ui.Enabled(v_Form, "btnCancel"));
                Ui.Type(v_Form, "txtName", "Headlines");
                // One Save updates the tree, the toolbar and the deskbar together.
                Ui.Click(v_Form, "btnSave");
                Assert.Equal(new[] { "Web", "Headlines", "Shopping" }, Ui.Tree(v_Form));
                Assert.Contains("Headlines", Ui.Toolbar(v_Form));
                Assert.Contains("Headlines", Ui.Rows(v_Form, "listViewDeskbar"));

                Ui.Type(v_Form, "txtName", "Other");
                // Cancel drops the unsaved edit and puts back the last saved name, not the first
                // one.
                Ui.Click(v_Form, "btnCancel");
                Assert.Equal("Headlines", Ui.Get<TextBox>(v_Form, "txtName").Text);
            }
        }

        [Fact]
        public void Delete_RemovesTheSelectedEntry()
        {
            using (MainForm v_Form = Ui.Start())
            {
                Ui.Select(v_Form, "News");
                // Deleting removes the entry from the tree and from the toolbar.
                Ui.Click(v_Form, "btnDelete");
                Assert.Equal(new[] { "Web", "Shopping" }, Ui.Tree(v_Form));
                Assert.DoesNotContain("News", Ui.Toolbar(v_Form));
            }
        }

        [Fact]
        public void BrowseImage_FillsThePathAndShowsTheIcon()
        {
            string v_Folder = Ui.TempFolder();
            string v_Image = Path.Combine(v_Folder, "red.png");
            // A solid red 24×24 PNG lets one pixel show which icon the toolbar uses.
            using (Bitmap v_Red = new Bitmap(24, 24))
            {
                Graphics.FromImage(v_Red).Clear(Color.Red);
                v_Red.Save(v_Image, ImageFormat.Png);
            }
            using (MainForm v_Form = Ui.Start())
            {
                Ui.Select(v_Form, "Web");
                // The file dialog is answered OK with the image's path.
                Ui.Answer(DialogResult.OK, () => Ui.Click(v_Form, "btnBrowserToolbarImage"), v_Image);
                Assert.Equal(v_Image, Ui.Get<TextBox>(v_Form, "txtToolbarImage").Text);
                // Browsing stores the image's folder, not the file, as the IconPath setting.
                Assert.Equal(v_Folder, RegistryConfig.GetApplicationSetting("IconPath"));
                // The image reaches the toolbar only after Save.
                Ui.Click(v_Form, "btnSave");
                // Item 3 is Web, the first layout entry after the three leading items; (12, 12) is
                // the centre of the 24×24 image.
                Bitmap v_Shown = (Bitmap)Ui.Get<ToolStrip>(v_Form, "mainToolbar").Items[3].Image;
                Assert.Equal(Color.Red.ToArgb(), v_Shown.GetPixel(12, 12).ToArgb());
            }
        }

        [Fact]
        public void ToolbarOrder_MoveLeftAndResolution()
        {
            using (MainForm v_Form = Ui.Start())
            {
                // Clicking a toolbar item selects that entry for the move buttons.
                Ui.ClickToolbar(v_Form, "News");
                Ui.Click(v_Form, "btnMoveToolbarItemLeft");
                // News swaps places with Web, the entry before it; the three leading items stay
                // put.
                Assert.Equal(new[] { "Everything", "Files", "Email", "News", "Web", "Shopping" }, Ui.Toolbar(v_Form));
                Ui.Get<RadioButton>(v_Form, "rbtn800x600").Checked = true;
                Assert.Equal(580, Ui.Get<GroupBox>(v_Form, "gbVisibleArea").Width);
            }
        }

        [Fact]
        public void DeskbarOrder_MoveUp()
        {
            using (MainForm v_Form = Ui.Start())
            {
                // Row 1 is News; moving it up swaps it with Web.
                Ui.Get<ListView>(v_Form, "listViewDeskbar").Items[1].Selected = true;
                Ui.Click(v_Form, "btnMoveDeskbarItemUp");
                Assert.Equal(new[] { "News", "Web", "Shopping" }, Ui.Rows(v_Form, "listViewDeskbar"));
            }
        }

        [Fact]
        public void SubCategories_ListReorderAndClose()
        {
            using (MainForm v_Form = Ui.Start())
            {
                Ui.ClickToolbar(v_Form, "Shopping");
                // Clicking a group's toolbar item opens the panel of its sub-entries.
                Assert.True(Ui.Get<Panel>(v_Form, "subCategoriesPanel").Visible);
                // The group's own row comes first, then its sub-entries in order.
                Assert.Equal(new[] { "Shopping", "Books", "Music" }, Ui.Rows(v_Form, "listViewSubCategories"));
                Ui.Get<ListView>(v_Form, "listViewSubCategories").Items[2].Selected = true;
                // Moving Music, row 2, up swaps it with Books.
                Ui.Click(v_Form, "btnMoveToolbarSubItemUp");
                Assert.Equal(new[] { "Shopping", "Music", "Books" }, Ui.Rows(v_Form, "listViewSubCategories"));
                Ui.Click(v_Form, "closeSubCategoriesPanelIcon");
                Assert.False(Ui.Get<Panel>(v_Form, "subCategoriesPanel").Visible);
            }
        }

        [Fact]
        public void TreeDragDrop_IntoAnEntryAndOutAgain()
        {
            using (MainForm v_Form = Ui.Start())
            {
                // Dropping with add makes News a child of Web, so it leaves the top level.
                Ui.Drop(v_Form, "News", "Web", "add");
                Assert.Equal(new[] { "Web", "Shopping" }, Ui.Tree(v_Form));
                Assert.Equal("News", Ui.Node(v_Form, "Web").Nodes[0].Text);

                // Dropping with move puts News back at top level, after Shopping.
                Ui.Drop(v_Form, "News", "Shopping", "move");
                Assert.Equal(new[] { "Web", "Shopping", "News" }, Ui.Tree(v_Form));

                // A new tab not added yet is dropped nowhere.
                Ui.Click(v_Form, "lnkNewTab");
                TreeView v_Tree = Ui.Get<TreeView>(v_Form, "tabTreeView");
                // The cursor is placed over a real node, Web, so only the dragged node can make
                // the drop fail.
                Cursor.Position = v_Tree.PointToScreen(Ui.Node(v_Form, "Web").Bounds.Location + new Size(2, 2));
                Ui.Call(v_Form, "tabTreeView_DragOver", v_Tree, new DragEventArgs(new DataObject(Ui.Node(v_Form, "New tab")), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                // No drag-over state is set, so the tab not yet added can't be dropped.
                Assert.Null(Ui.Get<string>(v_Form, "m_DragOverState"));
            }
        }

        [Fact]
        public void DefaultTab_ChoosingAnotherEntryIsStored()
        {
            using (MainForm v_Form = Ui.Start())
            {
                ComboBox v_Default = Ui.Get<ComboBox>(v_Form, "cbDefaultCategory");
                v_Default.SelectedIndex = v_Default.FindStringExact("Email");
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // handler is called directly.
                Ui.Call(v_Form, "cbDefaultCategory_SelectionChangeCommited", v_Default, null);
                DesktopSearchConfig v_Config = Ui.Get<DesktopSearchConfig>(v_Form, "m_DesktopSearch");
                // The default is stored by id, EMAIL, in the DEFAULT attribute of CATEGORIES.
                Assert.Equal("EMAIL", v_Config.SaveProject().SelectSingleNode("/CONFIG/CATEGORIES/@DEFAULT").Value);
                // The star in the title marks unsaved changes.
                Assert.EndsWith("* - Customization Kit", v_Form.Text);
            }
        }

        [Fact]
        public void SaveAndOpen_RebuildTheLayoutInTheProjectsLanguage()
        {
            string v_Project = Path.Combine(Ui.TempFolder(), "french.xml");
            using (MainForm v_Form = Ui.Start())
            {
                Ui.Click(v_Form, "menuItemNewProjectFra");
                Ui.Select(v_Form, "Actualités");
                Ui.Click(v_Form, "btnDelete");
                Assert.EndsWith("* - Customization Kit", v_Form.Text);
                // Save As chose this path.
                Ui.Set(v_Form, "m_CurrentProjectPath", v_Project);
                // Save writes to the path set just above.
                Ui.Click(v_Form, "menuItemSave");
                // After saving the star is gone, but the title still reads New project.
                Assert.Equal("New project - Customization Kit", v_Form.Text);
            }
            using (MainForm v_Form = Ui.Start())
            {
                // A second window opening the file rebuilds the French layout, with Actualités
                // still deleted.
                Ui.Call(v_Form, "OpenProject", v_Project);
                Assert.Equal(new[] { "Web", "Achats" }, Ui.Tree(v_Form));
                // Once a project is opened, its file name takes the place of New project in the
                // title.
                Assert.Equal("french.xml - Customization Kit", v_Form.Text);
            }
        }

        [Fact]
        public void ExportToFolder_WritesUIConfigAndSaysSo()
        {
            string v_Folder = Ui.TempFolder();
            using (MainForm v_Form = Ui.Start())
            {
                // The folder dialog chose this folder.
                Assert.Equal(new[] { "Export" }, Ui.Answer(DialogResult.OK, () => Ui.Call(v_Form, "ExportProjectToFolder", v_Folder)));
                // Exporting to a folder that doesn't exist is expected to give Error instead of
                // Export.
                Assert.Equal(new[] { "Error" }, Ui.Answer(DialogResult.OK, () => Ui.Call(v_Form, "ExportProjectToFolder", v_Folder + "-missing")));
            }
            // The exported UIConfig.xml is checked after the window is gone and must hold the WEB
            // category.
            Assert.NotNull(new XmlDocument { InnerXml = File.ReadAllText(Path.Combine(v_Folder, "UIConfig.xml")) }.SelectSingleNode("/CONFIG/CATEGORIES/CATEGORY[@ID='WEB']"));
        }

        [Fact]
        public void ExportToInstalledProduct_UsesTheUserDataFolder()
        {
            string v_Folder = Ui.TempFolder();
            // The user data folder is read from a registry key under the current user.
            using (RegistryKey v_Key = Registry.CurrentUser.CreateSubKey(Constants.PriritiaLocalUserConfigKey))
            using (MainForm v_Form = Ui.Start())
            {
                // The value is set after the window starts, so the window must read it at export
                // time.
                v_Key.SetValue(Constants.PriritiaUserDataFolderKeyName, v_Folder);
                Assert.Equal(new[] { "Export" }, Ui.Answer(DialogResult.OK, () => Ui.Click(v_Form, "menuItemExportLocal")));
                // The export lands in the CustomConfigCache subfolder of the user data folder.
                Assert.True(File.Exists(Path.Combine(v_Folder, "CustomConfigCache", "UIConfig.xml")));

                v_Key.SetValue(Constants.PriritiaUserDataFolderKeyName, v_Folder + "-missing");
                // A user data folder that doesn't exist makes the export give Error.
                Assert.Equal(new[] { "Error" }, Ui.Answer(DialogResult.OK, () => Ui.Click(v_Form, "menuItemExportLocal")));
            }
        }

        [Fact]
        public void Help_ContentsOpensTheHelpFileAndAboutOpens()
        {
            // The desktop's opener is stood in for by a script that notes the file it is given.
            string v_Folder = Ui.TempFolder(), v_Opened = Path.Combine(v_Folder, "opened");
            // The script writes its first argument, the path it was asked to open, into the opened
            // file.
            File.WriteAllText(Path.Combine(v_Folder, "xdg-open"), "#!/bin/sh\nprintf %s \"$1\" > " + v_Opened + "\n");
            // The script must be executable to be run from PATH.
            Process.Start("chmod", "+x " + Path.Combine(v_Folder, "xdg-open")).WaitForExit();
            string v_Path = System.Environment.GetEnvironmentVariable("PATH");
            // Putting the folder first on PATH makes this script win over any installed opener.
            System.Environment.SetEnvironmentVariable("PATH", v_Folder + ":" + v_Path);
            using (MainForm v_Form = Ui.Start())
            {
                Ui.Click(v_Form, "menuItemHelpContents");
                // The opener runs as its own process, so the test waits up to 50 × 100 ms, 5
                // seconds, for its note.
                for (int i = 0; i < 50 && !File.Exists(v_Opened); i++)
                {
                    Thread.Sleep(100);
                }
                // PATH is put back before the asserts, so a failing assert can't leave it changed.
                System.Environment.SetEnvironmentVariable("PATH", v_Path);
                // Doubled slashes are collapsed so the path compares equal to Path.Combine's.
                string v_Help = File.ReadAllText(v_Opened).Replace("//", "/");
                Assert.Equal(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Help.chm"), v_Help);
                // The opened file must be the shipped help file, known by its leading signature.
                Assert.StartsWith("ITSF", File.ReadAllText(v_Help));

                // The About box's title is the assembly name, RenbeVio.
                Assert.Equal(new[] { "RenbeVio" }, Ui.Answer(DialogResult.OK, () => Ui.Click(v_Form, "menuItemAbout")));
            }
        }

        [Fact]
        public void Close_WithUnsavedChangesAsks()
        {
            using (MainForm v_Form = Ui.Start())
            {
                Ui.Select(v_Form, "News");
                Ui.Click(v_Form, "btnDelete");
                // Cancel in the unsaved-changes prompt keeps the window open.
                Assert.Equal(new[] { "Unsaved changes" }, Ui.Answer(DialogResult.Cancel, v_Form.Close));
                Assert.False(v_Form.IsDisposed);
                // No closes the window without saving, which disposes it.
                Ui.Answer(DialogResult.No, v_Form.Close);
                Assert.True(v_Form.IsDisposed);
            }
        }

        [Fact]
        public void Settings_AreReadBackAtTheNextStart()
        {
            string v_Folder = Ui.TempFolder();
            string v_Project = Path.Combine(v_Folder, "project.xml");
            using (MainForm v_Form = Ui.Start())
            {
                // Saving project info to a path, then opening it, records that path's folder.
                Ui.Call(v_Form, "SaveProjectInfo", v_Project);
                Ui.Call(v_Form, "OpenProject", v_Project);
            }
            using (MainForm v_Form = Ui.Start())
            {
                // The next window starts with the project's folder as its default.
                Assert.Equal(v_Folder, Ui.Get<string>(v_Form, "m_DefaultProjectFolder"));
            }
        }
    }
}
