/// <summary>
/// Match list ordering: 0 puts the most recent first, 1 uses social aggregation.
/// </summary>
public enum GP_TBM_MatchesSortOrder  {
	SORT_ORDER_MOST_RECENT_FIRST     = 0,
	SORT_ORDER_SOCIAL_AGGREGATION 	 = 1
}
