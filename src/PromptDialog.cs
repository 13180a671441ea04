/// <summary>
/// A confirmation built on MessageDialog: the message goes in its label, the input box is shown
/// only when asked for, and the cancel link can be left out so OK is the only answer.
/// </summary>
public class PromptDialog : MessageDialog
{
	public PromptDialog(string message, bool showInput, bool okOnly)
	{
		MessageLabel.Text = message;
		InputBox.Parent.Visible = showInput;
		CancelLink.Visible = !okOnly;
	}
}
