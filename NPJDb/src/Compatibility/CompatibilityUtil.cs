/*
 * Holds the compatibility data for DFV application IDs and a helper that builds a ProStudio Ex ID
 * from a program version. Each DFV_CompatibilityRecord pairs one application ID with an
 * eCompativlitySupportValue. CompatiblityUtil keeps one static record array per NPX version, built
 * from the Int32 ID constants when the class is first used. GetDFV_CompatibilityRecords picks one
 * of those arrays for an APSTEnv.NPXVersion.Number and returns the shared array itself, not a
 * copy. MakeProStudoExAppID does not read the tables; it only combines ProStudio_AppVerID with the
 * decimal digits of a major and a minor version.
 */
using System;


namespace NPJDb.Compatibility
{
    /// <summary>
    /// プロジェクト側で記録しているDFV情報１レコード分を表すクラス
    /// </summary>
    public class DFV_CompatibilityRecord
    {
        /// <summary>
        /// Application ID this record applies to. The tables fill it from the DFV_AppID_* constants
        /// below, and the field stays public and writable after construction.
        /// </summary>
        public int m_iDFV_AppID;
        /// <summary>
        /// Support value recorded for that ID. The shown tables use four values: DFV_CA_SUPPORT,
        /// DFV_CA_NEW_SUPPORT, DFV_CA_NEW_UNSUPPORT and DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC.
        /// </summary>
        public eCompativlitySupportValue m_eDFV_CA;

        /// <summary>
        /// DFV互換性情報１レコード分を表すクラスのコンストラクタ
        /// </summary>
        /// <param name="iDFV_AppID"></param>
        /// <param name="eDFV_CA"></param>
        public DFV_CompatibilityRecord(int iDFV_AppID, eCompativlitySupportValue eDFV_CA)
        {
            // The constructor only stores both arguments. Nothing checks that the ID is one of the
            // constants or that an ID appears only once in a table.
            m_iDFV_AppID = iDFV_AppID;
            m_eDFV_CA = eDFV_CA;
        }
    }


    /// <summary>
    /// DFVの互換性を判定するのに必要な情報を集約したクラスです。
    /// </summary>
    public class CompatiblityUtil
    {
        // 判定過程において使用する定数
        public const int ProStudio_AppVerID     = (0x1 << 17);                  // ProStudio系アプリケーションIDの基準値
        /// <summary>
        /// Shifting 1 left by 17 and back right by 1 gives 1 &lt;&lt; 16, which is 0x10000 (65536),
        /// half of ProStudio_AppVerID at 0x20000 (131072). The same 65536 is the step between the
        /// ID families below. Each ProStudioEx constant is 65536 above the ProServerEx one with the
        /// same suffix, AGP is another 65536 up, and PC_HMI_MAIN one more: 66832, 132368, 197904,
        /// 263440.
        /// </summary>
        public const int ProServer_AppVerID     = ((0x1 << 17) >> 1);           // ProServer系アプリケーションIDの基準値

        //************ 各種DFVアプリケーションID ************
        //--- NPX5.0 ---

        public const Int32 DFV_AppID_ProServerEx_1_10           = 66832;        //DFV_APP_ID__SERVEREX_1_10;
        public const Int32 DFV_AppID_ProStudioEx_1_10           = 132368;       //DFV_APP_ID__STUDIOS_EX_1_10;
        public const Int32 DFV_AppID_AGP_1_10                   = 197904;       //DFV_APP_ID__AGP_1_10;
        public const Int32 DFV_AppID_PC_HMI_MAIN_1_10           = 263440;       //DFV_APP_ID__ECOM_1_10;4
        /// <summary>
        /// The two ECOM IDs differ only by 1 (328788 and 328789). Unlike the other groups, they do
        /// not sit 65536 above a PC_HMI_MAIN value; for example, 263440 + 65536 is 328976.
        /// </summary>
        public const Int32 DFV_AppID_ECOM_4_54                  = 328788;       //DFV_APP_ID__ECOM_4_54;
        public const Int32 DFV_AppID_ECOM_4_55                  = 328789;       //DFV_APP_ID__ECOM_4_55;

