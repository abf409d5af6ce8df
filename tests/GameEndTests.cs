/*
 * Plays whole games through Farm's reflection helpers to check how a game ends. Quitting asks a
 * FarmDialog first. Six words spelled reach the high-score panel with a score and the farmer's
 * remark, and both of its buttons lead back to the intro. Farm.Started opens the form and clicks
 * the big barn, so each test begins on pGame with a new word list.
 */
using System.Windows.Forms;
using FunnyFarmCSharp;
using Xunit;

public class GameEndTests
{
	[Fact]
	public void LeavingAGameAsksFirst()
	{
		using (FunnyFarm form = Farm.Started())
		{
			string word = Farm.Word(form);

			// Answering No must leave the game as it was: pGame still in front, the same word, and
			// the word counter still at its starting 6.
			string message = Farm.Answer(false, () => Farm.Raise(form, "spbQuitBarn", "Click"));
			Assert.StartsWith("Are you sure you want to end this game?", message);
			Assert.Equal("pGame", Farm.Front(form));
			Assert.Equal(word, Farm.Word(form));
			Assert.Equal("6", Farm.Control(form, "lWordsToGo").Text);

			Farm.Answer(true, () => Farm.Raise(form, "spbQuitBarn", "Click"));
			Assert.Equal("pIntro", Farm.Front(form));
		}
	}

	[Fact]
	public void SixWordsRightAtFirstTryIsAPerfectGame()
	{
		using (FunnyFarm form = Farm.Started())
		{
			// Shift 0 puts each letter in its own coop, so all six words are right at the first
			// try. The scores here and below fit 300 for a first try: 6 × 300 = 1800.
			string heard = Farm.Sounds(() => { for (int i = 0; i < 6; i++) Farm.Spell(form, 0); });

			Assert.Equal("pHighScore", Farm.Front(form));
			Assert.Equal("Congratulations! Your score was: 1800", Farm.Control(form, "lScore").Text);
			var farmer = Farm.Field<SpeechBubble>(form, "sbFarmerEnd");
			Assert.True(farmer.Visible);
			Assert.Equal("Congratulations! You got a perfect game!", farmer.BubbleText);
			Assert.Contains(@"PlaySound Sounds\FARMER_-_Perfect_Game.wav 131073", heard);

			Farm.Raise(form, "spbGameEndOK", "Click");
			Assert.Equal("pIntro", Farm.Front(form));
			Assert.False(farmer.Visible);
		}
	}

	[Fact]
	public void OneWordAtSecondTryIsNotPerfectAndTheNextGameStartsClean()
	{
		using (FunnyFarm form = Farm.Started())
		{
			// Shift 1 moves every letter one coop over, a wrong try. The loop's first Spell then
			// finishes that word at the second try: 5 × 300 + 200 = 1700.
			Farm.Spell(form, 1);
			string heard = Farm.Sounds(() => { for (int i = 0; i < 6; i++) Farm.Spell(form, 0); });

			Assert.Equal("Congratulations! Your score was: 1700", Farm.Control(form, "lScore").Text);
			var farmer = Farm.Field<SpeechBubble>(form, "sbFarmerEnd");
			Assert.Equal("Very good! Try again and see if you can get perfect!", farmer.BubbleText);
			Assert.Contains(@"PlaySound Sounds\FARMER_-_Not_Perfect_Game.wav 131073", heard);

			Farm.Raise(form, "spbScoreQuitBarn", "Click");
			Assert.Equal("pIntro", Farm.Front(form));

			// A game started after the high-score panel must reset the score, the word and guess
			// counters, the farmer's bubble and every coop.
			Farm.Raise(form, "pbMainBarn", "Click");
			Assert.Equal("pGame", Farm.Front(form));
			Assert.Equal("0", Farm.Control(form, "lTotalScore").Text);
			Assert.Equal("6", Farm.Control(form, "lWordsToGo").Text);
			Assert.Equal("3", Farm.Control(form, "lGuessesLeft").Text);
			Assert.False(Farm.Control(form, "sbFarmer").Visible);
			for (int i = 1; i <= 5; i++)
				Assert.True(Farm.Coop(form, i).IsEmpty());
		}
	}
}
