using System;
using System.Drawing;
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

	[Fact]
	public void LearnGameShowsTheFarmerUntilClicked()
	{
		using (FunnyFarm form = Farm.Open())
		{
			Control speech = Farm.Control(form, "spbFrontPageSpeak");
			string heard = Farm.Sounds(() => Farm.Raise(form, "spbHelp", "Click"));
			Assert.Contains(@"PlaySound Sounds\FARMER_-_Intro.wav 131073", heard);
			Assert.True(speech.Visible);

			heard = Farm.Sounds(() => Farm.Raise(speech, "Click"));
			Assert.Contains(@"PlaySound Sounds\No_Sound.wav 0", heard);
			Assert.False(speech.Visible);
		}
	}

	[Theory]
	[InlineData("spbHelp", "iHELP", "iHELPH")]
	[InlineData("spbQuit", "iQUIT", "iQUITH")]
	[InlineData("pbMainBarn", "iBarnLarge", "iBarnLargeH")]
	public void IntroButtonsHighlightUnderThePointer(string button, string plain, string highlight)
	{
		using (FunnyFarm form = Farm.Open())
		{
			var box = Farm.Field<PictureBox>(form, button);
			Cursor normal = Farm.Field<Cursor>(form, "Normal_Cursor");
			Farm.Raise(box, "MouseEnter");
			Assert.Same(Farm.Field<Image>(form, highlight), box.Image);
			Assert.Equal(new Point(0, 0), form.Cursor.HotSpot);
			Assert.NotSame(normal, form.Cursor);
			Farm.Raise(box, "MouseLeave");
			Assert.Same(Farm.Field<Image>(form, plain), box.Image);
			Assert.Same(normal, form.Cursor);
		}
	}

	[Fact]
	public void QuitAnsweredNoKeepsTheIntro()
	{
		using (FunnyFarm form = Farm.Open())
		{
			string message = Farm.Answer(false, () => Farm.Raise(form, "spbQuit", "Click"));
			Assert.Equal("Are you sure you want to quit?", message);
			Assert.Equal("pIntro", Farm.Front(form));
			Assert.True(form.Visible);
		}
	}

	[Fact]
	public void QuitAnsweredYesEndsTheProgram()
	{
		using (var form = new FunnyFarm())
		{
			string heard = null;
			bool forced = false;
			var quit = new Timer { Interval = 200 };
			quit.Tick += delegate
			{
				quit.Stop();
				heard = Farm.Sounds(() => Farm.Answer(true, () => Farm.Raise(form, "spbQuit", "Click")));
			};
			var stop = new Timer { Interval = 15000 };
			stop.Tick += delegate { stop.Stop(); forced = true; form.Close(); };
			quit.Start();
			stop.Start();
			Application.Run(form);
			stop.Stop();
			Assert.False(forced);
			Assert.Contains(@"PlaySound Sounds\No_Sound.wav 0", heard);
		}
	}
}
