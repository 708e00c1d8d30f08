-- Replacement server base data, the workforce part: two inspectors (王五 online with handset 13800000001,
-- 赵六 offline with 13800000002; 13800000003 free), the route plans of 管线巡检 and the valve
-- plans 1 and 2 assigned to 王五, and what the handsets reported over the last days: positions
-- (the day before yesterday and yesterday from 08:00 every 5 minutes, yesterday afternoon
-- another stretch, today the last hour), arrivals, feedback, events, anomalies. Dates are relative to
-- the day the database is made, so that today's positions and statistics have data.

INSERT INTO 用户 (登录名, 密码, 真实姓名, 部门ID) VALUES
    ('wangwu', '123456', '王五', 1),
    ('zhaoliu', '123456', '赵六', 2);

INSERT INTO 手持端 (ID, 号码, 生产厂家, 型号, 备注) VALUES
    (1, '13800000001', '华为', 'P30', ''),
    (2, '13800000002', '中兴', 'Blade A5', ''),
    (3, '13800000003', '小米', 'Redmi 9', '备用');

INSERT INTO 巡检员 (用户ID, 手持端ID, 说明, 是否在线)
    SELECT ID, 1, '一队组长', 1 FROM 用户 WHERE 登录名 = 'wangwu';
INSERT INTO 巡检员 (用户ID, 手持端ID, 说明, 是否在线)
    SELECT ID, 2, '', 0 FROM 用户 WHERE 登录名 = 'zhaoliu';

-- Route 1 is 王五's regular route; route 2 a one-off route for yesterday; valves 1 and 2 regular.
UPDATE 管线巡检 SET 巡检员ID = (SELECT ID FROM 用户 WHERE 登录名 = 'wangwu'), 巡检员 = '王五', 巡检单位 = '巡检一队',
    计划开始时间 = datetime('now', 'localtime', 'start of day', '-7 days'), 是否分配 = 1,
    分配时间 = datetime('now', 'localtime', 'start of day', '-7 days'), 分配人 = '系统管理员', 分配类型 = '常规分配', 是否常规 = 1
    WHERE ID = 1;
UPDATE 阀门巡检 SET 巡检员ID = (SELECT ID FROM 用户 WHERE 登录名 = 'wangwu'), 巡检员 = '王五', 巡检单位 = '巡检一队',
    计划开始时间 = datetime('now', 'localtime', 'start of day', '-7 days'), 是否分配 = 1,
    分配时间 = datetime('now', 'localtime', 'start of day', '-7 days'), 分配人 = '系统管理员', 分配类型 = '常规分配', 是否常规 = 1
    WHERE ID IN (1, 2);
INSERT INTO 管线巡检 (区域, 巡检员ID, 巡检员, 巡检单位, 计划开始时间, 计划结束时间, 是否分配, 分配时间, 分配人, 分配类型, 是否常规, 计划录入人, 计划录入时间)
    SELECT '1500,3000|1500,3400', ID, '王五', '巡检一队',
        datetime('now', 'localtime', 'start of day', '-1 days'), datetime('now', 'localtime', 'start of day', '-1 seconds'),
        1, datetime('now', 'localtime', 'start of day', '-2 days', '+17 hours'), '系统管理员', '临时分配', 0,
        '系统管理员', datetime('now', 'localtime', 'start of day', '-2 days', '+16 hours')
    FROM 用户 WHERE 登录名 = 'wangwu';
UPDATE sqlite_sequence SET seq = seq + 2 WHERE name = '管线巡检';
INSERT INTO 到位点 (计划表名, ID, 线路ID, 横座标, 纵座标, 开始时间, 结束时间, 位置, 备注)
    SELECT '管线巡检', MAX(ID) + 1, MAX(ID), 1500, 3000, '14:00:00', '15:00:00', '东门阀井', '' FROM 管线巡检
    UNION ALL
    SELECT '管线巡检', MAX(ID) + 2, MAX(ID), 1500, 3400, '14:00:00', '15:00:00', '北门泵房', '' FROM 管线巡检;

-- Feedback from 王五 yesterday: route 2 (nothing broken) and route 1's checkpoint 东门阀井 (broken).
UPDATE 管线巡检 SET 是否反馈 = 1, 反馈时间 = datetime('now', 'localtime', 'start of day', '-1 days', '+860 minutes') WHERE ID = (SELECT MAX(ID) FROM 管线巡检);
INSERT INTO 反馈值 (计划表名, 计划ID, 字段名, 值, 反馈时间)
    SELECT '管线巡检', MAX(ID), '是否破损', '0', datetime('now', 'localtime', 'start of day', '-1 days', '+860 minutes') FROM 管线巡检
    UNION ALL
    SELECT '管线巡检', ID, '是否破损', '1', datetime('now', 'localtime', 'start of day', '-1 days', '+530 minutes') FROM 到位点 WHERE 线路ID = 1 AND 位置 = '东门阀井';

