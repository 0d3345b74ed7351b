/*
 * Keeps an in-memory XML change document for category tabs: a root config element with attributes
 * for the project source, the program version and the language, holding a root CATEGORIES list
 * whose CATEGORY elements nest further CATEGORIES lists for subcategories. Each CATEGORY carries
 * an id, a type and an action telling what was done to it. The editing methods start from
 * GetCategoriesNode(null) and locate entries with the recursive FindCategoryNodeById;
 * UpdateCustomCategory rewrites a whole entry, SetOrder touches only order elements,
 * RemoveCategory flags or drops entries, and CreateCategoryInNode makes the minimal stubs attached
 * when a category or its parent is not yet recorded.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;

namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    public class Project
    {

        #region Private Members
        /// <summary>
        /// Source location written into the root element and refreshed from any document assigned
        /// through ProjectXml.
        /// </summary>
        private eProjectSourceLocation m_ProjectSource;
        /// <summary>
        /// The working document; the ProjectXml setter replaces it wholesale, so nodes taken from
        /// an earlier document no longer belong to it.
        /// </summary>
        private System.Xml.XmlDocument m_Project = new System.Xml.XmlDocument();
        #endregion

        #region Constructor


        /// <summary>
        /// Creates a fresh document holding the root element, its three attributes and an empty
        /// root categories list, so GetCategoriesNode finds a list straight away.
        /// </summary>
        public Project(eProjectSourceLocation p_Source, eBrandingLanguage p_Language)
        {

            m_ProjectSource = p_Source;
            XmlNode v_ConfigNode = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeConfig, "");

            XmlAttribute v_ProjectSourceAttribute = m_Project.CreateAttribute(Constants.AttributeProjectSourceLocation);
            v_ProjectSourceAttribute.Value = m_ProjectSource.ToString();
            v_ConfigNode.Attributes.Append(v_ProjectSourceAttribute);

            XmlAttribute v_VersionAttribute = m_Project.CreateAttribute(Constants.AttributeProjectVersion);

            v_VersionAttribute.Value = Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".", "");
            v_ConfigNode.Attributes.Append(v_VersionAttribute);

            XmlAttribute v_LanguageAttribute = m_Project.CreateAttribute(Constants.AttributeProjectLanguage);
            v_LanguageAttribute.Value = p_Language.ToString();
            v_ConfigNode.Attributes.Append(v_LanguageAttribute);

            XmlNode v_CategoriesNode = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeCategories, "");
            v_ConfigNode.AppendChild(v_CategoriesNode);

            
            // The root element is attached last, once its attributes and child list are in place.
            m_Project.AppendChild(v_ConfigNode);

        }
        #endregion
        #region Public Properties

        public XmlDocument ProjectXml
        {
            get { return m_Project; }
            // Accepts null or any document; the source location changes only when the root element
            // has the source attribute and its text is the exact name of an enum member.
            // Enum.IsDefined compares names case-sensitively, so FromDefaultConfig is taken while
            // 1 or fromdefaultconfig leaves the previous value.
            set 
            {
                //Retreive Project Source
                XmlNode v_ConfigNode = value != null ? value.SelectSingleNode(Constants.NodeConfig) : null;
                if (v_ConfigNode != null)
                {
                    if (v_ConfigNode.Attributes[Constants.AttributeProjectSourceLocation] != null)
                    {
                        string v_SourceString = v_ConfigNode.Attributes[Constants.AttributeProjectSourceLocation].Value;
                        if (Enum.IsDefined(typeof(eProjectSourceLocation),v_SourceString))
                        {
                            m_ProjectSource = (eProjectSourceLocation)Enum.Parse(typeof(eProjectSourceLocation), v_SourceString);
                        }
                    }

                }
                m_Project = value; 
            }
        }

        public eProjectSourceLocation ProjectSource
        {
            get { return m_ProjectSource; }
            set { m_ProjectSource = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Retreives the node responsible for the root categories
        /// </summary>
        /// <returns></returns>
        public XmlNode GetCategoriesNode(string p_NodeId)
        {
            // Returns the root categories list or, when p_NodeId is given, the subcategory list of
            // a direct child whose id matches ignoring case; a match without its own list, or no
            // match, yields the root list. Only the first level is searched, and every child of
            // the root list must carry an id attribute.
            XmlNode v_CategoriesNode = m_Project.SelectSingleNode("/CONFIG/CATEGORIES");

            // A change log opened without a CATEGORIES list gets the empty one a new project has.
            if (v_CategoriesNode == null)
            {
                // The root element is found by Constants.NodeConfig relative to the document, and
                // the new list becomes its last child.
                v_CategoriesNode = m_Project.SelectSingleNode(Constants.NodeConfig).AppendChild(m_Project.CreateNode(XmlNodeType.Element, Constants.NodeCategories, ""));
            }
            
            if (!string.IsNullOrEmpty(p_NodeId))
            {
                foreach (XmlNode node in v_CategoriesNode)
                {
                    string v_NodeId = node.Attributes[Constants.AttributeId].Value;
                    if (v_NodeId.Equals(p_NodeId, StringComparison.OrdinalIgnoreCase))
                    {
                        if (node.SelectSingleNode(Constants.NodeCategories) != null)
                        {
                            return node.SelectSingleNode(Constants.NodeCategories);
                        }
                       
                    }
                }
            }

            return v_CategoriesNode;
        }


        /// <summary>
        /// Write/Updates a custom category in the current project
        /// </summary>
        /// <param name="p_Category"></param>
        public void UpdateCustomCategory(Category p_Category, bool p_Add)
        {
            // A whole CATEGORY element is rebuilt from p_Category on every call: attributes,
            // caption, UI locations, both order values, icon stream and the two URL params. Only
            // when it is complete is any existing entry with the same id, found at any depth,
            // removed, its subcategory list copied into the new element so nested entries survive.
            // The new element is then appended at the end of the root list or of its parent's
            // list, so a rewritten entry moves to the last position there.
            XmlNode v_Node = null;
            XmlNode v_CategoriesNode = GetCategoriesNode(null);
            XmlNode v_CategoryNode = FindCategoryNodeById(p_Category.CategoryId, v_CategoriesNode);
            XmlNode v_Category = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeCategory, "");
            XmlAttribute v_CatIdAttribute = m_Project.CreateAttribute(Constants.AttributeId);
            XmlAttribute v_ActionAttribute = m_Project.CreateAttribute(Constants.AttributeAction);
            XmlAttribute v_TypeAttribute = m_Project.CreateAttribute(Constants.AttributeType);
            v_TypeAttribute.Value = p_Category.CategoryType.ToString();

            v_CatIdAttribute.Value = p_Category.CategoryId;

            //if is a priritia category, or neither an internal nor an external browser, set attribute updated
            if (p_Category.PriritiaCategory ||
                 (p_Category.CategoryType != eCategoryType.InternalBrowser &&
                 p_Category.CategoryType != eCategoryType.ExternalBrowser))
                 v_ActionAttribute.Value = Constants.ActionUpdated;
            else
            {
                // This branch is reached only when PriritiaCategory is false, so this test is
                // always false here and the result is always ADDED.
                if ((p_Category.ParentCategory != null && p_Category.PriritiaCategory))
                        v_ActionAttribute.Value = Constants.ActionUpdated;
                else
                v_ActionAttribute.Value = Constants.ActionAdded;
            }

            v_Category.Attributes.Append(v_CatIdAttribute);
            v_Category.Attributes.Append(v_ActionAttribute);
            v_Category.Attributes.Append(v_TypeAttribute);

            //Create Caption
            v_Node = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeCaption, "");
            v_Node.InnerText = p_Category.Caption;
            v_Category.AppendChild(v_Node);


            //Create UILOCATION
            v_Node = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeUILocation, "");
            // ulToolbar is always present; the deskbar and toolbar flags append further values,
            // giving for example "ulToolbar,ulDeskband,ulFENVAVEL".
            v_Node.InnerText = Constants.LocationToolbar;
            if (p_Category.DisplayInDeskbar) v_Node.InnerText += "," + Constants.LocationDeskbar;
            if (p_Category.DisplayInToolbar) v_Node.InnerText += "," + Constants.LocationFENVAVEL;
            v_Category.AppendChild(v_Node);

            //CDSORDER
            v_Node = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeFENVAVELOrder, "");
            v_Node.InnerText = p_Category.FENVAVELToolbarOrder.ToString();
            v_Category.AppendChild(v_Node);

            //CDSDESKBANDORDER
            v_Node = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeDeskbarOrder, "");
            v_Node.InnerText = p_Category.DeskbarOrder.ToString();
            v_Category.AppendChild(v_Node);


            //STREAM
            v_Node = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeStream, "");
            XmlAttribute v_NameAttribute = m_Project.CreateAttribute(Constants.AttributeName);
            v_NameAttribute.Value = Constants.ValueIcon;
            v_Node.Attributes.Append(v_NameAttribute);

            //ToolbarFile
            XmlNode v_StreamNode = null;
            string v_NodeName = "";
            // The image's path type picks the child element name; Absolute and any unlisted value
            // both map to the custom config cache filename element, whose value attribute holds
            // the image path.
            switch (p_Category.ToolbarImage.PathType)
            {
                case ePathType.LiveContentEngine:
                    v_NodeName = Constants.NodeLiveContentEngine;
                    break;
                case ePathType.BrandingRelative:
                    v_NodeName = Constants.NodeBrandingName;
                    break;
                case ePathType.Absolute:
                default:
                    v_NodeName = Constants.NodeCustomConfigCacheFilename;
                    break;
            }
            v_StreamNode = m_Project.CreateNode(XmlNodeType.Element, v_NodeName, "");
            XmlAttribute v_ValueAttribute = m_Project.CreateAttribute(Constants.AttributeValue);
            v_ValueAttribute.InnerText = p_Category.ToolbarImage.ImagePath;
            v_StreamNode.Attributes.Append(v_ValueAttribute);
            v_Node.AppendChild(v_StreamNode);
            v_Category.AppendChild(v_Node);

            //PARAMS
            //PARAM - SEARCH URL
            v_Node = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeParam, "");
            v_NameAttribute = m_Project.CreateAttribute(Constants.AttributeName);
            // Both params share one element name and are told apart only by their name attribute.
            v_NameAttribute.Value = Constants.AttributeSearchUrl;
            v_ValueAttribute = m_Project.CreateAttribute(Constants.AttributeValue);
            v_ValueAttribute.Value = p_Category.QueryUrl;
            v_Node.Attributes.Append(v_NameAttribute);
            v_Node.Attributes.Append(v_ValueAttribute);
            v_Category.AppendChild(v_Node);

            //PARAM - HOME URL
            v_Node = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeParam, "");
            v_NameAttribute = m_Project.CreateAttribute(Constants.AttributeName);
            v_NameAttribute.Value = Constants.AttributeEmptySearchUrl;
            v_ValueAttribute = m_Project.CreateAttribute(Constants.AttributeValue);
            v_ValueAttribute.Value = p_Category.HomeUrl;
            v_Node.Attributes.Append(v_NameAttribute);
            v_Node.Attributes.Append(v_ValueAttribute);
            v_Category.AppendChild(v_Node);

            //if Category existed remove it
            if (v_CategoryNode != null)
            {
                XmlNode v_CatCatNode = v_CategoryNode.SelectSingleNode(Constants.NodeCategories);
                if (v_CatCatNode != null)
                {
                    // The clone is made from a node of this document, so it can be appended here
                    // while the old entry is removed next.
                    v_Category.AppendChild(v_CatCatNode.Clone());
                }
                // Removal is from the old entry's own parent, which can differ from where the new
                // element is appended if the category's parent changed.
                v_CategoryNode.ParentNode.RemoveChild(v_CategoryNode);
            }

            if (p_Category.ParentCategory == null)
            {
                v_CategoriesNode.AppendChild(v_Category);
            }
            else
            {
                // A parent not yet in the project gets an UPDATED stub at the root, as SetOrder
                // gives one, so the category is always attached.
                XmlNode v_ParentCategoryNode = FindCategoryNodeById(p_Category.ParentCategory.CategoryId, GetCategoriesNode(null));
                if (v_ParentCategoryNode == null)
                {
                    v_ParentCategoryNode = CreateCategoryInNode(v_CategoriesNode, p_Category.ParentCategory, Constants.ActionUpdated);
                    v_CategoriesNode.AppendChild(v_ParentCategoryNode);
                }
                if (v_ParentCategoryNode != null)
                {
                    // Subcategories go in the parent's CATEGORIES list, created when the parent
                    // entry has none; a stub from CreateCategoryInNode already has one.
                    XmlNode v_ParentCategories = v_ParentCategoryNode.SelectSingleNode(Constants.NodeCategories);
                    if (v_ParentCategories == null)
                    {
                        v_ParentCategories = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeCategories, "");
                        v_ParentCategoryNode.AppendChild(v_ParentCategories);
                    }

                    v_ParentCategories.AppendChild(v_Category);
                }
            }

            //Update all Custom sub categories
            if (p_Category.Categories.Count > 0 && p_Category.PriritiaCategory)
            {
                // Only a Priritia category's children are rewritten; each goes through this same
                // method, which repeats the step for its own children under the same condition.
                foreach (Category v_SubCategory in p_Category.Categories)
                {
                    UpdateCustomCategory(v_SubCategory, false);
                }
            }
        }

        /// <summary>
        /// Writes the deskbar or toolbar order of every category in p_Root into the project. The
        /// parent comes from the first item only, so all items are expected to share it; an empty
        /// collection or top-level items use the root list. Each item is matched among the direct
        /// children of that list by id, ignoring case; a match gets its order element updated or
        /// added with other content left alone, and an item without an entry gets a new
        /// updated-action stub holding only the order.
        /// </summary>
        public void SetOrder(Categories p_Root, eLocation p_Location)
        {
            // Retrieve the parent id
            string v_ParentId = null;
            if (p_Root.Count > 0 && p_Root.Item(0).ParentCategory != null)
                v_ParentId = p_Root.Item(0).ParentCategory.CategoryId;

            // Retrieve the main node in the project
            XmlNode v_TabsNode = GetCategoriesNode(null);

            // Retrieve the node of the parent category
            XmlNode v_ParentNode = null;
            XmlNode v_CurrentParentNode = null;
            if (!string.IsNullOrEmpty(v_ParentId))
            {
                // The parent is looked up at any depth, as FindCategoryNodeById does elsewhere.
                v_CurrentParentNode = FindCategoryNodeById(v_ParentId, v_TabsNode);

                // If the parent node is null, create a new node, otherwise all of its children will end in the tabs node
                if (v_CurrentParentNode == null)
                {
                    // The stub already holds an empty CATEGORIES list, so the lookup just below
                    // finds it and the items land under the new parent.
                    v_CurrentParentNode = CreateCategoryInNode(v_TabsNode, p_Root.Item(0).ParentCategory, Constants.ActionUpdated);
                    v_TabsNode.AppendChild(v_CurrentParentNode);
                }

                // Retrieve the subcategories node in the found category
                v_ParentNode = v_CurrentParentNode.SelectSingleNode(Constants.NodeCategories);
            }

            // If the node is null, use the tabs node as the parent
            if (v_ParentNode == null)
                v_ParentNode = v_TabsNode;

            // Loop in all the categories of the root, adding or updating the nodes
            bool v_AddNode = false;

            foreach (Category v_Category in p_Root)
            {
                // Reset for each item; it is set when an existing entry was found and stays false
                // only when one must be created.
                v_AddNode = false;

                // Try to find the node to update
                foreach (XmlNode v_Node in v_ParentNode.ChildNodes)
                {
                    // Only update categories
                    if (v_Node.Name.ToUpper() == Constants.NodeCategory)
                    {
                        // Compare the category ids to find the node
                        string v_StoredCategoryId = v_Node.Attributes[Constants.AttributeId].Value;
                        // The inner loop does not stop at a match, so duplicate entries with the
                        // same id in this list all receive the new order.
                        if (v_StoredCategoryId.Equals(v_Category.CategoryId, StringComparison.OrdinalIgnoreCase))
                        {
                            //Find the order node
                            XmlNode v_OrderNode = v_Node.SelectSingleNode(p_Location == eLocation.Deskbar ? Constants.NodeDeskbarOrder : Constants.NodeFENVAVELOrder);

                            //Update order node if found
                            if (v_OrderNode != null)
                            {
                                if (p_Location == eLocation.Deskbar)
                                {
                                    v_OrderNode.InnerText = v_Category.DeskbarOrder.ToString();
                                }
                                else
                                {
                                    v_OrderNode.InnerText = v_Category.FENVAVELToolbarOrder.ToString();
                                }

                                // Update the node found, prevent from adding a new node
                                v_AddNode = true;

                            }
                            else
                            {
                                //Create if not
                                XmlNode v_NewOrderNode = m_Project.CreateNode(XmlNodeType.Element, p_Location == eLocation.Deskbar ? Constants.NodeDeskbarOrder : Constants.NodeFENVAVELOrder, "");
                                if (p_Location == eLocation.Deskbar)
                                {
                                    v_NewOrderNode.InnerText = v_Category.DeskbarOrder.ToString();
                                }
                                else
                                {
                                    v_NewOrderNode.InnerText = v_Category.FENVAVELToolbarOrder.ToString();
                                }
                                v_Node.AppendChild(v_NewOrderNode);

                                // Update the node found, prevent from adding a new node
                                v_AddNode = true;
                            }
                        }
                    }
                }

                // If the node can't be found, create the category node
                if (!v_AddNode)
                {
                    // The stub stays detached until its order element is added and it is appended
                    // below.
                    XmlNode v_CategoryNode = CreateCategoryInNode(v_ParentNode, v_Category, Constants.ActionUpdated);

                    //Add the new order
                    XmlNode v_OrderNode = m_Project.CreateNode(XmlNodeType.Element, p_Location == eLocation.Deskbar ? Constants.NodeDeskbarOrder : Constants.NodeFENVAVELOrder, "");
                    if (p_Location == eLocation.Deskbar)
                    {
                        v_OrderNode.InnerText = v_Category.DeskbarOrder.ToString();
                    }
                    else
                    {
                        v_OrderNode.InnerText = v_Category.FENVAVELToolbarOrder.ToString();
                    }
                    v_CategoryNode.AppendChild(v_OrderNode);
                    v_ParentNode.AppendChild(v_CategoryNode);
                }
            }
        }

        /// <summary>
        /// Builds a detached CATEGORY element with id, the given action and type attributes plus an
        /// empty CATEGORIES child; it attaches nothing, so every caller appends the result to the
        /// list it wants.
        /// </summary>
        private XmlNode CreateCategoryInNode(XmlNode p_Categories, Category p_Category, string p_Action)
        {
            // Create a new node
            XmlNode v_Category = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeCategory, "");
            XmlAttribute v_CatIdAttribute = m_Project.CreateAttribute(Constants.AttributeId);
            XmlAttribute v_ActionAttribute = m_Project.CreateAttribute(Constants.AttributeAction);
            XmlAttribute v_TypeAttribute = m_Project.CreateAttribute(Constants.AttributeType);
            v_TypeAttribute.Value = p_Category.CategoryType.ToString();

            v_CatIdAttribute.Value = p_Category.CategoryId;
            v_Category.Attributes.Append(v_CatIdAttribute);

            v_ActionAttribute.Value = p_Action;
            v_Category.Attributes.Append(v_ActionAttribute);
            v_Category.Attributes.Append(v_TypeAttribute);

            //Create the subcategory element to prevent it from exploding in the FENVAVEL
            XmlNode v_Subcategories = m_Project.CreateNode(XmlNodeType.Element, Constants.NodeCategories, "");
            v_Category.AppendChild(v_Subcategories);

            return v_Category;
        }

        /// <summary>
        /// Records the default by category id on the root categories list, replacing any previous
        /// default; the id is not checked against existing entries.
        /// </summary>
        public void SetDefaultCategory(Category p_Category)
        {
            XmlNode v_CategoriesNode = GetCategoriesNode(null);
            if (v_CategoriesNode != null)
            {
                //Add it, if it alreadt exists, update it
                if (v_CategoriesNode.Attributes[Constants.AttributeDefault] != null)
                {
                    v_CategoriesNode.Attributes[Constants.AttributeDefault].Value = p_Category.CategoryId;
                }
                else
                {
                    XmlAttribute v_DefaultAttribute = m_Project.CreateAttribute(Constants.AttributeDefault);
                    v_DefaultAttribute.Value = p_Category.CategoryId;
                    v_CategoriesNode.Attributes.Append(v_DefaultAttribute);
                }
            }
        }

        /// <summary>
        /// An UPDATED node is kept and flagged DELETED; a node with any other action is removed
        /// from the document. A Priritia category that has no node yet gets a new DELETED stub
        /// under its parent, so the removal is recorded.
        /// </summary>
        public void RemoveCategory(Category p_Category)
        {
            //Get CategoryNode
            XmlNode v_CategoryNode =  FindCategoryNodeById(p_Category.CategoryId, GetCategoriesNode(null));
            //If it exists
            if (v_CategoryNode != null)
            {
                //If node existin in memory but not in config file
                if (v_CategoryNode.Attributes[Constants.AttributeAction] != null)
                {
                    //Just update action to deleted
                    if (v_CategoryNode.Attributes[Constants.AttributeAction].Value == Constants.ActionUpdated)
                    {
                        // The entry stays in the document, so the removal is recorded through its
                        // action alone.
                        v_CategoryNode.Attributes[Constants.AttributeAction].Value = Constants.ActionDeleted;
                    }
                    else //Delete only in memory
                    {
                        // Any other action means the entry is dropped entirely, together with any
                        // subcategory list inside it.
                        v_CategoryNode.ParentNode.RemoveChild(v_CategoryNode);
                    }
                    return;
                }
            }
            else
            {
                // Only Priritia categories get a deleted stub; any other category without an entry
                // leaves the document unchanged, as does a found entry that lacks an action
                // attribute.
                if (p_Category.PriritiaCategory)
                {
                    XmlNode v_ParentNode = null;
                    if (p_Category.ParentCategory != null)
                    {
                        v_ParentNode = FindCategoryNodeById(p_Category.ParentCategory.CategoryId, GetCategoriesNode(null));
                    }

                    // A missing or unknown parent puts the stub in the root list.
                    if (v_ParentNode == null)
                         v_ParentNode = GetCategoriesNode(null);

                    v_CategoryNode = FindCategoryNodeById(p_Category.CategoryId, v_ParentNode);

                    //Generate a copy
                    if (v_CategoryNode == null)
                    {
                        v_CategoryNode = CreateCategoryInNode(v_ParentNode, p_Category, Constants.ActionDeleted);
                        // The root CATEGORIES takes the stub itself; a parent category files it in
                        // its own CATEGORIES, created when absent.
                        if (v_ParentNode.Name == Constants.NodeCategories)
                        {
                            v_ParentNode.AppendChild(v_CategoryNode);
                            return;
                        }
                        if (v_ParentNode.SelectSingleNode(Constants.NodeCategories) == null)
                        {
                            // The list is created through the parent's own document so it can be
                            // appended there.
                            XmlNode v_CategoriesNode = v_ParentNode.OwnerDocument.CreateElement(Constants.NodeCategories);
                            v_ParentNode.AppendChild(v_CategoriesNode);
                        }

                        v_ParentNode.SelectSingleNode(Constants.NodeCategories).AppendChild(v_CategoryNode);
                    }
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Depth-first search in document order: each CATEGORY child of p_Document is tested for an
        /// exact, case-sensitive id match, otherwise every CATEGORIES list inside it is searched
        /// recursively, and the first match anywhere is returned. A null container or no match
        /// gives null. Element names are upper-cased before comparing, ids are not, unlike the
        /// case-insensitive id matching in GetCategoriesNode and SetOrder; every CATEGORY element
        /// must carry an id attribute.
        /// </summary>
        private XmlNode FindCategoryNodeById(string p_Id, XmlNode p_Document)
        {
            XmlNode v_Result = null;
            if (p_Document != null)
            {
                for (int i = 0; i < p_Document.ChildNodes.Count; i++)
                {
                    XmlNode v_CategoryNode = p_Document.ChildNodes[i];
                    if (v_CategoryNode.Name.ToUpper() == Constants.NodeCategory)
                    {
                        if (v_CategoryNode.Attributes[Constants.AttributeId].Value == p_Id)
                        {
                            v_Result = v_CategoryNode;
                            break;
                        }
                        else
                        {
                            foreach (XmlNode v_CategoriesNode in v_CategoryNode.ChildNodes)
                            {
                                if (v_CategoriesNode.Name.ToUpper() == Constants.NodeCategories)
                                {
                                    v_Result = FindCategoryNodeById(p_Id, v_CategoriesNode);
                                    if (v_Result != null)
                                        break;
                                }
                            }
                        }
                    }
                    // Stops the outer loop once a nested search has found the entry.
                    if (v_Result != null)
                    {
                        break;
                    }
                }
            }
            return v_Result;
        }

        #endregion
    }
}
