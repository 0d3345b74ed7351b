namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    /// <summary>
    /// One entry of the layout: a tab, a button or a group with its own sub-categories.
    /// </summary>
    public class Category
    {
        #region Private Members
        // The strings start empty, not null, because the editor compares them with TextBox text.
        private string m_CategoryId;
        private string m_Caption = string.Empty;
        private string m_HomeUrl = string.Empty;
        private string m_QueryUrl = string.Empty;
        private CategoryImage m_ToolbarImage = new CategoryImage();
        private eCategoryType m_CategoryType = eCategoryType.Undefined;
        private bool m_DisplayInToolbar;
        private bool m_DisplayInDeskbar;
        private int m_FENVAVELToolbarOrder;
        private int m_DeskbarOrder;
        private Category m_ParentCategory;
        private Categories m_Categories = new Categories();
        private bool m_PriritiaCategory;
        #endregion

        #region Public Properties
        public string CategoryId
        {
            get { return m_CategoryId; }
            set { m_CategoryId = value; }
        }

        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; }
        }

        /// <summary>
        /// The page shown with no search (EMPTYSEARCHURL).
        /// </summary>
        public string HomeUrl
        {
            get { return m_HomeUrl; }
            set { m_HomeUrl = value; }
        }

        /// <summary>
        /// The page that runs a search (SEARCHURL).
        /// </summary>
        public string QueryUrl
        {
            get { return m_QueryUrl; }
            set { m_QueryUrl = value; }
        }

        public CategoryImage ToolbarImage
        {
            get { return m_ToolbarImage; }
            set { m_ToolbarImage = value; }
        }

        public eCategoryType CategoryType
        {
            get { return m_CategoryType; }
            set { m_CategoryType = value; }
        }

        public bool DisplayInToolbar
        {
            get { return m_DisplayInToolbar; }
            set { m_DisplayInToolbar = value; }
        }

        public bool DisplayInDeskbar
        {
            get { return m_DisplayInDeskbar; }
            set { m_DisplayInDeskbar = value; }
        }

        public int FENVAVELToolbarOrder
        {
            get { return m_FENVAVELToolbarOrder; }
            set { m_FENVAVELToolbarOrder = value; }
        }

        public int DeskbarOrder
        {
            get { return m_DeskbarOrder; }
            set { m_DeskbarOrder = value; }
        }

        /// <summary>
        /// The group holding this entry, or null at top level.
        /// </summary>
        public Category ParentCategory
        {
            get { return m_ParentCategory; }
            set { m_ParentCategory = value; }
        }

        /// <summary>
        /// The sub-categories; never null.
        /// </summary>
        public Categories Categories
        {
            get { return m_Categories; }
        }

        /// <summary>
        /// True for an entry of the default layout, false for one the user added.
        /// </summary>
        public bool PriritiaCategory
        {
            get { return m_PriritiaCategory; }
            set { m_PriritiaCategory = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The caption, which the default-tab combo box shows.
        /// </summary>
        public override string ToString()
        {
            return m_Caption;
        }
        #endregion
    }
}
