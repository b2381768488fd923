// Stand-in for the keypad and the parts of its Windows driver that Mono lacks, not part of the program.
// The driver's part: it registers the keypad's port in the registry the way the driver would,
// and raises SerialPort.DataReceived, which Mono never raises, whenever bytes wait on an open
// port.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace KeypadStandIn
{
	public static class Driver
	{
		public static void Register(string productId, string port)
		{
			string name = productId.ToUpper() == "0431" ? "XK-128 V-COM" : "XK-24 V-COM";
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
			{
				key.SetValue(@"\Device\USBSER000", port);
			}
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\ControlSet001\Enum\USB\Vid_05f3&Pid_" + productId + @"\6&1A2B3C4D&0&1"))
			{
				key.SetValue("FriendlyName", name + " (" + port + ")");
			}
		}

		public static void StartDataReceived()
		{
			Thread thread = new Thread(RaiseDataReceived);
			thread.IsBackground = true;
			thread.Start();
		}

		static void RaiseDataReceived()
		{
			MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic,
				null, new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
			ConstructorInfo create = typeof(SerialDataReceivedEventArgs).GetConstructor(
				BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(SerialData) }, null);
			while (true)
			{
				Thread.Sleep(20);
				Form[] forms;
				try
				{
					forms = new Form[Application.OpenForms.Count];
					((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
				}
				catch (Exception)
				{
					continue;
				}
				foreach (Form form in forms)
				{
					foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					{
						SerialPort port = field.FieldType == typeof(SerialPort) ? (SerialPort)field.GetValue(form) : null;
						try
						{
							if (port != null && port.IsOpen && port.BytesToRead > 0)
								raise.Invoke(port, new object[] { create.Invoke(new object[] { SerialData.Chars }) });
						}
						catch (Exception e)
						{
							Console.Error.WriteLine("DataReceived: " + (e.InnerException ?? e).Message);
						}
					}
				}
			}
		}
	}
}
