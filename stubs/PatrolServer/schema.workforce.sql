-- Replacement server schema, the workforce part: inspectors, handsets and what the handsets report.
-- (Named so that it runs after schema.sql and its base data after basedata.sql.)

-- Handsets. A handset is in use while an inspector holds it (巡检员.手持端ID).
CREATE TABLE 手持端 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    号码 varchar(50) NOT NULL,
    生产厂家 varchar(100),
    型号 varchar(100),
    备注 varchar(200)
);

-- Inspectors are users (用户: login name, password, name, department); the inspector's ID is
-- the user's. 手持端ID 0: no handset. 照片: the address of the photo under the application path.
CREATE TABLE 巡检员 (
    用户ID INTEGER PRIMARY KEY,
    手持端ID int NOT NULL DEFAULT 0,
    说明 varchar(200),
    是否存在 smallint NOT NULL DEFAULT 1,
    是否在线 smallint NOT NULL DEFAULT 0,
    照片 varchar(200)
);

-- Photos posted to Handler.ashx, by login name and the posting screen's guid.
CREATE TABLE 巡检员照片 (
    GUID varchar(50) PRIMARY KEY,
    登录名 varchar(50) NOT NULL,
    扩展名 varchar(10) NOT NULL,
    内容 image NOT NULL,
    上传时间 datetime
);

-- Positions the handsets report; the latest one is the inspector's current position.
CREATE TABLE 轨迹点 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    巡检员ID int NOT NULL,
    时间 datetime NOT NULL,
    横座标 decimal(18,3) NOT NULL,
    纵座标 decimal(18,3) NOT NULL
);
CREATE INDEX 轨迹点_巡检员 ON 轨迹点 (巡检员ID, 时间);

-- Patrol anomalies (alarms). 是否未处理 becomes 0 when the anomaly is cancelled with a reason.
CREATE TABLE 巡检异常 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    巡检员ID int NOT NULL,
    开始时间 datetime NOT NULL,
    结束时间 datetime,
    异常详情 varchar(200),
    是否未处理 smallint NOT NULL DEFAULT 1,
    处理意见 varchar(200)
);

-- Patrol records from the handsets: 到位 (arrived at a plan's point, or at checkpoint 到位点ID
-- of a route plan) and 事件 (an event reported on the way, optionally on a plan).
CREATE TABLE 巡检记录 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    巡检员ID int NOT NULL,
    记录类型 varchar(10) NOT NULL,
    计划表名 varchar(100),
    计划ID int,
    到位点ID int,
    时间 datetime NOT NULL
);

-- Messages to inspectors; the handset fetches them (是否获取).
CREATE TABLE 巡检消息 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    巡检员ID int NOT NULL,
    内容 varchar(500) NOT NULL,
    发送时间 datetime NOT NULL,
    是否获取 smallint NOT NULL DEFAULT 0
);
