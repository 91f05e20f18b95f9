// Stand-in for the ads SDK's parameter types; the game names them only in an interface.
namespace GoogleMobileAds.Api
{
	public class AdSize { }
	public class AdRequest { }
}
