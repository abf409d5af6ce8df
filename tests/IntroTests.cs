/*
 * Checks the intro panel the form opens on: its title and big barn, the farmer's help speech, the
 * highlights on its three buttons, and both answers to the Quit dialog. The Yes case runs the form
 * in its own Application.Run loop, so that quitting can end that loop.
 */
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
			Farm.SpeaksUntilClicked(form, "spbHelp", "spbFrontPageSpeak", "FARMER_-_Intro.wav");
	}

	[Theory]
	[InlineData("spbHelp", "iHELP", "iHELPH")]
	[InlineData("spbQuit", "iQUIT", "iQUITH")]
	[InlineData("pbMainBarn", "iBarnLarge", "iBarnLargeH")]
	public void IntroButtonsHighlightUnderThePointer(string button, string plain, string highlight)
	{
		using (FunnyFarm form = Farm.Open())
			Farm.Hover(form, button, plain, highlight, Farm.Field<Cursor>(form, "Normal_Cursor"));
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
			// The quit timer fires once after the loop starts and answers Yes. The 15-second stop
			// timer closes the form only if Yes left it running; it then sets forced, which fails
			// the test.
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
			// The sound heard while quitting, captured around the dialog, must include the
			// No_Sound clip.
			Assert.Contains(@"PlaySound Sounds\No_Sound.wav 0", heard);
		}
	}
}
