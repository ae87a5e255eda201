// Stand-in for the ZXMAK2 emulator that loads the plug-in: only what it uses.
using System;

namespace ZXMAK2.Interfaces
{
	public interface IBusManager
	{
	}

	public interface IJtagDevice
	{
	}

	public interface IGuiExtension
	{
	}

	public interface IDebuggable
	{
		Engine.Z80CPU CPU { get; }
	}
}

namespace ZXMAK2.Engine
{
	public enum BusCategory
	{
		Other,
	}

	public class Z80CPU
	{
		public Func<ushort, byte> RDMEM;
	}

	public class GuiData
	{
		public object MainWindow;
		public object MenuItem;
	}

	public abstract class BusDeviceBase
	{
		public abstract void BusInit(Interfaces.IBusManager bmgr);
		public abstract void BusConnect();
		public abstract void BusDisconnect();
		public abstract BusCategory Category { get; }
		public abstract string Name { get; }
		public abstract string Description { get; }
	}
}