        //--- NpxProStudioEx_1_20 ---
        public const Int32 DFV_AppID_ProServerEx_1_20           = 66848;        //DFV_APP_ID__SERVEREX_1_20;
        /// <summary>
        /// Within one family the suffixes map to small offsets. _1_20 is 16 above _1_10 (132384
        /// against 132368), and each later suffix up to _1_24_100 adds 1, so _1_21 through
        /// _1_24_100 run from 132385 to 132389.
        /// </summary>
        public const Int32 DFV_AppID_ProStudioEx_1_20           = 132384;       //DFV_APP_ID__STUDIOS_EX_1_20;
        public const Int32 DFV_AppID_AGP_1_20                   = 197920;       // =DFV_APP_ID__AGP_1_20
        public const Int32 DFV_AppID_PC_HMI_MAIN_1_20           = 263456;       // =DFV_APP_ID__PC_HMI_MAIN_1_20
        
         //--- NpxProStudioEx_1_21 ---
        public const Int32 DFV_AppID_ProServerEx_1_21           = 66849;        //DFV_APP_ID__SERVEREX_1_21;
        public const Int32 DFV_AppID_ProStudioEx_1_21           = 132385;       //DFV_APP_ID__STUDIOS_EX_1_21;
        public const Int32 DFV_AppID_AGP_1_21                   = 197921;       // =DFV_APP_ID__AGP_1_21
        public const Int32 DFV_AppID_PC_HMI_MAIN_1_21           = 263457;       // =DFV_APP_ID__PC_HMI_MAIN_1_21

        //--- NpxProStudioEx_1_22 ---
        public const Int32 DFV_AppID_ProServerEx_1_22           = 66850;        //DFV_APP_ID__SERVEREX_1_22;
        public const Int32 DFV_AppID_ProStudioEx_1_22           = 132386;       //DFV_APP_ID__STUDIOS_EX_1_22;
        public const Int32 DFV_AppID_AGP_1_22                   = 197922;       // =DFV_APP_ID__AGP_1_22
        public const Int32 DFV_AppID_PC_HMI_MAIN_1_22           = 263458;       // =DFV_APP_ID__PC_HMI_MAIN_1_22

        //--- NpxProStudioEx_1_23 ---
        public const Int32 DFV_AppID_ProServerEx_1_23           = 66851;        //DFV_APP_ID__SERVEREX_1_23;
        public const Int32 DFV_AppID_ProStudioEx_1_23           = 132387;       //DFV_APP_ID__STUDIOS_EX_1_23;
        public const Int32 DFV_AppID_AGP_1_23                   = 197923;       // =DFV_APP_ID__AGP_1_23
        public const Int32 DFV_AppID_PC_HMI_MAIN_1_23           = 263459;       // =DFV_APP_ID__PC_HMI_MAIN_1_23

        //--- NpxProStudioEx_1_24 ---
        public const Int32 DFV_AppID_ProServerEx_1_24           = 66852;        //DFV_APP_ID__SERVEREX_1_24;
        public const Int32 DFV_AppID_ProStudioEx_1_24           = 132388;       //DFV_APP_ID__STUDIOS_EX_1_24;
        public const Int32 DFV_AppID_AGP_1_24                   = 197924;       // =DFV_APP_ID__AGP_1_24
        public const Int32 DFV_AppID_PC_HMI_MAIN_1_24           = 263460;       // =DFV_APP_ID__PC_HMI_MAIN_1_24

        //--- NpxProStudioEx_1_24_100 ---
        public const Int32 DFV_AppID_ProServerEx_1_24_100       = 66853;        //DFV_APP_ID__SERVEREX_1_24_100;
        public const Int32 DFV_AppID_ProStudioEx_1_24_100       = 132389;       //DFV_APP_ID__STUDIOS_EX_1_24_100;
        public const Int32 DFV_AppID_AGP_1_24_100               = 197925;       // =DFV_APP_ID__AGP_1_24_100
        public const Int32 DFV_AppID_PC_HMI_MAIN_1_24_100       = 263461;       // =DFV_APP_ID__PC_HMI_MAIN_1_24_100

