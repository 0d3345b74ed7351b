/*
 * Turns a search-category XML configuration into a Categories tree, and merges an updated
 * configuration document into a base one. LoadXml reads the Categories node under the config root
 * and hands each category element to ParseCategory. ParseCategory recurses into nested Categories
 * nodes and uses ParseIcon for icon streams. Each list is filled with ordering deferred, then
 * FixBrokenOrders runs once on it after all its members are in. MergeXmls works on the raw XML
 * rather than the object model, but calls ParseCategory to read ids and to skip rejected entries
 * before replacing or appending nodes in the base document.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    public class Parser
    {
        /// <summary>
        /// Loads the file with XmlResolver cleared, so DTDs or external entities it references are
        /// not fetched, then delegates to the XmlDocument overload.
        /// </summary>
        public Categories LoadXml(string p_FileName)
        {
            XmlDocument Doc = new XmlDocument();
            Doc.XmlResolver = null;
            Doc.Load(p_FileName);
            return this.LoadXml(Doc);
        }

        public Categories LoadXml(XmlDocument p_Document)
        {
            Categories Categories = new Categories();

            XmlNode CategoriesNode = p_Document.SelectSingleNode(string.Format("/{0}/{1}", Constants.NodeConfig, Constants.NodeCategories));
                        
            if (CategoriesNode.Attributes[Constants.AttributeDefault] != null)
            {
                Categories.Default = CategoriesNode.Attributes[Constants.AttributeDefault].Value;
            }
            else
            {
                Categories.Default = null; //the user can remove the default category
            }

            foreach (XmlNode Node in CategoriesNode.ChildNodes)
            {
                // Element names are upper-cased before the switch, so a case only matches when its
                // constant is itself upper-case; the same pattern is used in every switch below.
                switch (Node.Name.ToUpper())
                {
                    case Constants.NodeCategory:
                        Category MyCategory = this.ParseCategory(Node);
                        if (MyCategory != null)
                        {
                            // An id that contains the custom prefix anywhere marks a user-made web
                            // category. Any other id is treated as built-in, so an id without the
                            // prefix gets PriritiaCategory = true even when its action attribute
                            // is absent.
                            if (!MyCategory.CategoryId.Contains(Constants.CustomWebCategoryPrefix))
                            {
                                MyCategory.PriritiaCategory = true;
                            }
                            Categories.Add(MyCategory, false); //Do not fix the order yet since all the categories are not loaded
                        }
                        break;
                }
            }

            // Ordering is repaired here only for the top-level list; nested lists are fixed inside
            // ParseCategory.
            Categories.FixBrokenOrders();
            return Categories;
            
        }

        /// <summary>
        /// Builds one Category from a category element, or returns null when it has no id attribute
        /// or its action marks it deleted, so callers must check for null. Child elements are read
        /// in document order, so a repeated child such as a caption overwrites the earlier one.
        /// </summary>
        public Category ParseCategory(XmlNode p_CategoryNode)
        {
            Category Category = new Category();
            int TempInt = -1;

            if (p_CategoryNode.Attributes[Constants.AttributeId] != null)
            {
                Category.CategoryId = p_CategoryNode.Attributes[Constants.AttributeId].Value;
            }
            else
            {
                return null;
            }

            
            // If the type attribute is absent, CategoryType keeps whatever default Category gives
            // it. If it is present but not an exact, case-sensitive enum name, it falls back to
            // ExternalBrowser.
            if (p_CategoryNode.Attributes[Constants.AttributeType] != null)
            {
                string TempString = p_CategoryNode.Attributes[Constants.AttributeType].Value;
                if (Enum.IsDefined(typeof(eCategoryType), TempString))
                {
                    Category.CategoryType = (eCategoryType)Enum.Parse(typeof(eCategoryType), TempString);
                }
                else
                {
                    Category.CategoryType = eCategoryType.ExternalBrowser;
                }

            }

            // Only the updated and deleted action values have an effect; any other action is
            // ignored. A deleted entry returns null before its children are read.
            if (p_CategoryNode.Attributes[Constants.AttributeAction] != null)
            {
                if (p_CategoryNode.Attributes[Constants.AttributeAction].Value == Constants.ActionUpdated)
                {
                    Category.PriritiaCategory = true;
                }
                else if (p_CategoryNode.Attributes[Constants.AttributeAction].Value == Constants.ActionDeleted)
                {
                    return null;
                }
            }

            foreach (XmlNode Node in p_CategoryNode.ChildNodes)
            {
                switch (Node.Name.ToUpper())
                {
                    case Constants.NodeCaption:
                        Category.Caption = Node.InnerText;
                        break;
                    case Constants.NodeParam:
                        // The param's name is upper-cased before comparison, and a param naming
                        // neither URL is ignored.
                        if (Node.Attributes[Constants.AttributeName].Value.ToUpper() == Constants.AttributeEmptySearchUrl)
                        {
                            Category.HomeUrl = Node.Attributes[Constants.AttributeValue].Value;
                        }
                        else if (Node.Attributes[Constants.AttributeName].Value.ToUpper() == Constants.AttributeSearchUrl)
                        {
                            Category.QueryUrl = Node.Attributes[Constants.AttributeValue].Value;
                        }
                        break;
                    case Constants.NodeStream:
                        // Only a stream whose name is the icon value is parsed; other streams are
                        // skipped.
                        if (Node.Attributes[Constants.AttributeName] != null &&
                            Node.Attributes[Constants.AttributeName].Value.ToUpper() == Constants.ValueIcon)
                        {
                            //parse the icon path
                            Category.ToolbarImage = this.ParseIcon(Node);
                        }
                        break;
                    // Nested categories are parsed recursively with the same rules, so a
                    // sub-category can itself hold sub-categories. Each gets this category as its
                    // parent, and the sub-list's order is fixed once all of its entries are in.
                    case Constants.NodeCategories: //Sub-Categories
                        if (Node.Attributes[Constants.AttributeDefault] != null)
                        {
                            Category.Categories.Default = Node.Attributes[Constants.AttributeDefault].Value;
                        }
                        else
                        {
                            Category.Categories.Default = null;
                        }

                        foreach (XmlNode CategoryNode in Node.ChildNodes)
                        {
                            if (CategoryNode.Name.ToUpper() == Constants.NodeCategory)
                            {
                                Category TempSubCategory = this.ParseCategory(CategoryNode);
                                if (TempSubCategory != null)
                                {
                                    TempSubCategory.ParentCategory = Category;
                                    // The same built-in rule as at the top level.
                                    if (!TempSubCategory.CategoryId.Contains(Constants.CustomWebCategoryPrefix))
                                    {
                                        TempSubCategory.PriritiaCategory = true;
                                    }
                                    Category.Categories.Add(TempSubCategory, false); //don't fix the order yet since all the subs haven't loaded
                                }
                            }
                        }

                        Category.Categories.FixBrokenOrders();
                        break;
                    case Constants.NodeUILocation:
                        // Both flags come from one text by substring search and are set
                        // independently. Text containing both location tokens shows the category
                        // in the toolbar and the deskbar, and text containing neither clears both.
                        if (Node.InnerText.IndexOf(Constants.LocationFENVAVEL) > -1)
                        {
                            Category.DisplayInToolbar = true;
                        }
                        else
                        {
                            Category.DisplayInToolbar = false;
                        }

                        if (Node.InnerText.IndexOf(Constants.LocationDeskbar) > -1)
                        {
                            Category.DisplayInDeskbar = true;
                        }
                        else
                        {
                            Category.DisplayInDeskbar = false;
                        }
                        break;
                    case Constants.NodeFENVAVELOrder:
                        //this is not really the "Order", it should be specified in the category's UI location.
                        //this is just a "specified" order in the XML.
                        if (int.TryParse(Node.InnerText, out TempInt))
                        {
                            Category.FENVAVELToolbarOrder = TempInt;
                        }
                        break;
                    case Constants.NodeDeskbarOrder:
                        //this is not really the "Order", it should be specified in the category's UI location.
                        //this is just a "specified" order in the XML.
                        if (int.TryParse(Node.InnerText, out TempInt))
                        {
                            Category.DeskbarOrder = TempInt;
                        }
                        break;
                }

            }
            
            return Category;
        }

        /// <summary>
        /// Merges the updated document into the base document in place and returns the same base
        /// instance. Under the updated Categories node, a category whose id matches a base category
        /// replaces it, an unmatched one is appended, and other children are appended as they are.
        /// Top-level children other than Categories are appended to the base root.
        /// </summary>
        public XmlDocument MergeXmls(XmlDocument p_BaseXml, XmlDocument p_UpdatedXml)
        {
            XmlNode BaseNode = p_BaseXml.SelectSingleNode(string.Format("/{0}", Constants.NodeConfig));
            XmlNode UpdatedNode = p_UpdatedXml.SelectSingleNode(string.Format("/{0}", Constants.NodeConfig));

            foreach (XmlNode ChildNode in UpdatedNode.ChildNodes)
            {
                switch (ChildNode.Name.ToUpper())
                {
                    case Constants.NodeCategories:
                        // With an updated default, the base's existing default attribute is
                        // removed and the updated one is imported in its place; with no updated
                        // default, the base default stays.
                        if (ChildNode.Attributes[Constants.AttributeDefault] != null)
                        {
                            XmlAttribute DupAttribute = BaseNode.SelectSingleNode(Constants.NodeCategories).Attributes[Constants.AttributeDefault];
                            if (DupAttribute != null)
                            {
                                BaseNode.SelectSingleNode(Constants.NodeCategories).Attributes.Remove(DupAttribute);
                            }

                            // ImportNode is required because attributes and nodes owned by the
                            // updated document cannot be inserted into the base document directly.
                            BaseNode.SelectSingleNode(Constants.NodeCategories).Attributes.Append((XmlAttribute)p_BaseXml.ImportNode(ChildNode.Attributes[Constants.AttributeDefault], true));
                        }

                        foreach (XmlNode CategoryNode in ChildNode.ChildNodes)
                        {
                            switch (CategoryNode.Name.ToUpper())
                            {
                                case Constants.NodeCategory:
                                    Category TempCategory = this.ParseCategory(CategoryNode);
                                    // Entries that ParseCategory rejects, those without an id or
                                    // marked deleted, are neither replaced nor appended, so the
                                    // base copy of a deleted category is left as it was.
                                    if (TempCategory != null)
                                    {
                                        bool Found = false;

                                        // Each base category is parsed just to read its id, and
                                        // base entries that parse to null can never match. The
                                        // first match wins: an updated id X with base children [A,
                                        // X, X] replaces only the second child.
                                        for (int x = 0; x < BaseNode.SelectSingleNode(Constants.NodeCategories).ChildNodes.Count; x++)
                                        {
                                            XmlNode InnerNode = BaseNode.SelectSingleNode(Constants.NodeCategories).ChildNodes[x];
                                            if (InnerNode.Name.Equals(Constants.NodeCategory, StringComparison.OrdinalIgnoreCase))
                                            {
                                                Category InnerCategory = this.ParseCategory(InnerNode);
                                                if (InnerCategory != null)
                                                {
                                                    if (TempCategory.CategoryId == InnerCategory.CategoryId) //Found the Category
                                                    {
                                                        // ReplaceChild keeps the base position, so a
                                                        // replaced category stays where it was among its
                                                        // siblings.
                                                        BaseNode.SelectSingleNode(Constants.NodeCategories).ReplaceChild(p_BaseXml.ImportNode(CategoryNode.CloneNode(true), true), InnerNode);
                                                        Found = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        if (!Found) //Could not find it, append it
                                        {
                                            BaseNode.SelectSingleNode(Constants.NodeCategories).AppendChild(p_BaseXml.ImportNode(CategoryNode.CloneNode(true), true));
                                        }

                                    }
                                    
                                    break;
                                default:
                                    // Non-category children of the updated Categories node, such
                                    // as comments, are appended without any matching.
                                    BaseNode.SelectSingleNode(Constants.NodeCategories).AppendChild(p_BaseXml.ImportNode(CategoryNode.CloneNode(true), true));
                                    break;
                            }
                        }
                        break;
                    default:
                        BaseNode.AppendChild(p_BaseXml.ImportNode(ChildNode.CloneNode(true), true));
                        break;
                }
            }
            return p_BaseXml;
        }

        /// <summary>
        /// Reads the icon path from the stream's single child: the element name picks the path
        /// type, and its value attribute gives the path. With zero or several children, or an
        /// unknown child name, the returned image keeps its default path and type.
        /// </summary>
        private CategoryImage ParseIcon(XmlNode p_XmlNode)
        {
            CategoryImage Image = new CategoryImage();
            if (p_XmlNode.ChildNodes.Count == 1) //the child node should be BrandingName, LiveContentEngineFilename or CustomConfigCacheFilename
            {
                XmlNode PathNode = p_XmlNode.ChildNodes[0];
                switch (PathNode.Name.ToUpper())
                {
                    case Constants.NodeBrandingName:
                        Image.ImagePath = PathNode.Attributes[Constants.AttributeValue].Value;
                        Image.PathType = ePathType.BrandingRelative;
                        break;
                    case Constants.NodeLiveContentEngine:
                        Image.ImagePath = PathNode.Attributes[Constants.AttributeValue].Value;
                        Image.PathType = ePathType.LiveContentEngine;
                        break;
                    case Constants.NodeCustomConfigCacheFilename:
                        Image.ImagePath = PathNode.Attributes[Constants.AttributeValue].Value;
                        Image.PathType = ePathType.Absolute;
                        break;
                }
            }
            return Image;
        }


    }
}