-- Positions. 王五: 12 points 50 m apart from 08:00 on each of the last two days (550 m, 55
-- minutes a day), yesterday also 5 points 100 m apart from 14:00 (400 m, 20 minutes), today the
-- last hour; 赵六: yesterday 7 points 30 m apart from 09:00 (180 m, 30 minutes).
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 11)
INSERT INTO 轨迹点 (巡检员ID, 时间, 横座标, 纵座标)
    SELECT u.ID, datetime('now', 'localtime', 'start of day', d.day || ' days', '+8 hours', (n.i * 5) || ' minutes'), 1000 + 50 * n.i, 3000
    FROM n, (SELECT -2 AS day UNION ALL SELECT -1) d, 用户 u WHERE u.登录名 = 'wangwu';
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 4)
INSERT INTO 轨迹点 (巡检员ID, 时间, 横座标, 纵座标)
    SELECT u.ID, datetime('now', 'localtime', 'start of day', '-1 days', '+14 hours', (n.i * 5) || ' minutes'), 1500, 3000 + 100 * n.i
    FROM n, 用户 u WHERE u.登录名 = 'wangwu';
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 11)
INSERT INTO 轨迹点 (巡检员ID, 时间, 横座标, 纵座标)
    SELECT u.ID, datetime(max(datetime('now', 'localtime', 'start of day'), datetime('now', 'localtime', '-55 minutes')), (n.i * 5) || ' minutes'),
        1000 + 40 * n.i, 3000 + 30 * n.i
    FROM n, 用户 u WHERE u.登录名 = 'wangwu';
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 6)
INSERT INTO 轨迹点 (巡检员ID, 时间, 横座标, 纵座标)
    SELECT u.ID, datetime('now', 'localtime', 'start of day', '-1 days', '+9 hours', (n.i * 5) || ' minutes'), 1200, 3100 + 30 * n.i
    FROM n, 用户 u WHERE u.登录名 = 'zhaoliu';

-- Arrivals and events. 王五 the day before yesterday: route 1 起点泵站, valve 1; yesterday:
-- route 1 起点泵站 and 东门阀井, valves 1 and 2, an event at valve 1, both checkpoints of
-- route 2; today: route 1 起点泵站. 赵六 yesterday: one event.
INSERT INTO 巡检记录 (巡检员ID, 记录类型, 计划表名, 计划ID, 到位点ID, 时间)
    SELECT u.ID, r.kind, r.tbl, r.plan, r.point, datetime('now', 'localtime', 'start of day', r.day || ' days', r.minute || ' minutes')
    FROM 用户 u, (
        SELECT -2 AS day, 480 AS minute, '到位' AS kind, '管线巡检' AS tbl, 1 AS plan, (SELECT ID FROM 到位点 WHERE 线路ID = 1 AND 位置 = '起点泵站') AS point
        UNION ALL SELECT -2, 510, '到位', '阀门巡检', 1, NULL
        UNION ALL SELECT -1, 480, '到位', '管线巡检', 1, (SELECT ID FROM 到位点 WHERE 线路ID = 1 AND 位置 = '起点泵站')
        UNION ALL SELECT -1, 530, '到位', '管线巡检', 1, (SELECT ID FROM 到位点 WHERE 线路ID = 1 AND 位置 = '东门阀井')
        UNION ALL SELECT -1, 500, '到位', '阀门巡检', 1, NULL
        UNION ALL SELECT -1, 501, '事件', '阀门巡检', 1, NULL
        UNION ALL SELECT -1, 520, '到位', '阀门巡检', 2, NULL
        UNION ALL SELECT -1, 840, '到位', '管线巡检', (SELECT MAX(ID) FROM 管线巡检), (SELECT ID FROM 到位点 WHERE 位置 = '东门阀井' AND 线路ID > 1)
        UNION ALL SELECT -1, 860, '到位', '管线巡检', (SELECT MAX(ID) FROM 管线巡检), (SELECT ID FROM 到位点 WHERE 位置 = '北门泵房')
    ) r WHERE u.登录名 = 'wangwu';
INSERT INTO 巡检记录 (巡检员ID, 记录类型, 时间)
    SELECT ID, '事件', datetime('now', 'localtime', 'start of day', '-1 days', '+550 minutes') FROM 用户 WHERE 登录名 = 'zhaoliu';
INSERT INTO 巡检记录 (巡检员ID, 记录类型, 计划表名, 计划ID, 到位点ID, 时间)
    SELECT u.ID, '到位', '管线巡检', 1, (SELECT ID FROM 到位点 WHERE 线路ID = 1 AND 位置 = '起点泵站'), MIN(p.时间)
    FROM 用户 u JOIN 轨迹点 p ON p.巡检员ID = u.ID WHERE u.登录名 = 'wangwu' AND p.时间 >= datetime('now', 'localtime', 'start of day');

-- Anomalies: 王五 two open ones; 赵六 one cancelled with a reason.
INSERT INTO 巡检异常 (巡检员ID, 开始时间, 结束时间, 异常详情, 是否未处理, 处理意见)
    SELECT ID, datetime('now', 'localtime', 'start of day', '-2 days', '+10 hours'), datetime('now', 'localtime', 'start of day', '-2 days', '+640 minutes'),
        '超时未到位：东门阀井', 1, '' FROM 用户 WHERE 登录名 = 'wangwu'
    UNION ALL
    SELECT ID, datetime('now', 'localtime', 'start of day', '-1 days', '+12 hours'), datetime('now', 'localtime', 'start of day', '-1 days', '+750 minutes'),
        '离线超过30分钟', 1, '' FROM 用户 WHERE 登录名 = 'wangwu'
    UNION ALL
    SELECT ID, datetime('now', 'localtime', 'start of day', '-1 days', '+580 minutes'), datetime('now', 'localtime', 'start of day', '-1 days', '+11 hours'),
        '偏离巡检路线', 0, '临时绕行施工路段' FROM 用户 WHERE 登录名 = 'zhaoliu';

INSERT INTO 巡检消息 (巡检员ID, 内容, 发送时间, 是否获取)
    SELECT ID, '今天重点检查东门阀井', datetime('now', 'localtime', 'start of day', '-1 days', '+470 minutes'), 1 FROM 用户 WHERE 登录名 = 'wangwu';
