-- Stands in for the vendor's mobile database easyMobile (Mobile_DbHelper.connectionstring, setting
-- MobileConnection): the mobile copies of slips written by m_BUYSELL_SERVICE,
-- m_BUYSELL_PRODUCT_SERVICE, m_CALLS_SERVICE, m_SUPPLY_SERVICE, m_TOTAL_CREATE_SERVICE and
-- m_ACCOUNT_INFO_SERVICE, keyed by ACC_NUM (the mobile account) and KEYINDEX (the slip number).
-- Columns are those the program's SQL names; amounts are DOUBLE, dates DATETIME.
-- The code writes and compares dates in the PC's own format (DateTime.ToString(), e.g.
-- '2026-12-13 오전 12:00:00'). The server reads the date part of such a value, but an index that holds the
-- date column makes MariaDB judge such a DELETE ... WHERE ADATE = '...' impossible, so the indexes hold
-- ACC_NUM only.
USE easyMobile;

CREATE TABLE IF NOT EXISTS ACCOUNT_INFO (
  num      INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ACC_NUM  BIGINT       NULL,
  WEB_ID   VARCHAR(50)  NOT NULL DEFAULT '',
  NAME     VARCHAR(100) NOT NULL DEFAULT '',
  PRODNO   VARCHAR(50)  NOT NULL DEFAULT '',
  REGNO    VARCHAR(20)  NOT NULL DEFAULT '',
  COMPANY  VARCHAR(100) NOT NULL DEFAULT '',
  KEY ix_account_info_acc (ACC_NUM)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- 매입/매출 slip headers.
CREATE TABLE IF NOT EXISTS BUYSELL (
  NUM            INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  KEYINDEX       BIGINT       NULL,
  ACC_NUM        BIGINT       NULL,
  ATYPE          INT          NULL,
  OFFICE_NM      VARCHAR(100) NOT NULL DEFAULT '',
  USER_NM        VARCHAR(50)  NOT NULL DEFAULT '',
  ADATE          DATETIME     NULL,
  AMOUNT         DOUBLE       NULL,
  AMOUNT_OPTION  INT          NULL,
  SUPPLY_PRICE   DOUBLE       NULL,
  AMOUNT_PRICE   DOUBLE       NULL,
  SALE_PRICE     DOUBLE       NULL,
  PRODUCT_PRICE  DOUBLE       NULL,
  ETC_PRICE      DOUBLE       NULL,
  CARD_PRICE     DOUBLE       NULL,
  TOTAL_PRICE    DOUBLE       NULL,
  ADDINFO        TEXT         NULL,
  RIGHT_PRICE    DOUBLE       NULL,
  NRIGHT_PRICE   DOUBLE       NULL,
  TAX_OUT        BIGINT       NULL,
  ONE_MEMO       VARCHAR(255) NOT NULL DEFAULT '',
  OFFICE_NUM     BIGINT       NULL,
  KEY ix_buysell_acc (ACC_NUM)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Slip lines.
CREATE TABLE IF NOT EXISTS BUYSELL_PRODUCTS (
  NUM            INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  KEYINDEX       BIGINT       NULL,
  ATYPE          INT          NULL,
  OFFICE_NM      VARCHAR(100) NOT NULL DEFAULT '',
  USER_NM        VARCHAR(50)  NOT NULL DEFAULT '',
  PROD_NM        VARCHAR(200) NOT NULL DEFAULT '',
  UNIT           DOUBLE       NULL,
  UNIT_PRICE     DOUBLE       NULL,
  AMOUNT         DOUBLE       NULL,
  AMOUNT_OPTION  INT          NULL,
  SUB_TYPE       INT          NULL,
  REMAIN_UNIT    DOUBLE       NULL,
  STOCK_PRICE    DOUBLE       NULL,
  BSDATE         DATETIME     NULL,
  SUPPLY_PRICE   DOUBLE       NULL,
  TAX_PRICE      DOUBLE       NULL,
  LIST_NUM       INT          NULL,
  PMEMO          TEXT         NULL,
  OFFICE_NUM     BIGINT       NULL,
  PROD_NUM       BIGINT       NULL,
  ACC_NUM        BIGINT       NULL,
  KEY ix_buysell_products_acc (ACC_NUM)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- 수금/지급/입출금 slips.
CREATE TABLE IF NOT EXISTS Calls (
  num          INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  keyindex     BIGINT       NULL,
  atype        INT          NULL,
  o_num        BIGINT       NULL,
  u_num        BIGINT       NULL,
  call_type    INT          NULL,
  call_price   DOUBLE       NULL,
  out_num      VARCHAR(50)  NOT NULL DEFAULT '',
  out_number   VARCHAR(50)  NOT NULL DEFAULT '',
  in_num       VARCHAR(50)  NOT NULL DEFAULT '',
  in_number    VARCHAR(50)  NOT NULL DEFAULT '',
  call_option  VARCHAR(255) NOT NULL DEFAULT '',
  card_per     DOUBLE       NULL,
  cdate        DATETIME     NULL,
  charge       DOUBLE       NULL,
  OFFICE_NM    VARCHAR(100) NOT NULL DEFAULT '',
  USER_NM      VARCHAR(50)  NOT NULL DEFAULT '',
  ACC_NUM      BIGINT       NULL,
  KEY ix_calls_acc (ACC_NUM)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- 조립 (supply) slips.
CREATE TABLE IF NOT EXISTS SUPPLY (
  num          INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  KEYINDEX     BIGINT       NULL,
  ATYPE        INT          NULL,
  OFFICE_NM    VARCHAR(100) NOT NULL DEFAULT '',
  USER_NM      VARCHAR(50)  NOT NULL DEFAULT '',
  TOTAL_PRICE  DOUBLE       NULL,
  SALE_PRICE   DOUBLE       NULL,
  ADATE        DATETIME     NULL,
  ADDINFO      TEXT         NULL,
  ACC_NUM      BIGINT       NULL,
  OFFICE_NUM   BIGINT       NULL,
  KEY ix_supply_acc (ACC_NUM)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Monthly totals built by m_TOTAL_CREATE_SERVICE.Total_Create from BUYSELL.
CREATE TABLE IF NOT EXISTS BUYSELL_TOTAL (
  num                INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ACC_NUM            BIGINT       NULL,
  OFFICE_NM          VARCHAR(100) NOT NULL DEFAULT '',
  AMOUNT_TOT         DOUBLE       NULL,
  SUPPLY_PRICE_TOT   DOUBLE       NULL,
  AMOUNT_PRICE_TOT   DOUBLE       NULL,
  SALE_PRICE_TOT     DOUBLE       NULL,
  PRODUCT_PRICE_TOT  DOUBLE       NULL,
  ETC_PRICE_TOT      DOUBLE       NULL,
  CARD_PRICE_TOT     DOUBLE       NULL,
  TOTAL_PRICE_TOT    DOUBLE       NULL,
  RIGHT_PRICE_TOT    DOUBLE       NULL,
  NRIGHT_PRICE_TOT   DOUBLE       NULL,
  INPUT_DATE         DATETIME     NULL,
  OFFICE_NUM         BIGINT       NULL,
  ATYPE              INT          NULL,
  COUNT_TOT          INT          NULL,
  YYYYMM             VARCHAR(7)   NOT NULL DEFAULT '',
  KEY ix_buysell_total_acc (ACC_NUM, YYYYMM)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
