-- Stands in for the vendor's user-data database easy_current_data (DBMYSQL, setting
-- CurrentDataConnection): company data and product lists uploaded by DBMYSQL.data_admin and
-- data_trans. The licence server's tables (userlist_all, userlist_detail_all and its stored
-- procedures, used by Serial_Key_Collect) are not here: that server has no stand-in, and its
-- connection is always refused.
USE easy_current_data;

CREATE TABLE IF NOT EXISTS User_data (
  num            INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  company_name   VARCHAR(100) NOT NULL DEFAULT '',
  president      VARCHAR(50)  NOT NULL DEFAULT '',
  serial         VARCHAR(20)  NOT NULL DEFAULT '',
  cate1          VARCHAR(100) NOT NULL DEFAULT '',
  cate2          VARCHAR(100) NOT NULL DEFAULT '',
  phone          VARCHAR(30)  NOT NULL DEFAULT '',
  fax            VARCHAR(30)  NOT NULL DEFAULT '',
  email          VARCHAR(100) NOT NULL DEFAULT '',
  zipcode        VARCHAR(10)  NOT NULL DEFAULT '',
  address1       VARCHAR(200) NOT NULL DEFAULT '',
  address2       VARCHAR(200) NOT NULL DEFAULT '',
  web_id         VARCHAR(50)  NOT NULL DEFAULT '',
  mac_address    VARCHAR(50)  NOT NULL DEFAULT '',
  ip             VARCHAR(50)  NOT NULL DEFAULT '',
  computer_name  VARCHAR(100) NOT NULL DEFAULT '',
  serial_key     VARCHAR(100) NOT NULL DEFAULT '',
  serial_count   VARCHAR(50)  NOT NULL DEFAULT '',
  reg_date       DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS User_Products (
  num            INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  serial_number  VARCHAR(20)  NOT NULL DEFAULT '',
  uid            VARCHAR(100) NOT NULL DEFAULT '',
  pnum           VARCHAR(20)  NOT NULL DEFAULT '',
  pcode          VARCHAR(50)  NOT NULL DEFAULT '',
  pname          VARCHAR(200) NOT NULL DEFAULT '',
  pstandard      VARCHAR(100) NOT NULL DEFAULT '',
  pdstandard     VARCHAR(100) NOT NULL DEFAULT '',
  punit          DOUBLE       NULL,
  pstock_price   DOUBLE       NULL,
  psale_price    DOUBLE       NULL,
  pretail_price  DOUBLE       NULL,
  last_price     DOUBLE       NULL,
  reg_date       DATETIME     NULL,
  KEY ix_user_products_serial (serial_number)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
