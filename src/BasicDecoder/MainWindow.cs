/*
 * A window filled by one multiline, scrollable text box, whose text InnerText reads and replaces.
 */
using System.Windows.Forms;

namespace basreader
{
	public class MainWindow : Form
	{
		TextBox m_textBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

		public MainWindow()
		{
			Controls.Add(m_textBox);
		}

		public string InnerText
		{
			get { return m_textBox.Text; }
			set { m_textBox.Text = value; }
		}
	}
}
