/*
 * Runs the sample extension through Extension.Run against an in-memory drawing and checks the text
 * of the message box it shows. The second test checks that an assembly holding no extension makes
 * Run answer false.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Host;
using SelleVik.Extensions;
using Xunit;

namespace Tests
{
	public class ExtensionTests
	{
		// Closes the message box that show opens and answers its text (Mono keeps it in msgbox_text).
		private static string ReadMessageBox(Action show)
		{
			string text = null;
			// The timer ticks while the modal box pumps messages. Each tick reads the private text
			// field by reflection and closes every open form. If no form ever opens, the text
			// stays null.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
					form.Close();
				}
			};
			timer.Start();
			show();
			timer.Stop();
			return text;
		}

		[Fact]
		public void SampleCountsTextElementsAndSelectedOnes()
		{
			// Two TextBlock lines, of which only the first is selected, give 2 and 1. The selected
			// arc and the rectangle are not counted.
			StandInHost host = new StandInHost(new[]
			{
				"TextBlock 1 0 0 0",
				"ArcSegment 1 1 0 0 5 0 5 0 0 5",
				"TextBlock 0 0 10 0",
				"Rectangle 0 0 0 0 4 3"
			});
			bool result = false;
			string text = ReadMessageBox(() => result = Extension.Run(typeof(Sample.MyExtension).Assembly.Location, host.Api));
			Assert.True(result);
			Assert.Equal("2 text elements, 1 are selected.", text);
		}

		[Fact]
		public void RunAnswersFalseForAnAssemblyWithoutExtension()
		{
			StandInHost host = new StandInHost(new string[0]);
			// The host program's own assembly defines no extension type.
			Assert.False(Extension.Run(typeof(StandInHost).Assembly.Location, host.Api));
		}
	}
}
