/*
 * Mouse handlers swap the Wiegand and USB button images between normal, highlighted and pressed
 * states and set the reset button's text colour, while Dispose frees the form's component
 * container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReaderConfigurator
{
	public partial class MainForm : Form 
    {

        private void btnWiegand_MouseEnter(object sender, EventArgs e)
        {
            btnWiegand.Image = Wiegand_Highlight;
        }

        private void btnWiegand_MouseLeave(object sender, EventArgs e)
        {
            btnWiegand.Image = Wiegand_Normal;
        }

        /// <summary>
        /// Sets the pressed image, which stays until MouseLeave restores the normal image.
        /// </summary>
        private void btnWiegand_MouseDown(object sender, MouseEventArgs e)
        {
            btnWiegand.Image = Wiegand_Pressed;
        }

        private void btnUSB_MouseDown(object sender, MouseEventArgs e)
        {
            btnUSB.Image = USB_Pressed;
        }

        /// <summary>
        /// The cast throws InvalidCastException if this handler is attached to anything but a
        /// Button.
        /// </summary>
        private void btnReset_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).ForeColor = Color.FromArgb(35, 45, 66);
        }

        private void btnReset_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).ForeColor = Color.FromArgb(35, 45, 66);
        }

        private void BlueButton_EnableChanged(object Sender, EventArgs args)
        {
        }

        private void btnReset_EnableChanged(object Sender, EventArgs args)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Components are freed only on an explicit Dispose, not during finalization, and the
            // null check covers forms without a container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs in both cases so the base Form releases its own resources.
            base.Dispose(disposing);
        }

    }
}
