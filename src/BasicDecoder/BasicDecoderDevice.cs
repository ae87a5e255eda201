/*
 * Adds a "View Basic" item to the emulator's menu. Clicking it copies memory from the address
 * stored at 0x5C53 up to the address stored at 0x5C4B, decodes those bytes with BasicDecoder and
 * shows the text in a modal MainWindow. Memory is read through the debuggable object from Attach,
 * so Attach must run before the item is clicked, and AttachGui must run before DetachGui.
 */
using System;
using System.Windows.Forms;
using ZXMAK2.Interfaces;
using ZXMAK2.Engine;
using System.Collections.Generic;


namespace basreader
{
	public class BasicDecoderDevice : BusDeviceBase, IJtagDevice, IGuiExtension
	{
		private IDebuggable _debuggable;

		GuiData m_guiData = null;

		object m_subMenuItem = null;

		public void Attach(IDebuggable dbg)
		{
			this._debuggable = dbg;
		}

		public void Detach()
		{
		}

		public override void BusConnect()
		{
		}

		public override void BusDisconnect()
		{
		}

		public override void BusInit(IBusManager bmgr)
		{
		}

		public override BusCategory Category
		{
			get { return BusCategory.Other; }
		}

		public override string Description
		{
			get { return "Basic Viewer"; }
		}

		public override string Name
		{
			get { return "Basic Viewer"; }
		}

		public void AttachGui(GuiData guiData)
		{
			m_guiData = guiData;
			if (m_guiData.MainWindow is Form)
			{
				MenuItem menuItem = guiData.MenuItem as MenuItem;
				if (menuItem != null)
				{
					m_subMenuItem = new MenuItem("View Basic", menu_Click);
					menuItem.MenuItems.Add((MenuItem)m_subMenuItem);
				}
			}
		}

		public void DetachGui()
		{
			if (m_guiData.MainWindow is Form)
			{
				MenuItem subMenu = m_subMenuItem as MenuItem;
				if (subMenu != null)
				{
					subMenu.Parent.MenuItems.Remove(subMenu);
					subMenu.Dispose();
					m_subMenuItem = null;
				}
			}
			m_guiData = null;
		}

		private void menu_Click(object sender, EventArgs e)
		{
			// Each pointer is stored low byte first, so bytes 0xCB and 0x5C give 0x5CCB.
			ushort programStart = (ushort)(_debuggable.CPU.RDMEM(0x5C53) + _debuggable.CPU.RDMEM(0x5C54) * 256);     // PROG
			ushort programEnd = (ushort)(_debuggable.CPU.RDMEM(0x5C4B) + _debuggable.CPU.RDMEM(0x5C4C) * 256);     // VARS

			// An end at or below the start falls back to 0xFFFF; the loop stops before that
			// address, so it is never read and the ushort counter never wraps.
			if (programEnd <= programStart) programEnd = 0xffff;
			var buffer = new List<byte>();
			for (ushort address = programStart; address < programEnd; address++)
			{
				buffer.Add(_debuggable.CPU.RDMEM(address));
			}

			var mainWindow = new MainWindow();
			mainWindow.InnerText = new BasicDecoder().GetBasicText(buffer.ToArray());
			mainWindow.ShowDialog();
		}
	}
}
