/*
 * Keeps a static counter: Lock succeeds, and raises the counter, only while it is zero; Release
 * lowers it unconditionally.
 */
namespace VeldaLor.Lock
{
	public class RemoteLockManager
	{
		static public bool Lock()
		{
			if(lock_num == 0)
			{
				lock_num ++;
				return true;
			}
			else
			{
				return false;
			}
		}

		static public void Release()
		{
			lock_num --;
		}

		static public object ConnectionLock = "RemoteLockManager::ConnectionLock";
		static private long lock_num = 0;

	}
}
