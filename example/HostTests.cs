/*
 * Checks that clicking the first entry under the Host's Tools menu opens a window listing a
 * one-line BASIC program placed in its 64K memory.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using basreader;

[TestClass]
public class HostTests
{
	[TestMethod]
	public void ViewBasicListsTheProgram()
	{
		var memory = new byte[65536];
		// Read as little-endian words, 0x5C53 holds 0x5CCB and 0x5C4B holds 0x5CD9, which bracket
		// the 14 bytes copied below.
		memory[0x5C54] = memory[0x5C4C] = 0x5C;
		memory[0x5C53] = 0xCB;
		memory[0x5C4B] = 0xD9;
		new byte[] { 0, 20, 10, 0, 0xF5, 54, 53, 0x0E, 0, 0, 65, 0, 0, 0x0D }.CopyTo(memory, 0x5CCB);
		string text = null;
		// Idle only fires while a message loop runs; it copies each open MainWindow's text and
		// then closes that window.
		Application.Idle += (sender, e) =>
		{
			foreach (var window in Application.OpenForms.OfType<MainWindow>().ToList())
			{
				text = window.InnerText;
				window.Close();
			}
		};
		new Host(memory).Menu.MenuItems[0].MenuItems[0].PerformClick();
		Assert.AreEqual("20 PRINT 65", text.TrimEnd());
	}
}
