/*
 * Clamps Value into the Minimum to Maximum range on every value change and key release, before
 * passing the event on to the base Windows Forms control.
 */
using System;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
    public class NumericUpDown : System.Windows.Forms.NumericUpDown
    {
        protected override void OnValueChanged(EventArgs e)
        {
            ValidateValue();
            base.OnValueChanged(e);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            ValidateValue();
            base.OnKeyUp(e);
        }

        private void ValidateValue()
        {
            if (this.Value > this.Maximum)
            {
                // Assigning Value re-enters OnValueChanged, which then finds it in range and
                // stops.
                this.Value = this.Maximum;
            }
            if (this.Value < this.Minimum)
            {
                this.Value = this.Minimum;
            }
        }
    }
}
