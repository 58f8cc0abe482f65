/*
 * Scroll state of a page view: settled on a page, or moving toward one.
 */
public enum eScrollState
{
	Scorll_Settled,
	Scorll_Selected
}