        //--- NpxProStudioEx_1_30 ---
        public const Int32 DFV_AppID_ProStudioEx_1_30           = 132400;       //DFV_APP_ID__STUDIOS_EX_1_30;

        //--- NpxProStudioEx_1_31 ---
        public const Int32 DFV_AppID_ProServerEx_1_31           = 66865;        //DFV_APP_ID__SERVEREX_1_31;
        /// <summary>
        /// ProStudioEx_1_30 (132400, 16 above _1_20's 132384) has no ProServerEx partner. _1_31
        /// follows at 132401, and ProServerEx_1_31 keeps the family step at 132401 − 65536 = 66865.
        /// </summary>
        public const Int32 DFV_AppID_ProStudioEx_1_31           = 132401;       //DFV_APP_ID__STUDIOS_EX_1_31;
        public const Int32 DFV_AppID_AGP_1_31                   = 197937;       // DFV_APP_ID__AGP_1_31
        public const Int32 DFV_AppID_PC_HMI_MAIN_31             = 263473;       //DFV_APP_ID__PC_HMI_MAIN_1_31

        /// <summary>
        /// 指定されたNPXVerNoと照らし合わせて、事前定義されているDFV_CompatibilityRecord配列を返します
        /// </summary>
        /// <param name="eNPXVerNo"></param>
        /// <returns></returns>
        public static DFV_CompatibilityRecord[] GetDFV_CompatibilityRecords(APSTEnv.NPXVersion.Number eNPXVerNo)
        {
            // The version is matched to a table by exact enum value only. Ver560, and every value
            // without its own case (Ver500 included), takes the default and gets NPX56_DFVTbl. The
            // returned array is the static field itself. A caller that replaces an element or
            // edits a record's fields therefore changes what every later call returns for that
            // version.
            switch (eNPXVerNo)
            {
                // There is no range test. Each case returns one fixed array, so a record meant for
                // several NPX versions has to be written into each of those arrays.
                case APSTEnv.NPXVersion.Number.Ver520:
                    // NPX52_DFVTbl has 6 records: ProServerEx and ProStudioEx at 1_10, 1_20 and
                    // 1_21. Both 1_10 IDs are DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC, and the four 1_2x
                    // IDs are DFV_CA_SUPPORT.
                    return NPX52_DFVTbl;

                case APSTEnv.NPXVersion.Number.Ver530:
                    // NPX53_DFVTbl has 12 records, adding 1_22, 1_23 and 1_24 for both families.
                    // Compared with 5.2, ProStudioEx 1_10, 1_20 and 1_21 become
                    // DFV_CA_NEW_UNSUPPORT. The new ProStudioEx entries, and every ProServerEx
                    // entry except 1_10, are DFV_CA_SUPPORT.
                    return NPX53_DFVTbl;

                case APSTEnv.NPXVersion.Number.Ver540:
                    // NPX54_DFVTbl is the 5.3 table plus a 1_24_100 pair, giving 14 records. Both
                    // new records are DFV_CA_SUPPORT, and the other twelve keep their 5.3 values.
                    return NPX54_DFVTbl;

                case APSTEnv.NPXVersion.Number.Ver550:
                    // NPX55_DFVTbl has 17 records, adding ProStudioEx_1_30 and the 1_31 pair. Here
                    // ProStudioEx 1_22 through 1_30 carry DFV_CA_NEW_SUPPORT instead of
                    // DFV_CA_SUPPORT. ProStudioEx_1_31 is DFV_CA_SUPPORT, and ProStudioEx 1_10 to
                    // 1_21 stay DFV_CA_NEW_UNSUPPORT.
                    return NPX55_DFVTbl;

                case APSTEnv.NPXVersion.Number.Ver560:
                // NPX56_DFVTbl lists the same 17 IDs in the same order as 5.5. Every ProStudioEx
                // ID from 1_10 through 1_30 is DFV_CA_NEW_UNSUPPORT, and only ProStudioEx_1_31
                // remains DFV_CA_SUPPORT.
                default:
                    // The ProServerEx entries are the same in all five tables: 1_10 is
                    // DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC and every later ProServerEx ID is
                    // DFV_CA_SUPPORT. Within each table, entries run in ascending version order,
                    // with ProServerEx before ProStudioEx for each version.
                    return NPX56_DFVTbl;
            }
        }


