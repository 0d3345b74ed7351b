/*
 * Exercises the category model and the main window as xUnit facts. They cover ordering and moving
 * entries in Categories, parsing a config document, recording changes in a project log that must
 * survive save and reopen, exporting UIConfig.xml, and the behaviour of the editor and of Open.
 * Most facts build a DesktopSearchConfig from built-in resources with Config, change it, and check
 * the result after Reopen, which round-trips the project through its saved XML. Layout renders the
 * toolbar as one string so that a whole tree can be compared in one assertion. The window facts
 * drive MainForm through the Ui helpers.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Priritia.DesktopSearch.RenbeVio.Classes;
using Xunit;

namespace Priritia.DesktopSearch.RenbeVio.Tests
{
    /// <summary>
    /// The rules the jobs rest on: orders, parsing, the change log, the export and the editor's
    /// validation.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void Categories_RepairMoveAndAddKeepOrders()
        {
            Categories v_List = new Categories();
            // The ties are deliberate. A and B share toolbar order 5, B and C share deskbar order
            // 1, and H is hidden from the toolbar, so the expected strings show how ties and
            // hidden entries are ordered.
            Category v_A = Entry("A", 5, 5), v_B = Entry("B", 5, 1), v_C = Entry("C", 2, 1), v_Hidden = Entry("H", 3, 3);
            v_Hidden.DisplayInToolbar = false;
            foreach (Category v_Category in new[] { v_A, v_B, v_C, v_Hidden })
            {
                v_List.Add(v_Category, false);
            }
            v_List.FixBrokenOrders();
            // C (order 2) comes first, then A and B (both 5) in the order they were added. H is
            // absent because DisplayInToolbar is false.
            Assert.Equal("CAB", Ids(v_List.GetOrderedFENVAVELToolbarCategories()));
            // The deskbar keeps H. B and C (both 1) come in insertion order, then H (3), then A
            // (5).
            Assert.Equal("BCHA", Ids(v_List.GetOrderedDeskbarCategories()));

            Category v_D = Entry("D", 0, 0);
            // D carries orders 0 and 0, yet with the second argument true it is expected last in
            // both lists, not first.
            v_List.Add(v_D, true);
            Assert.Equal("CABD", Ids(v_List.GetOrderedFENVAVELToolbarCategories()));
            Assert.Equal("BCHAD", Ids(v_List.GetOrderedDeskbarCategories()));

            // Moving the first entry up, the last entry down, or an unknown id returns false and
            // leaves the order as it was.
            Assert.False(v_List.MoveCategoryUp("C", eLocation.FENVAVELToolbar));
            Assert.False(v_List.MoveCategoryDown("D", eLocation.FENVAVELToolbar));
            Assert.False(v_List.MoveCategoryUp("X", eLocation.FENVAVELToolbar));
            // Moving C down swaps it with A on the toolbar only, and the deskbar order checked
            // next is unchanged.
            Assert.True(v_List.MoveCategoryDown("C", eLocation.FENVAVELToolbar));
            Assert.Equal("ACBD", Ids(v_List.GetOrderedFENVAVELToolbarCategories()));
            Assert.Equal("BCHAD", Ids(v_List.GetOrderedDeskbarCategories()));
        }

        [Fact]
        public void Parser_TypesDeletedEntriesAndDefault()
        {
            XmlDocument v_Document = new XmlDocument();
            // Four cases in one document: an unknown TYPE, a missing TYPE, an entry marked DELETED
            // and an entry with no ID.
            v_Document.LoadXml("<CONFIG><CATEGORIES DEFAULT='B'><CATEGORY ID='A' TYPE='Unknown'/><CATEGORY ID='B'/>"
                + "<CATEGORY ID='C' ACTION='DELETED'/><CATEGORY TYPE='InternalBrowser'/></CATEGORIES></CONFIG>");
            Categories v_List = new Parser().LoadXml(v_Document);
            // Only A and B remain, because the DELETED entry and the entry without an ID are both
            // left out.
            Assert.Equal("AB", Ids(v_List));
            // An unrecognised TYPE value is read as ExternalBrowser, while a missing TYPE stays
            // Undefined.
            Assert.Equal(eCategoryType.ExternalBrowser, v_List.ItemById("A").CategoryType);
            Assert.Equal(eCategoryType.Undefined, v_List.ItemById("B").CategoryType);
            Assert.Equal("B", v_List.Default);
        }

        [Fact]
        public void ChangeLog_SurvivesSaveAndReopenWithoutPilingUp()
        {
            DesktopSearchConfig v_Config = Config(eBrandingLanguage.English);
            // Each kind of change is made on the tree and then recorded with the matching Set
            // call: an added custom entry, a renamed default entry, a removed default entry and a
            // reordered pair of children.
            Category v_Added = new Category { CategoryId = v_Config.GenerateUniqueId(), Caption = "Maps", CategoryType = eCategoryType.InternalBrowser, DisplayInToolbar = true, DisplayInDeskbar = true };
            v_Config.Categories.Add(v_Added, true);
            v_Config.SetCategoryAdded(v_Added);
            Category v_Web = v_Config.GetCategoryById("WEB");
            v_Web.Caption = "Search";
            v_Config.SetCategoryUpdated(v_Web);
            Category v_News = v_Config.GetCategoryById("NEWS");
            v_Config.Categories.RemoveAt(v_Config.Categories.ItemIndex(v_News));
            v_Config.SetCategoryRemoved(v_News);
            Category v_Shopping = v_Config.GetCategoryById("SHOPPING");
            v_Shopping.Categories.MoveCategoryDown("BOOKS", eLocation.FENVAVELToolbar);
            v_Config.SetOrderChanged(v_Shopping.Categories, eLocation.FENVAVELToolbar);

            DesktopSearchConfig v_Reopened = Reopen(v_Config);
            string v_Layout = Layout(v_Reopened);
            // In the expected string WEB shows its new caption, NEWS is gone, BOOKS follows MUSIC
            // inside SHOPPING, and the added entry comes last, shown by its caption Maps because
            // its id has the custom prefix.
            Assert.Equal("ALL FILES EMAIL WEB:Search SHOPPING(MUSIC BOOKS) Maps", v_Layout);

            // A second round trip must give the same layout and the same saved XML text, so
            // replaying the log must not add duplicate records each time.
            DesktopSearchConfig v_Again = Reopen(v_Reopened);
            Assert.Equal(v_Layout, Layout(v_Again));
            Assert.Equal(v_Reopened.SaveProject().OuterXml, v_Again.SaveProject().OuterXml);


            // A default child deleted after reopening stays deleted.
            DesktopSearchConfig v_Fresh = Reopen(Config(eBrandingLanguage.English));
            // BOOKS is a default child of SHOPPING. Deleting it after a reopen checks that a
            // deletion inside a nested entry is replayed on the next open.
            Category v_Books = v_Fresh.GetCategoryById("BOOKS");
            v_Books.ParentCategory.Categories.RemoveAt(v_Books.ParentCategory.Categories.ItemIndex(v_Books));
            v_Fresh.SetCategoryRemoved(v_Books);
            Assert.Equal("ALL FILES EMAIL WEB NEWS SHOPPING(MUSIC)", Layout(Reopen(v_Fresh)));
        }

        [Fact]
        public void ChangeLog_KeepsATabDraggedIntoAnotherEntryAndOut()
        {
            using (MainForm v_Form = Ui.Start())
            {
                // With the "add" state NEWS becomes a child of WEB. Dropped on Shopping with
                // "move", it is expected back at the top level after SHOPPING.
                Ui.Drop(v_Form, "News", "Web", "add");
                // The form's m_DesktopSearch config is reopened, so the check covers what the log
                // recorded and not only the live tree. WEB shows :Web because it now has children.
                Assert.Equal("ALL FILES EMAIL WEB:Web(NEWS) SHOPPING(BOOKS MUSIC)", Layout(Reopen(Ui.Get<DesktopSearchConfig>(v_Form, "m_DesktopSearch"))));
                Ui.Drop(v_Form, "News", "Shopping", "move");
                Assert.Equal("ALL FILES EMAIL WEB SHOPPING(BOOKS MUSIC) NEWS", Layout(Reopen(Ui.Get<DesktopSearchConfig>(v_Form, "m_DesktopSearch"))));
            }
        }

        [Fact]
        public void ChangeLog_FilesEachEntryUnderItsParent()
        {
            // Works on the Project log directly, so each XPath check sees exactly where a record
            // was filed.
            Project v_Project = new Project(eProjectSourceLocation.FromDefaultConfig, eBrandingLanguage.English);
            XmlDocument v_Log = v_Project.ProjectXml;

            // A default entry deleted before the log holds it is recorded at the root.
            v_Project.RemoveCategory(new Category { CategoryId = "NEWS", PriritiaCategory = true });
            Assert.NotNull(v_Log.SelectSingleNode("/CONFIG/CATEGORIES/CATEGORY[@ID='NEWS'][@ACTION='DELETED']"));

            // A tab moved into an entry that the log does not hold yet goes into a stub of it.
            Category v_Tab = new Category { CategoryId = "CUSTOMWEB_1", Caption = "Maps" };
            // The first call, with true, records the tab as new. The second call, after its parent
            // is set to SHOPPING, must file it under a SHOPPING node made for it.
            v_Project.UpdateCustomCategory(v_Tab, true);
            // The parent is a bare Category with only an id, and that is enough for the log to
            // place the tab under it.
            v_Tab.ParentCategory = new Category { CategoryId = "SHOPPING" };
            v_Project.UpdateCustomCategory(v_Tab, false);
            Assert.NotNull(v_Log.SelectSingleNode("/CONFIG/CATEGORIES/CATEGORY[@ID='SHOPPING']/CATEGORIES/CATEGORY[@ID='CUSTOMWEB_1']"));

            // The order of a nested entry's children is written under that entry, not under a new stub.
            Category v_Child = new Category { CategoryId = "CUSTOMWEB_2", Caption = "Roads", ParentCategory = v_Tab };
            v_Tab.Categories.Add(v_Child, true);
            v_Project.UpdateCustomCategory(v_Child, true);
            v_Project.SetOrder(v_Tab.Categories, eLocation.Deskbar);
            // Exactly one CUSTOMWEB_1 node may exist anywhere in the log, so SetOrder on the tab's
            // children must reuse the node already under SHOPPING.
            Assert.Equal(1, v_Log.SelectNodes("//CATEGORY[@ID='CUSTOMWEB_1']").Count);
        }

        [Fact]
        public void Export_EncodesTextDropsMarkersAndCopiesIcons()
        {
            // The source image and the export get separate temporary folders, so the copied icon
            // cannot be the original file.
            string v_Folder = Ui.TempFolder(), v_Output = Ui.TempFolder();
            string v_Image = Path.Combine(v_Folder, "cafe.png");
            // A blank 16x16 PNG is enough, since only its file name and its copy are checked.
            new Bitmap(16, 16).Save(v_Image, ImageFormat.Png);
            // French resources give default captions with non-ASCII letters, such as the news
            // caption checked below.
            DesktopSearchConfig v_Config = Config(eBrandingLanguage.French);
            Category v_Added = new Category { CategoryId = v_Config.GenerateUniqueId(), Caption = "Café", HomeUrl = "https://example.com/é" };
            v_Added.ToolbarImage.PathType = ePathType.Absolute;
            v_Added.ToolbarImage.ImagePath = v_Image;
            v_Config.Categories.Add(v_Added, true);
            v_Config.SetCategoryAdded(v_Added);
            // WEB is marked updated without any edit, to check that its exported element carries
            // TYPE but no ACTION.
            v_Config.SetCategoryUpdated(v_Config.GetCategoryById("WEB"));

            Assert.True(v_Config.Export(v_Output));
            string v_Text = File.ReadAllText(Path.Combine(v_Output, "UIConfig.xml"));
            // Non-ASCII characters are written as four-digit decimal references. é is U+00E9,
            // which is 233, so it appears as &#0233; in captions and in attribute values alike.
            Assert.Contains("<CAPTION>Actualit&#0233;s</CAPTION>", v_Text);
            Assert.Contains("<CAPTION>Caf&#0233;</CAPTION>", v_Text);
            Assert.Contains("VALUE=\"https://example.com/&#0233;\"", v_Text);
            // ACTION markers belong to the project log and must not reach the export.
            Assert.DoesNotContain("ACTION", v_Text);
            Assert.Contains("<CATEGORY ID=\"WEB\" TYPE=\"InternalBrowser\">", v_Text);
            // The icon is referred to by file name alone, and the file itself is copied next to
            // UIConfig.xml.
            Assert.Contains("<CUSTOMCONFIGCACHEFILENAME VALUE=\"cafe.png\" />", v_Text);
            Assert.True(File.Exists(Path.Combine(v_Output, "cafe.png")));
        }

        [Fact]
        public void Editor_EnablesAddSaveAndCancelOnlyForAValidChange()
        {
            using (MainForm v_Form = Ui.Start())
            {
                // A new tab with a name and an image but no home URL keeps Add disabled. Typing
                // the URL enables it.
                Ui.Click(v_Form, "lnkNewTab");
                Ui.Type(v_Form, "txtName", "Maps");
                Ui.Type(v_Form, "txtToolbarImage", "maps.ico");
                Assert.False(Ui.Enabled(v_Form, "btnAdd"));
                Ui.Type(v_Form, "txtHomeURL", "https://maps.example.com/");
                Assert.True(Ui.Enabled(v_Form, "btnAdd"));

                // A group loaded with no URLs is not a change.
                string v_Project = Path.Combine(Ui.TempFolder(), "group.xml");
                // The project file holds one custom ExternalBrowser entry with a caption and an
                // icon but no URL elements. It is opened through the form's private OpenProject.
                File.WriteAllText(v_Project, "<CONFIG LANGUAGE='English'><CATEGORIES><CATEGORY ID='CUSTOMWEB_1' ACTION='ADDED' TYPE='ExternalBrowser'>"
                    + "<CAPTION>Travel</CAPTION><STREAM NAME='ICON'><BRANDINGNAME VALUE='web.ico'/></STREAM></CATEGORY></CATEGORIES></CONFIG>");
                Ui.Call(v_Form, "OpenProject", v_Project);
                Ui.Select(v_Form, "Travel");
                // Selecting the loaded entry must not count as an edit, so Save and Cancel stay
                // off. Clearing the name is an edit but not a valid one, so Save stays off.
                Assert.False(Ui.Enabled(v_Form, "btnSave"));
                Assert.False(Ui.Enabled(v_Form, "btnCancel"));
                Ui.Type(v_Form, "txtName", "");
                Assert.False(Ui.Enabled(v_Form, "btnSave"));

                Ui.Select(v_Form, "Web");
                // Changing the type of the default Web entry is a valid change and enables both
                // buttons.
                Ui.Get<ComboBox>(v_Form, "cbCategoryType").SelectedIndex = 0;
                Assert.True(Ui.Enabled(v_Form, "btnSave"));
                Assert.True(Ui.Enabled(v_Form, "btnCancel"));
            }
        }

        [Fact]
        public void Open_AsksForAnotherVersionAndSurvivesABrokenFile()
        {
            string v_Folder = Ui.TempFolder();
            // Three inputs: a project stamped VERSION 1, a project with its CATEGORIES element
            // removed, and a file that is not XML.
            string v_Older = Path.Combine(v_Folder, "older.xml"), v_Bare = Path.Combine(v_Folder, "bare.xml"), v_Broken = Path.Combine(v_Folder, "broken.xml");
            XmlDocument v_Project = Config(eBrandingLanguage.French).SaveProject();
            v_Project.DocumentElement.SetAttribute("VERSION", "1");
            v_Project.Save(v_Older);
            v_Project = Config(eBrandingLanguage.French).SaveProject();
            v_Project.DocumentElement.RemoveChild(v_Project.SelectSingleNode("/CONFIG/CATEGORIES"));
            v_Project.Save(v_Bare);
            File.WriteAllText(v_Broken, "not a project");
            using (MainForm v_Form = Ui.Start())
            {
                // Answering No to the version warning keeps the current English layout. The same
                // file opened again and answered Yes loads its French captions.
                Assert.Equal(new[] { "Warning" }, Ui.Answer(DialogResult.No, () => Ui.Call(v_Form, "OpenProject", v_Older)));
                Assert.Equal(new[] { "Web", "News", "Shopping" }, Ui.Tree(v_Form));
                Ui.Answer(DialogResult.Yes, () => Ui.Call(v_Form, "OpenProject", v_Older));
                Assert.Equal(new[] { "Web", "Actualités", "Achats" }, Ui.Tree(v_Form));

                // A broken file is reported, and the new project that replaces it has no file to save over.
                Assert.Equal(new[] { "Error" }, Ui.Answer(DialogResult.OK, () => Ui.Call(v_Form, "OpenProject", v_Broken)));
                // After the error the tree is back to the English default layout.
                Assert.Equal(new[] { "Web", "News", "Shopping" }, Ui.Tree(v_Form));
                Assert.Null(Ui.Get<string>(v_Form, "m_CurrentProjectPath"));
                Assert.Equal("New project - Customization Kit", v_Form.Text);

                // A project that lists no change opens as its language's layout.
                Assert.Empty(Ui.Answer(DialogResult.OK, () => Ui.Call(v_Form, "OpenProject", v_Bare)));
                // No dialog is shown, and French captions appear, the same as opening the older
                // file.
                Assert.Equal(new[] { "Web", "Actualités", "Achats" }, Ui.Tree(v_Form));
            }
        }

        /// <summary>
        /// Builds a category shown in both places with the given orders. A test hides it explicitly
        /// where it needs to.
        /// </summary>
        private static Category Entry(string p_Id, int p_ToolbarOrder, int p_DeskbarOrder)
        {
            return new Category { CategoryId = p_Id, FENVAVELToolbarOrder = p_ToolbarOrder, DeskbarOrder = p_DeskbarOrder, DisplayInToolbar = true, DisplayInDeskbar = true };
        }

        /// <summary>
        /// Concatenates ids in enumeration order. The tests use one-letter ids so that the result
        /// reads as a sequence, such as "CAB".
        /// </summary>
        private static string Ids(Categories p_List)
        {
            return string.Concat(p_List.Select(v_Category => v_Category.CategoryId));
        }

        /// <summary>
        /// Fills a config from the built-in resources for one language. Every edit and reopen
        /// starts from this.
        /// </summary>
        private static DesktopSearchConfig Config(eBrandingLanguage p_Language)
        {
            DesktopSearchConfig v_Config = new DesktopSearchConfig();
            v_Config.InitializeFromResources(p_Language);
            return v_Config;
        }

        /// <summary>
        /// Saves the project and opens it again, as File > Save and File > Open do.
        /// </summary>
        private static DesktopSearchConfig Reopen(DesktopSearchConfig p_Config)
        {
            // Round-tripping through OuterXml gives the reopened config a separate document that
            // shares no nodes with the one that saved it.
            XmlDocument v_Saved = new XmlDocument();
            v_Saved.LoadXml(p_Config.SaveProject().OuterXml);
            // The reopened config starts from English resources before OpenProject replays the
            // saved project on top of it.
            DesktopSearchConfig v_Reopened = Config(eBrandingLanguage.English);
            v_Reopened.OpenProject(v_Saved);
            return v_Reopened;
        }

        /// <summary>
        /// The toolbar in order: ids, a changed or custom caption, children in brackets.
        /// </summary>
        private static string Layout(DesktopSearchConfig p_Config)
        {
            // Each entry gives its id, or its caption when the id has the custom prefix. Then
            // comes :caption when the caption is Search, or is Web and the entry has children,
            // since && binds before ||. Last come its children's ids in toolbar order, in
            // brackets. For example, WEB captioned Web with child NEWS gives WEB:Web(NEWS).
            return string.Join(" ", p_Config.Categories.GetOrderedFENVAVELToolbarCategories().Select(v_Category =>
                (v_Category.CategoryId.StartsWith(Constants.CustomWebCategoryPrefix) ? v_Category.Caption : v_Category.CategoryId)
                + (v_Category.Caption == "Search" || v_Category.Caption == "Web" && v_Category.Categories.Count > 0 ? ":" + v_Category.Caption : "")
                + (v_Category.Categories.Count > 0 ? "(" + string.Join(" ", v_Category.Categories.GetOrderedFENVAVELToolbarCategories().Select(v_Child => v_Child.CategoryId)) + ")" : "")));
        }
    }
}
