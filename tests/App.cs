using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
// All tests share one program and one keypad, so the classes run in one fixed order.
[assembly: TestCollectionOrderer("MelbeNo.Tests.ByName", "MelbeNo.Tests")]

namespace MelbeNo.Tests
{
	/// <summary>
	/// Runs the program's own Main once for all tests, on a UI thread of its own, with the keypad
	/// stand-in (product 042F) on a pseudo-terminal linked as COM5 in a new working folder.
	/// </summary>
	public static class App
	{
		static readonly object Gate = new object();
		static volatile Form1 form1;
		public static Program Program;
		public static string Folder;
		// What the main window showed when it first went idle after Main started.
		public static int StartKeys;
		public static bool StartGreen;
		public static string StartStatus;

		public static Form1 Form1
		{
			get
			{
				if (form1 == null)
				{
					lock (Gate)
					{
						if (form1 == null)
							Start();
					}
				}
				return form1;
			}
		}

		static void Start()
		{
			// The keypad stand-in ends with this process.
			Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "keypad-run");
			if (Directory.Exists(Folder))
				Directory.Delete(Folder, true);
			Directory.CreateDirectory(Folder);
			ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "keypad.py") + "\" 042F COM5");
			info.WorkingDirectory = Folder;
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			Process.Start(info);
			while (!File.Exists(Path.Combine(Folder, "COM5")))
				Thread.Sleep(50);
			Environment.CurrentDirectory = Folder;
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
			KeypadStandIn.Driver.Register("042F", "COM5");
			KeypadStandIn.Driver.StartDataReceived();
			ManualResetEvent ready = new ManualResetEvent(false);
			Form1 form = null;
			Thread ui = new Thread(() =>
			{
				EventHandler idle = null;
				idle = (s, e) =>
				{
					Application.Idle -= idle;
					form = (Form1)Application.OpenForms[0];
					ready.Set();
				};
				Application.Idle += idle;
				Program.Main();
			});
			ui.SetApartmentState(ApartmentState.STA);
			ui.IsBackground = true;
			ui.Start();
			if (!ready.WaitOne(60000))
				throw new TimeoutException("the main window did not start");
			form1 = form;
			Ui(() =>
			{
				Program = (Program)Get(Form1, "program");
				StartKeys = Controls<RadioButton>(Form1).Count(r => r.Parent == Form1 && r.Visible);
				StartGreen = Get<ToolStripMenuItem>("greenToolStripMenuItem").Checked;
				StartStatus = Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text;
			});
		}

		public static void Ui(Action action)
		{
			Form1.Invoke(action);
		}

		public static T Ui<T>(Func<T> func)
		{
			return (T)Form1.Invoke(func);
		}

		public static object Get(object target, string field)
		{
			return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
		}

		public static T Get<T>(string field)
		{
			return (T)Get(Form1, field);
		}

		public static void Set(string field, object value)
		{
			Form1.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(Form1, value);
		}

		/// <summary>Calls a method of Form1 on the UI thread; a handler gets (Form1, null).</summary>
		public static object Call(string method, params object[] args)
		{
			MethodInfo m = typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			if (args.Length == 0 && m.GetParameters().Length == 2)
				args = new object[] { Form1, null };
			Exception error = null;
			object result = Ui(() =>
			{
				try
				{
					return m.Invoke(Form1, args);
				}
				catch (TargetInvocationException e)
				{
					error = e.InnerException;
					return null;
				}
			});
			if (error != null)
				throw error;
			return result;
		}

		/// <summary>
		/// Starts a handler that opens modal windows and answers each in turn: the next visible
		/// window with that title, filled in by fill, then its button clicked.
		/// </summary>
		public static void Modal(string method, params Answer[] answers)
		{
			MethodInfo m = typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			Exception error = null;
			IAsyncResult run = Form1.BeginInvoke((Action)(() =>
			{
				try
				{
					m.Invoke(Form1, new object[] { Form1, null });
				}
				catch (TargetInvocationException e)
				{
					error = e.InnerException;
				}
			}));
			var answered = new System.Collections.Generic.List<Form>();
			foreach (Answer answer in answers)
			{
				Form box = Wait(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form1 && f.Visible && f.Text == answer.Title
					&& (answer.Again ? f == answered.LastOrDefault() : !answered.Contains(f))), answer.Title);
				answered.Add(box);
				Ui(() => answer.Fill?.Invoke(box));
				Button button = Ui(() => Controls<Button>(box).First(b => b.Text.Replace("&", "") == answer.Button));
				Form1.BeginInvoke((Action)button.PerformClick);
			}
			if (!run.AsyncWaitHandle.WaitOne(60000))
				throw new TimeoutException(method);
			if (error != null)
				throw error;
		}

		public static T Wait<T>(Func<T> find, string what, int seconds = 20)
		{
			for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(50))
			{
				T found = Ui(find);
				if (found != null && !found.Equals(default(T)))
					return found;
			}
			throw new TimeoutException("waiting for " + what);
		}

		public static System.Collections.Generic.List<T> Controls<T>(Control parent) where T : Control
		{
			var found = new System.Collections.Generic.List<T>();
			foreach (Control c in parent.Controls)
			{
				if (c is T)
					found.Add((T)c);
				found.AddRange(Controls<T>(c));
			}
			return found;
		}

		public static Form1.MACRO_TABLE[] Table
		{
			get { return Get<Form1.MACRO_TABLE[]>("MyMacroTable"); }
		}

		public static string Status
		{
			get { return Ui(() => Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text); }
		}

		public static void WaitForStatus(string text)
		{
			Wait(() => Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text == text ? "" : null, "status " + text);
		}
	}

	public class Answer
	{
		public string Title;
		public string Button;
		public Action<Form> Fill;
		// Answers the window answered last once more, as a dialog that stays open after a bad entry.
		public bool Again;

		public Answer(string title, string button, Action<Form> fill = null, bool again = false)
		{
			Title = title;
			Button = button;
			Fill = fill;
			Again = again;
		}
	}

	public class ByName : ITestCollectionOrderer
	{
		public System.Collections.Generic.IEnumerable<ITestCollection> OrderTestCollections(System.Collections.Generic.IEnumerable<ITestCollection> testCollections)
		{
			return testCollections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
		}
	}
}
