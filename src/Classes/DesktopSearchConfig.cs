using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Drawing;
using Priritia.Files;
using System.IO;

namespace Priritia.DesktopSearch.RenbeVio.Classes
{

        /// <summary>
        /// This class is used to access all the Strings, Categories of the custom research engine.
        /// You can also retrieves all commands assigned to the component.
        /// Finally you can change all the Strings and all the Categories of this interface.
        /// </summary>
    public class DesktopSearchConfig
    {
        #region " Constants"
        /// <summary>
        /// This is the name of the branding folder
        /// </summary>
        private const string BRANDING_FOLDER_NAME = "Branding";

		/// <summary>
		/// This constant specifies the name of the File Repository folder.
		/// </summary>
		private const string FILEREPOSITORY_FOLDER_NAME = "FileRepository";

		/// <summary>
		/// This constant specifies the branding name of the branding file.
		/// </summary>
		private const string BRANDING_FILE_NAME = "branding.dat";
		
		/// <summary>
		/// This constant specifies the path of the UIConfig.xml file.
		/// </summary>
        private const string BRANDING_UICONFIG_PATH = @"Data\UIConfig.xml";

        /// <summary>
        /// This contant specifies the path of the UIConfig.xml file when we are using a File Repository 
        /// </summary>
        private const string FILE_REPOSITORY_UICONFIG_PATH = @"UIConfig.xml";
		#endregion

        #region Members
		/// <summary>
		/// This string contains the root folder of the Desktop Search installation in use.
		/// </summary>
        private string m_RootFolder;
        private string m_FENVAVELInstallFolder;

		/// <summary>
		/// This object manages all the categories of UIConfig.xml. This object is a list of Category objects.
		/// </summary>
		private Categories m_Categories;

		/// <summary>
		/// This is the current XmlDocument used to configure the UI.
		/// </summary>
		private XmlDocument m_UIConfigXml;

        private Project m_Project;

        private string m_CurrentBrandingTempFolder;
		#endregion

        #region Initializations

        /// <summary>
        /// Create a new DesktopSearchConfig object.
        /// </summary>
        public DesktopSearchConfig()
        { }

        public int InitializeFromResources(eBrandingLanguage p_Language)
        {
            m_UIConfigXml = new XmlDocument();
            m_Categories = new Categories();
            Parser parser = new Parser();
            XmlDocument xmlDoc = new XmlDocument();
            switch (p_Language)
            {
                case eBrandingLanguage.French:
                    xmlDoc.LoadXml(BrandingResources.BrandingUIConfig_FRA);
                    break;
                case eBrandingLanguage.Spanish:
                    xmlDoc.LoadXml(BrandingResources.BrandingUIConfig_ESP);
                    break;
                case eBrandingLanguage.Deutsch:
                    xmlDoc.LoadXml(BrandingResources.BrandingUIConfig_DEU);
                    break;
                default:
                    xmlDoc.LoadXml(BrandingResources.BrandingUIConfig_ENG);
                    break;
            }
            m_Categories = parser.LoadXml(xmlDoc);
            m_UIConfigXml = xmlDoc;
            FinishInitialize(eProjectSourceLocation.FromDefaultConfig, p_Language);
            return Errors.OK;
        }


        private void FinishInitialize(eProjectSourceLocation p_ProjectSource, eBrandingLanguage p_Language)
        {
            m_Project = new Project(p_ProjectSource, p_Language);

            if (m_Categories != null)
            {
                if (m_Categories.Count > 0)
                {
                    int nMax = 0;

                    // Every loaded category and its first-level children are marked as coming from
                    // the default configuration. The highest deskbar order is collected at the
                    // same time.
                    foreach (Category c in m_Categories)
                    {
                        c.PriritiaCategory = true;
                        if (c.Categories.Count > 0)
                        {
                            foreach (Category cc in c.Categories)
                                cc.PriritiaCategory = true;
                        }

                        if (nMax < c.DeskbarOrder)
                            nMax = c.DeskbarOrder;
                    }

                    // External-browser and undefined categories are moved after all others on the
                    // deskbar. For example, if the highest order is 5, such categories at orders 2
                    // and 3 become 6 and 7. A category already at the current maximum is left
                    // where it is.
                    foreach (Category c in m_Categories)
                    {
                        if (c.CategoryType == eCategoryType.ExternalBrowser || c.CategoryType == eCategoryType.Undefined)
                        {
                            if (c.DeskbarOrder < nMax)
                                c.DeskbarOrder = ++nMax;
                        }
                    }

                    m_Categories.FixBrokenOrders();

                    // The resulting orders are recorded in the project for both locations, so the
                    // initial order is part of the change log.
                    SetOrderChanged(this.Categories, eLocation.FENVAVELToolbar);
                    SetOrderChanged(this.Categories, eLocation.Deskbar);
                }
            }
        }


