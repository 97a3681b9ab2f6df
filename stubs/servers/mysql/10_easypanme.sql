-- Stands in for the vendor's web-site database easypanme (Mysql_DbHelper.connectionstring, setting
-- MysqlConnection): menu-click log, members and their points, mail senders, mobile subscriptions.
-- Tables and columns are those the program's SQL uses (Collect_Log, clsPoint, DB_INFO_SEND_MAIL,
-- clsSendMail, MOBILE_SERVICE). Points are billing: no member row and no point exists here, so every
-- account has 0 points until a test inserts or updates its row (or calls the REST stand-in's
-- POST /__test/points). The REST stand-in's /point/ reads and deducts these same rows.
USE easypanme;

-- Collect_Log.MenuClick: one row per menu click.
CREATE TABLE IF NOT EXISTS log_menu (
  num        INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  version    VARCHAR(50)  NOT NULL DEFAULT '',
  KEY_UUID   VARCHAR(64)  NOT NULL DEFAULT '',
  menu_name  VARCHAR(200) NOT NULL DEFAULT '',
  reg_date   DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_log_menu_uuid (KEY_UUID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Web-site members (clsPoint, MOBILE_SERVICE): mb_point is the balance; mb_3 (days) and mb_4
-- (start date) are a paid period.
CREATE TABLE IF NOT EXISTS g5_member (
  mb_no     INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  mb_id     VARCHAR(50)  NOT NULL,
  mb_point  INT          NOT NULL DEFAULT 0,
  mb_3      VARCHAR(255) NOT NULL DEFAULT '',
  mb_4      VARCHAR(255) NOT NULL DEFAULT '',
  UNIQUE KEY ux_g5_member_id (mb_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Point history written by clsPoint.CountPoint.
CREATE TABLE IF NOT EXISTS g5_point (
  po_id          INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  mb_id          VARCHAR(50)  NOT NULL DEFAULT '',
  po_datetime    DATETIME     NULL,
  po_content     VARCHAR(255) NOT NULL DEFAULT '',
  po_point       INT          NOT NULL DEFAULT 0,
  po_expire_date DATE         NULL,
  po_mb_point    INT          NOT NULL DEFAULT 0,
  KEY ix_g5_point_mb (mb_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Mails to send (DB_INFO_SEND_MAIL, clsSendMail.DB_Mail_Send); the file itself goes by FTP.
CREATE TABLE IF NOT EXISTS INFO_SEND_MAIL (
  NUM           INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ORD_KEYINDEX  BIGINT       NULL,
  ORD_ADATE     VARCHAR(30)  NOT NULL DEFAULT '',
  WEB_ID        VARCHAR(50)  NOT NULL DEFAULT '',
  SND_NM        VARCHAR(100) NOT NULL DEFAULT '',
  RES_NM        VARCHAR(100) NOT NULL DEFAULT '',
  FILE_NM       VARCHAR(255) NOT NULL DEFAULT '',
  SND_MAIL      VARCHAR(255) NOT NULL DEFAULT '',
  RES_MAIL      VARCHAR(255) NOT NULL DEFAULT '',
  SND_GB        INT          NULL,
  REG_DATE      DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Mobile-service subscriptions (MOBILE_SERVICE.Payment_Info / Insert_TblMobile).
CREATE TABLE IF NOT EXISTS tbl_pay_month_mobile (
  idx         INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  mcode_idx   VARCHAR(50)  NOT NULL DEFAULT '',
  parents_id  VARCHAR(50)  NOT NULL DEFAULT '',
  span_date   VARCHAR(10)  NOT NULL DEFAULT '',
  sdate       DATETIME     NULL,
  edate       DATETIME     NULL,
  regdate     DATETIME     NULL,
  company     VARCHAR(100) NOT NULL DEFAULT '',
  KEY ix_pay_month_parent (parents_id, company)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
