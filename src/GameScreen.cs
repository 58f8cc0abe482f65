/*
 * Where the player is: the menus or a game in play.
 */
public enum GameScreen
{
	mainMenu,
	GameScreen
}
