-- The empty project (NPX 5.6) that NPJFactory copies for a new project and for every save.
-- The build turns this script into bin/NpxDatabase/Init.npx (an SQLite file, read through the Jet
-- stand-in in stubs/Jet). Tables are those of NPJ_Tables.table_names, columns in the order the callers
-- index them by position (the *Column enums of ObsaTia); the declared types give the .NET column types:
-- INT = Int32 (Jet Long), SMALLINT = Int16 (Integer), TINYINT = Byte, BIT = Boolean (Yes/No),
-- TEXT(n) = String (Text of n characters, its DataColumn.MaxLength), TEXT = String (Memo), BLOB = Byte[]
-- (OLE Object). An ID column is a Jet AutoNumber. Text is 255 long where the code names no other
-- limit: 32 for the names it checks at 32 (node, PLC, symbol, trigger, action, data forward and cache
-- names), 50 for an action's attachment (T_ActionContents.Name); the driver and machine settings,
-- extension files, user fields and action parameters, which the code does not bound, are Memo.

CREATE TABLE NodeProperty (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	NodeID INT,
	IPAdr INT,
	SubnetMask INT,
	DefaultRoute INT,
	LocalNumber SMALLINT,
	Participation BIT,
	NodeType TINYINT,
	My TEXT(32),
	ScreenData TEXT(255),
	S100Date INT,
	ScreenDataBuildNo INT,
	S1Date INT,
	S10002Date INT,
	ScreenDataUpdate BIT,
	OnlineUpdate BIT,
	ScreenDataLink BIT,
	SystemAreaMachineID INT,
	SystemAreaDevice TEXT(255),
	ImportDate TEXT(255),
	InternalModel SMALLINT,
	NodeTypeEx TINYINT,
	TagData BLOB,
	TagDataID INT
);

CREATE TABLE ConnectDriver (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	NodeID INT,
	ConnectNumber TINYINT,
	ConnectDriverID TINYINT,
	ProtoclDriverDLLName TEXT(255),
	PortType SMALLINT,
	ComNo SMALLINT,
	EXTENDED_CHG_ASCI TINYINT,
	SeparateLimit INT,
	ConnectInfo TEXT,
	ExtFile TEXT,
	ExtFileID INT
);

CREATE TABLE ConnectPLC (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	MachineID INT,
	NodeID INT,
	ConnectNumber TINYINT,
	PLCID TINYINT,
	MachineName TEXT(32),
	MODEL INT,
	MachineInfo TEXT,
	MachineSummary TEXT(255)
);

CREATE TABLE Symbol (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	SymbolID INT,
	SymbolSheetID INT,
	NumberInSheet INT,
	Attribute TINYINT,
	CopyType TINYINT,
	Straight SMALLINT,
	LinkID INT,
	Property SMALLINT,
	Symbol TEXT(32),
	Device TEXT(255),
	DeviceCountEnd TEXT(255),
	SymbolCount SMALLINT,
	DisplayColor INT,
	UserDefinition TEXT
);

CREATE TABLE SymbolSheet (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	SymbolSheetID INT,
	SymbolSheetName TEXT(255),
	NodeID INT,
	MachineID INT,
	BuildInfo INT,
	SheetKind TINYINT,
	MadeFrom TINYINT,
	UserFieldCount SMALLINT,
	UserFieldName TEXT,
	UserFieldType TEXT
);

CREATE TABLE GlobalDefinition (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	Definition TEXT(255),
	ConstValue INT,
	Comment TEXT(255)
);

CREATE TABLE DeviceCashe (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	CasheID INT,
	CasheDevName TEXT(32),
	StartTimming TINYINT,
	EndControl BIT,
	EndTime INT,
	QuickestCheck BIT,
	PollingSpeed INT
);

CREATE TABLE DeviceCasheRecord (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	CasheID INT,
	NodeID INT,
	MachineID INT,
	CasheDevName TEXT(255),
	CasheSizeType TINYINT,
	CasheCount SMALLINT,
	CasheAppKind SMALLINT
);

CREATE TABLE OrderList (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	OrderID INT,
	OrderName TEXT(32),
	TriggerID INT,
	OrderType TINYINT,
	Sequence INT
);

CREATE TABLE "Trigger" (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	TriggerID INT,
	TriggerName TEXT(32),
	NodeID INT,
	FinishDevMachineID INT,
	FinishDevType SMALLINT,
	FinishDev TEXT(255),
	FinishDevData TINYINT,
	FinishDevAutoOnOff BIT,
	ResultDevMachineID INT,
	ResultDev TEXT(255),
	ErrCodeDevMachineID INT,
	ErrCodeDev TEXT(255),
	ErrIPAdrDevMachineID INT,
	ErrIPAdrDev TEXT(255),
	HowToNodify TINYINT,
	RetryCount SMALLINT,
	RetryWaitTime INT,
	LogicalExpression TINYINT,
	n1_ConditionType TINYINT,
	n1_StartTime_Hour TINYINT,
	n1_StartTime_Minute TINYINT,
	n1_EndTime_Hour TINYINT,
	n1_EndTime_Minute TINYINT,
	n1_LimitedTimeOffer BIT,
	n1_QuickestCheck BIT,
	n1_CyclicTime INT,
	n1_Dev1MachineID INT,
	n1_Dev1Type SMALLINT,
	n1_Dev1 TEXT(255),
	n1_Dev1AutoOnOff BIT,
	n1_Comparison TINYINT,
	n1_Dev2MachineID INT,
	n1_Dev2 TEXT(255),
	n1_ConstFlag BIT,
	n1_ConstData TEXT(255),
	n1_ConnectNodeID INT,
	n2_ConditionType TINYINT,
	n2_StartTime_Hour TINYINT,
	n2_StartTime_Minute TINYINT,
	n2_EndTime_Hour TINYINT,
	n2_EndTime_Minute TINYINT,
	n2_LimitedTimeOffer BIT,
	n2_QuickestCheck BIT,
	n2_CyclicTime INT,
	n2_Dev1MachineID INT,
	n2_Dev1Type SMALLINT,
	n2_Dev1 TEXT(255),
	n2_Dev1AutoOnOff BIT,
	n2_Comparison TINYINT,
	n2_Dev2MachineID INT,
	n2_Dev2 TEXT(255),
	n2_ConstFlag BIT,
	n2_ConstData TEXT(255),
	n2_ConnectNodeID INT,
	TransferTimeout INT
);

