using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FunnyFarmCSharp;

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

	public static T Field<T>(object owner, string name)
	{
		return (T) owner.GetType().GetField(name, Members).GetValue(owner);
	}

	public static Control Control(object owner, string name)
	{
		return Field<Control>(owner, name);
	}

	/// <summary>Raises a control's own event ("Click", "MouseEnter", "MouseLeave"), which runs the handlers wired to it.</summary>
	public static void Raise(Control control, string name)
	{
		typeof(Control).GetMethod("On" + name, Members).Invoke(control, new object[] { EventArgs.Empty });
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
	/// Empties the coops, then puts into coop i the chicken carrying letter (i + shift) of the
	/// word, and clicks Check Word. A shift of 0 spells the word right.
	/// </summary>
	public static void Spell(FunnyFarm form, int shift)
	{
		int length = Word(form).Length;
		for (int i = 1; i <= 5; i++)
			Field<ChickenCoup>(form, "chickenCoup" + i).GetResident();
		for (int i = 0; i < length; i++)
			Field<ChickenCoup>(form, "chickenCoup" + (i + 1)).AddResident(Field<Chicken>(form, "chicken" + ((i + shift) % length + 1)));
		Raise(form, "spbCheckWord", "Click");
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
