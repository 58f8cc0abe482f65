/*
 * The opponent goalkeepers, in the order of the opponent items (0 to 3).
 */
public enum CountryGoalkeeper
{
	germany,
	italy,
	argentina,
	brazil
}
