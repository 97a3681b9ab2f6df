-- Stands in for the SMS/fax gateway's queue database daou_fax (DB_SMS_DAOU, setting
-- SmsDaouConnection). Rows stay queued here: nothing reads the queue, so nothing is delivered.
USE daou_fax;

CREATE TABLE IF NOT EXISTS uds_msg (
  MSG_ID        INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MSG_TYPE      VARCHAR(2)   NOT NULL DEFAULT '0',
  CMID          VARCHAR(100) NOT NULL DEFAULT '',
  REQUEST_TIME  DATETIME     NULL,
  SEND_TIME     DATETIME     NULL,
  DEST_PHONE    VARCHAR(30)  NOT NULL DEFAULT '',
  SEND_PHONE    VARCHAR(30)  NOT NULL DEFAULT '',
  SUBJECT       VARCHAR(120) NOT NULL DEFAULT '',
  MSG_BODY      TEXT         NULL,
  KEY ix_uds_msg_cmid (CMID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
