// Does the ZXMAK2 emulator's part: runs the plug-in on 64K of memory.
using System.IO;
using System.Windows.Forms;
using ZXMAK2.Engine;
using ZXMAK2.Interfaces;
using basreader;

public class Host : Form, IDebuggable
{
	public Z80CPU CPU { get; } = new Z80CPU();

	public Host(byte[] memory)
	{
		var tools = new MenuItem("Tools");
		Menu = new MainMenu(new[] { tools });
		// RDMEM can be passed any 16-bit address, so the image needs all 65536 bytes.
		CPU.RDMEM = address => memory[address];
		var device = new BasicDecoderDevice();
		device.Attach(this);
		device.AttachGui(new GuiData { MainWindow = this, MenuItem = tools });
	}

	static void Main(string[] args)
	{
		// The first argument is the path of the memory image file.
		Application.Run(new Host(File.ReadAllBytes(args[0])));
	}
}
