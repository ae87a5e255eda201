/*
 * Reads a fixed file's bytes, decodes them as BASIC and shows the text in a modal window.
 */
using System.IO;

namespace basreader
{
	class Program
	{
		static void Main(string[] args)
		{
			var data = File.ReadAllBytes(@"d:\tmp\el.bin");
			var mainWindow = new MainWindow();
			mainWindow.InnerText = new BasicDecoder().GetBasicText(data);
			mainWindow.ShowDialog();
		}
	}

}
