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
			var box = Farm.Field<PictureBox>(dialog, button);
			Cursor normal = dialog.Cursor;
			Farm.Raise(box, "MouseEnter");
			Assert.Same(Farm.Field<Image>(dialog, highlight), box.Image);
			Assert.NotSame(normal, dialog.Cursor);
			Assert.Equal(new Point(0, 0), dialog.Cursor.HotSpot);
			Farm.Raise(box, "MouseLeave");
			Assert.Same(Farm.Field<Image>(dialog, plain), box.Image);
			Assert.Same(normal, dialog.Cursor);
		}
	}
}