        /// <summary>
        /// Return a string of the branding folder of the custom research engine
        /// </summary>
        public string GetBrandingFolder
        {
            get
            {
                return FileUtils.FormatPath(m_RootFolder + DesktopSearchConfig.BRANDING_FOLDER_NAME, true);
            }
        }


        public Project Project
        {
            set
            {
                m_Project = value;
            }
            get
            {
                return m_Project;
            }

        }

        /// <summary>
        /// return the string of the path used to extract the branding
        /// from the dat file.
        /// </summary>
        public string GetTempBrandingFolder
        {
            get
            {
                if (!String.IsNullOrEmpty(m_CurrentBrandingTempFolder))
                    return FileUtils.FormatPath(m_CurrentBrandingTempFolder, true);
                else
                    return null;
            }
        }
        /// <summary>
        /// This function returns the path of the LiveContentEngine folder to search the
        /// content files.
        /// </summary>
        /// <returns></returns>
        public string GetFileRepositoryFolder()
        {
            string path = null;
            string folderRootPath = 
                FileUtils.FormatPath(m_FENVAVELInstallFolder, true)
                + DesktopSearchConfig.FILEREPOSITORY_FOLDER_NAME;
            //verify if the path exists
            if (Directory.Exists(folderRootPath))
            {
                //get the directories 
                string[] paths = Directory.GetDirectories(folderRootPath);
                // Only subfolders with integer names count, and the largest number wins by numeric
                // value: "3", "12" and "temp" give "12". When no such folder exists, path stays
                // null.
                int iMax = -1;
                foreach (string p in paths)
                {
                    int iTemp = -1;
                    if (int.TryParse((new DirectoryInfo(p)).Name, out iTemp))
                    {
                        if (iTemp > iMax)
                            iMax = iTemp;
                    }
                }
                if (iMax > -1)
                {
                    folderRootPath = FileUtils.FormatPath(folderRootPath, true)
                        + iMax.ToString();
                    if (Directory.Exists(folderRootPath))
                        path = folderRootPath;
                }
                return FileUtils.FormatPath(path, true);
            }
            // The method returns null when the FileRepository folder does not exist.
            return null;
        }
        #endregion

        #region Categories

        /// <summary>
        /// Returns a Category object with the corresponding CategoryId.
        /// If no objects are found, return null.
        /// </summary>
        /// <param name="p_CategoryId">The CategoryId is the id number that identify the category.</param>
        public Category GetCategoryById(string p_CategoryId)
        {
            return this.GetCategoryByIdRecursive(p_CategoryId, m_Categories);			
        }

        private Category GetCategoryByIdRecursive(string p_CategoryId, Categories p_List)
        {
            Category category = null;

            if (!String.IsNullOrEmpty(p_CategoryId))
            {
                foreach (Category c in p_List)
                {
                    // IDs are compared case-insensitively. The search is depth-first and returns
                    // the first match, and it never matches a null or empty id.
                    if (c.CategoryId != null && c.CategoryId.ToLower() == p_CategoryId.ToLower())
                    {
                        category = c;
                        break;
                    }

                    if (c.Categories.Count > 0)
                    {
                        category = GetCategoryByIdRecursive(p_CategoryId, c.Categories);
                        if (category != null)	break;
                    }
                }
            }

            return category;
        }

		/// <summary>
		/// Return a Categories object containing all the categories to be used in this interface.
		/// </summary>
        public Categories Categories
        {
            set
            {
                m_Categories = value;
            }
            get
            {
                return m_Categories;
            }
        }

