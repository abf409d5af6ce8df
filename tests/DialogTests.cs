/*
 * Checks FarmDialog on its own. Farm.Answer clicks the Yes or No button from a timer while
 * ShowDialog blocks, and Farm.Hover raises each button's pointer events to compare images and
 * cursors.
 */
using System.Drawing;
using System.Windows.Forms;
using FunnyFarmCSharp;
using Xunit;

public class DialogTests
{
	[Fact]
	public void FarmDialogShowsItsMessageAndAnswers()
	{
		foreach (bool yes in new[] { true, false })
		{
			using (var dialog = new FarmDialog("Shall we?"))
			{
				DialogResult answer = DialogResult.None;
				// ShowDialog returns only once the timer's click closes the dialog, so the lambda
				// captures the result for the second assertion.
				string message = Farm.Answer(yes, () => answer = dialog.ShowDialog());
				Assert.Equal("Shall we?", message);
				Assert.Equal(yes ? DialogResult.Yes : DialogResult.No, answer);
			}
		}
	}

	[Theory]
	[InlineData("spbYes", "iYes", "iYesH")]
	[InlineData("spbNo", "iNo", "iNoH")]
	public void FarmDialogButtonsHighlightUnderThePointer(string button, string plain, string highlight)
	{
		using (var dialog = new FarmDialog("Shall we?"))
		{
			dialog.Show();
			Farm.Hover(dialog, button, plain, highlight, dialog.Cursor);
		}
	}
}
