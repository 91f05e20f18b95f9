/// <summary>
/// Static settings for project info and build params; StartParserScript intersects their language
/// lists, so both parser coroutines must finish before they are read.
/// </summary>
public enum TypeJson
{
	ProjectInfo,
	BuildParams
}

public static class MProjectInfo
{
	public static string[]              	availableLanguages;
	public static string[]              	resolutions;
	public static string                	bannerMethod;

	/// <summary>
	/// Banner position with both coordinates stored as strings.
	/// </summary>
	public struct banPos 					{public string x, y;}
	public static banPos                	bannerPosition;

	public static string                	orientation;
	public static bool                  	_loaded;
}

public static class MBuildParams
{
	public static string                	payment;
	public static string                	innerID;
	public static string[]              	language;
}
