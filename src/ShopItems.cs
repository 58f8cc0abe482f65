/*
 * The shop tab to open.
 */
public enum ShopItems
{
	BallShop,
	OpponentShop,
	AvatarShop,
	CoinShop
}