CREATE TABLE CommandList (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	CommnadTblID INT,
	OrderID INT,
	Sequence INT,
	SrcDeviceMachineID INT,
	SrcDeviceType SMALLINT,
	SrcDevice TEXT(255),
	SrcSizeType TINYINT,
	SrcSize SMALLINT,
	ConstFlag BIT,
	ConstData TEXT(255),
	DestNodeID INT,
	DestMachineID INT,
	DestDevice TEXT(255),
	DestActionID INT,
	DestDeviceType SMALLINT,
	ConsumerFinFlag BIT,
	ConsumerFinMachineID INT,
	ConsumerFinDevType SMALLINT,
	ConsumerFinDev TEXT(255)
);

CREATE TABLE ActionList (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	ActionID INT,
	ActionName TEXT(32),
	AttachmentObject TEXT(50),
	ActionNo SMALLINT,
	Parameter TEXT
);

CREATE TABLE ProjectCommon (
	ProjectID INT PRIMARY KEY,
	CharTime INT,
	KeepAliveTime INT,
	ProtoclTime INT,
	FrameTime INT,
	TCPIPTime INT,
	PortNo SMALLINT,
	NpjRemotePassword TEXT(255),
	ProjectFlags INT,
	ProtoclTime2 INT,
	NpjSavePassword TEXT(255),
	NpjRevisionNumber INT,
	BackUP BIT,
	History BIT,
	ErrorBeep TINYINT,
	ErrorDisp TINYINT,
	ProNetPort_PSEX SMALLINT,
	ProNetPort_PC_HMI_MAIN SMALLINT
);

CREATE TABLE ProjectCommonComunication (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	Node1 INT,
	Node2 INT,
	FirstTimeout INT,
	SecondTimeout INT,
	RetryCount INT,
	NegotiateResponceTime INT,
	ACKDelayTime INT,
	PacketResendTime INT,
	HeartBeatTime INT,
	AckRequireTime INT,
	KeepAlive INT,
	NegociateRetryCount INT,
	PacketSendRetryCount INT,
	NotCommunicationDisconnectTime INT
);

CREATE TABLE NpjLog (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	ReconizeID INT,
	VerNPJ TEXT(255),
	NPJBuildNumber INT,
	Commnet TEXT(255),
	Company TEXT(255),
	Charged TEXT(255),
	LogDate TEXT(255),
	FileName TEXT(255),
	FileFolder TEXT(255)
);

CREATE TABLE RelationDocument (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	Relation TEXT(255),
	FileFolder TEXT(255),
	FileName TEXT(255)
);

CREATE TABLE VersionInfo (
	Title TEXT(255),
	Major TINYINT,
	Minor TINYINT,
	Provisional TINYINT,
	PRIMARY KEY (Major, Minor)
);

CREATE TABLE UsedIDTable (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	NodeID INT,
	MachineID INT,
	SymbolSheetID INT,
	SymbolID INT,
	TriggerID INT,
	OrderID INT,
	CommnadTblID INT,
	ActionID INT,
	CasheID INT
);

CREATE TABLE Compatibility (
	AppVerID INT PRIMARY KEY,
	CorrespondenceAction INT
);

-- One project row with the defaults the ObsaTia accessors fall back to; NewNPJ gives it a project ID.
INSERT INTO ProjectCommon VALUES (0, 5000, 20000, 20000, 10000, 10000, 8000, NULL, 1, 3000, NULL, 1, 1, 1, 1, 0, 2, 1);

-- NPX 5.6 and its compatibility records (CompatiblityUtil.NPX56_DFVTbl).
INSERT INTO VersionInfo VALUES (NULL, 5, 6, 0);
INSERT INTO Compatibility VALUES (66832, 17);
INSERT INTO Compatibility VALUES (132368, 130);
INSERT INTO Compatibility VALUES (66848, 0);
INSERT INTO Compatibility VALUES (132384, 130);
INSERT INTO Compatibility VALUES (66849, 0);
INSERT INTO Compatibility VALUES (132385, 130);
INSERT INTO Compatibility VALUES (66850, 0);
INSERT INTO Compatibility VALUES (132386, 130);
INSERT INTO Compatibility VALUES (66851, 0);
INSERT INTO Compatibility VALUES (132387, 130);
INSERT INTO Compatibility VALUES (66852, 0);
INSERT INTO Compatibility VALUES (132388, 130);
INSERT INTO Compatibility VALUES (66853, 0);
INSERT INTO Compatibility VALUES (132389, 130);
INSERT INTO Compatibility VALUES (132400, 130);
INSERT INTO Compatibility VALUES (66865, 0);
INSERT INTO Compatibility VALUES (132401, 0);

-- The ID counters start at 0: the first node, machine, sheet ... gets 1.
INSERT INTO UsedIDTable VALUES (1, 0, 0, 0, 0, 0, 0, 0, 0, 0);
