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
