-- 施工进度档案系统 SQLite 表结构（ArchivesDataContext 的 11 张表）
CREATE TABLE IF NOT EXISTS Archive (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CompanyId INTEGER NOT NULL,
    CustomerId INTEGER NOT NULL,
    ProgressType TEXT,
    Title TEXT,
    Desciption TEXT,
    ImageUrl TEXT,
    IsDelete INTEGER NOT NULL,
    UpdateUserId INTEGER NOT NULL,
    UpdateTime DATETIME NOT NULL,
    CreateUserId INTEGER NOT NULL,
    CreateTime DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS Company (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CompanyName TEXT,
    CompanyAddress TEXT,
    CompanyCode TEXT,
    Introduction TEXT,
    ContactName TEXT,
    CellPhone TEXT,
    TelPhone TEXT,
    Status INTEGER NOT NULL,
    SoftwareVersion INTEGER NOT NULL,
    TotalAmount REAL NOT NULL,
    RegisterTime DATETIME NOT NULL,
    ExpiredTime DATETIME NOT NULL,
    Domain TEXT,
    IsOpenSMS INTEGER NOT NULL,
    SMSCount INTEGER NOT NULL,
    SMSUseCount INTEGER NOT NULL,
    AllowUserCount INTEGER NOT NULL,
    CustomerCount INTEGER NOT NULL,
    ArchiveCount INTEGER NOT NULL,
    NetSpaceCount INTEGER NOT NULL,
    ServiceCardCount INTEGER NOT NULL,
    CreateUserId INTEGER NOT NULL,
    CreateTime DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS Customer (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CompanyId INTEGER NOT NULL,
    CustomerName TEXT,
    CustomerCode TEXT,
    CellPhone TEXT,
    TelPhone TEXT,
    IDNumber TEXT,
    IsReceiveSMS INTEGER NOT NULL,
    BuildingName TEXT,
    HouseType TEXT,
    HouseArea REAL NOT NULL,
    HouseAddress TEXT,
    DecorationStyle TEXT,
    StartTime DATETIME,
    EndTime DATETIME,
    ConstructionStatus INTEGER NOT NULL,
    Remark TEXT,
    Status INTEGER NOT NULL,
    LastSearchTime DATETIME NOT NULL,
    CreateUserId INTEGER NOT NULL,
    CreateTime DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS KnowledgeBase (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Title TEXT,
    NewsContent TEXT,
    PublishDate DATETIME NOT NULL,
    Status INTEGER NOT NULL,
    CreateUserId INTEGER NOT NULL,
    CreateTime DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS News (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    NewsType INTEGER NOT NULL,
    Title TEXT,
    NewsContent TEXT,
    PublishDate DATETIME NOT NULL,
    Keywords TEXT,
    Description TEXT,
    Status INTEGER NOT NULL,
    IsTop INTEGER NOT NULL,
    IsHome INTEGER NOT NULL,
    CreateUserId INTEGER NOT NULL,
    CreateTime DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS Notice (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CompanyId INTEGER NOT NULL,
    Title TEXT,
    NewsContent TEXT,
    Status INTEGER NOT NULL,
    CreateUserId INTEGER NOT NULL,
    CreateTime DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS Operator (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CompanyId INTEGER NOT NULL,
    UserName TEXT,
    LoginAccount TEXT,
    LoginPassword TEXT,
    IsManager INTEGER NOT NULL,
    TelPhone TEXT,
    Position TEXT,
    Status INTEGER NOT NULL,
    CreateUserId INTEGER NOT NULL,
    CreateTime DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS OrderApply (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CompanyName TEXT,
    CompanyAddress TEXT,
    ContactUser TEXT,
    TelPhone TEXT,
    CellPhone TEXT,
    QQ TEXT,
    Email TEXT,
    SoftType INTEGER NOT NULL,
    OrderType INTEGER NOT NULL,
    OrderChannel INTEGER NOT NULL,
    Message TEXT,
    IsBest INTEGER NOT NULL,
    IsHandle INTEGER NOT NULL,
    HandleUser TEXT,
    HandleResult TEXT,
    HandleTime DATETIME,
    HandleRemark TEXT,
    CreateTime DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS ScheduleType (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ScheduleName TEXT,
    Sort INTEGER NOT NULL,
    Status INTEGER NOT NULL
);
CREATE TABLE IF NOT EXISTS TargetCustomer (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CustomerName TEXT,
    ContactAddress TEXT,
    ContactUserName TEXT,
    CellPhone TEXT,
    TelPhone TEXT,
    QQ TEXT,
    Email TEXT,
    Domain TEXT,
    ProvinceName TEXT,
    CityName TEXT,
    IsContact INTEGER NOT NULL,
    ContactRemark TEXT,
    IsTraded INTEGER NOT NULL,
    IsBuyShowRoom INTEGER NOT NULL,
    IsBuyJindu INTEGER NOT NULL,
    IsBuyErp INTEGER NOT NULL,
    Remark TEXT,
    CreateUserId INTEGER NOT NULL,
    CreateTime DATETIME NOT NULL,
    UpdateUserId INTEGER NOT NULL,
    UpdateTime DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS UserLog (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    LogType INTEGER NOT NULL,
    UserId INTEGER NOT NULL,
    PlatformId INTEGER NOT NULL,
    IPAddress TEXT,
    CreateTime DATETIME NOT NULL
);
