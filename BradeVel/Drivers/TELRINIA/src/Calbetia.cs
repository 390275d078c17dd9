namespace BradeVel.Drivers.TELRINIA
{
    public struct TELRINIA_ConnectInfoTcp      // 연결정보(TCP)
    {
        public ushort usMyPortNo;             // [V2.5] 자신의 PORT NO     
        /// <summary>
        /// Defaults to false in a new struct, as do all flags here.
        /// </summary>
        public bool bUseIpAddress;
        public string strIpAddress;           // 상대의 IP Address
        public bool bUsePort;
        public ushort usPortNo;               // 상대의 PORT NO
    }

    public struct TELRINIA_ConnectInfoUdp      // 연결정보(UDP)
    {
        public string strIpAddress;           // 상대의 IP Address
        public bool bUsePort;
        public ushort usPortNo;               // 상대의 PORT NO
    }

    public struct TELRINIA_TcpInfo
    {
        /// <summary>
        /// Nothing here ties this count to the array length; the two can differ.
        /// </summary>
        public ushort                      usConCount;       // 연결 개수
        public bool                        bLimitConnection; // 연결 제한 여부
        /// <summary>
        /// Copying this struct copies only the array reference, so copies share and modify the same
        /// entries; the array is null until assigned.
        /// </summary>
        public TELRINIA_ConnectInfoTcp[]    stConInfo;        // connection 정보(TCP)
    }

    public struct TELRINIA_UdpInfo
    {
        public bool bLimitConnection;
        public ushort usConCount;
        public TELRINIA_ConnectInfoUdp[] stConInfo;     // connection 정보(UDP)
    }
}