        #endregion

        #region Icons

        /// <summary>
		/// This method is used to load an image from a relative or absolute path.
		/// </summary>
        /// <param name="p_Image">CategoryImage object defining the image path type and a path.</param>
        /// <param name="p_Size">Size object used to know what size the image should return.</param>
		/// <returns>An object of type image.</returns>
		public Image LoadImage(CategoryImage p_Image, Size p_Size)
		{
            Image image = null;

            try
            {
                string imgPath = null;
                // Branding-relative and LiveContentEngine paths are concatenated directly, so
                // ImagePath must not begin with a separator.
                switch (p_Image.PathType)
                {
                    case ePathType.BrandingRelative:
                        imgPath = this.GetTempBrandingFolder + p_Image.ImagePath;
                        break;
                    case ePathType.LiveContentEngine:
                        imgPath = this.GetFileRepositoryFolder() 
                            + p_Image.ImagePath;
                        break;
                    case ePathType.Absolute:
                    default:
                        imgPath = p_Image.ImagePath;
                        break;
                }
                if (File.Exists(imgPath))
                {
                    string extension = new FileInfo(imgPath).Extension;
                    if (extension != null)
                    {
                        extension = extension.Replace(".", "");
                        extension = extension.ToLower();
                        if (Enum.IsDefined(typeof(eSupportedImages), extension))
                        {
                            eSupportedImages result = (eSupportedImages)Enum.Parse(typeof(eSupportedImages), extension);
                            
                            if (result == eSupportedImages.ico)
                            {
                                Icon icon = new Icon(imgPath, p_Size);
                                // For icons that are not square, the file is tried as a bitmap,
                                // and the icon's bitmap is used if that fails.
                                if (icon.Size.Height != icon.Size.Width)
                                {
                                    try
                                    {
                                        image = new Bitmap(imgPath);
                                    }
                                    catch
                                    {
                                        image = icon.ToBitmap();
                                    }
                                }
                                else
                                {
                                    image = icon.ToBitmap();
                                }
                                icon.Dispose();
                            }
                            else
                            {
                                image = Image.FromFile(imgPath);
                            }
                        }
                    }
                }
                else
                {
                    // When the file does not exist, an embedded icon resource named after the file
                    // without its extension is used instead. For example, "web.ico" looks up
                    // "web".
                    FileInfo fileInfo = new FileInfo(imgPath);
                    string name = fileInfo.Name;
                    if (!String.IsNullOrEmpty(fileInfo.Extension))
                    {
                        name = name.Replace(fileInfo.Extension, "");
                        if (BrandingResources.ResourceManager.GetObject(name) != null)
                        {
                            image = (((Icon)(BrandingResources.ResourceManager.GetObject(name))).ToBitmap());
                        }
                    }
               }

               // Any failure, or an unsupported extension, falls back to the placeholder picture,
               // so ResizeImage always receives an image.
               if (image == null)
               {
                   //not available images                    
                   image = (BrandingResources.PictureNotAvailable).ToBitmap();
               }
            }
            catch
            {
                //not available images
                image = (BrandingResources.PictureNotAvailable).ToBitmap();
            }

            // The loaded image is released once resized, so its file and handles are freed.
            Image resized = ResizeImage(image, p_Size);
            image.Dispose();
            return resized;
		}

        /// <summary>
        /// Resize the image given in parameter.
        /// </summary>
        /// <param name="p_Image">An object of type Image</param>
        /// <param name="p_Size">Size object used to know what size the image should return.</param>
        /// <returns>An object of type image.</returns>
        public Image ResizeImage(Image p_Image, Size p_Size)
        {
            // The image is drawn scaled to exactly p_Size, with no aspect ratio preserved.
            Bitmap result = new Bitmap(p_Image, p_Size);
            Graphics g = Graphics.FromImage(result);
            g.DrawImage(p_Image, 0, 0, p_Size.Width, p_Size.Height);
            g.Dispose();

            return result;
        }
        #endregion

        #region Export

