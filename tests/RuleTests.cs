/*
 * Checks game rules by calling private members directly through Farm.Call, Farm.Set and
 * Farm.Field, mostly without a game underway. It covers how the word list is drawn, the number of
 * chickens and coops per word, when a chicken counts as over a coop, how a roaming chicken is kept
 * in its pen, how key-coloured images become regions, and the Check Word blink.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FunnyFarmCSharp;
using Xunit;

public class RuleTests
{
	[Fact]
	public void WordListTakesOneEasyTwoMediumAndThreeHardNoneTwice()
	{
		using (var form = new FunnyFarm())
		{
			// With one easy, two medium and three hard words, the list holds the easy word first,
			// then both medium words, then all three hard ones, in any order within each group.
			var words = (ArrayList) Farm.Call(form, "GenerateWordList",
				new ArrayList { "e" }, new ArrayList { "m1", "m2" }, new ArrayList { "h1", "h2", "h3" });
			Assert.Equal("e", words[0]);
			Assert.Equal(new[] { "m1", "m2" }, words.GetRange(1, 2).Cast<string>().OrderBy(w => w));
			Assert.Equal(new[] { "h1", "h2", "h3" }, words.GetRange(3, 3).Cast<string>().OrderBy(w => w));
		}
	}

	[Fact]
	public void EachWordShowsAsManyChickensAndCoopsAsItHasLetters()
	{
		using (FunnyFarm form = Farm.Started())
		{
			string[] words = { "HORSE", "CAT", "MULE", "HORSE" };
			Farm.Set(form, "FAWords", new ArrayList(words.Select(w => new FarmAnimal("", "", w)).ToArray()));
			// Index -1 makes the first next_level call land on word 0. Each call then shows, and
			// sets roaming on, exactly as many chickens as its word has letters.
			Farm.Set(form, "FAWordsIndex", -1);
			foreach (string word in words)
			{
				Farm.Call(form, "next_level", false);
				for (int i = 1; i <= 5; i++)
				{
					Assert.Equal(i <= word.Length, Farm.Chicken(form, i).Visible);
					Assert.Equal(i <= word.Length, Farm.Chicken(form, i).roam);
					Assert.Equal(i <= word.Length, Farm.Coop(form, i).Visible);
				}
			}
		}
	}

	[Fact]
	public void AChickenIsOverACoopWhenItsCentreIsInsideTheInsetCoop()
	{
		using (var chicken = new Chicken())
		using (var coop = new ChickenCoup())
		{
			coop.Location = new Point(100, 100);
			Func<int, int, bool> over = (x, y) =>
			{
				chicken.Location = new Point(x - chicken.Width / 2, y - chicken.Height / 2);
				return chicken.IsOver(coop);
			};
			// For a coop at (100, 100), the chicken's centre counts only strictly between 120 and
			// 180 across and between 120 and 188 down: 121 and 187 count, while 120 and 188 do
			// not.
			Assert.True(over(121, 150));
			Assert.False(over(120, 150));
			Assert.True(over(179, 150));
			Assert.False(over(180, 150));
			Assert.True(over(150, 121));
			Assert.False(over(150, 120));
			Assert.True(over(150, 187));
			Assert.False(over(150, 188));
		}
	}

	[Theory]
	[InlineData(400, 50, 3, 1, 360, 50, -3, 1)]
	[InlineData(400, 50, -3, 1, 360, 50, -3, 1)]
	[InlineData(-5, 50, -2, 1, 0, 50, 2, 1)]
	[InlineData(-5, 50, 2, 1, 0, 50, 2, 1)]
	[InlineData(50, -5, 1, -4, 50, 0, 1, 4)]
	[InlineData(50, -5, 1, 4, 50, 0, 1, 4)]
	[InlineData(50, 150, 1, 4, 50, 136, 1, -4)]
	[InlineData(50, 150, 1, -4, 50, 136, 1, -4)]
	[InlineData(50, 50, 1, 1, 50, 50, 1, 1)]
	public void TheRoamingChickenStaysInThePenAndTurnsBackOnlyWhenHeadingOut(int x, int y, int h, int v, int x2, int y2, int h2, int v2)
	{
		// In a 440 by 208 pen, a chicken past an edge is put back on it, with its step pointing
		// inward whatever its sign was. For example, x 400 with h 3 or -3 gives x 360 with h -3. A
		// chicken at (50, 50) keeps its place and its steps.
		using (var chicken = new Chicken())
		using (var pen = new Panel { Size = new Size(440, 208) })
		{
			chicken.SetPen(pen);
			chicken.Location = new Point(x, y);
			Farm.Set(chicken, "hFactor", h);
			Farm.Set(chicken, "vFactor", v);
			Farm.Call(chicken, "CheckBoundaries");
			Assert.Equal(new Point(x2, y2), chicken.Location);
			Assert.Equal(h2, Farm.Field<int>(chicken, "hFactor"));
			Assert.Equal(v2, Farm.Field<int>(chicken, "vFactor"));
		}
	}

	[Theory]
	[InlineData(typeof(ShapelyPictureBox))]
	[InlineData(typeof(Chicken))]
	[InlineData(typeof(FunnyFarm))]
	public void RegionsCutAwayTheKeyColourRowByRow(Type owner)
	{
		// Row 0: pixels 3 to 6 kept; row 1: pixels 7 to 9 kept, up to the row's end; row 2: none.
		var image = new Bitmap(10, 3);
		for (int y = 0; y < 3; y++)
			for (int x = 0; x < 10; x++)
				image.SetPixel(x, y, Color.FromArgb(0, 0, 255));
		for (int x = 3; x <= 6; x++)
			image.SetPixel(x, 0, Color.FromArgb(255, 0, 0));
		for (int x = 7; x <= 9; x++)
			image.SetPixel(x, 1, Color.FromArgb(255, 0, 0));

		// Each owner's GetRegion must keep only the pixels that differ from the key colour, whose
		// components match the blue background. So row 2 gives nothing and row 1 runs to its end.
		using (var control = (IDisposable) Activator.CreateInstance(owner))
		{
			var region = (Region) Farm.Call(control, "GetRegion", image, Color.Blue);
			for (int y = 0; y < 3; y++)
				for (int x = 0; x < 10; x++)
					Assert.Equal((y == 0 && x >= 3 && x <= 6) || (y == 1 && x >= 7), region.IsVisible(x, y));
		}
	}

	[Fact]
	public void CheckWordBlinksBetweenItsImagesUntilStopped()
	{
		using (FunnyFarm form = Farm.Open())
		{
			var box = Farm.Field<PictureBox>(form, "spbCheckWord");
			Image plain = Farm.Field<Image>(form, "iCW"), highlight = Farm.Field<Image>(form, "iCWH");
			// Each tick swaps the Check Word image, starting with the highlight. After the third
			// tick leaves the highlight showing, StopBlink restores the plain image and turns
			// tBlink off.
			Farm.Call(form, "Blink_Tick", null, EventArgs.Empty);
			Assert.Same(highlight, box.Image);
			Farm.Call(form, "Blink_Tick", null, EventArgs.Empty);
			Assert.Same(plain, box.Image);
			Farm.Call(form, "Blink_Tick", null, EventArgs.Empty);
			form.StopBlink();
			Assert.Same(plain, box.Image);
			Assert.False(Farm.Field<Timer>(form, "tBlink").Enabled);
		}
	}
}
