-- Replacement server schema, the event service's part (SQLite).
-- A workflow (工作流) has ordered steps (流程环节), each with the users who may take it (环节用户).
-- A case (事件) stands at one step with one handler until it is archived; 事件步骤 keeps every step
-- it has been at: the open row (完成时间 NULL) is the current one, its ID the work item the module
-- hands over (EventInfo.ID0). 时限 is the handover's time limit in hours (0: none).

CREATE TABLE 流程环节 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    流程ID int NOT NULL,
    序号 int NOT NULL,
    环节名称 varchar(100) NOT NULL
);
CREATE TABLE 环节用户 (
    环节ID int NOT NULL,
    用户ID int NOT NULL,
    PRIMARY KEY (环节ID, 用户ID)
);
CREATE TABLE 事件 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    事件编号 varchar(50) NOT NULL UNIQUE,
    事件名称 varchar(200),
    流程ID int NOT NULL,
    路段名 varchar(200),
    事件位置 varchar(100),
    事件内容 text,
    上报人ID int NOT NULL,
    上报人 varchar(50),
    上报时间 datetime,
    当前环节ID int,
    当前承办人ID int,
    是否归档 smallint NOT NULL DEFAULT 0,
    归档时间 datetime
);
CREATE TABLE 事件步骤 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    事件ID int NOT NULL,
    环节ID int NOT NULL,
    承办人ID int NOT NULL,
    接收时间 datetime,
    时限 decimal(10,2) NOT NULL DEFAULT 0,
    完成时间 datetime,
    意见 varchar(200)
);
-- The attachments of a case, served at <app>/EventMedia/<事件编号>/<文件名>.
CREATE TABLE 事件附件 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    事件ID int NOT NULL,
    文件名 varchar(200) NOT NULL,
    内容 image NOT NULL
);