        /// <summary>
        /// Generates a unique id for a new category
        /// </summary>
        /// <returns></returns>
        public string GenerateUniqueId()
        {
            // The result is a "CUSTOMWEB_" prefix followed by a new GUID, so the ID differs from
            // default category IDs that lack this prefix.
            return Constants.CustomWebCategoryPrefix+Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Get the Category object contained in p_Tag
        /// If p_Tag contain no Category or is null, returns null
        /// </summary>
        /// <param name="p_Tag"></param>
        /// <returns></returns>
        public Category GetCategoryFromTag(object p_Tag)
        {
            Category category = null;
            if (p_Tag != null)
            {
                // Only an exact sTagObject matches. Any other tag, including a null tag, yields
                // null.
                if (p_Tag.GetType() == typeof(sTagObject))
                {
                    category = ((sTagObject)p_Tag).Category;
                }
            }

            return category;
        }


        /// <summary>
        /// Export the configuration file in the given folder
        /// </summary>
        /// <param name="p_Folder"></param>
        /// <returns></returns>
        public bool Export(string p_Folder)
        {
            // The change log is applied to a copy of the base configuration, so m_UIConfigXml
            // stays the unmodified default and Export can be repeated.
            XmlDocument newConfig = new XmlDocument();
            newConfig.LoadXml(m_UIConfigXml.OuterXml);
            XmlDocument doc = this.ApplyChangeLog(newConfig, m_Project.ProjectXml);

            XmlNodeList nodeList = doc.GetElementsByTagName(Constants.NodeCustomConfigCacheFilename);
            foreach (XmlNode node in nodeList)
            {
                if (node.Attributes[Constants.AttributeValue] != null)
                {
                    FileInfo cacheFile = new FileInfo(node.Attributes[Constants.AttributeValue].Value);
                    string destPath = FileUtils.FormatPath(p_Folder, true) + cacheFile.Name;
                    if (File.Exists(cacheFile.FullName) && !cacheFile.FullName.Equals(destPath))
                    {
                        File.Copy(cacheFile.FullName, FileUtils.FormatPath(p_Folder, true) + cacheFile.Name, true);
                    }
                    // The cache file is copied beside the exported configuration and the attribute
                    // is reduced to the bare file name, so the output folder is self-contained.
                    // The copy is skipped when the source is missing or is already the
                    // destination.
                    node.Attributes[Constants.AttributeValue].Value = cacheFile.Name;
                }
            }
            // Encoding must happen before WriteFinalUIConfigXmlFile, which turns the placeholders
            // into references. Only CAPTION text, PARAM and VARIABLE VALUE attributes, and
            // FIELDVALUE NAME attributes are encoded.
            nodeList = doc.GetElementsByTagName(Constants.NodeCaption);
            foreach (XmlNode node in nodeList)
            {
                node.InnerText = this.SetVisibleStringEncoding(node.InnerText);
            }
            nodeList = doc.GetElementsByTagName(Constants.NodeParam);
            foreach (XmlNode node in nodeList)
            {
                if (node.Attributes[Constants.AttributeValue] != null
                    && node.Attributes[Constants.AttributeValue].Value != null)
                    node.Attributes[Constants.AttributeValue].Value = this.SetVisibleStringEncoding(node.Attributes[Constants.AttributeValue].Value);
            }
            nodeList = doc.GetElementsByTagName(Constants.NodeVariable);
            foreach (XmlNode node in nodeList)
            {
                if (node.Attributes[Constants.AttributeValue] != null
                    && node.Attributes[Constants.AttributeValue].Value != null)
                    node.Attributes[Constants.AttributeValue].Value = this.SetVisibleStringEncoding(node.Attributes[Constants.AttributeValue].Value);
            }
            nodeList = doc.GetElementsByTagName(Constants.NodeFieldValue);
            foreach (XmlNode node in nodeList)
            {
                if (node.Attributes[Constants.AttributeName] != null
                    && node.Attributes[Constants.AttributeName].Value != null)
                    node.Attributes[Constants.AttributeName].Value = this.SetVisibleStringEncoding(node.Attributes[Constants.AttributeName].Value);
            }

			return this.WriteFinalUIConfigXmlFile(p_Folder, doc);
        }


		/// <summary>
		/// Transforms a string into a replaced string
		/// </summary>
		/// <param name="p_String">String to be encoded</param>
		/// <returns>Returns a string into a replaced string</returns>
        private string SetVisibleStringEncoding(string p_String)
		{
			string res = string.Empty;
            char chr;
            int iASCII;
            int i = 0;
            // Characters 32 to 126 pass through, except the apostrophe (39); every other character
            // becomes a placeholder that is turned into a numeric character reference after
            // saving. For example, 'é' (233) becomes "##translation##0233;" and then "&#0233;",
            // and '€' (8364) becomes "##translation##8364;" and then "&#8364;".
            while (i < p_String.Length)
            {
                chr = p_String[i];
                iASCII = chr;
                // A plain "&#" cannot be written here, because XmlDocument would escape the '&'
                // when saving. The placeholder contains no XML-special characters, so it survives
                // Save unchanged.
                if (iASCII > 31 && iASCII < 127 && iASCII != 39)
                    res = res + chr;
                else if (iASCII < 1000)
                    res = res + Constants.EscapeCharacterReplacePlaceHolder + "0" + (iASCII) + ";";
                else
                    res = res + Constants.EscapeCharacterReplacePlaceHolder + (iASCII) + ";";

                i++;
            }
  			return res;
		}


		/// <summary>
		/// Write UIConfig.XML file in the output branding folder
		/// </summary>
		/// <param name="p_Folder">The path where xml file will be generated</param>
		/// <param name="p_Doc">The XmlDocument to be exported</param>
		/// <returns>Returns true if it has been successfully generated or false if there was a failure</returns>
        private bool WriteFinalUIConfigXmlFile(string p_Folder, XmlDocument p_Doc)
        {
            bool bRes = false;

            String sDestPath = Priritia.Files.FileUtils.FormatPath(p_Folder, true) + DesktopSearchConfig.FILE_REPOSITORY_UICONFIG_PATH;

            XmlNodeList categoryNodes = p_Doc.SelectNodes("//CATEGORY");
            if (categoryNodes != null)
            {
                if (categoryNodes.Count > 0)
                {
                    foreach (XmlNode categoryNode in categoryNodes)
                    {
                        // ACTION attributes copied in from the change log by UpdateNode are
                        // removed here, so the exported file carries no change-log markers. Empty
                        // CATEGORIES containers are also dropped.
                        if (categoryNode.Attributes[Constants.AttributeAction] != null)
                            categoryNode.Attributes.Remove(categoryNode.Attributes[Constants.AttributeAction]);

                        if (categoryNode.SelectSingleNode(Constants.NodeCategories) != null)
                            if (categoryNode.SelectSingleNode(Constants.NodeCategories).ChildNodes.Count == 0)
                                categoryNode.RemoveChild(categoryNode.SelectSingleNode(Constants.NodeCategories));
                    }
                }
            }

            p_Doc.Save(sDestPath);

            if (File.Exists(sDestPath))
            {
                try
                {
                    FileStream newFile = new FileStream(sDestPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    StreamReader sr = new StreamReader(newFile);
                    String content = sr.ReadToEnd();
                    // This must run after p_Doc.Save. Each placeholder becomes "&#", which turns
                    // the encoded codes into character references in the written text.
                    content = content.Replace(Constants.EscapeCharacterReplacePlaceHolder, Constants.EscapeCharacterPrefix);
                    sr.Close();
                    newFile.Close();

                    // ASCII is sufficient here because every character outside 32 to 126 in the
                    // encoded elements has already been replaced by a reference.
                    StreamWriter sw = new StreamWriter(sDestPath, false, Encoding.ASCII);
                    sw.Write(content);
                    sw.Flush();
                    sw.Close();

                    bRes = true;
                }
                catch
                {
                }
            }

            return bRes;
        }

        public bool DeleteFolder(string p_FolderName)
        {
            try
            {
                if (Directory.Exists(p_FolderName))
                {
                    // The folder is deleted with all of its contents. The method returns true when
                    // the folder did not exist and false on any exception.
                    Directory.Delete(p_FolderName, true);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region apply changelog


        public void OpenProject(XmlDocument p_Project)
        {
            // The change log is always reapplied to the base configuration, never to the
            // previously merged result, so opening a project does not accumulate changes.
            m_Project.ProjectXml = p_Project;
            XmlDocument newConfig = new XmlDocument();
            newConfig.LoadXml(m_UIConfigXml.OuterXml);
            XmlDocument doc = this.ApplyChangeLog(newConfig, m_Project.ProjectXml);

            Parser parser = new Parser();
            m_Categories = parser.LoadXml(doc);

            SetOrderChanged(this.Categories, eLocation.FENVAVELToolbar);
            SetOrderChanged(this.Categories, eLocation.Deskbar);
        }

        public XmlDocument SaveProject()
        {
            return m_Project.ProjectXml;
        }


        /// <summary>
        /// This function transform a source xml configuration file using the p_ChangeLog Xml rule file.
        /// The newly configuration node is return.
        /// </summary>
        /// <param name="p_SourceXml"></param>
        /// <param name="p_ChangeLog"></param>
        /// <returns></returns>
        private XmlDocument ApplyChangeLog(XmlDocument p_SourceXml, XmlDocument p_ChangeLog)
        {
            XmlNode changeConfig = p_ChangeLog.SelectSingleNode("/CONFIG/CATEGORIES");
            XmlNode sourceConfig = p_SourceXml.SelectSingleNode("/CONFIG/CATEGORIES");

            if (changeConfig != null)
            {
                // The change log's DEFAULT attribute overwrites the source default category, or
                // adds one when the source has none.
                if (changeConfig.Attributes[Constants.AttributeDefault] != null)
                {
                    if (sourceConfig.Attributes[Constants.AttributeDefault] != null)
                    {
                        sourceConfig.Attributes[Constants.AttributeDefault].Value = changeConfig.Attributes[Constants.AttributeDefault].Value;
                    }
                    else
                    {
                        XmlAttribute a = p_SourceXml.CreateAttribute(Constants.AttributeDefault);
                        a.Value = changeConfig.Attributes[Constants.AttributeDefault].Value;
                        sourceConfig.Attributes.Append(a);
                    }
                }
            }
            else
            {
                // A change log without a CATEGORIES list changes nothing.
                return p_SourceXml;
            }

            // Entries are applied in document order, so a later entry for the same ID acts on the
            // result of an earlier one. An entry with any action other than DELETED, ADDED or
            // UPDATED is ignored.
            foreach (XmlNode xmlLogNode in changeConfig)
            {
                if (xmlLogNode.Name.ToUpper() == Constants.NodeCategory)
                {
                    string action = xmlLogNode.Attributes[Constants.AttributeAction].Value;
                    string id = xmlLogNode.Attributes[Constants.AttributeId].Value;

                    switch (action.ToUpper())
                    {
                        case Constants.ActionDeleted:
                            this.DeleteNodeById(id, sourceConfig);
                            break;
                        case Constants.ActionAdded:
                            this.AddNode(xmlLogNode, sourceConfig);
                            break;
                        case Constants.ActionUpdated:
                            this.UpdateNode(xmlLogNode, sourceConfig);
                            break;
                    }
                }
            }

            return p_SourceXml;
        }


        public void AddNode(XmlNode p_NewNode, XmlNode p_Parent)
        {
            //Remove if exist
            this.DeleteNodeById(p_NewNode.Attributes[Constants.AttributeId].Value, p_Parent);

            //Clone the p_NewNode to the List
            XmlNode n = p_Parent.OwnerDocument.ImportNode(p_NewNode.Clone(), true);
            // PARENT and ACTION exist only in the change log and are not copied into the
            // configuration.
            n.Attributes.RemoveNamedItem(Constants.AttributeParent);
            n.Attributes.RemoveNamedItem(Constants.AttributeAction);

            if (n.SelectSingleNode(Constants.NodeCategories) != null)
            {
                XmlNode cats = n.SelectSingleNode(Constants.NodeCategories);
                // Children carried inside the added node are removed from wherever else they sit
                // under p_Parent, so each ID appears only once.
                foreach (XmlNode cat in cats.ChildNodes)
                {
                    if (cat.Name.ToUpper() == Constants.NodeCategory)
                    {
                        this.DeleteNodeById(cat.Attributes[Constants.AttributeId].Value, p_Parent);
                    }
                }
            }

            //Add the Node to the specific node
            p_Parent.AppendChild(n);


        }


        public bool DeleteNodeById(string p_Id, XmlNode p_Parent)
        {
            bool success = false;

            if (p_Parent != null)
            {
                // Only the first node with the ID is removed, searched depth-first through nested
                // CATEGORIES. Unlike GetCategoryById, the ID match here is case-sensitive.
                for (int i = 0; i < p_Parent.ChildNodes.Count; i++)
                {
                    XmlNode child = p_Parent.ChildNodes[i];

                    if (child.Name.ToUpper() == Constants.NodeCategory)
                    {
                        if (child.Attributes[Constants.AttributeId].Value == p_Id)
                        {
                            p_Parent.RemoveChild(child);
                            success = true;
                            break;
                        }
                        else
                        {
                            foreach (XmlNode node in child.ChildNodes)
                            {
                                if (node.Name.ToUpper() == Constants.NodeCategories)
                                {
                                    success = this.DeleteNodeById(p_Id, node);
                                    if (success)
                                        break;
                                }
                            }
                        }
                    }
                    else if (child.Name.ToUpper() == Constants.NodeCategories)
                    {
                        success = this.DeleteNodeById(p_Id, child);
                        if (success)
                            break;
                    }

                    if (success) break;
                }
            }

            return success;
        }


        public void UpdateNode(XmlNode p_Updated, XmlNode p_Base)
        {
            XmlNode node = null;
            XmlNode baseChild = null;
            string id = p_Updated.Attributes[Constants.AttributeId].Value;
            // The node is looked for among direct children first, then one level down inside each
            // child's CATEGORIES. Deeper nodes are not found.
            node = p_Base.SelectSingleNode(String.Format("CATEGORY[@ID='{0}']", id));
            if (node == null)
            {
                XmlNodeList categoryNodes = p_Base.SelectNodes(Constants.NodeCategory);
                foreach (XmlNode categoryNode in categoryNodes)
                {
                    XmlNode cats = null;

                    if (categoryNode.SelectSingleNode(Constants.NodeCategories) != null)
                    {
                        cats = categoryNode.SelectSingleNode(Constants.NodeCategories);
                        node = cats.SelectSingleNode(String.Format("CATEGORY[@ID='{0}']", id));
                        if (node != null)
                            break;
                    }
                }
            }

            string NodePath1 = GetNodePath(node);
            string NodePath2 = GetNodePath(p_Updated);
            // A node found at a different ancestor path from the log entry has moved, so it is
            // re-added under p_Base.
            if (node != null && NodePath1 != NodePath2)
                AddNode(p_Updated, p_Base);

            if (node == null)
            {
                // An update for a node not found here is treated as an addition. A node with that
                // id elsewhere was moved here (dropped into another entry), so it is removed first.
                this.DeleteNodeById(id, p_Base.OwnerDocument.DocumentElement);
                p_Base.AppendChild(p_Base.OwnerDocument.ImportNode(p_Updated, true));
            }
            else
            {
                foreach (XmlNode updatedChild in p_Updated.ChildNodes)
                {
                    // PARAM elements are matched by their NAME attribute, and other children by
                    // element name. Matching elements are replaced wholesale.
                    if (updatedChild.Name == Constants.NodeParam)
                    {
                        baseChild = node.SelectSingleNode(String.Format("PARAM[@NAME='{0}']", updatedChild.Attributes[Constants.AttributeName].Value));
                    }
                    else
                    {
                        baseChild = node.SelectSingleNode(updatedChild.Name);
                    }

                    if (baseChild != null)
                    {
                        if (baseChild.Name != Constants.NodeCategories)
                        {
                            node.ReplaceChild(p_Base.OwnerDocument.ImportNode(updatedChild, true), baseChild);
                        }
                        else
                        {
                            if (p_Updated.SelectSingleNode(Constants.NodeCategories) != null)
                            {
                                XmlNodeList cats = p_Updated.SelectSingleNode(Constants.NodeCategories).SelectNodes(Constants.NodeCategory);

                                foreach (XmlNode cat in cats)
                                {
                                    // Nested category changes are applied through the same actions
                                    // as the top level. Their ACTION attribute must be present.
                                    switch (cat.Attributes[Constants.AttributeAction].Value)
                                    {
                                        case Constants.ActionDeleted:
                                            this.DeleteNodeById(cat.Attributes[Constants.AttributeId].Value, node);
                                            break;
                                        case Constants.ActionUpdated:
                                            this.UpdateNode(cat, node.SelectSingleNode(Constants.NodeCategories));
                                            break;
                                        case Constants.ActionAdded:
                                            this.AddNode(cat, node.SelectSingleNode(Constants.NodeCategories));
                                            break;

                                    }
                                }
                            }

                        }
                    }
                    else if (updatedChild.Name == Constants.NodeCategories)
                    {
                        // The children were moved here from elsewhere, where they are removed.
                        foreach (XmlNode cat in updatedChild.SelectNodes(Constants.NodeCategory))
                        {
                            this.DeleteNodeById(cat.Attributes[Constants.AttributeId].Value, p_Base.OwnerDocument.DocumentElement);
                        }
                        node.AppendChild(p_Base.OwnerDocument.ImportNode(p_Updated.SelectSingleNode(Constants.NodeCategories), true));
                    }
                }


                // All attributes of the log entry, including ACTION, are copied onto the node.
                // ACTION is stripped again on export.
                foreach (XmlAttribute a in p_Updated.Attributes)
                {
                    if (node.Attributes[a.Name] != null)
                    {
                        node.Attributes[a.Name].Value = a.Value;
                    }
                    else
                    {
                        XmlAttribute attribute = node.OwnerDocument.CreateAttribute(a.Name);
                        attribute.Value = a.Value;
                        node.Attributes.Append(attribute);
                    }
                }

                foreach (XmlNode nodeEl in node)
                {
                    if (nodeEl.Name == Constants.NodeCategories)
                    {
                        bool bWhile = true;
                        // The scan restarts after each removal, because removing a child while
                        // enumerating ChildNodes would invalidate the loop.
                        do
                        {
                            bWhile = false;
                            foreach (XmlNode categoryNode in nodeEl.ChildNodes)
                            {
                                if (categoryNode.Attributes[Constants.AttributeAction] != null 
                                    && categoryNode.Attributes[Constants.AttributeAction].Value == Constants.ActionDeleted)
                                {
                                    nodeEl.RemoveChild(categoryNode);
                                    bWhile = true;
                                    break;
                                }
                            }
                        } while (bWhile);
                    }
                }
            }
        }
        private string GetNodePath(XmlNode p_Node)
        {
            string res = string.Empty;
            // The path is the chain of ancestor names from the parent up to the document,
            // excluding the node itself. It is used only to compare two locations. A null node
            // gives an empty string.
            XmlNode node = p_Node != null ? p_Node.ParentNode : null;
            while (node != null)
            {
                res = res + node.Name + "/";
                node = node.ParentNode;
            }

            return res;
        }
        /// <summary>
        /// Change the default category showed at the opening of the search engine
        /// </summary>
        /// <param name="p_Category"></param>
        public void SetDefaultCategory(Category p_Category)
        {
            m_Project.SetDefaultCategory(p_Category);
        }

        /// <summary>
        /// Define a category to remove
        /// </summary>
        /// <param name="p_Category"></param>
        public void SetCategoryRemoved(Category p_Category)
        {
			m_Project.RemoveCategory(p_Category);
        }

        /// <summary>
        /// Define a category to add
        /// </summary>
        /// <param name="p_Category"></param>
        public void SetCategoryAdded(Category p_Category)
        {
            m_Project.UpdateCustomCategory(p_Category, true);
        }

        /// <summary>
        /// Define category to modified
        /// </summary>
        /// <param name="p_Category"></param>
        public void SetCategoryUpdated(Category p_Category)
        {
            m_Project.UpdateCustomCategory(p_Category, false);
        }

        /// <summary>
        /// Define all categories order for a list
        /// </summary>
        /// <param name="p_Categories"></param>
        public void SetOrderChanged(Categories p_Categories, eLocation p_Location)
        {
            m_Project.SetOrder(p_Categories, p_Location);
        }
        #endregion
    }
}
