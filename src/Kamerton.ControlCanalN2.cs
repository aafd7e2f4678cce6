/*
 * Keeps the second-channel control radio buttons in step with the device at the address from
 * GetActualAddress, using commands built as "!" + address + code. When the group box becomes
 * visible, the device is queried and the buttons are set without firing their handlers. Clicking a
 * button sends the on or off command and locks the form for a second.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;
using System.Drawing.Text;
using System.Media;
using System.ServiceProcess;

namespace Kamerton
{
	public partial class Kamerton : Form
	{
		private void UpDateControlState()
		{
			string actualAddress = GetActualAddress();
			string strReceive;

			// Query code "70". A reply containing "1" is taken as on, otherwise one containing "0"
			// as off, so a reply holding both counts as on.
			AnswerCmd("!" + actualAddress + "70", out strReceive);

			if (strReceive.Contains("1"))
			{
				if (!radioButton_On.Checked)
				{
					// The handler is detached so that mirroring the device state here does not
					// send a command back to it.
					radioButton_On.CheckedChanged -= new EventHandler(radioButton_On_CheckedChanged);
					radioButton_On.Checked = true;
					radioButton_On.CheckedChanged += new EventHandler(radioButton_On_CheckedChanged);
				}

				if (radioButton_Off.Checked)
				{
					radioButton_Off.CheckedChanged -= new EventHandler(radioButton_Off_CheckedChanged);
					radioButton_Off.Checked = false;
					radioButton_Off.CheckedChanged += new EventHandler(radioButton_Off_CheckedChanged);
				}
			}
			else if (strReceive.Contains("0"))
			{
				if (radioButton_On.Checked)
				{
					radioButton_On.CheckedChanged -= new EventHandler(radioButton_On_CheckedChanged);
					radioButton_On.Checked = false;
					radioButton_On.CheckedChanged += new EventHandler(radioButton_On_CheckedChanged);
				}

				if (!radioButton_Off.Checked)
				{
					radioButton_Off.CheckedChanged -= new EventHandler(radioButton_Off_CheckedChanged);
					radioButton_Off.Checked = true;
					radioButton_Off.CheckedChanged += new EventHandler(radioButton_Off_CheckedChanged);
				}
			}
			else
			{
				// Any other reply leaves both buttons unchanged and reports the address and the
				// raw reply.
				MessageBox.Show("При опросе состояния системы контроля 2-го канала\nустройства по адресу " +
					actualAddress + "\nполучен недопустимый ответ \n" + strReceive + "\nЖдали 1 или 0.",
					"Недопустимое поведение", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void radioButton_On_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires for both the newly checked and the unchecked button, but only
			// the checked one sends. The form stays disabled through the one-second wait so
			// further clicks cannot queue commands.
			this.Enabled = false;
			if (radioButton_On.Checked)
			{
				string actualAddress = GetActualAddress();
				// Code "17" switches control on.
				NoAnswerCmd("!" + actualAddress + "17");
				Wait(1000);
			}
			this.Enabled = true;
		}

		private void radioButton_Off_CheckedChanged(object sender, EventArgs e)
		{
			this.Enabled = false;
			if (radioButton_Off.Checked)
			{
				string actualAddress = GetActualAddress();
				// Code "07" switches control off.
				NoAnswerCmd("!" + actualAddress + "07");
				Wait(1000);
			}
			this.Enabled = true;
		}

		private void groupBox_ControlCanalN2_VisibleChanged(object sender, EventArgs e)
		{
			if (groupBox_ControlCanalN2.Visible)
			{
				UpDateControlState();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
