/*
 * An edited text value; guiTextManager.SetTextValue copies stringToEdit to a label.
 */
public class CustomTextField
{
	public string stringToEdit = string.Empty;
}
