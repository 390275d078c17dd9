/*
 * Queries node properties through the unmanaged LibWrap calls and packs each result, with its IP
 * address and return code, into a FoundNodeInfo. CreateFoundNodeInfos walks the bits of a port
 * mask in the order 1, 2, 4, querying one port number per set bit through CreateFoundNodeInfo,
 * which calls GetNodeInfo. The loop stops early once a node of an AGP type or of node type 2
 * answers successfully.
 */
using System;
using System.Collections;
using APSTLw;
using NPJDb.Exceptions;

namespace ObsaTia.Class.UnManageWrapper
{
	/// <summary>
	/// Result of one node query. uiRet is the LibWrap return code, which CreateFoundNodeInfos
	/// treats as success when it is 0, and np holds the properties passed by reference into the
	/// call.
	/// </summary>
	public struct FoundNodeInfo
	{
		bool bEntry;
		public bool Entry
		{
			get{return bEntry;}
			set{bEntry = value;}
		}
		public uint uiRet;
		public int IPAdr;
		public SGetNodePropertyEXW np;
	}

	public class NodeInfoFunctions
	{
		static Lw lw = new Lw("NodeInfoFunctions");
		public NodeInfoFunctions() {}
		// Node情報の取得
		public static uint GetNodeInfo(int iIPAdr,ushort wProNetPort, ref SGetNodePropertyEXW np)
		{
			return GetNodeInfo(IntPtr.Zero,iIPAdr,wProNetPort,ref np);
		}

		public static uint GetNodeInfo(IntPtr hProServer, int iIPAdr,ushort wProNetPort, ref SGetNodePropertyEXW np)
		{
			uint uiRet;
			// A zero handle selects the call without a server handle; any other handle goes to the
			// variant that takes it.
			if (IntPtr.Zero == hProServer)
			{
				uiRet = LibWrap.EasyGetNodePropertyEXW((UInt32)iIPAdr,wProNetPort,ref  np);
			}
			else
			{
				uiRet = LibWrap.EasyGetNodePropertyEXWM((IntPtr)hProServer,(UInt32)iIPAdr,wProNetPort,ref  np);
			}
			return uiRet;
		}
		// AGPがあるならAGPのみを返す。AGP以外でも結果通信結果を返す。
		public static FoundNodeInfo[] CreateFoundNodeInfos(IntPtr hProServer,int iIPaddress,int port)
		{
			ArrayList tmpInfos = new ArrayList(3);
			int RetryCnt = 0;
			// A mask of 0 or above 7 skips the loop and yields an empty array. Each branch clears
			// its bit before deciding, so every iteration either ends the loop or moves on to the
			// next set bit.
			while(port != 0 && port <= 7)
			{
				if((port & 1) != 0)
				{
					// Mask bits 1, 2 and 4 map to port numbers 1, 2 and 3 respectively.
					FoundNodeInfo info = CreateFoundNodeInfo(hProServer,iIPaddress,(ushort)1);
					port &= ~ 1;
					if( info.uiRet == 0 ) 
					{
						if( NodeTypeExUtl.IsAGPWithoutPC(info.np.m_bNodeTypeEx) ) 
						{
							tmpInfos.Add(info);
							break;
						}
						else if( info.np.m_bNodeTypeEx == 2 ) 
						{
							tmpInfos.Add(info);
							break;
						}
						else
						{
							tmpInfos.Add(info);
							if(port == 0)	break;
							RetryCnt ++;
						}
					}
					else
					{
						// A failure is kept only when it was the last bit tried and no earlier
						// query succeeded, since RetryCnt counts the successes that did not end
						// the search. Mask 5 with both queries failing returns one element, the
						// failure for port 3. A success on port 1 followed by a failure on port 3
						// returns only the success.
						if(port == 0 && RetryCnt == 0)
						{
							tmpInfos.Add(info);
						}
						else
						{
							continue;
						}
						break;
					}
				}
				else if((port & 2) != 0)
				{
					FoundNodeInfo info = CreateFoundNodeInfo(hProServer,iIPaddress,(ushort)2);
					port &= ~ 2;
					if( info.uiRet == 0 ) 
					{
						if( NodeTypeExUtl.IsAGPWithoutPC(info.np.m_bNodeTypeEx) ) 
						{
							tmpInfos.Add(info);
							break;
						}
						else if( info.np.m_bNodeTypeEx == 2 ) 
						{
							tmpInfos.Add(info);
							break;
						}
						else
						{
							tmpInfos.Add(info);
							if(port == 0)	break;
							RetryCnt ++;
						}
					
					}
					else
					{
						if(port == 0 && RetryCnt == 0)
						{
							tmpInfos.Add(info);
						}
						else
						{
							continue;
						}
						break;
					}
				}
				else if((port & 4) != 0)
				{
					FoundNodeInfo info = CreateFoundNodeInfo(hProServer,iIPaddress,(ushort)3);
					port &= ~ 4;
					if( info.uiRet == 0 ) 
					{
						if( NodeTypeExUtl.IsAGPWithoutPC(info.np.m_bNodeTypeEx) ) 
						{
							tmpInfos.Add(info);
							break;
						}
						else if( info.np.m_bNodeTypeEx == 2 ) 
						{
							tmpInfos.Add(info);
							break;
						}
						else
						{
							tmpInfos.Add(info);
							if(port == 0)	break;
							RetryCnt ++;
						}
					}
					else
					{
						if(port == 0 && RetryCnt == 0)
						{
							tmpInfos.Add(info);
						}
						else
						{
							continue;
						}
						break;
					}
				}
				else
				{
					break;
				}

			}
			return (FoundNodeInfo[])tmpInfos.ToArray(typeof(FoundNodeInfo));
		}

		static private FoundNodeInfo CreateFoundNodeInfo(
			IntPtr handle,int ip,
			ushort port_off_num
		)
		{
			FoundNodeInfo info;
			info = new FoundNodeInfo();
			info.np = new SGetNodePropertyEXW();
			info.IPAdr = ip;
			
			// Entry is left at its default; only IPAdr, np and uiRet are filled here.
			info.uiRet = GetNodeInfo(handle,ip,port_off_num,ref  info.np);
			return info;
		}
	}// class
}// namespace
