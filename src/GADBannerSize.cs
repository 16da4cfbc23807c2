/// <summary>
/// Sizes start at 1, so a default zero matches no named size.
/// </summary>
public enum GADBannerSize : int {
	BANNER 				= 1, 
	SMART_BANNER 		= 2,

    //the below work only on tablets. 
	FULL_BANNER 		= 3,
	LEADERBOARD 		= 4,
	MEDIUM_RECTANGLE 	= 5
}
