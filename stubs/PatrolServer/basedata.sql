-- Replacement server base data: departments, users, workflows, the plan types the module names
-- (阀门巡检 a point type, 管线巡检 a route type, 区域巡检 the area type whose table holds the area
-- plans) and a few plans of each. Plan type tables start with their parent's columns.

INSERT INTO 部门 (ID, 部门编码, 部门名称) VALUES (1, '001', '巡检一队'), (2, '002', '巡检二队');
INSERT INTO 用户 (ID, 登录名, 密码, 真实姓名, 部门ID) VALUES
    (1, 'admin', 'admin', '系统管理员', 1),
    (2, 'zhangsan', '123456', '张三', 2);
INSERT INTO 工作流 (ID, 流程名称) VALUES (1, '设备维修'), (2, '管线抢修');
INSERT INTO 流程用户 (流程ID, 用户ID) VALUES (1, 1), (2, 1), (1, 2);
INSERT INTO 流程描述 (流程ID, 描述) VALUES (1, '阀门漏水'), (1, '阀门损坏'), (2, '管线破裂');

INSERT INTO PTMTTBL (计划表名, 计划别名, 父类表名, 有无子类, 设备类型, 设备图层, 区域类型, 是否需反馈, 支持分组, db, owner, "user") VALUES
    ('阀门巡检', '阀门巡检', '点范围', 0, '阀门', 1, '点范围', 1, 0, '', '', ''),
    ('管线巡检', '管线巡检', '线范围', 0, '管线', 2, '线范围', 1, 0, '', '', ''),
    ('区域巡检', '区域巡检', '区范围', 0, '', 0, '区范围', 0, 0, '', '', '');

CREATE TABLE 阀门巡检 (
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
    计划录入时间 datetime,
    口径 varchar(20)
);
CREATE TABLE 管线巡检 (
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
CREATE TABLE 区域巡检 (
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

INSERT INTO PatrolFeedBackWords (字段名, 数据类型, 计划表名称, 可触发事件, 触发条件, 事件描述, 分组名称) VALUES
    ('是否漏水', 'bool', '阀门巡检', 1, '1', '阀门漏水', ''),
    ('压力', 'double', '阀门巡检', 1, '压力|>|1.6', '阀门损坏', ''),
    ('现场照片', 'image', '阀门巡检', 0, '', '', ''),
    ('是否破损', 'bool', '管线巡检', 1, '1', '管线破裂', '');
INSERT INTO EVENTLINKWORDS (计划表名, 关联字段) VALUES
    ('阀门巡检', '位置'), ('阀门巡检', '横座标'), ('阀门巡检', '纵座标'), ('阀门巡检', '口径');

INSERT INTO 阀门巡检 (区域, 位置, 横座标, 纵座标, 口径, 计划录入人, 计划录入时间) VALUES
    ('1200.5,3400.5', '人民路1号', 1200.5, 3400.5, 'DN100', '系统管理员', '2024-03-01 09:00:00'),
    ('1250,3420', '人民路5号', 1250, 3420, 'DN150', '系统管理员', '2024-03-01 09:00:00'),
    ('1310,3390', '解放路2号', 1310, 3390, 'DN100', '系统管理员', '2024-03-01 09:00:00');
UPDATE 阀门巡检 SET 是否反馈 = 1, 反馈时间 = '2024-03-02 10:30:00' WHERE ID = 1;
INSERT INTO 反馈值 (计划表名, 计划ID, 字段名, 值, 图片路径, 反馈时间) VALUES
    ('阀门巡检', 1, '是否漏水', '1', NULL, '2024-03-02 10:30:00'),
    ('阀门巡检', 1, '压力', '1.2', NULL, '2024-03-02 10:30:00');
INSERT INTO 事件关联 (事件编号, 计划表名, 计划ID, 关联字段, 关联值, 上报时间, GUID) VALUES
    ('2024000001', '阀门巡检', 1, '位置', '人民路1号', '2024-03-02 10:31:00', ''),
    ('2024000001', '阀门巡检', 1, '口径', 'DN100', '2024-03-02 10:31:00', '');

INSERT INTO 管线巡检 (区域, 计划录入人, 计划录入时间) VALUES
    ('1000,3000|1500,3000|1500,3500', '系统管理员', '2024-03-01 09:00:00');
INSERT INTO 到位点 (计划表名, 线路ID, 横座标, 纵座标, 开始时间, 结束时间, 位置, 备注, 是否到位, 到位时间) VALUES
    ('管线巡检', 1, 1000, 3000, '08:00:00', '09:00:00', '起点泵站', '', 1, '2024-03-02 08:20:00'),
    ('管线巡检', 1, 1500, 3000, '09:00:00', '10:00:00', '东门阀井', '', 0, NULL),
    ('管线巡检', 1, 1500, 3500, '10:00:00', '11:00:00', '终点水塔', '', 0, NULL);

INSERT INTO 区域巡检 (区域名称, 区域, 区域边界, 外接矩形, 备注, 计划录入人, 计划录入时间) VALUES
    ('一号片区', '1000,3000|1100,3000|1100,3100|1000,3100|', '1000,3000|1100,3000|1100,3100|1000,3100|1000,3000', '1000,3000,1100,3100', '', '系统管理员', '2024-03-01 09:00:00');
