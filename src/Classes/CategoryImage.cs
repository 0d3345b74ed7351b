namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    /// <summary>
    /// The toolbar image of a category: a path and how that path is to be read.
    /// </summary>
    public class CategoryImage
    {
        #region Private Members
        private string m_ImagePath = string.Empty;
        private ePathType m_PathType = ePathType.BrandingRelative;
        #endregion

        #region Public Properties
        public string ImagePath
        {
            get { return m_ImagePath; }
            set { m_ImagePath = value; }
        }

        public ePathType PathType
        {
            get { return m_PathType; }
            set { m_PathType = value; }
        }
        #endregion
    }
}
