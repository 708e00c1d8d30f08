-- Replacement server schema (SQLite). Declared column types are the module's own type names
-- (varchar(n), decimal(p,s), int, smallint, datetime, image, text): GetTableColumns reports them.
-- Dates are text 'yyyy-MM-dd HH:mm:ss'; flags are smallint 0/1.

-- Plan types. The base types 点范围, 线范围, 区范围 have tables of the same name and no row here.
CREATE TABLE PTMTTBL (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    计划表名 varchar(100) NOT NULL UNIQUE,
    计划别名 varchar(100),
    父类表名 varchar(100),
    有无子类 smallint NOT NULL DEFAULT 0,
    设备类型 varchar(100),
    设备图层 int NOT NULL DEFAULT 0,
    区域类型 varchar(20) NOT NULL,
    是否需反馈 smallint NOT NULL DEFAULT 0,
    支持分组 smallint NOT NULL DEFAULT 0,
    db varchar(50),
    owner varchar(50),
    "user" varchar(50)
);

-- Feedback words of a plan type and the values reported for its plans.
CREATE TABLE PatrolFeedBackWords (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    字段名 varchar(100) NOT NULL,
    数据类型 varchar(20) NOT NULL,
    计划表名称 varchar(100) NOT NULL,
    可触发事件 smallint NOT NULL DEFAULT 0,
    触发条件 varchar(200),
    事件描述 varchar(200),
    分组名称 varchar(100)
);
CREATE TABLE 反馈值 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    计划表名 varchar(100) NOT NULL,
    计划ID int NOT NULL,
    字段名 varchar(100) NOT NULL,
    值 varchar(200),
    图片路径 text,
    反馈时间 datetime
);

-- Event link words of a plan type, and the links of reported cases to plans.
CREATE TABLE EVENTLINKWORDS (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    计划表名 varchar(100) NOT NULL,
    关联字段 varchar(100) NOT NULL
);
CREATE TABLE 事件关联 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    事件编号 varchar(50) NOT NULL,
    计划表名 varchar(100) NOT NULL,
    计划ID int NOT NULL,
    关联字段 varchar(100),
    关联值 varchar(200),
    上报时间 datetime,
    GUID varchar(50)
);

-- Checkpoints of route (线范围) plans, numbered in their route table's ID sequence (InsertLinePlanRow),
-- so that a table and an ID name one plan or one checkpoint (e.g. for its feedback). A checkpoint is
-- reached when the handsets report an arrival at it (巡检记录).
CREATE TABLE 到位点 (
    计划表名 varchar(100) NOT NULL,
    ID int NOT NULL,
    线路ID int NOT NULL,
    横座标 decimal(18,3),
    纵座标 decimal(18,3),
    开始时间 varchar(20),
    结束时间 varchar(20),
    位置 varchar(200),
    备注 varchar(200),
    PRIMARY KEY (计划表名, ID)
);

-- Departments, users, workflows (who may use a flow) and the flows' description words.
CREATE TABLE 部门 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    部门编码 varchar(50) NOT NULL,
    部门名称 varchar(100) NOT NULL
);
CREATE TABLE 用户 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    登录名 varchar(50) NOT NULL UNIQUE,
    密码 varchar(50) NOT NULL,
    真实姓名 varchar(50),
    部门ID int
);
CREATE TABLE 工作流 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    流程名称 varchar(100) NOT NULL
);
CREATE TABLE 流程用户 (
    流程ID int NOT NULL,
    用户ID int NOT NULL,
    PRIMARY KEY (流程ID, 用户ID)
);
CREATE TABLE 流程描述 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    流程ID int NOT NULL,
    描述 varchar(100) NOT NULL
);

-- The base plan tables. A new type's table starts with its parent's columns.
CREATE TABLE 点范围 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    区域 varchar(200),
    位置 varchar(200),
    横座标 decimal(18,3),
    纵座标 decimal(18,3),
    巡检员ID int NOT NULL DEFAULT 0,
    巡检员 varchar(50),
    巡检单位 varchar(50),
    计划开始时间 datetime,
    计划结束时间 datetime,
    是否分配 smallint NOT NULL DEFAULT 0,
    分配时间 datetime,
    分配人 varchar(50),
    分配类型 varchar(20),
    是否获取 smallint NOT NULL DEFAULT 0,
    获取时间 datetime,
    是否到位 smallint NOT NULL DEFAULT 0,
    到位时间 datetime,
    是否反馈 smallint NOT NULL DEFAULT 0,
    反馈时间 datetime,
    是否超期 smallint NOT NULL DEFAULT 0,
    是否常规 smallint NOT NULL DEFAULT 0,
    是否启用 smallint NOT NULL DEFAULT 1,
    计划录入人 varchar(50),
    计划录入时间 datetime
);
CREATE TABLE 线范围 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    区域 text,
    巡检员ID int NOT NULL DEFAULT 0,
    巡检员 varchar(50),
    巡检单位 varchar(50),
    计划开始时间 datetime,
    计划结束时间 datetime,
    是否分配 smallint NOT NULL DEFAULT 0,
    分配时间 datetime,
    分配人 varchar(50),
    分配类型 varchar(20),
    是否获取 smallint NOT NULL DEFAULT 0,
    获取时间 datetime,
    是否到位 smallint NOT NULL DEFAULT 0,
    到位时间 datetime,
    是否反馈 smallint NOT NULL DEFAULT 0,
    反馈时间 datetime,
    是否超期 smallint NOT NULL DEFAULT 0,
    是否常规 smallint NOT NULL DEFAULT 0,
    是否启用 smallint NOT NULL DEFAULT 1,
    计划录入人 varchar(50),
    计划录入时间 datetime
);
CREATE TABLE 区范围 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    区域名称 varchar(100),
    区域 text,
    区域边界 text,
    外接矩形 varchar(100),
    备注 varchar(200),
    巡检员ID int NOT NULL DEFAULT 0,
    巡检员 varchar(50),
    巡检单位 varchar(50),
    计划开始时间 datetime,
    计划结束时间 datetime,
    是否分配 smallint NOT NULL DEFAULT 0,
    分配时间 datetime,
    分配人 varchar(50),
    分配类型 varchar(20),
    是否获取 smallint NOT NULL DEFAULT 0,
    获取时间 datetime,
    是否到位 smallint NOT NULL DEFAULT 0,
    到位时间 datetime,
    是否常规 smallint NOT NULL DEFAULT 0,
    是否启用 smallint NOT NULL DEFAULT 1,
    计划录入人 varchar(50),
    计划录入时间 datetime
);

-- The plan types the module names: 阀门巡检 a point type, 管线巡检 a route type, 区域巡检 the area type
-- whose table holds the area plans. When the database is made, each gets its table as a type made
-- in the wizard does: its parent's columns (PatrolDb).
INSERT INTO PTMTTBL (计划表名, 计划别名, 父类表名, 有无子类, 设备类型, 设备图层, 区域类型, 是否需反馈, 支持分组, db, owner, "user") VALUES
    ('阀门巡检', '阀门巡检', '点范围', 0, '阀门', 1, '点范围', 1, 0, '', '', ''),
    ('管线巡检', '管线巡检', '线范围', 0, '管线', 2, '线范围', 1, 0, '', '', ''),
    ('区域巡检', '区域巡检', '区范围', 0, '', 0, '区范围', 0, 0, '', '', '');
