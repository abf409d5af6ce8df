using System.Windows.Forms;
using FunnyFarmCSharp;
using Xunit;

public class IntroTests
{
	[Fact]
	public void OpensOnIntro()
	{
		using (FunnyFarm form = Farm.Open())
		{
			Assert.Equal("Animal Scramble", form.Text);
			Assert.Equal("pIntro", Farm.Front(form));
			Assert.True(Farm.Control(form, "pbMainBarn").Visible);
			Assert.NotNull(Farm.Field<PictureBox>(form, "pbMainBarn").Image);
		}
	}
}