        /// <summary>　NPX5.2以上用　／　ProStudio_260NPX220_20080613用
            // 対応したDFV番号
        /// 
        /// </summary>
        public static DFV_CompatibilityRecord[] NPX52_DFVTbl = new DFV_CompatibilityRecord[]
        {
            //*** DFV_APP_ID__SERVEREX_1_10						0x00010400 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_10,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC),   // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_10					0x00020410 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_10,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC),   // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_20						0x00010410 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_20,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_20					0x00020420 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_20,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_21						0x00010411 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_21,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_21					0x00020421 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_21,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
        };




        /// <summary>　NPX5.3以上用　／　ProStudio_261NPX230_20080613用
            // 対応したDFV番号
        /// </summary>
        public static DFV_CompatibilityRecord[] NPX53_DFVTbl = new DFV_CompatibilityRecord[]
        {
            //*** DFV_APP_ID__SERVEREX_1_10						0x00010400 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_10,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC),   // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_10					0x00020410 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_10,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_20						0x00010410 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_20,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_20					0x00020420 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_20,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_21						0x00010411 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_21,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_21					0x00020421 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_21,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加

            //*** DFV_APP_ID__SERVEREX_1_22						0x00010412 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_22,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_22					0x00020422 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_22,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_23						0x00010413 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_23,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_23					0x00020423 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_23,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_24						0x00010414 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_24,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_24					0x00020424 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_24,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
        };


        /// <summary>　NPX5.4以上用　／　ProStudio_260NPX230_20080613用
            // 対応したDFV番号
        /// 
        /// </summary>
        public static DFV_CompatibilityRecord[] NPX54_DFVTbl = new DFV_CompatibilityRecord[]
        {
            //*** DFV_APP_ID__SERVEREX_1_10						0x00010400 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_10,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC),   // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_10					0x00020410 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_10,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_20						0x00010410 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_20,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_20					0x00020420 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_20,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_21						0x00010411 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_21,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_21					0x00020421 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_21,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加

            //*** DFV_APP_ID__SERVEREX_1_22						0x00010412 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_22,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_22					0x00020422 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_22,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_23						0x00010413 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_23,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_23					0x00020423 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_23,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_24						0x00010414 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_24,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_24					0x00020424 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_24,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加

            
            //*** DFV_APP_ID__SERVEREX_1_24_100					0x00010415 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_24_100, eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_24_100				0x00020425 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_24_100, eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
        };

        /// <summary>　NPX5.5以上用　／　ProStudio_262NPX250_20080613用
            // 対応したDFV番号
        /// 
        /// </summary>
        public static DFV_CompatibilityRecord[] NPX55_DFVTbl = new DFV_CompatibilityRecord[]
        {
            //*** DFV_APP_ID__SERVEREX_1_10						0x00010400 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_10,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC),   // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_10					0x00020410 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_10,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_20						0x00010410 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_20,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_20					0x00020420 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_20,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_21						0x00010411 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_21,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_21					0x00020421 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_21,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加

            //*** DFV_APP_ID__SERVEREX_1_22						0x00010412 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_22,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_22					0x00020422 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_22,     eCompativlitySupportValue.DFV_CA_NEW_SUPPORT),                  // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_23						0x00010413 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_23,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_23					0x00020423 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_23,     eCompativlitySupportValue.DFV_CA_NEW_SUPPORT),                  // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_24						0x00010414 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_24,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_24					0x00020424 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_24,     eCompativlitySupportValue.DFV_CA_NEW_SUPPORT),                  // 2006/07/31 互換情報テーブルに追加

            //*** DFV_APP_ID__SERVEREX_1_24_100					0x00010415 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_24_100, eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_24_100				0x00020425 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_24_100, eCompativlitySupportValue.DFV_CA_NEW_SUPPORT),                  // 2006/07/31 互換情報テーブルに追加

            //*** DFV_APP_ID__STUDIOS_EX_1_30					0x00020430
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_30,     eCompativlitySupportValue.DFV_CA_NEW_SUPPORT),                  // 2006/07/31 互換情報テーブルに追加

