namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    public enum eLocation
    {
        Deskbar = 0,
        FENVAVELToolbar = 1
    }
    /// <summary>
    /// Written by name to the LANGUAGE attribute.
    /// </summary>
    public enum eBrandingLanguage
    {
        English = 0,
        French = 1,
        Spanish = 2,
        Deutsch = 3
    }

    public enum eCategoryType
    {
        /// <summary>
        /// The web tab: the same value as InternalBrowser, which Save and Add store. Declared
        /// first, so that the name written for the value (TYPE) stays InternalBrowser.
        /// </summary>
        Category = InternalBrowser,
        InternalBrowser = 0,
        ExternalBrowser = 1,
        SingleCategorySearch = 2,
        AllCategoriesSearch = 3,
        ActiveX = 4,
        /// <summary>
        /// An entry whose TYPE attribute is missing.
        /// </summary>
        Undefined = 5
    }

    public enum eFormState
    {
        fsNoCustomTab = 0,
        fsAddTab = 1,
        fsAddGroup = 2,
        fsEditWebCategory = 3,
        fsEditReadOnlyCategory = 4
    }
    
    /// <summary>
    /// Stored by name in the PROJECTSOURCE attribute, so renaming a member stops old project files
    /// from restoring it.
    /// </summary>
    public enum eProjectSourceLocation
    {
        FromLocalConfig = 0,
        FromDefaultConfig = 1
    }

    public enum ePathType
    {
        BrandingRelative = 0,
        Absolute = 1,
        LiveContentEngine = 2
    }
    public enum eSupportedImages
    {
        ico = 0,
        png = 1,
        jpg = 2,
        bmp = 3,
        gif =4
    }
    /// <summary>
    /// Bit flags, so corners combine with | and are tested with &amp;; All is 15.
    /// </summary>
    public enum RectangleCorners
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        All = TopLeft | TopRight | BottomLeft | BottomRight
    }
}
