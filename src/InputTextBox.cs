/*
 * A TextBox whose key overrides simply defer to TextBox's own handling.
 */
using System.Windows.Forms;

public class InputTextBox : TextBox
{
  protected override bool IsInputKey(Keys e) => base.IsInputKey(e);

  protected override void OnKeyDown(KeyEventArgs e) => base.OnKeyDown(e);
}