            //*** DFV_APP_ID__SERVEREX_1_31						0x00010431 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_31,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_31					0x00020431 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_31,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
        };



        /// <summary>　NPX5.6以上用　／　ProStudio_270NPX260_20100109用
            // 対応したDFV番号
        /// 
        /// </summary>
        public static DFV_CompatibilityRecord[] NPX56_DFVTbl = new DFV_CompatibilityRecord[]
        {
            //*** DFV_APP_ID__SERVEREX_1_10						0x00010400 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_10,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC),   // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_10					0x00020410 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_10,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_20						0x00010410 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_20,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_20					0x00020420 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_20,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_21						0x00010411 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_21,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_21					0x00020421 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_21,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加

            //*** DFV_APP_ID__SERVEREX_1_22						0x00010412 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_22,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_22					0x00020422 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_22,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_23						0x00010413 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_23,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_23					0x00020423 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_23,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__SERVEREX_1_24						0x00010414 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_24,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_24					0x00020424 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_24,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加

            //*** DFV_APP_ID__SERVEREX_1_24_100					0x00010415 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_24_100, eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_24_100				0x00020425 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_24_100, eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加

            //*** DFV_APP_ID__STUDIOS_EX_1_30					0x00020430
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_30,     eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),                // 2006/07/31 互換情報テーブルに追加

            //*** DFV_APP_ID__SERVEREX_1_31						0x00010431 
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_31,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
            //*** DFV_APP_ID__STUDIOS_EX_1_31					0x00020431 
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_31,     eCompativlitySupportValue.DFV_CA_SUPPORT),                      // 2006/07/31 互換情報テーブルに追加
        };
        

        /// <summary>
        /// ProStudio Exのプログラムバージョン（メジャー、マイナー）から
        /// DFVアプリケーションIDを生成します。
        /// </summary>
        /// <param name="bProStudio_Program_Major_Ver"></param>
        /// <param name="bProStudio_Program_Minor_Ver"></param>
        /// <returns></returns>
        public static Int32 MakeProStudoExAppID(byte bProStudio_Program_Major_Ver, byte bProStudio_Program_Minor_Ver)
        {
            // Each decimal digit of the two bytes lands in its own hex nibble on top of
            // ProStudio_AppVerID (0x20000). The tens of the major go at 0x1000, the units of the
            // major at 0x100, the tens of the minor at 0x10, and the units of the minor at 0x1.
            // For major 12 and minor 34 the sum is 0x20000 + 0x1000 + 0x200 + 0x30 + 0x4 = 0x21234
            // (135732).
            Int32 iDFV_AppVer =
                               (
                                 ProStudio_AppVerID                                     // 基準値
                               + (bProStudio_Program_Major_Ver / 10) * 0x1000           // メジャーバージョンの上位
                               + (bProStudio_Program_Major_Ver % 10) * 0x100            // ...の下位
                               + (bProStudio_Program_Minor_Ver / 10) * 0x10             // マイナーバージョンの上位
                               + (bProStudio_Program_Minor_Ver % 10) * 0x1              // ...の下位
                               );
            // The one-digit-per-nibble layout holds only while each byte is below 100. A tens
            // digit of 10 or more spills into the next nibble: major 0 with minor 160 gives
            // 0x20000 + 16 * 0x10 = 0x20100, the same ID as major 1 with minor 0. The byte
            // operands are promoted to int, so the sum itself cannot wrap.
            return iDFV_AppVer;
        }
    }
}
