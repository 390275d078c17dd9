/*
 * A ComboBox that ignores key-up messages and maps between the display and value columns of a
 * DataView bound as its DataSource. Each lookup scans the rows in order and returns the first
 * match, or the input unchanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace BradeVel.Drivers.TELRINIA
{
    public class DataGridComboBox : ComboBox
    {
        //********** W N D P R O C
        const int WM_KEYUP = 0x0101;

        protected override void WndProc(ref Message theMessage)
        {
            // Returning without calling base means KeyUp handlers on this control never fire.
            if (theMessage.Msg == WM_KEYUP)
            {
                return;
            }
            else
                base.WndProc(ref theMessage);
        }
        //*** FindValueMember
        public object FindValueMember(object display)
        {
            // The cast throws unless DataSource is a DataView, and a null display argument throws
            // at Equals.
            DataView dt = (DataView)this.DataSource;
            foreach (int i in Enumerable.Range(0,dt.Count))
            {
                object x = dt[i][this.DisplayMember];
                if (display.Equals(x)) return dt[i][this.ValueMember];
            }
            // Unmatched text, such as typed input, is passed back as is.
            return display;
        }
        //**** FindDisplayMember
        public object FindDisplayMember(object value)
        {
            DataView dt = (DataView)this.DataSource;
            foreach (int i in Enumerable.Range(0, dt.Count))
            {
                object x = dt[i][this.ValueMember];
                if (value.Equals(x)) return dt[i][this.DisplayMember];
            }
            return value;
        }
    }
}
