/*
 * Edits a model of search categories and shows it three ways: a tree of tabs and groups, a toolbar
 * preview and a deskbar preview, all rebuilt from the same DesktopSearchConfig by UpdateDisplay.
 * Selecting a tree node loads that category into the property fields through editCategory. The
 * Add, Save, Delete and Cancel buttons write the fields back into the model and then redraw. An
 * ApplicationState object holds the current form state, and its change event reconfigures buttons
 * and fields before ValidateRequiredFields decides which actions are allowed. Every model change
 * calls SetProjectModified, which marks the project dirty. Save, Save As, Open, Export and closing
 * the form use that flag and the remembered project path to decide whether to prompt or save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Priritia.DesktopSearch.RenbeVio.Classes;
using Priritia.DesktopSearch.RenbeVio.Controls;
using Microsoft.Win32;
using Priritia.Files;

namespace Priritia.DesktopSearch.RenbeVio
{
    /// <summary>
    /// This is the main form.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Fields

        /// <summary>
        /// Widths for the "Visible area" group box, one per screen-resolution option: 580 for
        /// 800x600, 800 for 1024x768 and 1010 for 1280x1024. The preview toolbar is anchored left
        /// and right inside that box, so its width follows. Toolbar items that no longer fit are
        /// moved by the ToolStrip into its overflow menu.
        /// </summary>
        const int SMALL_VISIBLE_AREA_WIDTH = 580;
        const int MEDIUM_VISIBLE_AREA_WIDTH = 800;
        const int LARGE_VISIBLE_AREA_WIDTH = 1010;
        /// <summary>
        /// Values for m_DragOverState. "add" nests a childless top-level tab under another
        /// top-level node. "move" takes a child node to a different parent or up to the top level.
        /// Any other value, including null, makes a drop do nothing.
        /// </summary>
        const string DRAG_DROP_ADD = "add";
        const string DRAG_DROP_MOVE = "move";

        /// <summary>
        /// Stays -1 until InitializeGraphics records the designer position of the lower properties
        /// panel.
        /// </summary>
        private int m_TabPropertiesBottomPanelTop = -1;
        /// <summary>
        /// Gray text marks the row for the parent category itself in the subcategory popup.
        /// ActivateSubItemButtons detects that row by comparing ForeColor with this value, so the
        /// parent row can never be moved and nothing can be moved above it.
        /// </summary>
        private Color m_DefaultCategoryColor = Color.Gray;
        /// <summary>
        /// Image list owned by the subcategory popup. It is cleared and refilled each time the
        /// popup list is rebuilt. Images are keyed by category id, so each ListViewItem finds its
        /// icon through the id passed as its image key.
        /// </summary>
        private ImageList m_SubCategoriesImageList = new ImageList();
        /// <summary>
        /// Source of every user-visible string. The category-type combo is also filled from here,
        /// and the type decisions in Save, Add and validation compare the selected item against
        /// these same strings, so both sides must come from this manager.
        /// </summary>
        private ResourceManager m_ResourceManager = new ResourceManager("Priritia.DesktopSearch.RenbeVio.ResourceStrings", Assembly.GetExecutingAssembly());
        private ContextMenu m_ContextMenu = new ContextMenu();
        /// <summary>
        /// Holds the form state (add tab, add group, edit, no custom tab). MainForm_Load subscribes
        /// CurrentStateChanged to it, and that handler receives the new state in its event args.
        /// </summary>
        private ApplicationState m_CurrentState = new ApplicationState();
        /// <summary>
        /// The category model that every view is drawn from. Load, CreateNewProject and OpenProject
        /// each replace it with a new instance instead of clearing it.
        /// </summary>
        private DesktopSearchConfig m_DesktopSearch;
        /// <summary>
        /// Category behind the selected tree node. Save and Delete act on it, editCategory fills
        /// the fields from it, and UpdateDisplay(true) uses its id to reselect the node after a
        /// rebuild.
        /// </summary>
        private Category m_SelectedTreeViewCategory;
        /// <summary>
        /// Category of the highlighted toolbar preview item. The Move left and Move right buttons
        /// act on it. UpdateDisplay sets it to the first toolbar item when no selection is being
        /// kept.
        /// </summary>
        private Category m_SelectedToolbarCategory;
        /// <summary>
        /// Deskbar list selection, kept as a category so that UpdateDisplay(true) can reselect it
        /// by id after rebuilding the list.
        /// </summary>
        private Category m_SelectedDeskbarCategory;
        /// <summary>
        /// Name shown in the title bar. It is the resource default name until a file is opened or
        /// saved, after which it is the file name with its extension.
        /// </summary>
        private string m_CurrentProjectName;
        /// <summary>
        /// Full path of the project file. Null or empty means the project has never been saved, so
        /// Save, closing and export all go through PerformSaveAs instead.
        /// </summary>
        private string m_CurrentProjectPath;
        /// <summary>
        /// Folder settings read from RegistryConfig and written back when the user picks a folder.
        /// Each is used only as a dialog starting point, and only when it is not empty.
        /// </summary>
        private string m_DefaultProjectFolder;
        private string m_ExportPath;
        private string m_ImagePath;
        /// <summary>
        /// Result of the last DragOver evaluation; tabTreeView_DragDrop acts on it. DragOver resets
        /// it to null before it evaluates the hovered node, so a drop acts only on a state set by
        /// the node currently under the cursor.
        /// </summary>
        private string m_DragOverState = DRAG_DROP_ADD;

        /// <summary>
        /// Last hovered node and last dragged node. DragOver returns early while both are
        /// unchanged, so the tree is repainted and the drop marker redrawn only when the cursor
        /// reaches a different node. DragDrop clears both.
        /// </summary>
        private TreeNode m_NodeOver;
        private TreeNode m_NodeMoving;
        /// <summary>
        /// Icon sizes passed to LoadImage. Toolbar icons are 24x24, matching the toolbar's
        /// ImageScalingSize, and deskbar and popup icons are 16x16, matching the image lists.
        /// </summary>
        private Size m_ToolbarIconSize = new Size(24, 24);
        private Size m_DeskbarIconSize = new Size(16, 16);

        /// <summary>
        /// Category whose children the subcategory popup lists. While the popup is visible,
        /// UpdateDisplay rebuilds the popup list from it after every model change.
        /// </summary>
        private Category m_SubCategoriesDisplayed;
        /// <summary>
        /// Written by ValidateRequiredFields each time it runs: true when the fields differ from
        /// the edited category, and always true in the add states.
        /// </summary>
        private bool m_SelectedCategoryModified = false;
        /// <summary>
        /// Dirty flag. SetProjectModified sets it after every model change. Successful saves clear
        /// it. FormClosing and SaveBeforeExport check it before prompting.
        /// </summary>
        private bool m_CurrentProjectModified;
        /// <summary>
        /// Language whose resources seed a new model. It is set when a project is created, read
        /// from an opened file, and falls back to English when that attribute is missing or
        /// unreadable.
        /// </summary>
        private eBrandingLanguage m_CurrentLanguage;
        /// <summary>
        /// Chooses the child ordering shown in the popup and used by the popup's move buttons.
        /// Toolbar clicks set it to the toolbar location and deskbar clicks set it to the deskbar
        /// location, because the two views keep separate orders.
        /// </summary>
        private eLocation m_SubCategoriesParentLocation = eLocation.FENVAVELToolbar;

        /// <summary>
        /// Off while CurrentStateChanged clears and refills fields, so the TextChanged events those
        /// changes raise do not run validation halfway through. While it is off,
        /// tabTreeView_AfterSelect also does not load the selected category.
        /// </summary>
        private bool m_FieldValidationEnabled = true;

        #endregion

        #region Constructor

        /// <summary>
        /// Public constructor (default).
        /// </summary>
        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion
 
        #region Events

        /// <summary>
        /// Handles the controls initializations.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Subscribed before anything else runs, because this method can assign a state below
            // and the form must react to it.
            m_CurrentState.CurrentStateChanged += CurrentStateChanged;

            // Graphics are set up first. LoadResourceStrings then fills the type combo and the
            // default project name before any category is loaded.
            InitializeGraphics();
            LoadResourceStrings();

            // Startup always begins with the English default model built from resources. A project
            // named on the command line is opened only after the display is built.
            m_DesktopSearch = new DesktopSearchConfig();
            m_DesktopSearch.InitializeFromResources(eBrandingLanguage.English);
            
            // With no selection to keep, UpdateDisplay selects the first tree node. That raises
            // AfterSelect, which loads the node's category into the fields and switches to the
            // edit state.
            UpdateDisplay(false);

            // The tree only shows web categories, so an empty tree means there is nothing to edit
            // and the form opens ready to add a tab.
            if (tabTreeView.Nodes.Count == 0)
            {
                m_CurrentState.CurrentState = eFormState.fsAddTab;
            }

            m_ExportPath = RegistryConfig.GetApplicationSetting("ExportPath");
            // These settings only seed dialog folders. An empty value leaves the dialogs on their
            // own default folder.
            m_ImagePath = RegistryConfig.GetApplicationSetting("IconPath");
            m_DefaultProjectFolder = RegistryConfig.GetApplicationSetting("ProjectPath");
            m_ExportPath = RegistryConfig.GetApplicationSetting("ExportPath");

            //Opens the project passed in agrument
            foreach (string argument in System.Environment.GetCommandLineArgs())
            {
                // The first element of GetCommandLineArgs is the program path, which is checked
                // like any other argument. Only the first argument that starts with the
                // open-project prefix is used.
                if (argument.StartsWith(Constants.OpenProjectCmdLineParam))
                {
                    // The prefix is cut off by length, so an argument made of the prefix followed
                    // by a path passes just the path. OpenProject does nothing if that file does
                    // not exist.
                    OpenProject(argument.Remove(0, Constants.OpenProjectCmdLineParam.Length));
                    break;
                }
            }
       }

        /// <summary>
        /// Handles the closing of the main window.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing prompts only when the project is dirty. Yes saves, No closes without saving,
            // and Cancel keeps the form open.
            DialogResult dialogResult;

            //If there are unsaved modifications close prompt for save before exiting...
            if (m_CurrentProjectModified)
            {
                // The message box is parented to the process main window through WindowWrapper,
                // and the project name is substituted into the resource text.
                dialogResult = MessageBox.Show(
                    new WindowWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle),
                        string.Format(m_ResourceManager.GetString("WarningSaveProjectBeforeExit"), m_CurrentProjectName),
                        m_ResourceManager.GetString("WarningSaveProjectBeforeExitTitle"),
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);

                //Save button pressed...
                if (dialogResult == DialogResult.Yes)
                {
                    //Current project has never been saved...
                    if (string.IsNullOrEmpty(m_CurrentProjectPath))
                    {
                        // A project that has no file yet is saved through Save As. If the user
                        // dismisses that dialog or the save fails, closing is cancelled so the
                        // changes stay open.
                        if (!this.PerformSaveAs())
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        // A project that already has a file is written straight to it, with no
                        // dialog.
                        SaveProjectInfo(m_CurrentProjectPath);
                    }

                    //Update title bar...
                    this.Text = string.Format(
                        m_ResourceManager.GetString("ApplicationProjectTitle"),
                        m_CurrentProjectName);
                    // Cleared after a successful save so no further prompt appears on this close.
                    m_CurrentProjectModified = false;
                }

                //Cancel button pressed...
                else if (dialogResult == DialogResult.Cancel)
                {
                    // Cancel stops the close before the temporary branding folder below is
                    // deleted.
                    e.Cancel = true;
                    return;
                }
            }

            //Delete unused temp folder if it exists
            this.m_DesktopSearch.DeleteFolder(this.m_DesktopSearch.GetTempBrandingFolder);
        }

        /// <summary>
        /// Handles the left-click single event.
        /// </summary>
        private void BaseClick()
        {
            // Nearly every handler calls this first, so any other click hides the subcategory
            // popup, as a real popup menu would close.
            if (subCategoriesPanel.Visible)
            {
                subCategoriesPanel.Visible = false;
            }
        }

        /// <summary>
        /// Handles the state change of the current scenario.
        /// </summary>
        /// <param name="p_EventArgs">Provides data for the event.</param>
        private void CurrentStateChanged(CurrentStateChangeEventArgs p_EventArgs)
        {
            // Validation is paused while this handler clears and sets fields. It is turned back on
            // inside each branch except the no-custom-tab branch, just before the final
            // ValidateRequiredFields call.
            m_FieldValidationEnabled = false;

            //Enable all controls
            if (p_EventArgs.State != eFormState.fsNoCustomTab)
            {
                // Re-enables the inputs that the no-custom-tab state disables, for every other
                // state. The type combo is not included here; resetInputFields re-enables it.
                txtHomeURL.Enabled = true;
                txtQueryURL.Enabled = true;
                txtName.Enabled = true;
                txtToolbarImage.Enabled = true;
                btnBrowserToolbarImage.Enabled = true;
                chkAvailableInDeskbar.Enabled = true;
                chkAvailableInToolbar.Enabled = true;  
            }
            // Each state sets which buttons are shown and enabled. The final enablement of Add,
            // Save and Cancel then comes from ValidateRequiredFields at the end.
            switch (p_EventArgs.State)
            {
                //Add state...
                case eFormState.fsAddTab:

                    // Removes any earlier placeholder node and clears the fields. lnkNewTab sets
                    // this state before it adds its own placeholder, so only older placeholders
                    // are removed.
                    resetInputFields();

                    // Add and Save occupy the same position in the designer, so exactly one of
                    // them is shown. The add states show Add and the edit state shows Save.
                    btnAdd.Visible      = true;
                    btnCancel.Visible   = true;
                    btnSave.Visible     = false;
                    btnDelete.Visible   = true;

                    // Delete stays visible but disabled while adding, because there is no saved
                    // category yet.
                    btnDelete.Enabled   = false;
                    btnCancel.Enabled   = true;
                    btnSave.Enabled     = false;
                    btnAdd.Enabled      = true;

                    tabPropertiesUrlPanel.Visible       = true;
                    chkAvailableInDeskbar.Checked = true;
                    chkAvailableInToolbar.Checked = true;
                    // A new tab needs URLs, so the "Optional" labels are hidden.
                    // ValidateRequiredFields shows them again if the empty Home URL turns out to
                    // be allowed.
                    lblHomeUrlOptional.Visible = false;
                    lblSearchUrlOptional.Visible = false;
                    // Restores the Home URL caption from resources in case it was changed
                    // elsewhere.
                    lblPropertyHomeURL.Text = m_ResourceManager.GetString("TabPropertiesHomeURL");  

                    // Validation is switched on again before the final ValidateRequiredFields
                    // call, so that call actually evaluates the fields.
                    m_FieldValidationEnabled    = true;

                    break;

                //Add group state...
                case eFormState.fsAddGroup:

                    resetInputFields();

                    btnAdd.Visible      = true;
                    btnCancel.Visible   = true;
                    btnSave.Visible     = false;
                    btnDelete.Visible   = true;

                    btnDelete.Enabled   = false;                    
                    btnCancel.Enabled   = true;
                    btnSave.Enabled     = false;
                    btnAdd.Enabled      = true;

                    // A group is always created as the button type, and the combo is locked so it
                    // cannot be changed.
                    cbCategoryType.SelectedItem = m_ResourceManager.GetString("WebCategoryTypeButton");
                    cbCategoryType.Enabled      = false;

                    tabPropertiesUrlPanel.Visible       = true;
                    // Groups may leave both URLs empty, so both fields are labelled optional.
                    lblHomeUrlOptional.Visible = true;
                    lblSearchUrlOptional.Visible = true;

                    chkAvailableInDeskbar.Checked = true;
                    chkAvailableInToolbar.Checked = true;

                    m_FieldValidationEnabled = true;

                    break;

                //Update category state (=> category type=web category)...
                case eFormState.fsEditWebCategory:

                    btnSave.Visible     = true;
                    btnDelete.Visible   = true;
                    btnCancel.Visible   = true;
                    btnAdd.Visible      = false;

                    // Save and Cancel start disabled. ValidateRequiredFields enables them once a
                    // field differs from the loaded category.
                    btnSave.Enabled     = false;
                    btnCancel.Enabled   = false;
                    btnDelete.Enabled   = true;
                    btnAdd.Enabled      = false;

                    lblHomeUrlOptional.Visible = false;
                    lblSearchUrlOptional.Visible = false;

                    // A category with children acts as a group, so its URLs are labelled optional.
                    // Otherwise the labels stay hidden.
                    if (m_SelectedTreeViewCategory != null && 
                        m_SelectedTreeViewCategory.Categories.Count > 0)
                    {
                        lblSearchUrlOptional.Visible = true;
                        lblHomeUrlOptional.Visible = true;                        
                    }
                    else
                    {
                        lblSearchUrlOptional.Visible = false;
                        lblHomeUrlOptional.Visible = false;                        
                    }

                    // The URL panel is shown again whenever a web category is edited.
                    tabPropertiesUrlPanel.Visible       = true;

                    m_FieldValidationEnabled = true;

                    break;

                //Disable all controls
                case eFormState.fsNoCustomTab:

                    // Clears the fields and placeholders, then disables every input and action.
                    resetInputFields();

                    txtHomeURL.Enabled          = false;
                    txtQueryURL.Enabled         = false;
                    txtName.Enabled             = false;
                    txtToolbarImage.Enabled     = false;
                    btnBrowserToolbarImage.Enabled = false;
                    chkAvailableInDeskbar.Enabled = false;
                    chkAvailableInToolbar.Enabled = false;
                    cbCategoryType.Enabled      = false;

                    btnSave.Enabled             = false;
                    btnAdd.Enabled              = false;
                    btnCancel.Enabled           = false;
                    btnDelete.Enabled           = false;

                    // Validation stays off in this state, so the ValidateRequiredFields call below
                    // returns at once and every button stays disabled.
                    m_FieldValidationEnabled = false;

                    break;
            }

            // One validation pass after the state change computes Add, Save and Cancel from the
            // current field contents.
            ValidateRequiredFields();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Initializes the graphics.
        /// </summary>
        private void InitializeGraphics()
        {
            // The window icon and preview artwork come from BrandingResources, not from the
            // designer resources.
            Icon = BrandingResources.ApplicationIcon;
          
            //Get the initial tabPropertiesBottomPanel's 'top' poisiton
            m_TabPropertiesBottomPanelTop = tabPropertiesBottomPanel.Top;

            //Set toolbar background images
            mainToolbarFooterLeft.Image = BrandingResources.ToolbarBackgroundImageLeft;
            // The footer strip below the preview toolbar and the two heading separators are drawn
            // from branding images stretched to the size of their boxes.
            mainToolbarFooter.BackgroundImage = BrandingResources.ToolbarBackgroundImage;
            groupBoxSeparator1.BackgroundImage = BrandingResources.GroupBoxSeparator;
            groupBoxSeparator2.BackgroundImage = BrandingResources.GroupBoxSeparator;

            //White highlighted button
            whitePixel.BackgroundImage = BrandingResources.WhitePixel;

            // The overflow button uses the toolbar's background color so it blends into the
            // preview strip.
            mainToolbar.OverflowButton.BackColor = mainToolbar.BackColor;

            //Set custom renderer
            mainToolbar.Renderer = new Controls.CustomToolStripRenderer();

            //Set images for the toolbar move buttons
            btnMoveToolbarSubItemUp.Image = BrandingResources.ButtonArrowUp;
            // The popup's up and down buttons show only arrow images; they have no text.
            btnMoveToolbarSubItemDown.Image = BrandingResources.ButtonArrowDown;

            //Set imagelist used by sub categories list view
            m_SubCategoriesImageList.ImageSize = m_DeskbarIconSize;
            // The popup gets its own 32-bit 16x16 image list instead of the shared deskbar list it
            // has in the designer. Clearing the popup's icons therefore never removes deskbar
            // icons.
            m_SubCategoriesImageList.ColorDepth = ColorDepth.Depth32Bit;

            listViewSubCategories.LargeImageList = m_SubCategoriesImageList;
            listViewSubCategories.SmallImageList = m_SubCategoriesImageList;

            //Transparent deskbar 
            listViewDeskbar.BackgroundSelectionColor = SystemColors.Control;
            // The owner-drawn lists use the control color for the selection background, so a
            // selected row does not get a colored band.
            listViewSubCategories.BackgroundSelectionColor = SystemColors.Control;

            //Make medium visible area the default
            gbVisibleArea.Width = MEDIUM_VISIBLE_AREA_WIDTH;

            // The close glyph is stored as an icon and converted to a bitmap for the PictureBox.
            closeSubCategoriesPanelIcon.Image = BrandingResources.DeskbandCloseBtn.ToBitmap();
        }

        /// <summary>
        /// Initializes the languages from resources.
        /// </summary>
        private void LoadResourceStrings()
        {
            //Title bar
            m_CurrentProjectName = m_ResourceManager.GetString("ApplicationTitleDefaultProjetName");
            // The title format has a slot for the project name, which is the default name until a
            // file is opened or saved.
            this.Text = string.Format(m_ResourceManager.GetString("ApplicationProjectTitle"), m_CurrentProjectName);

            //Properties
            lblTabProperties.Text = m_ResourceManager.GetString("TabPropertiesTitle");
            lblPropertyName.Text = m_ResourceManager.GetString("TabPropertiesName");
            lblPropertyHomeURL.Text = m_ResourceManager.GetString("TabPropertiesHomeURL");
            lblPropertyQueryURL.Text = m_ResourceManager.GetString("TabPropertiesQueryURL");
            lblPropertyToolbarImage.Text = m_ResourceManager.GetString("TabPropertiesToolbarImage");
            lblPropertyCategoryType.Text = m_ResourceManager.GetString("TabPropertiesType");
            lblPropertyLocation.Text = m_ResourceManager.GetString("TabPropertiesLocation");
            chkAvailableInToolbar.Text = m_ResourceManager.GetString("TabPropertiesLocationToolbar");
            chkAvailableInDeskbar.Text = m_ResourceManager.GetString("TabPropertiesLocationDeskbar");

            btnSave.Text= m_ResourceManager.GetString("TabPropertiesSaveButton");
            btnDelete.Text = m_ResourceManager.GetString("TabPropertiesDeleteButton");
            btnAdd.Text = m_ResourceManager.GetString("TabPropertiesAddButton");
            btnCancel.Text = m_ResourceManager.GetString("TabPropertiesCancelButton");

            //Tree View
            lblTreeViewTitle.Text = m_ResourceManager.GetString("TreeViewSelectTabLabel");
            lnkNewTab.Text = m_ResourceManager.GetString("TreeViewNewTabLabel");

            lblHomeUrlOptional.Text = m_ResourceManager.GetString("URLOptionalLabel");
            lblSearchUrlOptional.Text = m_ResourceManager.GetString("URLOptionalLabel");

            // Item 0 is the button type and item 1 is the tab type. Later code maps the tab text
            // to InternalBrowser and any other selection to ExternalBrowser.
            cbCategoryType.Items.Add(m_ResourceManager.GetString("WebCategoryTypeButton"));
            cbCategoryType.Items.Add(m_ResourceManager.GetString("WebCategoryTypeTab"));

            // The button type is selected by default, so a new category is ExternalBrowser unless
            // the user picks the tab type.
            cbCategoryType.SelectedIndex = 0;

            // Deskbar
            lblDeskbarPreview.Text = m_ResourceManager.GetString("TabDeskbarTitle");
            lblDeskbarChangeOrder.Text = m_ResourceManager.GetString("TabDeskbarChangeOrderLabel");
            btnMoveDeskbarItemDown.Text = m_ResourceManager.GetString("TabDeskbarMoveDown");
            btnMoveDeskbarItemUp.Text = m_ResourceManager.GetString("TabDeskbarMoveUp");

            //Toolbar
            lblToolbarPreview.Text = m_ResourceManager.GetString("TabToolbarTitle");            
            lblToolbarChangeOrder.Text = m_ResourceManager.GetString("TabToolbarChangeOrderLabel");
            btnMoveToolbarItemLeft.Text = m_ResourceManager.GetString("TabToolbarMoveLeft");
            btnMoveToolbarItemRight.Text = m_ResourceManager.GetString("TabToolbarMoveRight");
            lblScreenResolution.Text = m_ResourceManager.GetString("TabToolbarScreenResolution");
            rbtn800x600.Text = m_ResourceManager.GetString("TabToolbarScreenResolutionSmall");
            rbtn1024x768.Text = m_ResourceManager.GetString("TabToolbarScreenResolutionMedium");
            rbtn1280x1024.Text = m_ResourceManager.GetString("TabToolbarScreenResolutionLarge");
            gbVisibleArea.Text = m_ResourceManager.GetString("TabToolbarVisibleAreaPanel");

            //Menu items
            menuItemFile.Text = m_ResourceManager.GetString("MenuItemFile");
            menuItemOpenProject.Text = m_ResourceManager.GetString("MenuItemOpenProject");
            menuItemExport.Text = m_ResourceManager.GetString("MenuItemExport");
            menuItemExportLocal.Text = m_ResourceManager.GetString("MenuItemExportLocalFENVAVEL");
            menuItemExportSpecificLocation.Text = m_ResourceManager.GetString("MenuItemExportToSpecificLocation");
            menuItemSaveAs.Text = m_ResourceManager.GetString("MenuItemSaveAs");
            menuItemSave.Text = m_ResourceManager.GetString("MenuItemSave");
            menuItemExit.Text = m_ResourceManager.GetString("MenuItemExit");
            menuItemHelp.Text = m_ResourceManager.GetString("MenuItemHelp");
            menuItemNewProject.Text = m_ResourceManager.GetString("MenuItemNewProject");
            menuItemAbout.Text = m_ResourceManager.GetString("MenuItemAbout");

            // The four New submenu items each call CreateNewProject with their own language.
            menuItemNewProjectEng.Text = m_ResourceManager.GetString("MenuItemNewEnglishLayout");
            menuItemNewProjectFra.Text = m_ResourceManager.GetString("MenuItemNewFrenchLayout");
            menuItemNewProjectDeu.Text = m_ResourceManager.GetString("MenuItemNewGermanLayout");
            menuItemNewProjectEsp.Text = m_ResourceManager.GetString("MenuItemNewSpanishLayout");


        }

        /// <summary>
        /// Updates the data display.
        /// </summary>
        private void UpdateDisplay(bool p_KeepSelection)
        {
            // Rebuilds the tree, the toolbar preview, the deskbar preview and, if open, the
            // subcategory popup, all from m_DesktopSearch. When p_KeepSelection is true, each view
            // reselects the item whose category id matches the stored selection. Otherwise the
            // first tree node and the first toolbar item are selected.
            TreeNode selectedTreeNode = null;
            //Clear images for toolbar and deskbar...
            deskbarImages.Images.Clear();
            // Both image lists are emptied because every icon is added again below, keyed by
            // category id.
            m_SubCategoriesImageList.Images.Clear();

            // The highlight pixel is hidden here and shown again by mainToolbar_ItemAdded when the
            // selected toolbar item is added.
            whitePixel.Visible = false;

            // With no categories at all, only the deskbar move buttons are disabled in the else
            // branch at the end.
            if(this.m_DesktopSearch != null && 
               this.m_DesktopSearch.Categories.Count>0)
            {
                #region Web categories treeview

                // BeginUpdate holds repainting while the nodes are replaced, until EndUpdate
                // below.
                tabTreeView.BeginUpdate();
                
                // Expansion is remembered by caption text. Two top-level nodes with the same
                // caption share one expanded state, and a node whose caption was just changed
                // comes back collapsed.
                List<string> expandedNodesText = new List<string>();

                //Gets all expanded nodes...
                foreach (TreeNode node in tabTreeView.Nodes)
                {
                    if (node.IsExpanded)
                    {
                        expandedNodesText.Add(node.Text);
                    }
                }

                // Clearing the selection first keeps the removal of the selected node from selecting
                // (and loading) another one.
                tabTreeView.SelectedNode = null;
                tabTreeView.Nodes.Clear();

                TreeNode nodeParent = null;
                TreeNode nodeChild = null;

                // Only categories of type Category or ExternalBrowser get top-level nodes. Their
                // children are added below them whatever their type, so the tree never goes deeper
                // than two levels.
                foreach (Category category in this.m_DesktopSearch.Categories)
                {
                    //Only show web categories...
                    if (category.CategoryType == eCategoryType.Category ||
                        category.CategoryType == eCategoryType.ExternalBrowser)
                    {
                        nodeParent = new TreeNode(category.Caption);
                        // Each node's tag is its category id, which getTreeViewSelectedCategory
                        // and the drag code use to look up the category. Unsaved placeholder nodes
                        // use AddCategoryTmpTag instead.
                        nodeParent.Tag = category.CategoryId;

                        //Get selected node by category id for later reference
                        if (p_KeepSelection &&
                            this.m_SelectedTreeViewCategory != null &&
                            category.CategoryId == this.m_SelectedTreeViewCategory.CategoryId)
                        {
                            selectedTreeNode = nodeParent;
                        }

                        //Add child tab nodes...
                        foreach (Category childCategory in category.Categories)
                        {
                            nodeChild = new TreeNode(childCategory.Caption);
                            nodeChild.Tag = childCategory.CategoryId;
                            nodeParent.Nodes.Add(nodeChild);

                            //Get selected node by category id for later reference
                            if (p_KeepSelection && 
                                this.m_SelectedTreeViewCategory != null &&
                                childCategory.CategoryId == this.m_SelectedTreeViewCategory.CategoryId)
                            {
                                selectedTreeNode = nodeChild;
                            }
                        }

                        // A rebuilt parent is re-expanded if a node with the same text was
                        // expanded before the clear.
                        if (expandedNodesText.IndexOf(nodeParent.Text) > -1)
                        {
                            //Node was expanded previously, so expand it...
                            nodeParent.Expand();
                        }
                        tabTreeView.Nodes.Add(nodeParent);
                    }
                }

                //Tree node to select...
                if (p_KeepSelection && selectedTreeNode != null)
                {
                    // Assigning SelectedNode raises AfterSelect, which reloads the category into
                    // the fields when validation is enabled.
                    tabTreeView.SelectedNode = selectedTreeNode;
                    tabTreeView.SelectedNode.Expand();
                }
                else
                {
                    //Node to select is not found...
                    if (tabTreeView.Nodes.Count > 0)
                    {
                        // Falls back to the first node, both when no selection is kept and when
                        // the kept category is gone, such as after a delete.
                        tabTreeView.SelectedNode = tabTreeView.Nodes[0];
                        tabTreeView.SelectedNode.Expand();
                    }
                    else if (tabTreeView.Nodes.Count == 0)
                    {
                        // Categories exist but none of them is shown in the tree, so the form
                        // enters the state that disables all inputs.
                        this.m_CurrentState.CurrentState = eFormState.fsNoCustomTab;
                    }
                }

                tabTreeView.EndUpdate();

                #endregion
                #region Toolbar

                //fenvavelToolbar is the invisible category that contains the tabs(web categories) to be displayed in FENVAVEL main window
                Categories fenvavelToolbar = this.m_DesktopSearch.Categories.GetOrderedFENVAVELToolbarCategories();

                //Adds the "Toolbar preview"...
                mainToolbar.Items.Clear();
                // The default-tab combo is refilled in the same pass as the toolbar, so its
                // choices always match the toolbar items.
                this.cbDefaultCategory.Items.Clear();
                foreach (Category category in fenvavelToolbar)
                {
                    // Each item gets a fixed height of 61 and a width computed from its caption,
                    // because AutoSize is turned off below.
                    int toolbarWidth = -1;
                    int toolbarHeight = 61;
                    Font font = mainToolbar.Font;
                    SizeF textSize;
                    // A temporary Graphics object measures the caption in the toolbar font and is
                    // disposed straight after.
                    using (Graphics graphics = this.CreateGraphics())
                    {
                        textSize = DrawingHelpers.MeasureText(graphics, category.Caption, font);
                    }

                    // A caption measuring 15 px gives 15 + 20 = 35, which is under 40, so the
                    // width is 40. A caption measuring 50 px gives 70, so the width is 50 + 18 =
                    // 68.
                    if ((textSize.Width + 20) < 40) //20px is the margin , 40px is the minium toolbar width
                    {
                        toolbarWidth = 40;
                    }
                    else
                    {
                        toolbarWidth = Convert.ToInt32(textSize.Width) + 18;
                    }

                    // ExternalBrowser categories are never offered as the default tab. The combo
                    // holds the Category objects themselves, which SaveProjectInfo and
                    // cbDefaultCategory_SelectionChangeCommited cast back.
                    if (category.CategoryType != eCategoryType.ExternalBrowser)
                    {
                        // The entry whose id equals the toolbar's Default id, compared
                        // case-insensitively, becomes the combo selection.
                        int index = this.cbDefaultCategory.Items.Add(category);
                        //Select the combo box item that was selected for "Default" attribute ...
                        if (category.CategoryId.Equals(fenvavelToolbar.Default, 
                            StringComparison.OrdinalIgnoreCase))
                        {
                            this.cbDefaultCategory.SelectedIndex = index;
                        }
                    }

                    // A category with children becomes a drop-down button, whose click opens the
                    // subcategory popup in mainToolbar_ItemClicked. A childless category becomes a
                    // plain button.
                    if (category.Categories.Count > 0)
                    {
                        ToolStripDropDownButton newToolbarItem = new ToolStripDropDownButton();
                        newToolbarItem.TextImageRelation = TextImageRelation.ImageAboveText;
                        // LoadImage receives the category's image description and the 24x24
                        // toolbar size.
                        newToolbarItem.Image = this.m_DesktopSearch.LoadImage(category.ToolbarImage, this.m_ToolbarIconSize);
                        newToolbarItem.ImageAlign = ContentAlignment.MiddleCenter;
                        newToolbarItem.ImageScaling = ToolStripItemImageScaling.None;
                        newToolbarItem.Text = category.Caption;
                        newToolbarItem.TextAlign = ContentAlignment.BottomCenter;
                        newToolbarItem.Height = toolbarHeight;
                        newToolbarItem.Width = toolbarWidth;
                        newToolbarItem.ForeColor = Color.Black;
                        // AutoSize is off so that the computed width and height are kept.
                        newToolbarItem.AutoSize = false;

                        // The tag carries the category and a Selected flag. It must be complete
                        // before Items.Add, because mainToolbar_ItemAdded reads it while the item
                        // is being added.
                        sTagObject tag = new sTagObject();
                        tag.Selected = false;

                        // When the selection is kept, only the item with the matching id is marked
                        // selected, and every other item gets the bordered background.
                        if (p_KeepSelection && 
                            this.m_SelectedToolbarCategory != null)
                        {
                            if (category.CategoryId.Equals(this.m_SelectedToolbarCategory.CategoryId, StringComparison.OrdinalIgnoreCase))
                            {
                                tag.Selected = true;
                            }
                            else
                            {
                                newToolbarItem.BackgroundImage = BrandingResources.ToolbarBackgroundBorder;
                                newToolbarItem.BackgroundImageLayout = ImageLayout.Stretch;
                            }
                        }
                        else if (mainToolbar.Items.Count == 0)
                        {
                            tag.Selected = true;
                            this.m_SelectedToolbarCategory = category;
                        }

                        //Store parent data with sub categories...
                        tag.Category = category;                       
                        
                        // Assigned before Items.Add below, because ItemAdded positions the
                        // highlight pixel from this tag.
                        newToolbarItem.Tag = tag;

                        mainToolbar.Items.Add(newToolbarItem);
                    }
                    else
                    {
                        // Childless categories become plain buttons, set up the same way as the
                        // drop-down buttons.
                        ToolStripButton newToolbarItem = new ToolStripButton();
                        newToolbarItem.TextImageRelation = TextImageRelation.ImageAboveText;
                        newToolbarItem.Height = toolbarHeight;
                        newToolbarItem.Width = toolbarWidth;
                        newToolbarItem.Text = category.Caption;
                        newToolbarItem.Image = this.m_DesktopSearch.LoadImage(category.ToolbarImage, this.m_ToolbarIconSize);
                        newToolbarItem.ImageAlign = ContentAlignment.MiddleCenter;
                        newToolbarItem.ImageScaling = ToolStripItemImageScaling.None;
                        newToolbarItem.TextAlign = ContentAlignment.BottomCenter;
                        newToolbarItem.ForeColor = Color.Black;

                        // The highlight comes from the white pixel and the tag's Selected flag,
                        // not from the button's checked state, so clicking must not toggle that
                        // state.
                        newToolbarItem.CheckOnClick = false;

                        sTagObject tag = new sTagObject();
                        tag.Selected = false;

                        if (p_KeepSelection && 
                            this.m_SelectedToolbarCategory != null)
                        {
                            if (category.CategoryId.Equals(this.m_SelectedToolbarCategory.CategoryId, StringComparison.OrdinalIgnoreCase))
                            {
                                tag.Selected = true;
                            }
                            else
                            {
                                newToolbarItem.BackgroundImage = BrandingResources.ToolbarBackgroundBorder;
                                newToolbarItem.BackgroundImageLayout = ImageLayout.Stretch;
                            }
                        }
                        else if (mainToolbar.Items.Count == 0)
                        {
                            tag.Selected = true;
                            this.m_SelectedToolbarCategory = category;
                        }
                        tag.Category = category;
                        newToolbarItem.Tag = tag;
                        // AutoSize is turned off after the size is set, but before the item is
                        // added.
                        newToolbarItem.AutoSize = false;
                   
                        mainToolbar.Items.Add(newToolbarItem);
                    }
                }
                
                //Select a default tab in the combo box if there isn't a current selection...
                if (this.cbDefaultCategory.SelectedIndex < 0)
                {
                    // When no entry matched the saved Default id, the first entry is selected.
                    this.cbDefaultCategory.SelectedIndex = 0;
                }

                #endregion

                #region Deskbar

                // The deskbar keeps its own order, separate from the toolbar order.
                Categories deskbarCategories = this.m_DesktopSearch.Categories.GetOrderedDeskbarCategories();

                //Adds the "Deskbar preview"...
                listViewDeskbar.Items.Clear();
                foreach (Category category in deskbarCategories)
                {
                    // The same type filter as the tree: only Category and ExternalBrowser entries
                    // are shown in the deskbar preview.
                    if (category.CategoryType == eCategoryType.ExternalBrowser ||
                        category.CategoryType == eCategoryType.Category)
                    {
                        //Create a new binary data-object based on imageList ...
                        deskbarImages.Images.Add(this.m_DesktopSearch.LoadImage(category.ToolbarImage, this.m_DeskbarIconSize));
                        deskbarImages.Images.SetKeyName(deskbarImages.Images.Count - 1 , category.CategoryId);

                        sTagObject tag = new sTagObject();
                        tag.Selected = false;

                        //Store parent data in imageTag...
                        tag.Category = category;

                        // The list item carries its category in an sTagObject, which the click and
                        // move handlers read back.
                        ListViewItem listViewItem = new ListViewItem();
                        listViewItem.Text = category.Caption;
                        listViewItem.ImageKey = category.CategoryId;
                        listViewItem.Tag = tag;

                        if (p_KeepSelection &&
                            this.m_SelectedDeskbarCategory != null &&
                            this.m_SelectedDeskbarCategory.CategoryId == category.CategoryId)
                        {
                            // Reselects the item whose category id matches the stored deskbar
                            // selection.
                            listViewItem.Selected = true;
                        }
                        else
                        {
                            listViewItem.Selected = false;
                        }

                        listViewDeskbar.Items.Add(listViewItem);
                    }
                }

                // With zero or one item there is nothing to reorder, so both deskbar move buttons
                // are disabled.
                if(listViewDeskbar.Items.Count <= 1)
                {
                    btnMoveDeskbarItemDown.Enabled = false;
                    btnMoveDeskbarItemUp.Enabled = false;
                }
                else
                {
                    btnMoveDeskbarItemDown.Enabled = true;
                    btnMoveDeskbarItemUp.Enabled = true;
                }

                #endregion

                #region Sub categories
               
                // The popup is rebuilt only while it is open, so reordering from the popup does
                // not close it.
                if (subCategoriesPanel.Visible && m_SubCategoriesDisplayed != null)
                {
                    string previousSelected = null;
                    if (p_KeepSelection &&
                        listViewSubCategories.SelectedItems.Count > 0)
                    {
                        // Each popup row's tag is a category id string. It is remembered here so
                        // the same row can be reselected after the rebuild.
                        previousSelected = listViewSubCategories.SelectedItems[0].Tag.ToString();
                    }

                    listViewSubCategories.Items.Clear();
                    m_SubCategoriesImageList.Images.Clear();
                    Categories subCategories = null;

                    // The popup lists children in whichever order belongs to the view that opened
                    // it.
                    if (m_SubCategoriesParentLocation == eLocation.FENVAVELToolbar)
                    {
                        subCategories = m_SubCategoriesDisplayed.Categories.GetOrderedFENVAVELToolbarCategories();
                    }
                    else
                    {
                        subCategories = m_SubCategoriesDisplayed.Categories.GetOrderedDeskbarCategories();
                    }
                    
                    // A parent that has both URLs can itself be chosen as a search target, so it
                    // is listed first in gray. ActivateSubItemButtons keeps that gray row fixed in
                    // place.
                    if(!string.IsNullOrEmpty(m_SubCategoriesDisplayed.HomeUrl) && 
                        !string.IsNullOrEmpty(m_SubCategoriesDisplayed.QueryUrl))
                    {
                        m_SubCategoriesImageList.Images.Add(this.m_DesktopSearch.LoadImage(m_SubCategoriesDisplayed.ToolbarImage, this.m_DeskbarIconSize));
                        m_SubCategoriesImageList.Images.SetKeyName(m_SubCategoriesImageList.Images.Count - 1, m_SubCategoriesDisplayed.CategoryId);

                        ListViewItem parentListItem = new ListViewItem(m_SubCategoriesDisplayed.Caption, m_SubCategoriesDisplayed.CategoryId);
                        parentListItem.Tag = m_SubCategoriesDisplayed.CategoryId;
                        parentListItem.ForeColor = this.m_DefaultCategoryColor;
                        listViewSubCategories.Items.Add(parentListItem);
                    }

                    // The child rows follow the parent row in the order of the view that opened
                    // the popup.
                    foreach (Category childCategory in subCategories)
                    {
                        m_SubCategoriesImageList.Images.Add(this.m_DesktopSearch.LoadImage(childCategory.ToolbarImage, this.m_DeskbarIconSize));
                        m_SubCategoriesImageList.Images.SetKeyName(m_SubCategoriesImageList.Images.Count - 1, childCategory.CategoryId);

                        ListViewItem listItem = new ListViewItem(childCategory.Caption, childCategory.CategoryId);
                        listItem.Tag = childCategory.CategoryId;
                        // Child rows are blue, which sets them apart from the gray parent row when
                        // the move buttons are enabled.
                        listItem.ForeColor = Color.Blue;

                        if (previousSelected != null && 
                            previousSelected.Equals(childCategory.CategoryId, StringComparison.OrdinalIgnoreCase))
                        {
                            listItem.Selected = true;
                        }
                        else
                        {
                            listItem.Selected = false;
                        }

                        listViewSubCategories.Items.Add(listItem);
                    }

                    // If the previous row is gone, the first row is selected so that a selection
                    // always exists.
                    if (listViewSubCategories.SelectedIndices.Count == 0 && 
                        listViewSubCategories.Items.Count > 0)
                    {
                        listViewSubCategories.Items[0].Selected = true;
                    }

                    listViewSubCategories.Refresh();
                    // Recomputes the up and down buttons for the restored selection.
                    ActivateSubItemButtons();
                }
            
                #endregion
            }
            else
            {
                // With an empty model, only the deskbar move buttons are disabled; the other views
                // are not rebuilt.
                btnMoveDeskbarItemUp.Enabled = false;
                btnMoveDeskbarItemDown.Enabled = false;
            }

        }

        /// <summary>
        /// Paints the 'border' of the containers.
        /// </summary>
        private void tabsPropertiesGB_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            // The rounded border is drawn 5 px short of the panel's width and height, so its
            // outline falls inside the panel's visible area.
            DrawingHelpers.DrawRoundedRectangle(
                e.Graphics,
                System.Drawing.Color.Gray,
                System.Drawing.Color.White,
                tabsPropertiesGB.Width - 5,
                tabsPropertiesGB.Height - 5);
        }

        /// <summary>
        /// Same rounded border as the properties panel, sized from this panel's dimensions.
        /// </summary>
        private void deskbarPreviewGB_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawingHelpers.DrawRoundedRectangle(
                e.Graphics,
                System.Drawing.Color.Gray,
                System.Drawing.Color.White,
                deskbarPreviewGB.Width - 5,
                deskbarPreviewGB.Height - 5);
        }

        /// <summary>
        /// Same rounded border for the toolbar preview panel.
        /// </summary>
        private void toolbarPreviewGB_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawingHelpers.DrawRoundedRectangle(
                e.Graphics,
                System.Drawing.Color.Gray,
                System.Drawing.Color.White,
                toolbarPreviewGB.Width - 5,
                toolbarPreviewGB.Height - 5);
        }

        /// <summary>
        /// Removes placeholder nodes at the top level and one level down, then clears the inputs.
        /// The nodes are collected first and removed afterwards, because removing nodes while
        /// enumerating the collection would break the enumeration.
        /// </summary>
        private void resetInputFields()
        {
            //Delete temporary nodes...
            List<TreeNode> tmpNodes = new List<TreeNode>();

            foreach (TreeNode node in this.tabTreeView.Nodes)
            {
                if (node.Tag != null && node.Tag.ToString() == Constants.AddCategoryTmpTag)
                {
                    tmpNodes.Add(node);
                }
                foreach (TreeNode childNode in node.Nodes)
                {
                    if (childNode.Tag != null && childNode.Tag.ToString() == Constants.AddCategoryTmpTag)
                    {
                        tmpNodes.Add(childNode);
                    }
                }
            }
            foreach (TreeNode node in tmpNodes)
            {
                this.tabTreeView.Nodes.Remove(node);
            }

            // The "Optional" labels are shown when the selected category is a group (both URLs
            // empty) or has children. They are hidden when a plain tab is selected or nothing is
            // selected.
            if (this.m_SelectedTreeViewCategory != null)
            {
                if((string.IsNullOrEmpty(this.m_SelectedTreeViewCategory.HomeUrl) 
                    && string.IsNullOrEmpty(this.m_SelectedTreeViewCategory.QueryUrl)) 
                    || this.m_SelectedTreeViewCategory.Categories.Count > 0)
                {
                    lblHomeUrlOptional.Visible = true;
                    lblSearchUrlOptional.Visible = true;
                }
                else
                {
                    lblHomeUrlOptional.Visible = false;
                    lblSearchUrlOptional.Visible = false;
                }                
            } 
            else
            {
                lblHomeUrlOptional.Visible = false;
                lblSearchUrlOptional.Visible = false;
            }

            //Reinitialize the input fields...
            txtName.Clear();
            txtHomeURL.Clear();
            txtQueryURL.Clear();
            txtToolbarImage.Clear();
            
            // Unlocks the type combo; editCategory and the group state lock it again where needed.
            this.cbCategoryType.Enabled = true;
        }

        /// <summary>
        /// Display category data in form on Treeview selected.
        /// </summary>
        /// <param name="category">Category</param>
        private void editCategory(Category category)
        {
            // Clears first so that no placeholder or old value survives, then copies every field
            // from the category.
            resetInputFields();
            this.txtName.Text = category.Caption;
            this.txtHomeURL.Text = category.HomeUrl;
            this.txtQueryURL.Text = category.QueryUrl;
            this.txtToolbarImage.Text = category.ToolbarImage.ImagePath;
            this.chkAvailableInDeskbar.Checked = category.DisplayInDeskbar;
            this.chkAvailableInToolbar.Checked = category.DisplayInToolbar;
            // The edit-state branch of CurrentStateChanged does not clear the fields, so the
            // values loaded above remain.
            this.m_CurrentState.CurrentState = eFormState.fsEditWebCategory;  

            // Categories with children, and children of another category, are always the button
            // type, and the combo is locked for them.
            if (category.Categories.Count > 0 || category.ParentCategory != null)
            {
                this.cbCategoryType.SelectedItem = m_ResourceManager.GetString("WebCategoryTypeButton");  
                this.cbCategoryType.Enabled = false;  
            }
            else if (category.CategoryType == eCategoryType.Category)
            {
                // A standalone Category is shown with the tab label; every other type is shown
                // with the button label.
                this.cbCategoryType.SelectedItem = m_ResourceManager.GetString("WebCategoryTypeTab");   
            }
            else
            {
                this.cbCategoryType.SelectedItem = m_ResourceManager.GetString("WebCategoryTypeButton");    
            }
        }

        /// <summary>
        /// Gets the selected category from the tree view, based on the Tag/Id...
        /// </summary>
        /// <returns></returns>
        private Category getTreeViewSelectedCategory()
        {
            // Looks up the selected node's tag as a category id. A placeholder node's tag is not a
            // category id, and a node without a tag passes null to the lookup.
            if (this.tabTreeView.SelectedNode != null)
            {
                string selectedCategoryId = this.tabTreeView.SelectedNode.Tag != null ? this.tabTreeView.SelectedNode.Tag.ToString() : null;
                return this.m_DesktopSearch.GetCategoryById(selectedCategoryId);
            }

            return null;
        }
        #endregion

        #region Toolbar Events

        /// <summary>
        /// Handles the toolbar left move.
        /// </summary>
        private void btnMoveToolbarItemLeft_Click(object sender, EventArgs e)
        {       
            // Closes the popup, then moves the selected category one place earlier in the toolbar
            // order.
            BaseClick();

            if (this.m_SelectedToolbarCategory != null)
            {
                // "Left" in the toolbar is "up" in the toolbar order. The model and display change
                // only when the move reports success, for example not when the item is already
                // first.
                if (this.m_DesktopSearch.Categories.MoveCategoryUp(this.m_SelectedToolbarCategory.CategoryId,
                                                                   eLocation.FENVAVELToolbar))
                {
                    // Records the new order of the root list for the toolbar, rebuilds while
                    // keeping the selection by id, and marks the project dirty.
                    this.m_DesktopSearch.SetOrderChanged(this.m_DesktopSearch.Categories, eLocation.FENVAVELToolbar);
                    UpdateDisplay(true);
                    SetProjectModified();
                }
            }
        }

        /// <summary>
        /// Handles the toolbar right move.
        /// </summary>
        private void btnMoveToolbarItemRight_Click(object sender, EventArgs e)
        {
            // Mirror of Move left: moves the selected category one place later in the toolbar
            // order.
            BaseClick();
           
            if (this.m_SelectedToolbarCategory != null)
            {
                if (this.m_DesktopSearch.Categories.MoveCategoryDown(this.m_SelectedToolbarCategory.CategoryId,
                                                                     eLocation.FENVAVELToolbar))
                {
                    this.m_DesktopSearch.SetOrderChanged(this.m_DesktopSearch.Categories, eLocation.FENVAVELToolbar);
                    UpdateDisplay(true);
                    SetProjectModified();
                }
            }
        }

        /// <summary>
        /// Highlights current toolbar item, by positionning a white pixel behind it ...
        /// </summary>
        private void mainToolbar_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            // Runs once per item as UpdateDisplay adds it. Only the item whose tag is marked
            // Selected moves the white pixel.
            if (e.Item.Tag != null && e.Item.Tag.GetType() == typeof(sTagObject))
            {
                sTagObject tag = (sTagObject)e.Item.Tag;

                if (tag.Selected)
                {
                    if (e.Item.Placement != ToolStripItemPlacement.Overflow)
                    {
                        // The pixel is placed under the item, 60 px below the toolbar's top. With
                        // the toolbar at (12, 20) and an item at X = 40, the pixel lands at (52,
                        // 80), on the footer strip's top edge.
                        whitePixel.Visible = true;
                        whitePixel.Width = e.Item.Width;
                        whitePixel.Left = e.Item.Bounds.X + mainToolbar.Left;
                        whitePixel.Top = e.Item.Bounds.Y + mainToolbar.Top + 60;
                        whitePixel.Refresh();
                    }
                    else
                    {
                        // An item in the overflow menu has no spot on the strip, so no highlight
                        // is drawn.
                        whitePixel.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the toolbar item(tab) single click event.
        /// </summary>
        private void mainToolbar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {        
            // Clears the highlight from every item, marks the clicked item, moves the pixel under
            // it, and opens the subcategory popup for a drop-down item that has toolbar children.
            BaseClick();

            sTagObject tempObject;

            // An item without an sTagObject gets an empty tag, so the selected toolbar category
            // becomes null.
            if (e.ClickedItem.Tag != null && e.ClickedItem.Tag.GetType() == typeof(sTagObject))
            {
                tempObject = (sTagObject)e.ClickedItem.Tag;
            }
            else
            {
                tempObject = new sTagObject();
            }

            //Clear selected for all web item render
            foreach (object item in mainToolbar.Items)
            {
                // Only exact ToolStripButton and ToolStripDropDownButton items are reset, the two
                // types UpdateDisplay creates. Every one of them, the clicked item included, gets
                // the bordered background.
                if (item.GetType() == typeof(ToolStripButton))
                {
                    ToolStripButton toolStripButton = (ToolStripButton)item;
                    toolStripButton.BackgroundImage = BrandingResources.ToolbarBackgroundBorder;
                    toolStripButton.BackgroundImageLayout = ImageLayout.Stretch;

                    if (toolStripButton.Tag != null && toolStripButton.Tag.GetType() == typeof(sTagObject))
                    {
                        sTagObject tag = (sTagObject)toolStripButton.Tag;
                        // The changed tag is written back to the item, so the change is kept even
                        // when the cast returned a copy of the tag.
                        tag.Selected = false;
                        toolStripButton.Tag = tag;
                    }
                }
                else if (item.GetType() == typeof(ToolStripDropDownButton))
                {
                    ToolStripDropDownButton toolStripButton = (ToolStripDropDownButton)item;
                    toolStripButton.BackgroundImage = BrandingResources.ToolbarBackgroundBorder;
                    toolStripButton.BackgroundImageLayout = ImageLayout.Stretch;

                    if (toolStripButton.Tag != null && toolStripButton.Tag.GetType() == typeof(sTagObject))
                    {
                        sTagObject tag = (sTagObject)toolStripButton.Tag;
                        tag.Selected = false;
                        toolStripButton.Tag = tag;
                    }
                }
            }

            // The clicked item becomes the selection used by Move left and Move right, and its tag
            // is marked Selected.
            this.m_SelectedToolbarCategory = tempObject.Category;
            tempObject.Selected = true;
            e.ClickedItem.Tag = tempObject;

            //Add new render to highlight current selection ...
            if (e.ClickedItem.Placement != ToolStripItemPlacement.Overflow)
            {
                // Same placement as in ItemAdded: the pixel sits under the clicked item, 60 px
                // below the toolbar's top.
                whitePixel.Visible = true;

                whitePixel.Width = e.ClickedItem.Width;
                whitePixel.Left = e.ClickedItem.Bounds.X + mainToolbar.Left;
                whitePixel.Top = e.ClickedItem.Bounds.Y + mainToolbar.Top + 60;
            }
            else
            {
                whitePixel.Visible = false;
            }

            // Only a drop-down item opens the popup, and only if some of its children are shown in
            // the toolbar.
            if (e.ClickedItem.GetType() == typeof(ToolStripDropDownButton))
            {
                this.m_SubCategoriesDisplayed = tempObject.Category;
                Categories fenvavelToolbar = m_SelectedToolbarCategory.Categories.GetOrderedFENVAVELToolbarCategories();

                if (fenvavelToolbar.Count > 0)
                {
                    m_SubCategoriesParentLocation = eLocation.FENVAVELToolbar;

                        // For an item in the overflow menu the popup is placed near the toolbar's
                        // right end, 20 px in from its width.
                        if (e.ClickedItem.Placement == ToolStripItemPlacement.Overflow)
                        {
                            subCategoriesPanel.Left = mainToolbar.Width - 20;
                        }
                        else
                        {
                            subCategoriesPanel.Left = e.ClickedItem.Bounds.Left;
                        }

                        // Keeps the popup inside the form. With a form width of 850, no scrolling,
                        // a 257 px panel and an item at Left = 700: 700 + 257 = 957 is more than
                        // 850, so Left becomes 850 - 257 - 20 = 573.
                        if (subCategoriesPanel.Left + subCategoriesPanel.Width > this.Width + panelVisibleArea.HorizontalScroll.Value)
                        {
                            subCategoriesPanel.Left = this.Width - subCategoriesPanel.Width - 20;
                        }
                        // Subtracts the horizontal scroll of the visible-area panel so the popup
                        // lines up with the scrolled toolbar.
                        subCategoriesPanel.Left -= panelVisibleArea.HorizontalScroll.Value;

                        // When the overflow button itself sits in the overflow, the popup is
                        // placed at the toolbar's full width.
                        if (mainToolbar.OverflowButton != null && mainToolbar.OverflowButton.IsOnOverflow)
                        {
                            subCategoriesPanel.Left = mainToolbar.Width;
                        }

                        // Places the popup just below the preview strip: with the preview panel's
                        // designer Top of 384 it lands at 384 + 76 + 19 = 479.
                        subCategoriesPanel.Top = toolbarPreviewGB.Top + 76 + 19; //Illusion of popup menu
                        subCategoriesPanel.Visible = true;

                        // The list and its icons are rebuilt from this category's toolbar-ordered
                        // children.
                        listViewSubCategories.Items.Clear();
                        this.m_SubCategoriesImageList.Images.Clear();

                        //Add parent tab as a list item for subcategories selection ...
                        if (!string.IsNullOrEmpty(this.m_SelectedToolbarCategory.HomeUrl) && !string.IsNullOrEmpty(this.m_SelectedToolbarCategory.QueryUrl))
                        {
                            // The parent appears as a gray first row only when it has both URLs,
                            // that is, when it is itself a search target.
                            this.m_SubCategoriesImageList.Images.Add(this.m_DesktopSearch.LoadImage(m_SelectedToolbarCategory.ToolbarImage, this.m_DeskbarIconSize));
                            this.m_SubCategoriesImageList.Images.SetKeyName(m_SubCategoriesImageList.Images.Count - 1, this.m_SelectedToolbarCategory.CategoryId);

                            ListViewItem parentListItem = new ListViewItem(this.m_SelectedToolbarCategory.Caption, this.m_SelectedToolbarCategory.CategoryId);
                            parentListItem.Tag = this.m_SelectedToolbarCategory.CategoryId;
                            parentListItem.ForeColor = this.m_DefaultCategoryColor;
                            listViewSubCategories.Items.Add(parentListItem);
                        }

                        //Add child tabs as a list items for subcategories selection ...
                        foreach (Category childCategory in fenvavelToolbar)
                        {
                            // Each child's icon is keyed by its id, and the list item refers to
                            // that key.
                            this.m_SubCategoriesImageList.Images.Add(this.m_DesktopSearch.LoadImage(childCategory.ToolbarImage, this.m_DeskbarIconSize));
                            this.m_SubCategoriesImageList.Images.SetKeyName(m_SubCategoriesImageList.Images.Count - 1, childCategory.CategoryId);

                            ListViewItem listItem = new ListViewItem(childCategory.Caption, childCategory.CategoryId);
                            listItem.Tag = childCategory.CategoryId;
                            listViewSubCategories.Items.Add(listItem);
                        }

                        // The first row is selected by default so the move buttons have something
                        // to act on.
                        if (listViewSubCategories.SelectedIndices.Count == 0 && listViewSubCategories.Items.Count > 0)
                        {
                            listViewSubCategories.Items[0].Selected = true;
                        }

                        listViewSubCategories.Refresh();

                        ActivateSubItemButtons();
                }
            }

            // Repaints the pixel at its new position.
            whitePixel.Refresh();
        }

                #endregion

        #region Visible Area Events

        /// <summary>
        /// Each resolution option sets the width of the visible-area box. The anchored toolbar
        /// follows that width, and the ToolStrip moves the items that no longer fit into its
        /// overflow menu.
        /// </summary>
        private void rbtn800x600_CheckedChanged(object sender, EventArgs e)
        {
            BaseClick();
            gbVisibleArea.Width = SMALL_VISIBLE_AREA_WIDTH;
            
        }

        private void rbtn1024x768_CheckedChanged(object sender, EventArgs e)
        {
            BaseClick();
            gbVisibleArea.Width = MEDIUM_VISIBLE_AREA_WIDTH;
        }

        private void rbtn1280x1024_CheckedChanged(object sender, EventArgs e)
        {
            BaseClick();
            gbVisibleArea.Width = LARGE_VISIBLE_AREA_WIDTH;
        }

        #endregion

        #region Deskbar Events

        /// <summary>
        /// Handles the deskbar up move single click event.
        /// </summary>
        private void btnMoveDeskbarItemUp_Click(object sender, EventArgs e)
        {                    
            // Moves only when an item is selected and it is not already the first one.
            BaseClick();

            if (this.listViewDeskbar.SelectedIndices.Count > 0 &&
                this.listViewDeskbar.SelectedIndices[0] > 0)
            {
                // The list item's sTagObject is resolved to its category.
                Category category = this.m_DesktopSearch.GetCategoryFromTag(this.listViewDeskbar.SelectedItems[0].Tag);

                if (category != null)
                {
                    // Reorders within the deskbar order, which is separate from the toolbar order.
                    // Redraw, order recording and the dirty flag follow only on success.
                    if (this.m_DesktopSearch.Categories.MoveCategoryUp(category.CategoryId,
                                                                       eLocation.Deskbar))
                    {
                        this.m_DesktopSearch.SetOrderChanged(this.m_DesktopSearch.Categories, eLocation.Deskbar);
                        UpdateDisplay(true);
                        SetProjectModified();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the deskbar down move single click event.
        /// </summary>
        private void btnMoveDeskbarItemDown_Click(object sender, EventArgs e)
        {         
            BaseClick();

            // Moves only when an item is selected and it is not the last one.
            if (this.listViewDeskbar.SelectedItems.Count > 0 &&
                this.listViewDeskbar.SelectedIndices[0] < this.listViewDeskbar.Items.Count - 1)
            {
                Category category = this.m_DesktopSearch.GetCategoryFromTag(this.listViewDeskbar.SelectedItems[0].Tag);

                if (category != null)
                {
                    if (this.m_DesktopSearch.Categories.MoveCategoryDown(category.CategoryId,
                                                                        eLocation.Deskbar))
                    {                        
                        this.m_DesktopSearch.SetOrderChanged(this.m_DesktopSearch.Categories, eLocation.Deskbar);
                        UpdateDisplay(true);
                        SetProjectModified();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the deskbar item(tab) single click event.
        /// </summary>
        private void listViewDeskbar_Click(object sender, EventArgs e)
        {
            // Records the clicked deskbar category and, if it has children shown in the deskbar,
            // opens the popup beside the list.
            BaseClick();
            if(this.listViewDeskbar.SelectedItems.Count > 0 && this.listViewDeskbar.SelectedItems[0].Tag != null && 
               this.listViewDeskbar.SelectedItems[0].Tag.GetType() == typeof(sTagObject))
            {
                //Get the tag of the clicked item ...
                sTagObject clickedTag = (sTagObject)this.listViewDeskbar.SelectedItems[0].Tag;
                this.m_SelectedDeskbarCategory = clickedTag.Category;

                //Update the sub categories list by looking a the selected item on deskbar ...
                if (clickedTag.Category.Categories.Count > 0)
                {
                    this.m_SubCategoriesDisplayed = clickedTag.Category;
                    Categories deskbarItems = this.m_SubCategoriesDisplayed.Categories.GetOrderedDeskbarCategories();                    

                    if (deskbarItems.Count > 0)
                    {
                        m_SubCategoriesParentLocation = eLocation.Deskbar;

                        // Places the popup to the right of the list: with the list at Left 0 and
                        // 200 px wide, and a 257 px panel, Left = 0 + 200 + 257 + 20 = 477.
                        subCategoriesPanel.Left = listViewDeskbar.Left + listViewDeskbar.Width + subCategoriesPanel.Width + 20;
                        // Aligns the popup with the clicked row: with the list at Top 11 and a row
                        // whose bottom is 34, Top = 11 + 34 + 60 + 29 = 134.
                        subCategoriesPanel.Top = listViewDeskbar.Top + listViewDeskbar.SelectedItems[0].Bounds.Bottom + 60 + 29; //Illusion of popup menu
                        subCategoriesPanel.Visible = true;

                        // Rebuilt exactly as for the toolbar, but from the deskbar order.
                        listViewSubCategories.Items.Clear();
                        m_SubCategoriesImageList.Images.Clear();

                        //Add parent tab as a list item for subcategories selection ...
                        if(!string.IsNullOrEmpty(this.m_SubCategoriesDisplayed.HomeUrl) && 
                           !string.IsNullOrEmpty(this.m_SubCategoriesDisplayed.QueryUrl))
                        {
                            this.m_SubCategoriesImageList.Images.Add(this.m_DesktopSearch.LoadImage(m_SubCategoriesDisplayed.ToolbarImage, this.m_DeskbarIconSize));
                            this.m_SubCategoriesImageList.Images.SetKeyName(m_SubCategoriesImageList.Images.Count - 1, this.m_SubCategoriesDisplayed.CategoryId);

                            ListViewItem parentListItem = new ListViewItem(this.m_SubCategoriesDisplayed.Caption, this.m_SubCategoriesDisplayed.CategoryId);
                            parentListItem.Tag = this.m_SubCategoriesDisplayed.CategoryId;
                            parentListItem.ForeColor = this.m_DefaultCategoryColor;
                            listViewSubCategories.Items.Add(parentListItem);
                        }

                        //Add child tabs as a list items for subcategories selection ...
                        foreach (Category childCategory in deskbarItems)
                        {
                            this.m_SubCategoriesImageList.Images.Add(this.m_DesktopSearch.LoadImage(childCategory.ToolbarImage, this.m_DeskbarIconSize));
                            this.m_SubCategoriesImageList.Images.SetKeyName(m_SubCategoriesImageList.Images.Count - 1, childCategory.CategoryId);

                            ListViewItem listItem = new ListViewItem(childCategory.Caption, childCategory.CategoryId);
                            listItem.Tag = childCategory.CategoryId;
                            listViewSubCategories.Items.Add(listItem);
                        }

                        if (listViewSubCategories.SelectedIndices.Count == 0 && listViewSubCategories.Items.Count > 0)
                        {
                            listViewSubCategories.Items[0].Selected = true;
                        }

                        listViewSubCategories.Refresh();

                        ActivateSubItemButtons();
                    }
                }               
            }
        }

        #endregion

        #region Tree View Events

        /// <summary>
        /// Handles the add new tab item event.
        /// </summary>
        private void lnkNewTab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Adds a placeholder node and puts the form in add-tab state, so that the next Add
            // creates a real category.
            BaseClick();

            // The state is set before the new node exists, so the reset it triggers removes only
            // older placeholders.
            this.m_CurrentState.CurrentState = eFormState.fsAddTab;

            TreeNode node = new TreeNode();
            node.Text = m_ResourceManager.GetString("NewTabDefaultName");
            // The placeholder tag marks the node as unsaved. resetInputFields removes it, btnAdd
            // uses its parent, and DragOver refuses to drag it.
            node.Tag = Constants.AddCategoryTmpTag;

            bool handled = false;
            if (this.tabTreeView.SelectedNode != null && this.tabTreeView.SelectedNode.Tag != null)
            {
                Category selectedCategory = m_DesktopSearch.GetCategoryById(this.tabTreeView.SelectedNode.Tag.ToString());
                if (selectedCategory != null)
                {
                    // A selected group, or a selected category that has children, takes the new
                    // tab as a child. The type is then forced to the button type and locked.
                    if ((string.IsNullOrEmpty(selectedCategory.HomeUrl) 
                        && string.IsNullOrEmpty(selectedCategory.QueryUrl)) 
                        || selectedCategory.Categories.Count > 0)
                    {
                        this.tabTreeView.SelectedNode.Nodes.Add(node);
                        this.cbCategoryType.SelectedItem = m_ResourceManager.GetString("WebCategoryTypeButton");  
                        this.cbCategoryType.Enabled = false;  
                        handled = true;
                    }
                }
            }
            if (!handled)
            {
                // Otherwise the placeholder goes at the top level.
                this.tabTreeView.Nodes.Add(node);
            }
            // Selecting the placeholder raises AfterSelect, but no category matches it, so the
            // cleared fields stay empty for typing.
            this.tabTreeView.SelectedNode = node;
            txtName.Focus();
        }

        private void lnkNewGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BaseClick();

            // A group placeholder always goes at the top level. The group state locks the type to
            // the button type.
            this.m_CurrentState.CurrentState = eFormState.fsAddGroup;

            TreeNode node = new TreeNode();
            node.Text = m_ResourceManager.GetString("NewGroupDefaultName");
            node.Tag = Constants.AddCategoryTmpTag;
            this.tabTreeView.Nodes.Add(node);
            this.tabTreeView.SelectedNode = node;
            txtName.Focus();
        }

        #endregion

        #region Buttons Events

        /// <summary>
        /// Handles the save tab button event.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Writes the edited fields into the selected category, records the update, marks the
            // project dirty and redraws.
            BaseClick();

            if(this.m_SelectedTreeViewCategory != null)
            {
                // Name and both URLs are copied as typed. ValidateRequiredFields has already
                // decided whether they may be empty.
                this.m_SelectedTreeViewCategory.Caption = txtName.Text;
                this.m_SelectedTreeViewCategory.HomeUrl = txtHomeURL.Text;
                this.m_SelectedTreeViewCategory.QueryUrl = txtQueryURL.Text;                

                if (this.m_SelectedTreeViewCategory.ToolbarImage != null)
                {
                    // A changed image path is stored as an absolute path, because the text box
                    // holds a full file path from the browse dialog or typed by the user.
                    if (this.m_SelectedTreeViewCategory.ToolbarImage.ImagePath != txtToolbarImage.Text)
                    {
                        this.m_SelectedTreeViewCategory.ToolbarImage.ImagePath = this.txtToolbarImage.Text;
                        this.m_SelectedTreeViewCategory.ToolbarImage.PathType = ePathType.Absolute;
                    }                    
                }
                else
                {
                    // A category without an image object gets a new one, which stores the typed
                    // absolute path.
                    this.m_SelectedTreeViewCategory.ToolbarImage = new CategoryImage();
                    this.m_SelectedTreeViewCategory.ToolbarImage.ImagePath = this.txtToolbarImage.Text;
                    this.m_SelectedTreeViewCategory.ToolbarImage.PathType = ePathType.Absolute;
                }
           
                this.m_SelectedTreeViewCategory.DisplayInDeskbar = this.chkAvailableInDeskbar.Checked;
                this.m_SelectedTreeViewCategory.DisplayInToolbar = this.chkAvailableInToolbar.Checked;

                // Maps the combo text: the tab label gives InternalBrowser, and any other label
                // gives ExternalBrowser.
                if (cbCategoryType.SelectedItem.ToString().Equals(
                    m_ResourceManager.GetString("WebCategoryTypeTab"), StringComparison.OrdinalIgnoreCase))
                {
                    this.m_SelectedTreeViewCategory.CategoryType = eCategoryType.InternalBrowser;
                }
                else
                {
                    this.m_SelectedTreeViewCategory.CategoryType = eCategoryType.ExternalBrowser;
                }

                // Records the change in the model before the redraw.
                this.m_DesktopSearch.SetCategoryUpdated(this.m_SelectedTreeViewCategory);

                this.SetProjectModified();
                // The rebuild reselects the node by id. AfterSelect then reloads the saved values,
                // so Save and Cancel become disabled again.
                this.UpdateDisplay(true);
            }
        }      
       
        /// <summary>
        /// Handles the add new button event.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            BaseClick();

            //Get the selected category from the tree selection...
            this.getTreeViewSelectedCategory();

            // Builds a category from the fields with a fresh unique id. It becomes a child of the
            // selected group or parent if there is one, otherwise a top-level category.
            Category newCategory = new Category();
            newCategory.CategoryId = this.m_DesktopSearch.GenerateUniqueId();
            newCategory.Caption = this.txtName.Text;
            newCategory.HomeUrl = this.txtHomeURL.Text;
            newCategory.QueryUrl = this.txtQueryURL.Text; 
            // The image path comes from the text box, so it is stored as absolute.
            newCategory.ToolbarImage.PathType = ePathType.Absolute;
            newCategory.ToolbarImage.ImagePath = this.txtToolbarImage.Text;
            newCategory.DisplayInDeskbar = this.chkAvailableInDeskbar.Checked;
            newCategory.DisplayInToolbar = this.chkAvailableInToolbar.Checked;

            // Same type mapping as Save. A category that becomes a child has this type replaced
            // with its parent's type below.
            if (cbCategoryType.SelectedItem.ToString().Equals(
                    m_ResourceManager.GetString("WebCategoryTypeTab"), StringComparison.OrdinalIgnoreCase))
            {
                newCategory.CategoryType = eCategoryType.InternalBrowser;
            }
            else
            {
                newCategory.CategoryType = eCategoryType.ExternalBrowser;
            }

            bool handled = false;
            if (this.tabTreeView.SelectedNode != null && this.tabTreeView.SelectedNode.Tag != null)
            {
                Category selectedCategory = null;
                // With a placeholder selected, the candidate parent is the placeholder's parent
                // node. With a real node selected, it is that node's own category.
                if (tabTreeView.SelectedNode.Tag.ToString() == Constants.AddCategoryTmpTag)
                {
                    if (this.tabTreeView.SelectedNode.Parent != null && this.tabTreeView.SelectedNode.Parent.Tag != null)
                    {
                        selectedCategory = m_DesktopSearch.GetCategoryById(this.tabTreeView.SelectedNode.Parent.Tag.ToString());
                    }
                }
                else
                {
                    selectedCategory = m_DesktopSearch.GetCategoryById(this.tabTreeView.SelectedNode.Tag.ToString());
                }
                if (selectedCategory != null)
                {
                    // Only a group (no URLs) or a category with children can take a child. For
                    // example, a new entry under an empty-URL group gets that group as its parent
                    // and the group's type.
                    if ((string.IsNullOrEmpty(selectedCategory.HomeUrl) 
                        && string.IsNullOrEmpty(selectedCategory.QueryUrl)) 
                        || selectedCategory.Categories.Count > 0)
                    {
                        newCategory.ParentCategory = selectedCategory;
                        newCategory.CategoryType = selectedCategory.CategoryType;
                        selectedCategory.Categories.Add(newCategory,true);
                        handled = true;
                    }
                }
            }
            if (!handled)
            {
                // Any other case, including a placeholder at the top level, adds the category to
                // the root list.
                this.m_DesktopSearch.Categories.Add(newCategory, true);
            }
            // The addition is recorded, and the new category is made the selection so that the
            // rebuild selects its node.
            this.m_DesktopSearch.SetCategoryAdded(newCategory);
            this.m_SelectedTreeViewCategory = newCategory;
            this.SetProjectModified();
            UpdateDisplay(true);
        }

        /// <summary>
        /// Called after every model change. The title switches to the modified format, which still
        /// includes the project name.
        /// </summary>
        private void SetProjectModified()
        {
            this.m_CurrentProjectModified = true;
            //Modifies the windows title to show that the project was modified...
            this.Text = string.Format(
                                m_ResourceManager.GetString("ApplicationProjectTitleModified"),
                                m_CurrentProjectName);
        }

        /// <summary>
        /// Checking or unchecking a location is itself a change that can enable Save.
        /// </summary>
        private void DisplayIn_CheckStateChanged(object sender, EventArgs e)
        {
            ValidateRequiredFields();
        }

        /// <summary>
        /// A type change can differ from the stored type, so validation runs again.
        /// </summary>
        private void cbCategoryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateRequiredFields();
        }

        /// <summary>
        /// Handles the browser event.
        /// </summary>
        private void btnBrowserToolbarImage_Click(object sender, EventArgs e)
        {
            // Lets the user pick an image file and puts its full path in the text box.
            BaseClick();
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // The file filter comes from resources, and the last used image folder is the starting
            // point when one is known.
            openFileDialog.Filter = m_ResourceManager.GetString("OpenImageFilder");
            if (!string.IsNullOrEmpty(this.m_ImagePath))
            {
                openFileDialog.InitialDirectory = this.m_ImagePath;
            }

            DialogResult result = openFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string iconFile = openFileDialog.FileName;
                if (File.Exists(iconFile))
                {
                    // The folder of the chosen file is remembered both in the registry and for
                    // this session.
                    RegistryConfig.SetApplicationSetting("IconPath", new FileInfo(openFileDialog.FileName).Directory.FullName);
                    this.m_ImagePath = new FileInfo(openFileDialog.FileName).Directory.FullName;
                    // Setting the text raises TextChanged, which validates the fields and can
                    // enable Add or Save.
                    txtToolbarImage.Text = iconFile;
                }
            }
        }

        /// <summary>
        /// Handles the delete button event.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Removes the selected category from the list that holds it, found by index, then
            // records the removal.
            BaseClick();

            if(this.m_SelectedTreeViewCategory != null)
            {
                // A top-level category is removed from the root list; a child is removed from its
                // parent's list.
                if (this.m_SelectedTreeViewCategory.ParentCategory == null)
                {
                    this.m_DesktopSearch.Categories.RemoveAt(
                        this.m_DesktopSearch.Categories.ItemIndex(this.m_SelectedTreeViewCategory));
                }
                else
                {
                    this.m_SelectedTreeViewCategory.ParentCategory.Categories.RemoveAt(
                        this.m_SelectedTreeViewCategory.ParentCategory.Categories.ItemIndex(this.m_SelectedTreeViewCategory));
                }

                // The removal is recorded in the model. The selection is then cleared so that the
                // rebuild selects the first node.
                this.m_DesktopSearch.SetCategoryRemoved(this.m_SelectedTreeViewCategory);
                this.m_SelectedTreeViewCategory = null;

                this.UpdateDisplay(false);
                this.SetProjectModified();
            }
        }

        /// <summary>
        /// Handles the cancel button event.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Drops unsaved input. If the tree has nodes, the selected category is reloaded into
            // the fields; otherwise the form switches to the disabled state.
            BaseClick();

            // Removes any placeholder node and clears the fields.
            this.resetInputFields();

            if (this.tabTreeView.Nodes.Count > 0)
            {
                if (this.m_SelectedTreeViewCategory != null)
                {
                    // Reloads the last selected category, so typed changes are discarded.
                    editCategory(this.m_SelectedTreeViewCategory);                    
                }
                this.m_CurrentState.CurrentState = eFormState.fsEditWebCategory;  

            }
            else
            {
                this.m_CurrentState.CurrentState = eFormState.fsNoCustomTab;    
            }
        }

        #endregion
    
        #region Tree View Drag Drop Events
        private void tabTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starts a move drag that carries the dragged TreeNode as its data.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void tabTreeView_DragEnter(object sender, DragEventArgs e)
        {
            // The tree accepts every drag as a move. Whether a drop does anything is decided
            // later, by DragOver's state.
            e.Effect = DragDropEffects.Move;
        }

        private void tabTreeView_DragDrop(object sender, DragEventArgs e)
        {
            // Handles only data that carries a TreeNode.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                // Converts the drop point from screen coordinates to tree coordinates to find the
                // target node.
                Point sp = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                TreeNode targetNode = ((TreeView)sender).GetNodeAt(sp);

                // The target must carry a tag, so dropping on empty space does nothing.
                if (targetNode != null && targetNode.Tag != null)
                {
                    TreeNode newNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
                    Category targetCategory = m_DesktopSearch.GetCategoryById(targetNode.Tag.ToString());
                    Category newNodeCategory = m_DesktopSearch.GetCategoryById(newNode.Tag.ToString());

                    if (m_DragOverState == DRAG_DROP_ADD)
                    {
                        // The add case runs only for a top-level target and a dragged category
                        // that has no children and has a home URL. DragOver applies the same
                        // conditions.
                        if (targetCategory.ParentCategory == null
                            && newNodeCategory.Categories.Count == 0
                            && !string.IsNullOrEmpty(newNodeCategory.HomeUrl))
                        {
                            //Remove from current position...

                            if (newNodeCategory.ParentCategory == null)
                            {
                                m_DesktopSearch.Categories.RemoveAt(
                                    m_DesktopSearch.Categories.ItemIndex(newNodeCategory.CategoryId));
                            }
                            else
                            {
                                newNodeCategory.ParentCategory.Categories.RemoveAt(
                                    newNodeCategory.ParentCategory.Categories.ItemIndex(newNodeCategory.CategoryId));
                            }

                            //Modifies the type to External Browser
                            newNodeCategory.ParentCategory = targetCategory;
                            // The target becomes a parent, so both it and the moved category
                            // become ExternalBrowser, the type used for categories with children.
                            newNodeCategory.ParentCategory.CategoryType = eCategoryType.ExternalBrowser; 
                            newNodeCategory.CategoryType = eCategoryType.ExternalBrowser;  
                            targetCategory.Categories.Add(newNodeCategory, true);

                            // Both lists are renumbered, because removing and adding leave gaps or
                            // duplicates in their order values.
                            m_DesktopSearch.Categories.FixBrokenOrders();
                            targetCategory.Categories.FixBrokenOrders();

                            // Records the update for both categories and the order changes of both
                            // lists in both views. The toolbar and the deskbar keep separate
                            // orders.
                            m_DesktopSearch.SetCategoryUpdated(newNodeCategory);
                            m_DesktopSearch.SetCategoryUpdated(newNodeCategory.ParentCategory);
                            m_DesktopSearch.SetOrderChanged(m_DesktopSearch.Categories, eLocation.FENVAVELToolbar);
                            m_DesktopSearch.SetOrderChanged(m_DesktopSearch.Categories, eLocation.Deskbar);
                            m_DesktopSearch.SetOrderChanged(targetCategory.Categories, eLocation.FENVAVELToolbar);
                            m_DesktopSearch.SetOrderChanged(targetCategory.Categories, eLocation.Deskbar);

                            this.SetProjectModified();
                            UpdateDisplay(true);
                        }
                    }
                    else if (m_DragOverState == DRAG_DROP_MOVE)
                    {
                        // The move case only ever takes a child out of its parent.
                        if (newNodeCategory.ParentCategory != null)
                        {
                            // The old parent is looked up in the root list by id. The child is
                            // removed and the parent's order is renumbered and recorded.
                            Category parent = m_DesktopSearch.Categories.ItemById(newNodeCategory.ParentCategory.CategoryId);

                            //Remove 
                            parent.Categories.RemoveAt(parent.Categories.ItemIndex(newNodeCategory));
                            parent.Categories.FixBrokenOrders();
                            m_DesktopSearch.SetOrderChanged(parent.Categories, eLocation.FENVAVELToolbar);
                            m_DesktopSearch.SetOrderChanged(parent.Categories, eLocation.Deskbar);

                            //Add the node to its new location
                            if (targetCategory.ParentCategory == null)
                            {
                                // Dropped on a top-level node, the child becomes top-level and
                                // keeps its type.
                                newNodeCategory.ParentCategory = null;

                                //CategoryType stays unchanged

                                m_DesktopSearch.Categories.Add(newNodeCategory, true);
                                m_DesktopSearch.Categories.FixBrokenOrders();

                                m_DesktopSearch.SetCategoryUpdated(newNodeCategory);
                                m_DesktopSearch.SetOrderChanged(m_DesktopSearch.Categories, eLocation.FENVAVELToolbar);
                                m_DesktopSearch.SetOrderChanged(m_DesktopSearch.Categories, eLocation.Deskbar);
                            }
                            else
                            {
                                // Dropped on another child, it joins that child's parent. That
                                // parent is looked up by id in the root list.
                                parent = m_DesktopSearch.Categories.ItemById(targetCategory.ParentCategory.CategoryId);
                                if (parent != null)
                                {
                                    newNodeCategory.ParentCategory = parent;
                                    parent.Categories.Add(newNodeCategory, true);
                                    parent.Categories.FixBrokenOrders();

                                    m_DesktopSearch.SetCategoryUpdated(newNodeCategory);
                                    m_DesktopSearch.SetOrderChanged(parent.Categories, eLocation.FENVAVELToolbar);
                                    m_DesktopSearch.SetOrderChanged(parent.Categories, eLocation.Deskbar);
                                }
                            }
                            this.SetProjectModified();
                            UpdateDisplay(true);
                        }
                    }
                }
            }

            // Clears the hover memory and repaints, which erases the drop marker drawn during
            // DragOver.
            m_NodeOver = null;
            m_NodeMoving = null;
            tabTreeView.Refresh();
        }

        private void tabTreeView_DragOver(object sender, DragEventArgs e)
        {
            // Uses the cursor position rather than the event coordinates. Both are in screen
            // coordinates, so the same conversion applies.
            TreeNode nodeOver = this.tabTreeView.GetNodeAt(this.tabTreeView.PointToClient(Cursor.Position));
           
            TreeNode nodeMoving = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

            if (m_NodeOver == nodeOver && m_NodeMoving == nodeMoving)
            {
                return;
            }

            m_NodeOver = nodeOver;
            m_NodeMoving = nodeMoving;
            // Resets the state before it is evaluated again, so a drop over an unsuitable node
            // finds no state to act on.
            m_DragOverState = null;

            // An unsaved placeholder node has no category behind it, so it is never dropped.
            if (nodeOver != null && nodeMoving != null && m_DesktopSearch.GetCategoryById(nodeMoving.Tag.ToString()) != null)
            {
                if (nodeMoving != nodeOver)
                {
                    // A child dragged over any node with a different parent can move. For example,
                    // a child of A over top-level B gives a move to the top level, and over a
                    // child of C gives a move under C; over another child of A nothing happens.
                    if (nodeMoving.Parent != null)
                    {
                        //Node being dragged is a child node

                        //Checks if destination has a different parent
                        if (nodeMoving.Parent != nodeOver.Parent)
                        {
                            // Repaints first to erase the previous marker, then draws a line with
                            // arrows above the target node.
                            this.Refresh();
                            using (Graphics graphics = tabTreeView.CreateGraphics())
                            {
                                DrawingHelpers.DrawTopLineWithArrows(graphics, nodeOver);
                            }
                            m_DragOverState = DRAG_DROP_MOVE;
                        }
                    }
                    else
                    {            
                        //Node being dragged is a top-level node

                        //Checks if destination is also a top-level node
                        if (nodeOver.Parent == null)
                        {
                            // A top-level node may only be dropped onto another top-level node,
                            // and only when it has no children of its own.
                            if (nodeMoving.Parent != nodeOver)
                            {
                                if (nodeMoving.Nodes.Count <= 0)                              
                                {
                                    Category nodeCategory;
                                    nodeCategory = m_DesktopSearch.GetCategoryById(nodeMoving.Tag.ToString());
                                    // A category without a home URL cannot become a child, so no
                                    // marker and no state are set.
                                    if (nodeCategory != null && string.IsNullOrEmpty(nodeCategory.HomeUrl))
                                    {
                                        //Categories without a home URL can't be added to another tab
                                    }
                                    else
                                    {
                                        // Erases the previous marker and draws the add-to-folder
                                        // arrow on the target node's bounds.
                                        this.Refresh();
                                        using (Graphics graphics = tabTreeView.CreateGraphics())
                                        {
                                            DrawingHelpers.DrawAddToFolderArrow(graphics, nodeOver.Bounds);
                                        }
                                        m_DragOverState = DRAG_DROP_ADD;
                                    }


                                }
                            }
                        }   
                    }
                }
            }
        }

        /// <summary>
        /// Handles the mouse down event on the internal tree.
        /// </summary>
        private void tabTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            this.BaseClick();
            // Selects the node under the mouse as the button goes down. A click on empty space
            // assigns null.
            this.tabTreeView.SelectedNode = this.tabTreeView.GetNodeAt(e.X, e.Y);
        }

        /// <summary>
        /// Handles the selection of a tree node.
        /// </summary>
        private void tabTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.tabTreeView.SelectedNode != null)
            {
                // Loads the selected node's category. During a state change validation is off, so
                // the category is looked up but not loaded into the fields.
                this.m_SelectedTreeViewCategory=getTreeViewSelectedCategory();

                if (m_SelectedTreeViewCategory != null && m_FieldValidationEnabled)
                {
                    this.editCategory(this.m_SelectedTreeViewCategory);
                    // Enters the edit state, whose handler configures the buttons and validates
                    // the loaded values.
                    this.m_CurrentState.CurrentState = eFormState.fsEditWebCategory;                      
                }
            }
        }
        #endregion

        #region Inputs Validation

        /// <summary>
        /// Handles the text validation event.
        /// </summary>
        private void requiredField_TextChanged(object sender, EventArgs e)
        {
            // Typing only validates when validation is on, so programmatic clears and fills are
            // ignored.
            if (this.m_FieldValidationEnabled)
            {
                this.ValidateRequiredFields();
            }
        }

        /// <summary>
        /// Checks the state of the required fields.
        /// </summary>
        /// <returns>True if all required fields are correctly filled.</returns>
        private bool ValidateRequiredFields()
        {
            // While validation is off the method returns at once and changes no buttons. That is
            // how the no-custom-tab state keeps every action disabled.
            if(this.m_FieldValidationEnabled == false)
            {
                return false;
            }
            
            bool isEnabled = true;
            bool modificationDone = false;

            // In edit mode a change means any field, the checkboxes, the type or the image path
            // differs from the stored category. Every add state counts as changed.
            if (this.m_CurrentState.CurrentState == eFormState.fsEditWebCategory && this.m_SelectedTreeViewCategory != null)
            {
                //Field validation for Edit Mode in category selection...

                if (this.txtName.Text != this.m_SelectedTreeViewCategory.Caption ||
                    this.txtHomeURL.Text != this.m_SelectedTreeViewCategory.HomeUrl ||
                    this.txtQueryURL.Text != this.m_SelectedTreeViewCategory.QueryUrl ||
                    this.chkAvailableInDeskbar.Checked != this.m_SelectedTreeViewCategory.DisplayInDeskbar ||
                    this.chkAvailableInToolbar.Checked != this.m_SelectedTreeViewCategory.DisplayInToolbar)
                {
                    modificationDone = true;
                }

                eCategoryType categoryType;

                // The same combo-to-type mapping as Save, so that a type change also counts as a
                // modification.
                if (this.cbCategoryType.SelectedItem.ToString().Equals(
                    m_ResourceManager.GetString("WebCategoryTypeTab"), StringComparison.OrdinalIgnoreCase))
                {
                    categoryType = eCategoryType.InternalBrowser;
                }
                else
                {
                    categoryType = eCategoryType.ExternalBrowser;
                }

                if (categoryType != m_SelectedTreeViewCategory.CategoryType)
                {
                    modificationDone = true;
                }

                // The image path is compared only when the category has an image object.
                if (m_SelectedTreeViewCategory.ToolbarImage != null &&
                    m_SelectedTreeViewCategory.ToolbarImage.ImagePath != txtToolbarImage.Text)
                {
                    modificationDone = true;
                }
            }
            else
            {
                //Field validation for Add Mode...
                modificationDone = true;
            }
            
            //Keep state around in order to validate change in details...
            this.m_SelectedCategoryModified = modificationDone;

            // Name and image are always required. An empty Home URL is allowed only for a new
            // group, for a category with children, or for an existing group.
            if (string.IsNullOrEmpty(txtName.Text) || string.IsNullOrEmpty(txtToolbarImage.Text))
            {
                isEnabled = false;
            }
            else if (string.IsNullOrEmpty(txtHomeURL.Text))
            {
                if(this.m_CurrentState.CurrentState == eFormState.fsAddGroup)
                {
                    isEnabled = true;
                }
                else if(this.m_SelectedTreeViewCategory != null && this.m_SelectedTreeViewCategory.Categories.Count > 0)
                {
                    isEnabled = true;
                }
                else if (this.m_SelectedTreeViewCategory != null &&
                         string.IsNullOrEmpty(this.m_SelectedTreeViewCategory.HomeUrl) &&
                         string.IsNullOrEmpty(this.m_SelectedTreeViewCategory.QueryUrl))
                {
                    isEnabled = true;
                }
                else
                {
                    isEnabled = false;
                }

                // The optional labels follow the outcome. For example, clearing the Home URL of a
                // plain tab hides them and disables Save.
                this.lblHomeUrlOptional.Visible = isEnabled; 
                this.lblSearchUrlOptional.Visible = isEnabled;
            }
                                
            // Add and Save need valid input and a change. In the add states the change part is
            // always true.
            btnAdd.Enabled = isEnabled ? modificationDone : false;
            btnSave.Enabled = isEnabled ? modificationDone : false;

            if(m_CurrentState.CurrentState == eFormState.fsEditWebCategory)
            {
                // In edit mode Cancel needs a valid pending change; in every other state it stays
                // enabled.
                btnCancel.Enabled = isEnabled ? modificationDone : false;
            }
            else
            {
                btnCancel.Enabled = true;
            }
            
            // The result reports only whether the fields are valid, not whether anything changed.
            return isEnabled;
        }

        #endregion

        private void btnMoveToolbarSubItemUp_Click(object sender, EventArgs e)
        {
            if (listViewSubCategories.SelectedItems.Count > 0 && 
                listViewSubCategories.SelectedItems[0].Tag != null)
            {
                // The selected row's tag is the child's category id.
                string selectedId = listViewSubCategories.SelectedItems[0].Tag.ToString();
                if (this.m_SubCategoriesDisplayed != null)
                {
                    // The popup's parent is looked up again by id in the root list, and the child
                    // is moved within that parent's list in the order of the view that opened the
                    // popup.
                    Category category = this.m_DesktopSearch.Categories.ItemById(this.m_SubCategoriesDisplayed.CategoryId);
                    if (category.Categories.MoveCategoryUp(selectedId, this.m_SubCategoriesParentLocation))
                    {
                        // On success the order change is recorded for that view, and the rebuild
                        // keeps the popup open with the same row selected.
                        this.m_DesktopSearch.SetOrderChanged(category.Categories, this.m_SubCategoriesParentLocation);
                        UpdateDisplay(true);
                        SetProjectModified();
                    }
                }
            }
        }

        private void btnMoveToolbarSubItemDown_Click(object sender, EventArgs e)
        {
            if (listViewSubCategories.SelectedItems.Count > 0 &&
                listViewSubCategories.SelectedItems[0].Tag != null)
            {
                string selectedId = listViewSubCategories.SelectedItems[0].Tag.ToString();
                if (this.m_SubCategoriesDisplayed != null)
                {
                    Category category = this.m_DesktopSearch.Categories.ItemById(this.m_SubCategoriesDisplayed.CategoryId);
                    if(category.Categories.MoveCategoryDown(selectedId, this.m_SubCategoriesParentLocation))
                    {
                        this.m_DesktopSearch.SetOrderChanged(category.Categories, this.m_SubCategoriesParentLocation);
                        UpdateDisplay(true);
                        SetProjectModified();
                    }
                }
            }
        }

        private void listViewSubCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActivateSubItemButtons();
        }

        /// <summary>
        /// Enabled or disabled the navigation buttons for sub categories list ...
        /// </summary>
        private void ActivateSubItemButtons()
        {
            if (listViewSubCategories.SelectedIndices.Count > 0)
            {
                // Focuses the list so that its selection is visible.
                listViewSubCategories.Focus();

                int selected = listViewSubCategories.SelectedIndices[0];
                // A list with a single row, or a selected gray parent row, disables both arrows.
                if (listViewSubCategories.Items.Count <= 1 ||
                    listViewSubCategories.Items[selected].ForeColor == m_DefaultCategoryColor)
                {
                    btnMoveToolbarSubItemUp.Enabled = false;
                    btnMoveToolbarSubItemDown.Enabled = false;
                }
                else
                {
                    // Up is disabled on the first row and directly below the gray parent row. For
                    // rows Parent, A, B: selecting A disables Up and enables Down, and selecting B
                    // enables Up and disables Down.
                    if ((selected > 0 && listViewSubCategories.Items[selected - 1].ForeColor == m_DefaultCategoryColor)
                        || selected == 0)
                    {
                        btnMoveToolbarSubItemUp.Enabled = false;
                    }
                    else
                    {
                        btnMoveToolbarSubItemUp.Enabled = true;
                    }                   
                    // Down is enabled on every row except the last.
                    btnMoveToolbarSubItemDown.Enabled = selected < listViewSubCategories.Items.Count - 1;
                }
            }
        }

        private void closeSubCategoriesPanelIcon_Click(object sender, EventArgs e)
        {
            // Closing the popup leaves its list and m_SubCategoriesDisplayed as they are.
            subCategoriesPanel.Visible = false;
        }

        private void menuItemSave_Click(object sender, EventArgs e)
        {
            // A project that has never been saved goes through Save As, which updates the title
            // and flag itself.
            if (string.IsNullOrEmpty(m_CurrentProjectPath))
            {
                this.PerformSaveAs();
                return;
            }
            
            // Writes to the known path, then restores the unmodified title and clears the dirty
            // flag.
            SaveProjectInfo(m_CurrentProjectPath);

            //Update title bar...
            this.Text = string.Format(
                m_ResourceManager.GetString("ApplicationProjectTitle"),
                m_CurrentProjectName);

            m_CurrentProjectModified = false;
        }

        private void menuItemSaveAs_Click(object sender, EventArgs e)
        {
            this.PerformSaveAs();
        }

        private void menuItemOpenProject_Click(object sender, EventArgs e)
        {
            // The dialog uses the project filter and starts in the last project folder when one is
            // known.
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = m_ResourceManager.GetString("OpenProjectFilter");
            if (!string.IsNullOrEmpty(this.m_DefaultProjectFolder))
            {
                openFileDialog.InitialDirectory = this.m_DefaultProjectFolder;
            }

            System.Windows.Forms.DialogResult result = openFileDialog.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {              
                // OpenProject replaces the current model without asking about unsaved changes.
                OpenProject(openFileDialog.FileName);
            }
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing on the open forms, so the unsaved-changes prompt
            // still appears.
            Application.Exit();
        }

        private void menuItemAbout_Click(object sender, EventArgs e)
        {
            //Loads the about box...
            About aboutForm = new About();
            // The About box is shown modally over the editor.
            aboutForm.ShowDialog();
        }

        private void menuItemHelpContents_Click(object sender, EventArgs e)
        {
            // The help file is expected in the application's base folder, joined with a trailing
            // separator added by FormatPath.
            string v_HelpFile = FileUtils.FormatPath(AppDomain.CurrentDomain.BaseDirectory, true) + Constants.HelpFileName;
            // Mono cannot open a document itself, so there the desktop's opener is asked to.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Backslashes become forward slashes and the path is quoted, so a path with spaces
                // reaches xdg-open as a single argument.
                System.Diagnostics.Process.Start("xdg-open", "\"" + v_HelpFile.Replace('\\', '/') + "\"");
            }
            else
            {
                System.Diagnostics.Process.Start(v_HelpFile);
            }
        }

        private void menuItemExportSpecificLocation_Click(object sender, EventArgs e)
        {
            // Export goes ahead only if the project is unmodified or the user has just saved it.
            if (SaveBeforeExport())
            {
                FolderBrowserDialog exportFolder = new FolderBrowserDialog();
                exportFolder.Description = m_ResourceManager.GetString("ExportToFolderDialog");

                // The last export folder is preselected only if it still exists.
                if (!string.IsNullOrEmpty(m_ExportPath) && Directory.Exists(m_ExportPath))
                {
                    exportFolder.SelectedPath = m_ExportPath;
                }

                DialogResult result = exportFolder.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    m_ExportPath = exportFolder.SelectedPath;
                    // The chosen folder is remembered both in the registry and for this session
                    // before exporting.
                    RegistryConfig.SetApplicationSetting("ExportPath", m_ExportPath);

                    ExportProjectToFolder(m_ExportPath);
                }
            }
        }

        private void menuItemExportLocal_Click(object sender, EventArgs e)
        {
            if (SaveBeforeExport())
            {
                string installFolder = null;
                RegistryKey localKey = null;

                try
                {
                    // Reads the user data folder from the current user's registry key, opened
                    // read-only. Any failure leaves the folder unknown.
                    localKey = Registry.CurrentUser.OpenSubKey(Constants.PriritiaLocalUserConfigKey, false);
                    if (localKey != null)
                    {
                        if (localKey.GetValue(Constants.PriritiaUserDataFolderKeyName) != null)
                        {
                            installFolder = localKey.GetValue(Constants.PriritiaUserDataFolderKeyName).ToString();
                        }
                    }
                }
                catch
                {
                    installFolder = null;
                }
                finally
                {
                    // The key is closed whether or not reading succeeded.
                    if (localKey != null)
                    {
                        localKey.Close();
                    }
                    localKey = null;
                }

                // When the registry gives nothing usable, a fixed folder under
                // LocalApplicationData is used instead, formatted with a trailing separator.
                if (string.IsNullOrEmpty(installFolder) || !Directory.Exists(installFolder))
                {
                    installFolder = FileUtils.FormatPath(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), true);
                    installFolder += Constants.LocalApplicationDataCorpoFolder;
                }
                else
                {
                    installFolder = FileUtils.FormatPath(installFolder, true);
                }

                // Export needs that base folder to exist. A missing folder produces an error
                // message instead of a new folder.
                if (Directory.Exists(installFolder))
                {
                    // The cache subfolder is created when missing, and the project is exported
                    // into it.
                    installFolder += Constants.CustomConfigCacheFolderName + "\\";
                    if (!Directory.Exists(installFolder))
                    {
                        Directory.CreateDirectory(installFolder);
                    }

                    ExportProjectToFolder(installFolder);
                }
                else
                {
                    MessageBox.Show(
                        new WindowWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle),
                        m_ResourceManager.GetString("ErrorFENVAVELCorpoNotInstalled"),
                        m_ResourceManager.GetString("ErrorFormTitle"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);    
                }
            }
        }

        #region misc.

        private void CreateNewProject(eBrandingLanguage p_Language)
        {
            // A new model replaces the current one without asking about unsaved changes.
            this.m_DesktopSearch = new DesktopSearchConfig();

            // Clearing the path makes the next Save go through Save As.
            m_CurrentProjectName = null;
            m_CurrentProjectPath = null;
            
            // The new model is seeded from the resources of the chosen language.
            this.m_DesktopSearch.InitializeFromResources(p_Language);

            //Update title
            m_CurrentProjectName = m_ResourceManager.GetString("ApplicationTitleDefaultProjetName");
            this.Text = string.Format(m_ResourceManager.GetString("ApplicationProjectTitle"), m_CurrentProjectName);
            // A fresh project starts clean, so the title shows no modified marker.
            this.m_CurrentProjectModified = false;

            // The rebuild selects the first node. An empty tree then puts the form in add-tab
            // state; otherwise it enters edit state.
            UpdateDisplay(false);

            //Update state
            if (tabTreeView.Nodes.Count == 0)
            {
                m_CurrentState.CurrentState = eFormState.fsAddTab;
            }
            else
            {
                this.m_CurrentState.CurrentState = eFormState.fsEditWebCategory;
            }

            this.m_ExportPath = RegistryConfig.GetApplicationSetting("ExportPath");
            // Folder settings are read again from the registry for the new project.
            this.m_ImagePath = RegistryConfig.GetApplicationSetting("IconPath");
            this.m_DefaultProjectFolder = RegistryConfig.GetApplicationSetting("ProjectPath");
            this.m_ExportPath = RegistryConfig.GetApplicationSetting("ExportPath");

            // The language is stored so that later code knows which resources seeded this project.
            m_CurrentLanguage = p_Language;
        }

        private void OpenProject(string p_ProjectPath)
        {
            // A path that does not exist does nothing and shows no message.
            if (System.IO.File.Exists(p_ProjectPath))
            {
                System.IO.FileInfo file = new System.IO.FileInfo(p_ProjectPath);

                // The file's folder becomes the default for later open and save dialogs.
                m_DefaultProjectFolder = file.Directory.FullName;
                RegistryConfig.SetApplicationSetting("ProjectPath", m_DefaultProjectFolder);

                try
                {
                    System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched while loading.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(p_ProjectPath);

                    // Only the root config node's attributes are read here; the rest of the
                    // document goes to the model.
                    XmlNode node = xmlDocument.SelectSingleNode(Constants.NodeConfig);
                    if (node != null)
                    {
                        string projectSource;
                        string applicationVersion;
                        string projectVersion;
                                                
                        int applicationVersionValue;
                        int projectVersionValue;

                        if (node.Attributes[Constants.AttributeProjectSourceLocation] != null)
                        {
                            projectSource = node.Attributes[Constants.AttributeProjectSourceLocation].Value;

                            if (Enum.IsDefined(typeof(eProjectSourceLocation), projectSource))
                            {
                                eProjectSourceLocation projectSourceVal =
                                    (eProjectSourceLocation)Enum.Parse(typeof(eProjectSourceLocation), projectSource);
                            }
                        }

                        if (node.Attributes[Constants.AttributeProjectVersion] != null)
                        {
                            applicationVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".","");
                            
                            projectVersion = node.Attributes[Constants.AttributeProjectVersion].Value.Replace(".","");

                            applicationVersionValue = -1;
                            projectVersionValue = -1;

                            Int32.TryParse(projectVersion, out applicationVersionValue);
                            Int32.TryParse(applicationVersion, out projectVersionValue);

                            try
                            {
                                // A missing language attribute or an unknown language name falls
                                // back to English.
                                string language = node.Attributes[Constants.AttributeProjectLanguage].Value;
                                
                                m_CurrentLanguage = (eBrandingLanguage)Enum.Parse(typeof(eBrandingLanguage), language);
                            }
                            catch
                            {
                                m_CurrentLanguage = eBrandingLanguage.English;
                            }

                            // The default answer is Yes, so equal versions open without a prompt.
                            // Answering No returns before any state is replaced.
                            if (applicationVersionValue != -1 &&
                                projectVersionValue != -1)
                            {
                                DialogResult dialogResult = DialogResult.Yes;

                                if (applicationVersionValue < projectVersionValue)
                                {
                                    dialogResult = MessageBox.Show(
                                        new WindowWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle),
                                            string.Format(m_ResourceManager.GetString("WarningOpenEarlierVersionProject"), Environment.NewLine),
                                            m_ResourceManager.GetString("WarningMessageBoxTitle"),
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);  
                                }
                                else if (applicationVersionValue > projectVersionValue)
                                {
                                    dialogResult = MessageBox.Show(
                                        new WindowWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle),
                                            string.Format(m_ResourceManager.GetString("WarningOpenNewerVersionProject"), Environment.NewLine),
                                            m_ResourceManager.GetString("WarningMessageBoxTitle"),
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);  
                                }

                                if (dialogResult == DialogResult.No)
                                {
                                    return;
                                }
                            }
                        }                       
                    }

                    // A fresh model in the project's language is seeded from resources, and the
                    // XML is then applied on top of it.
                    m_DesktopSearch = new DesktopSearchConfig();
                    m_DesktopSearch.InitializeFromResources(m_CurrentLanguage);
                    m_DesktopSearch.OpenProject(xmlDocument);
                    UpdateDisplay(false);

                    // The in-memory project is stamped with the running application's version, so
                    // the next save writes that version.
                    XmlAttribute versionAttribute = m_DesktopSearch.Project.ProjectXml.SelectSingleNode(Constants.NodeConfig).Attributes[Constants.AttributeProjectVersion];
                    if (versionAttribute != null)
                    {
                        versionAttribute.Value = Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".", "");
                    }

                    // The title uses the file name with its extension, and the project starts
                    // clean.
                    m_CurrentProjectName = file.Name;
                    m_CurrentProjectPath = p_ProjectPath;
                    Text = string.Format(m_ResourceManager.GetString("ApplicationProjectTitle"), m_CurrentProjectName);
                    m_CurrentProjectModified = false;

                    // An empty project opens ready to add a tab.
                    if (this.m_DesktopSearch.Categories != null &&
                        this.m_DesktopSearch.Categories.Count == 0)
                    {
                        this.m_CurrentState.CurrentState = eFormState.fsAddTab;
                    }
                }
                catch
                {
                    // Any failure while loading is reported and replaces the project with a new
                    // English one, which has no file yet, so the next Save goes through Save As.
                    MessageBox.Show(
                        new WindowWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle),
                        m_ResourceManager.GetString("ErrorOpenProject"),
                        m_ResourceManager.GetString("ErrorFormTitle"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    m_CurrentProjectPath = null;
                    m_CurrentProjectName = m_ResourceManager.GetString("ApplicationTitleDefaultProjetName");
                    Text = string.Format(m_ResourceManager.GetString("ApplicationProjectTitle"), m_CurrentProjectName);
                    m_CurrentProjectModified = false;
                    // The replacement project's model is built and seeded in English before its
                    // version attribute is read.
                    m_DesktopSearch = new DesktopSearchConfig();
                    // The new project must exist before its version is stamped.
                    m_CurrentLanguage = eBrandingLanguage.English;
                    m_DesktopSearch.InitializeFromResources(m_CurrentLanguage);
                    XmlAttribute versionAttribute = m_DesktopSearch.Project.ProjectXml.SelectSingleNode(Constants.NodeConfig).Attributes[Constants.AttributeProjectVersion];
                    if(versionAttribute != null)
                    {
                        versionAttribute.Value = Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".", "");
                    }

                    // The rebuild shows the replacement project.
                    UpdateDisplay(false);
                }
            }
        }

        /// <summary>
        /// Saves project file info...
        /// </summary>
        /// <param name="p_FileName">The project file name.</param>
        /// <returns></returns>
        private bool SaveProjectInfo(string p_FileName)
        {
            // Returns false only for an empty file name. Write errors are not caught here; they
            // reach the caller.
            bool saved = false;
            if (!string.IsNullOrEmpty(p_FileName))
            {
                // The default tab chosen in the combo is copied into the model before serializing,
                // so the file always holds the current choice.
                m_DesktopSearch.Categories.Default = ((Category)this.cbDefaultCategory.SelectedItem).CategoryId;
                // SaveProject produces the project document, which is written to the file.
                m_DesktopSearch.SaveProject().Save(p_FileName);
                saved = true;
            }

            return saved;
        }

        /// <summary>
        /// Performs a save as operation.
        /// </summary>
        /// <returns></returns>
        private bool PerformSaveAs()
        {
            // Returns true only when the user picked a file and it was written. Closing and export
            // use a false result to stop.
            bool saveDone = false;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = m_ResourceManager.GetString("OpenProjectFilter");
            if (!string.IsNullOrEmpty(this.m_DefaultProjectFolder))
            {
                saveFileDialog1.InitialDirectory = this.m_DefaultProjectFolder;
            }

            // Dismissing the dialog leaves every field unchanged and returns false.
            System.Windows.Forms.DialogResult result = saveFileDialog1.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                string saveFileName = saveFileDialog1.FileName;
                if (!string.IsNullOrEmpty(saveFileName))
                {
                    try
                    {
                        // Writes first; name, path, folder and title are updated only after the
                        // write succeeds.
                        SaveProjectInfo(saveFileName);

                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(saveFileName);
                        
                        //Update current project info...
                        m_CurrentProjectName = fileInfo.Name;
                        // The chosen file becomes the current project, and its folder is
                        // remembered in the registry.
                        m_CurrentProjectPath = saveFileDialog1.FileName;
                        m_DefaultProjectFolder = fileInfo.Directory.FullName;

                        RegistryConfig.SetApplicationSetting("ProjectPath", m_DefaultProjectFolder);

                        this.Text = string.Format(
                            m_ResourceManager.GetString("ApplicationProjectTitle"),
                            m_CurrentProjectName);

                        m_CurrentProjectModified = false;
                        // Clean title and cleared flag after a successful write.
                        saveDone = true;
                    }
                    catch
                    {
                        // After a failure the path is cleared so the next Save asks again. The
                        // modified flag stays set, and the failure is reported.
                        this.m_CurrentProjectPath = null;
                        MessageBox.Show(
                            new WindowWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle),
                            m_ResourceManager.GetString("ErrorSaveProject"),
                            m_ResourceManager.GetString("ErrorFormTitle"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }

            return saveDone;
        }

        /// <summary>
        /// Saves the current project before exporting it (if it is modified) ...
        /// </summary>
        /// <returns></returns>
        private bool SaveBeforeExport()
        {
            // True lets the export go ahead. A modified project is exported only after it has been
            // saved.
            bool saveDone = false;

            // An unmodified project needs no save, so export may go ahead at once.
            if (m_CurrentProjectModified)
            {
                DialogResult saveBeforeDialog =
                                     MessageBox.Show(
                                     new WindowWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle),
                                     m_ResourceManager.GetString("WarningForceSaveas"),
                                     m_ResourceManager.GetString("ErrorForceSaveAsFormTitle"),
                                     MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question);

                // Answering No leaves the result false, so the export is abandoned.
                if (saveBeforeDialog == DialogResult.Yes)
                {
                    if (string.IsNullOrEmpty(m_CurrentProjectPath))
                    {
                        //Save file is not specified, forces a 'save as...' ...
                        saveDone = this.PerformSaveAs();
                    }
                    else
                    {
                        //Do a normal save ...
                        this.Text = string.Format(m_ResourceManager.GetString("ApplicationProjectTitle"), m_CurrentProjectName);
                        // The flag is cleared and the title reset, then the project is written to
                        // its known path.
                        m_CurrentProjectModified = false;
                        SaveProjectInfo(m_CurrentProjectPath);
                        // A direct save counts as done, so export continues.
                        saveDone = true;
                    }
                }
            }
            else
            {
                //If there's nothing to save, allow operation to continue ...
                saveDone = true;
            }

            return saveDone;
        }

        private void ExportProjectToFolder(string p_FolderPath)
        {
            bool exportDone = false;

            // A folder that does not exist counts as a failed export and shows the error message.
            if (Directory.Exists(p_FolderPath))
            {
                // The model writes its export into the folder and reports success; the result
                // picks the success or error message.
                exportDone = this.m_DesktopSearch.Export(p_FolderPath);
            }

            if (exportDone)
            {
                MessageBox.Show(new WindowWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle),
                    this.m_ResourceManager.GetString("SuccessExportProject"),
                    this.m_ResourceManager.GetString("SuccessFormTitle"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(new WindowWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle),
                    this.m_ResourceManager.GetString("ErrorExportProject"),
                    this.m_ResourceManager.GetString("ErrorFormTitle"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion

        private void menuItemNewProjectEng_Click(object sender, EventArgs e)
        {
            // Each New submenu item starts an empty project seeded from one language's resources.
            this.CreateNewProject(eBrandingLanguage.English);
        }

        private void menuItemNewProjectFra_Click(object sender, EventArgs e)
        {
            this.CreateNewProject(eBrandingLanguage.French);
        }

        private void menuItemNewProjectEsp_Click(object sender, EventArgs e)
        {
            this.CreateNewProject(eBrandingLanguage.Spanish);
        }

        private void menuItemNewProjectDeu_Click(object sender, EventArgs e)
        {
            this.CreateNewProject(eBrandingLanguage.Deutsch);
        }

        private void cbDefaultCategory_SelectionChangeCommited(object sender, EventArgs e)
        {
            // Only a choice the user commits, not a programmatic selection, updates the model's
            // Default id. SetDefaultCategory then updates the toolbar's default.
            m_DesktopSearch.Categories.Default =((Category)cbDefaultCategory.SelectedItem).CategoryId;

            //Make sure the FENVAVELToolbar "Default" property is updated ...
            m_DesktopSearch.SetDefaultCategory((Category)cbDefaultCategory.SelectedItem);

            // Changing the default tab is a model change, so it marks the project dirty.
            this.SetProjectModified();
        }
    }
}
