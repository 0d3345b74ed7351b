/*
 * Integer status codes kept as constants, OK being zero.
 */
namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    public class Errors
    {
        public const int OK = 0; 
        public const int REGISTRY = 1; 
        public const int INSTALLATION_FOLDER_NOTFOUND = 2;
    }
}
