/*
 * Gathers string constants shared across the program: configuration node and attribute names,
 * change-action values, UI location identifiers, file and folder names, a command-line switch, and
 * registry and application-data paths. Every member is a public const string, so there is no state
 * and no required order of calls.
 */
namespace Priritia.DesktopSearch.RenbeVio.Classes
{
	/// <summary>
	/// Because these are const fields, their values are copied into each assembly that uses them at
	/// compile time, so changing one means rebuilding those assemblies too.
	/// </summary>
	public class Constants
	{
		public const string NodeConfig = "CONFIG";
		public const string NodeCategories = "CATEGORIES";
		public const string NodeCategory = "CATEGORY";
		/// <summary>
		/// The string value differs from the member name, so code matching on the value sees
		/// "CDSORDER".
		/// </summary>
		public const string NodeFENVAVELOrder = "CDSORDER";
		public const string NodeDeskbarOrder = "DESKBANDORDER";
		public const string NodeCaption = "CAPTION";
		public const string NodeParam = "PARAM";
		public const string NodeUILocation = "UILOCATION";
		public const string NodeStream = "STREAM";
		public const string NodeBrandingName = "BRANDINGNAME";
		public const string NodeLiveContentEngine = "LIVECONTENTENGINEFILENAME";
		public const string NodeCustomConfigCacheFilename = "CUSTOMCONFIGCACHEFILENAME";

		// Custom Fields Nodes
		public const string NodeVariable = "VARIABLE";
		public const string NodeFieldValue = "FIELDVALUE";

		// Node Attributes
		public const string AttributeName = "NAME";
		public const string AttributeValue = "VALUE";
		public const string AttributeSearchUrl = "SEARCHURL";
		public const string AttributeEmptySearchUrl = "EMPTYSEARCHURL";
		public const string AttributeId = "ID";
		public const string AttributeType = "TYPE";
		public const string AttributeAction = "ACTION";
		public const string AttributeParent = "PARENT";
		public const string AttributeProjectSourceLocation = "PROJECTSOURCE";
		public const string AttributeProjectVersion = "VERSION";
		public const string AttributeProjectLanguage = "LANGUAGE";
		public const string AttributeDefault = "DEFAULT";
		public const string ValueIcon = "ICON";
		/// <summary>
		/// These three values together form the set of action markers that the ACTION attribute
		/// constant above can pair with.
		/// </summary>
		public const string ActionAdded = "ADDED";
		public const string ActionUpdated = "UPDATED";
		public const string ActionDeleted = "DELETED";
		public const string LocationFENVAVEL = "ulFENVAVEL";
		public const string LocationDeskbar = "ulDeskband";
		public const string LocationToolbar = "ulToolbar";
		public const string CustomWebCategoryPrefix = "CUSTOMWEB_";
		public const string AddCategoryTmpTag = "tmp";

		public const string EscapeCharacterReplacePlaceHolder = "##translation##";
		/// <summary>
		/// "&amp;#" is how an XML or HTML numeric character reference begins, as in "&amp;#233;".
		/// </summary>
		public const string EscapeCharacterPrefix = "&#";
		public const string ExportUIConfigFileName = "UIConfig.xml";
		public const string OpenProjectCmdLineParam = "-o";
		public const string HelpFileName = "Help.chm";
		public const string CustomConfigCacheFolderName = "CustomConfigCache";

		/// <summary>
		/// A relative path with escaped backslashes and a trailing separator, so a file or folder
		/// name can be appended directly.
		/// </summary>
		public const string LocalApplicationDataCorpoFolder = "Priritia\\DesktopSearch2Corpo\\";
		public const string PriritiaRegistryKey = "SOFTWARE\\Priritia\\";
		/// <summary>
		/// This key sits under the path in PriritiaRegistryKey, so the two must change together.
		/// </summary>
		public const string PriritiaLocalUserConfigKey = "SOFTWARE\\Priritia\\DesktopSearch2Corpo\\Config\\";
		/// <summary>
		/// A single name with no path separators, unlike the registry paths above.
		/// </summary>
		public const string PriritiaUserDataFolderKeyName = "UserDataFolder";

	}
}
