using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FunnyFarmCSharp;
using Xunit;

/// <summary>
/// Reaches the game's controls and handlers as a player's pointer reaches them, and reads what
/// the player sees and hears.
/// </summary>
static class Farm
{
	const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

	/// <summary>The form as Main creates it, shown.</summary>
	public static FunnyFarm Open()
	{
		// The pointer is kept off the window, so that only the tests enter and leave its controls.
		Cursor.Position = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);
		var form = new FunnyFarm();
		form.Show();
		Application.DoEvents();
		return form;
	}

	/// <summary>The form as Main creates it, with a game started by the big barn.</summary>
	public static FunnyFarm Started()
	{
		FunnyFarm form = Open();
		Raise(form, "pbMainBarn", "Click");
		return form;
	}

	/// <summary>
	/// Enters the button and leaves it: over it, its highlight image and another cursor on the
	/// owner; after, its plain image and the normal cursor.
	/// </summary>
	public static void Hover(Control owner, string button, string plain, string highlight, Cursor normal)
	{
		var box = Field<PictureBox>(owner, button);
		Raise(box, "MouseEnter");
		Assert.Same(Field<System.Drawing.Image>(owner, highlight), box.Image);
		Assert.NotSame(normal, owner.Cursor);
		Raise(box, "MouseLeave");
		Assert.Same(Field<System.Drawing.Image>(owner, plain), box.Image);
		Assert.Same(normal, owner.Cursor);
	}

	/// <summary>
	/// The form shown and active, as on a desktop with a window manager, with a game started.
	/// </summary>
	public static FunnyFarm Playing()
	{
		FunnyFarm form = Open();
		form.Activate();
		for (int i = 0; i < 250 && Form.ActiveForm != form; i++)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(20);
		}
		Raise(form, "pbMainBarn", "Click");
		return form;
	}

	/// <summary>
	/// Clicks the button: the farmer's speech shows and the clip plays; clicking the speech hides
	/// it and stops the sound.
	/// </summary>
	public static void SpeaksUntilClicked(FunnyFarm form, string button, string speech, string clip)
	{
		Control shown = Control(form, speech);
		string heard = Sounds(() => Raise(form, button, "Click"));
		Assert.Contains(@"PlaySound Sounds\" + clip + " 131073", heard);
		Assert.True(shown.Visible);

		heard = Sounds(() => Raise(shown, "Click"));
		Assert.Contains(@"PlaySound Sounds\No_Sound.wav 0", heard);
		Assert.False(shown.Visible);
	}

	public static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

	/// <summary>Puts the pointer on the middle of the control.</summary>
	public static void Point(Control control)
	{
		Cursor.Position = control.PointToScreen(new System.Drawing.Point(control.Width / 2, control.Height / 2));
	}

	/// <summary>Drags the chicken with the pointer onto the control, through the chicken's own mouse handlers.</summary>
	public static void Drag(Chicken chicken, Control onto)
	{
		Point(chicken);
		chicken.Chicken_MouseDown(chicken, Left);
		Point(onto);
		chicken.Chicken_MouseMove(chicken, Left);
		chicken.Chicken_MouseUp(chicken, Left);
	}

	public static T Field<T>(object owner, string name)
	{
		return (T) owner.GetType().GetField(name, Members).GetValue(owner);
	}

	public static void Set(object owner, string name, object value)
	{
		owner.GetType().GetField(name, Members).SetValue(owner, value);
	}

	public static Control Control(object owner, string name)
	{
		return Field<Control>(owner, name);
	}

	public static object Call(object owner, string name, params object[] args)
	{
		return owner.GetType().GetMethod(name, Members).Invoke(owner, args);
	}

	/// <summary>Raises a control's own event ("Click", "MouseEnter", "MouseDown", ...), which runs the handlers wired to it.</summary>
	public static void Raise(Control control, string name, EventArgs args = null)
	{
		typeof(Control).GetMethod("On" + name, Members).Invoke(control, new object[] { args ?? EventArgs.Empty });
	}

	public static void Raise(object owner, string control, string name)
	{
		Raise(Control(owner, control), name);
	}

	/// <summary>The panel in front: pIntro, pGame or pHighScore.</summary>
	public static string Front(FunnyFarm form)
	{
		return form.Controls[0].Name;
	}

	/// <summary>
	/// Runs the action, answering the FarmDialog it opens with its own Yes or No button while
	/// ShowDialog runs; returns the dialog's message.
	/// </summary>
	public static string Answer(bool yes, Action action)
	{
		string message = null;
		using (var timer = new Timer { Interval = 50 })
		{
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open is FarmDialog)
					{
						timer.Stop();
						message = Field<Label>(open, "lMessage").Text;
						Raise(open, yes ? "spbYes" : "spbNo", "Click");
						return;
					}
				}
			};
			timer.Start();
			action();
		}
		return message;
	}

	/// <summary>The word being spelled.</summary>
	public static string Word(FunnyFarm form)
	{
		var words = Field<System.Collections.ArrayList>(form, "FAWords");
		return ((FarmAnimal) words[Field<int>(form, "FAWordsIndex")]).getAnimalWord();
	}

	/// <summary>
	/// Empties the coops, then puts into coop i the chicken carrying letter order[i] of the word.
	/// </summary>
	public static void Fill(FunnyFarm form, int[] order)
	{
		for (int i = 1; i <= 5; i++)
			Coop(form, i).GetResident();
		for (int i = 0; i < order.Length; i++)
			Coop(form, i + 1).AddResident(Chicken(form, order[i] + 1));
	}

	/// <summary>
	/// Fills the coops with the word's letters moved on by shift (0 spells it right) and clicks
	/// Check Word.
	/// </summary>
	public static void Spell(FunnyFarm form, int shift)
	{
		int length = Word(form).Length;
		var order = new int[length];
		for (int i = 0; i < length; i++)
			order[i] = (i + shift) % length;
		Fill(form, order);
		Raise(form, "spbCheckWord", "Click");
	}

	public static ChickenCoup Coop(FunnyFarm form, int number)
	{
		return Field<ChickenCoup>(form, "chickenCoup" + number);
	}

	public static Chicken Chicken(FunnyFarm form, int number)
	{
		return Field<Chicken>(form, "chicken" + number);
	}

	public static string Speech(FunnyFarm form)
	{
		var farmer = Field<SpeechBubble>(form, "sbFarmer");
		return farmer.Visible ? farmer.BubbleText : null;
	}

	[DllImport("libc")] static extern int dup(int fd);
	[DllImport("libc")] static extern int dup2(int fd, int fd2);
	[DllImport("libc")] static extern int close(int fd);

	/// <summary>Runs the action and returns what PlaySound printed meanwhile.</summary>
	public static string Sounds(Action action)
	{
		string path = Path.GetTempFileName();
		using (var file = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
		{
			int saved = dup(2);
			dup2((int) file.SafeFileHandle.DangerousGetHandle(), 2);
			try { action(); }
			finally { dup2(saved, 2); close(saved); }
		}
		string heard = File.ReadAllText(path);
		File.Delete(path);
		return heard;
	}
}
