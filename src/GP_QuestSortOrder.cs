/// <summary>
/// Quest list ordering: 0 puts the most recently updated first, 1 puts those ending soonest first.
/// </summary>
public enum GP_QuestSortOrder : int {
	SORT_ORDER_RECENTLY_UPDATED_FIRST  = 0,
	SORT_ORDER_ENDING_SOON_FIRST 	   = 1
}
