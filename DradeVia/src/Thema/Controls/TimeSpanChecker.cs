/*
 * Throttles repeated events by elapsed DateTime ticks: Check passes a new id at once, but a
 * repeated id (or -1) only after the given span; Check and Touch both restart the timer.
 */
using System;
using System.Windows.Forms;

namespace DradeVia.Thema.Controls
{
    public class TimeSpanChecker
    {
        private long befTime = 0;
        private int befid = 0;
        public bool Check(long lgLatitudeTime, int id)
        {
            bool ret = false;
            long nowTime = System.DateTime.Now.Ticks;
            long spanTime = nowTime - this.befTime;

            // Id -1 is timed against the shared timer without replacing the stored id.
            if(this.befid == id || id == -1)
            {
                if (spanTime >= lgLatitudeTime)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = true;
                this.befid = id;
            }
            // The timer restarts even when Check returns false, so calls that keep arriving faster
            // than the span keep failing.
            this.befTime = nowTime;
            return ret;
        }
        public void Touch(int id)
        {
            long nowTime = System.DateTime.Now.Ticks;
            this.befid = id;
            this.befTime = nowTime;
        }
    }
}
