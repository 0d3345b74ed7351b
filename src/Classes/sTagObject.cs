namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    //For my ToolStrip item tag
    public struct sTagObject
    {
        public bool Selected;
        public Category Category;
    }
}
