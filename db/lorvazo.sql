-- lorvazo's tables on PostgreSQL, which stands in for the SQL Server database the code was
-- written for. Loading this file again empties the tables and leaves the one staff row, admin.
SET client_min_messages = warning;
DROP TABLE IF EXISTS users, users_info, xlrw;

-- members and staff; userstatus 0 禁止, 1 请假, 2 正常; gl is the 接待人 (model: Manager)
CREATE TABLE users (
    id serial PRIMARY KEY,
    username text, userpassword text, useremail text, userphone text, qtid text, qtname text,
    userlevel int NOT NULL DEFAULT 0, userstatus int NOT NULL DEFAULT 2, usermoney int NOT NULL DEFAULT 0,
    gl text, remark text, address text, referrer text, mac text, loginip text, lastloginip text,
    rtime timestamp, dztime timestamp, logintime timestamp, lastlogintime timestamp,
    online boolean NOT NULL DEFAULT false, rwnum int NOT NULL DEFAULT 0, wcrwnum int NOT NULL DEFAULT 0
);

-- members' certification records
CREATE TABLE users_info (
    id serial PRIMARY KEY,
    qtid text, qtname text, realname text, qq text, phone text, wangwang text, zfb text, dpwz text,
    dz text, lm text, sheng text, dq text, jsr text, zz_zfb text, zz_money int, zz_bzsm text,
    dongzuo text, dongzuo_time timestamp, jg_msg text,
    hk_img text, sfz_z_img text, sfz_f_img text, mjzx_img text, cft_img text
);

-- sales tasks; dan_status 1 open
CREATE TABLE xlrw (
    id serial PRIMARY KEY,
    dan_qtinfo text, dan_dian int, dan_money numeric(10,2), dan_dq text,
    dan_sj_time timestamp, dan_xj_time timestamp, dan_sx text, dan_msg text,
    dan_username text, dan_status int NOT NULL DEFAULT 1, dan_jb int NOT NULL DEFAULT 0
);

INSERT INTO users (username, userpassword, useremail, userphone, qtid, qtname, userlevel, userstatus, gl, remark, address, referrer,
                   rtime, dztime, logintime, lastlogintime)
VALUES ('admin', 'admin', 'admin', '', '0', '管理员', 5, 2, '', '', '', '', now(), now(), now(), now());
