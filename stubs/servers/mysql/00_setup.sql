-- Stands in for the vendor's MySQL servers (easypanme, easyMobile, easy_current_data, daou_fax):
-- the databases and the accounts that src/App.config names, on a local MariaDB at 127.0.0.1:3306.
-- start.sh runs every file of this folder in name order on each start; each statement can run again.
-- The licence-collection server (Serial_Key_Collect) has no stand-in here: its setting points at a
-- port where nothing listens.

-- The vendor's servers took the loose values the code splices into its SQL (blank numbers, dates in
-- the PC's own format, '0000-00-00 00:00:00'), as MySQL's old default mode did; strict mode would
-- refuse them.
SET GLOBAL sql_mode = 'NO_ENGINE_SUBSTITUTION';

CREATE DATABASE IF NOT EXISTS easypanme CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE DATABASE IF NOT EXISTS easyMobile CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE DATABASE IF NOT EXISTS easy_current_data CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE DATABASE IF NOT EXISTS daou_fax CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;

-- easypanme: Mysql_DbHelper (MysqlConnection) and Mobile_DbHelper (MobileConnection), which also
-- names easypanme.* tables.
CREATE USER IF NOT EXISTS 'easypanme'@'localhost' IDENTIFIED BY 'standin-easypanme';
CREATE USER IF NOT EXISTS 'easypanme'@'127.0.0.1' IDENTIFIED BY 'standin-easypanme';
ALTER USER 'easypanme'@'localhost' IDENTIFIED BY 'standin-easypanme';
ALTER USER 'easypanme'@'127.0.0.1' IDENTIFIED BY 'standin-easypanme';
GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE ON easypanme.* TO 'easypanme'@'localhost', 'easypanme'@'127.0.0.1';
GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE ON easyMobile.* TO 'easypanme'@'localhost', 'easypanme'@'127.0.0.1';

-- easy_current_data: DBMYSQL (CurrentDataConnection).
CREATE USER IF NOT EXISTS 'easycurrent'@'localhost' IDENTIFIED BY 'standin-current';
CREATE USER IF NOT EXISTS 'easycurrent'@'127.0.0.1' IDENTIFIED BY 'standin-current';
ALTER USER 'easycurrent'@'localhost' IDENTIFIED BY 'standin-current';
ALTER USER 'easycurrent'@'127.0.0.1' IDENTIFIED BY 'standin-current';
GRANT SELECT, INSERT, UPDATE, DELETE ON easy_current_data.* TO 'easycurrent'@'localhost', 'easycurrent'@'127.0.0.1';

-- daou_fax: DB_SMS_DAOU (SmsDaouConnection), the SMS/fax gateway's queue.
CREATE USER IF NOT EXISTS 'daoufax'@'localhost' IDENTIFIED BY 'standin-daoufax';
CREATE USER IF NOT EXISTS 'daoufax'@'127.0.0.1' IDENTIFIED BY 'standin-daoufax';
ALTER USER 'daoufax'@'localhost' IDENTIFIED BY 'standin-daoufax';
ALTER USER 'daoufax'@'127.0.0.1' IDENTIFIED BY 'standin-daoufax';
GRANT SELECT, INSERT, UPDATE, DELETE ON daou_fax.* TO 'daoufax'@'localhost', 'daoufax'@'127.0.0.1';

FLUSH PRIVILEGES;
