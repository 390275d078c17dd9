/*
 * Suppresses repeats: a call passes when its id differs from the last one or enough ticks have
 * elapsed since the previous call, and every call restarts the timer.
 */
using System;

namespace DradeVia.Station
{
    public class TimeSpanChecker
    {
        private long befTime;
        private int befid;

        public bool Check(long lgLatitudeTime,int id)
        {
            bool ret = false;

            long nowTime = DateTime.Now.Ticks;

            if (befid == id || id == -1)
            {
                // With lgLatitudeTime at 10,000,000 ticks, repeats pass only after one quiet
                // second.
                ret = !(((nowTime - befTime) < lgLatitudeTime) ? true : false);
            }
            else
            {
                ret = true;
                befid = id;
            }

            befTime = nowTime;

            return ret;
        }

        public void Touch(int id)
        {
            long now = System.DateTime.Now.Ticks;
            befid = id;
            befTime = now;
        }
    }
}
