/*
 * Scroll direction of a page view.
 */
public enum eScrollType
{
	ScorllVertical,
	ScorllHorizontal
}
