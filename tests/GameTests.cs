/*
 * Drives a game through Farm's helpers, which read private fields by reflection and raise the
 * controls' own events, and checks what the player sees and hears. It covers chickens and coops
 * sized to the word, dragging, the blinking Check Word button, scoring and guesses, hints, the
 * sound and speech toggles, highlights and cursors. Farm.Sounds captures what PlaySound prints, so
 * sound checks compare text. Tests that place the real pointer use Farm.Playing, which first waits
 * for the form to become active; the others use Farm.Started. CheckWordTests covers Check Word on
 * a partly filled coop row, a wrong order and a third wrong try.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FunnyFarmCSharp;
using Xunit;

public class GameTests
{
	[Fact]
	public void TheBigBarnStartsAGame()
	{
		using (FunnyFarm form = Farm.Started())
		{
			Assert.Equal("pGame", Farm.Front(form));
			Assert.Equal("6", Farm.Control(form, "lWordsToGo").Text);
			Assert.Equal("3", Farm.Control(form, "lGuessesLeft").Text);
			Assert.Equal("0", Farm.Control(form, "lTotalScore").Text);
			Assert.Equal(6, Farm.Field<ArrayList>(form, "FAWords").Count);

			string word = Farm.Word(form);
			for (int i = 1; i <= 5; i++)
			{
				// Only the first word.Length chickens and coops are visible, up to five. Chicken i
				// carries letter i - 1, so a three-letter word shows chickens and coops 1 to 3,
				// lettered in order.
				Assert.Equal(i <= word.Length, Farm.Chicken(form, i).Visible);
				Assert.Equal(i <= word.Length, Farm.Coop(form, i).Visible);
				if (i <= word.Length)
					Assert.Equal(word[i - 1], Farm.Chicken(form, i).GetChar());
			}

			Control pen = Farm.Control(form, "pPen");
			Point before = Farm.Chicken(form, 1).Location;
			// Pumping messages for about a second (20 × 50 ms) lets the game's timing move the
			// roaming chickens. Chicken 1 must have moved, yet every visible chicken stays inside
			// the pen's client area.
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			Assert.NotEqual(before, Farm.Chicken(form, 1).Location);
			for (int i = 1; i <= word.Length; i++)
				Assert.True(pen.ClientRectangle.Contains(Farm.Chicken(form, i).Bounds));
		}
	}

	[Fact]
	public void ChickensAreDraggedIntoCoopsAndOut()
	{
		using (FunnyFarm form = Farm.Playing())
		{
			Assert.Same(form, Form.ActiveForm);
			Chicken chicken = Farm.Chicken(form, 2);
			ChickenCoup coop = Farm.Coop(form, 1);

			// Drag calls the chicken's own mouse handlers with the real pointer moved between
			// them, so the drop depends on the cursor position. Afterwards the coop holds the
			// chicken's letter, and the chicken is hidden and no longer roams.
			string heard = Farm.Sounds(() => Farm.Drag(chicken, coop));
			Assert.Contains(@"PlaySound Sounds\chicken.wav 1", heard);
			Assert.Equal(chicken.GetChar(), coop.GetChar());
			Assert.False(chicken.Visible);
			Assert.False(chicken.roam);

			// Taking a chicken back goes through the coop's inner pbCoup box. Pressing over the
			// coop and releasing over the pen empties the coop, sets its letter to a space, and
			// shows the chicken roaming again.
			Control coopBox = Farm.Control(coop, "pbCoup");
			Farm.Point(coop);
			Farm.Raise(coopBox, "MouseDown", Farm.Left);
			Farm.Point(Farm.Control(form, "pPen"));
			Farm.Raise(coopBox, "MouseMove", Farm.Left);
			Farm.Raise(coopBox, "MouseUp", Farm.Left);
			Assert.True(coop.IsEmpty());
			Assert.Equal(' ', coop.GetChar());
			Assert.True(chicken.Visible);
			Assert.True(chicken.roam);
		}
	}

	[Fact]
	public void FilledCoopsBlinkCheckWordUntilOneEmptiesOrThePointerEntersIt()
	{
		using (FunnyFarm form = Farm.Playing())
		{
			var blink = Farm.Field<Timer>(form, "tBlink");
			int length = Farm.Word(form).Length;
			// The blink timer stays off until the last visible coop is filled. Only fullness
			// matters here, not whether the letters spell the word.
			for (int i = 1; i <= length; i++)
			{
				Assert.False(blink.Enabled);
				Farm.Drag(Farm.Chicken(form, i), Farm.Coop(form, i));
			}
			Assert.True(blink.Enabled);

			// Emptying any one coop stops the blink at once, and refilling it starts the blink
			// again.
			Farm.Coop(form, 1).GetResident();
			Assert.False(blink.Enabled);

			Farm.Drag(Farm.Chicken(form, 1), Farm.Coop(form, 1));
			Assert.True(blink.Enabled);
			// The pointer entering Check Word also stops the blink, and the button then keeps its
			// highlight image.
			Farm.Raise(form, "spbCheckWord", "MouseEnter");
			Assert.False(blink.Enabled);
			Assert.Same(Farm.Field<Image>(form, "iCWH"), Farm.Field<PictureBox>(form, "spbCheckWord").Image);
		}
	}

	[Fact]
	public void CheckWordTellsWrongFromRight()
	{
		using (FunnyFarm form = Farm.Started())
		{
			string word = Farm.Word(form);
			// A wrong try costs one guess (3 to 2) and keeps the word. The right try that follows
			// scores 200 for a second-try word, moves on (6 to 5 words to go) and restores 3
			// guesses.
			string heard = Farm.Sounds(() => Farm.Spell(form, 1));
			Assert.Equal("That is not the word. Keep trying!", Farm.Speech(form));
			Assert.Contains(@"PlaySound Sounds\FARMER_-_Keep_Trying.wav 1", heard);
			Assert.Equal("2", Farm.Control(form, "lGuessesLeft").Text);
			Assert.Equal(word, Farm.Word(form));

			heard = Farm.Sounds(() => Farm.Spell(form, 0));
			Assert.Equal("You've spelled the word correctly.", Farm.Speech(form));
			Assert.Contains(@"PlaySound Sounds\FARMER_-_With_Rooster.wav 0", heard);
			Assert.Equal("200", Farm.Control(form, "lTotalScore").Text);
			Assert.Equal("5", Farm.Control(form, "lWordsToGo").Text);
			Assert.Equal("3", Farm.Control(form, "lGuessesLeft").Text);
		}
	}

	[Fact]
	public void HintShowsAndSaysTheWordsHint()
	{
		using (FunnyFarm form = Farm.Started())
		{
			// Index 0 is the game's first word. The hint's bubble text and sound path come from
			// that FarmAnimal's own getters.
			var animal = (FarmAnimal) Farm.Field<ArrayList>(form, "FAWords")[0];
			string heard = Farm.Sounds(() => Farm.Raise(form, "spbHint", "Click"));
			Assert.Equal(animal.getFarmerText(), Farm.Speech(form));
			Assert.Contains("PlaySound " + animal.getFarmerSound() + " 131073", heard);
		}
	}

	[Fact]
	public void SkipWordAsksFirst()
	{
		using (FunnyFarm form = Farm.Started())
		{
			string word = Farm.Word(form);
			// One chicken in coop 1 shows the difference between the answers. No keeps both the
			// word and the chicken; Yes moves on to the next word (6 to 5), gives no points and
			// empties the coop.
			Farm.Fill(form, new[] { 0 });

			string message = Farm.Answer(false, () => Farm.Raise(form, "spbSkipWord", "Click"));
			Assert.StartsWith("Are you sure you want to skip this word?", message);
			Assert.Equal(word, Farm.Word(form));
			Assert.Equal(word[0], Farm.Coop(form, 1).GetChar());

			Farm.Answer(true, () => Farm.Raise(form, "spbSkipWord", "Click"));
			Assert.Equal("5", Farm.Control(form, "lWordsToGo").Text);
			Assert.Equal("0", Farm.Control(form, "lTotalScore").Text);
			Assert.True(Farm.Coop(form, 1).IsEmpty());
		}
	}

	[Fact]
	public void LearnToPlayShowsTheFarmerUntilClicked()
	{
		using (FunnyFarm form = Farm.Started())
			Farm.SpeaksUntilClicked(form, "spbLearn", "spbGameSpeak", "FARMER_-_Game.wav");
	}

	[Fact]
	public void SoundTurnsOffAndOn()
	{
		using (FunnyFarm form = Farm.Playing())
		{
			var button = Farm.Field<Button>(form, "bSound");
			// With sound off, a hint, Learn to Play, a drop and Check Word each print only the
			// No_Sound clip: the distinct PlaySound lines must be exactly that one.
			Farm.Raise(button, "Click");
			Assert.Same(Farm.Field<Image>(form, "iSoundOff"), button.Image);
			string heard = Farm.Sounds(() =>
			{
				Farm.Raise(form, "spbHint", "Click");
				Farm.Raise(form, "spbLearn", "Click");
				Farm.Drag(Farm.Chicken(form, 1), Farm.Coop(form, 1));
				Farm.Raise(form, "spbCheckWord", "Click");
			});
			Assert.Equal(new[] { @"PlaySound Sounds\No_Sound.wav 0" },
				heard.Split('\n').Where(line => line.StartsWith("PlaySound")).Distinct());

			Farm.Raise(button, "Click");
			Assert.Same(Farm.Field<Image>(form, "iSoundOn"), button.Image);
			heard = Farm.Sounds(() => Farm.Raise(form, "spbLearn", "Click"));
			Assert.Contains(@"PlaySound Sounds\FARMER_-_Game.wav 131073", heard);
		}
	}

	[Fact]
	public void SpeechStaysHiddenAndItsHandlerTurnsTheFarmerOffAndOn()
	{
		using (FunnyFarm form = Farm.Started())
		{
			// The speech button stays hidden, so the test raises its Click directly. Off hides the
			// farmer's bubble even though the hint's sound still plays, and on lets hints show the
			// bubble again, with the button still hidden.
			var button = Farm.Field<Button>(form, "bSpeech");
			Assert.False(button.Visible);
			Farm.Raise(form, "spbHint", "Click");
			Assert.NotNull(Farm.Speech(form));

			Farm.Raise(button, "Click");
			Assert.Null(Farm.Speech(form));
			Assert.Same(Farm.Field<Image>(form, "iSpeechOff"), button.Image);
			string heard = Farm.Sounds(() => Farm.Raise(form, "spbHint", "Click"));
			Assert.Null(Farm.Speech(form));
			Assert.Contains("_F.wav 131073", heard);

			Farm.Raise(button, "Click");
			Assert.Same(Farm.Field<Image>(form, "iSpeechOn"), button.Image);
			Farm.Raise(form, "spbHint", "Click");
			Assert.NotNull(Farm.Speech(form));
			Assert.False(button.Visible);
		}
	}

	[Fact]
	public void ClickingTheFarmersBubbleHidesIt()
	{
		using (FunnyFarm form = Farm.Started())
		{
			var bubble = Farm.Field<SpeechBubble>(form, "sbFarmer");
			// Each of the bubble's three inner controls hides it on its own; the hint reopens the
			// bubble before each click.
			foreach (string part in new[] { "sbp1", "lText", "label1" })
			{
				Farm.Raise(form, "spbHint", "Click");
				Assert.True(bubble.Visible);
				Farm.Raise(bubble, part, "Click");
				Assert.False(bubble.Visible);
			}
		}
	}

	[Theory]
	[InlineData("spbHint", "iH", "iHH")]
	[InlineData("spbCheckWord", "iCW", "iCWH")]
	[InlineData("spbSkipWord", "iSW", "iSWH")]
	[InlineData("spbLearn", "iLTP", "iLTPH")]
	[InlineData("spbQuitBarn", "iBarnSmall", "iBarnSmallH")]
	public void GameButtonsHighlightUnderThePointer(string button, string plain, string highlight)
	{
		// Normal_Cursor is the form's cursor field, which Hover expects back on the form once the
		// pointer leaves.
		using (FunnyFarm form = Farm.Started())
			Farm.Hover(form, button, plain, highlight, Farm.Field<Cursor>(form, "Normal_Cursor"));
	}

	[Fact]
	public void ChickensAndFilledCoopsShowTheirCursorsAndADragAnother()
	{
		using (FunnyFarm form = Farm.Playing())
		{
			Chicken chicken = Farm.Chicken(form, 1);
			Cursor before = chicken.Cursor;
			// A chicken shows another cursor under the pointer and gets its own back on leaving.
			// An empty coop keeps its cursor until AddResident fills it.
			Farm.Raise(chicken, "pbChicken", "MouseEnter");
			Cursor pick = chicken.Cursor;
			Assert.NotSame(before, pick);
			Farm.Raise(chicken, "pbChicken", "MouseLeave");
			Assert.Same(before, chicken.Cursor);

			ChickenCoup coop = Farm.Coop(form, 1);
			before = coop.Cursor;
			Farm.Raise(coop, "pbCoup", "MouseEnter");
			Assert.Same(before, coop.Cursor);
			coop.AddResident(chicken);
			Farm.Raise(coop, "pbCoup", "MouseEnter");
			Assert.NotSame(before, coop.Cursor);

			Chicken dragged = Farm.Chicken(form, 2);
			before = dragged.Cursor;
			Farm.Raise(dragged, "pbChicken", "MouseEnter");
			pick = dragged.Cursor;
			Farm.Point(dragged);
			// While a chicken is held down, its cursor differs from both its normal cursor and its
			// hover cursor. MouseUp restores the normal one.
			dragged.Chicken_MouseDown(dragged, Farm.Left);
			Assert.NotSame(pick, dragged.Cursor);
			Assert.NotSame(before, dragged.Cursor);
			dragged.Chicken_MouseUp(dragged, Farm.Left);
			Assert.Same(before, dragged.Cursor);
		}
	}
}

public class CheckWordTests
{
	[Fact]
	public void AnEmptyVisibleCoopAsksForAllTheChickens()
	{
		using (FunnyFarm form = Farm.Started())
		{
			int length = Farm.Word(form).Length;
			// Filling every coop but the last leaves one visible coop empty. The farmer asks for
			// all the chickens, no guess is used, and the filled coops keep their chickens.
			Farm.Fill(form, Enumerable.Range(0, length - 1).ToArray());
			string heard = Farm.Sounds(() => Farm.Raise(form, "spbCheckWord", "Click"));
			Assert.Equal("You didn't use all the chickens!", Farm.Speech(form));
			Assert.Contains(@"PlaySound Sounds\FARMER_-_Use_Chickens.wav 131073", heard);
			Assert.Equal("3", Farm.Control(form, "lGuessesLeft").Text);
			Assert.False(Farm.Coop(form, 1).IsEmpty());
		}
	}

	[Fact]
	public void AWrongTryReleasesOnlyTheChickensInWrongCoops()
	{
		using (FunnyFarm form = Farm.Started())
		{
			string word = Farm.Word(form);
			// Swaps the chickens of the first pair of neighbouring letters that differ, so exactly
			// two coops hold a wrong letter. For CAT, swap is 0 and order is 1, 0, 2: coops 1 and
			// 2 empty, and chickens 2 and 1 show again.
			int swap = Enumerable.Range(0, word.Length - 1).First(i => word[i] != word[i + 1]);
			int[] order = Enumerable.Range(0, word.Length).ToArray();
			order[swap] = swap + 1;
			order[swap + 1] = swap;
			Farm.Fill(form, order);
			Farm.Raise(form, "spbCheckWord", "Click");
			for (int i = 0; i < word.Length; i++)
			{
				bool wrong = i == swap || i == swap + 1;
				Assert.Equal(wrong, Farm.Coop(form, i + 1).IsEmpty());
				Assert.Equal(wrong, Farm.Chicken(form, order[i] + 1).Visible);
			}
		}
	}

	[Fact]
	public void TheThirdWrongTryEndsTheWordWithNoPoints()
	{
		using (FunnyFarm form = Farm.Started())
		{
			// Three wrong tries use up all three guesses. The third ends the word with no points,
			// moves to the next word (6 to 5) and resets guesses to 3.
			Farm.Spell(form, 1);
			Farm.Spell(form, 1);
			string heard = Farm.Sounds(() => Farm.Spell(form, 1));
			Assert.Equal("That was your last guess! Better luck next time.", Farm.Speech(form));
			Assert.Contains(@"PlaySound Sounds\FARMER_-_Last_Guess_1.wav 0", heard);
			Assert.Equal("0", Farm.Control(form, "lTotalScore").Text);
			Assert.Equal("5", Farm.Control(form, "lWordsToGo").Text);
			Assert.Equal("3", Farm.Control(form, "lGuessesLeft").Text);
		}
	}
}
