using Microsoft.Win32;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace selvalin.CLASS.DB_CLASS
{
    public class Serial_Key_Collect
    {
        DataTable dt;
        string uuid = "";
        private string connectionstring = System.Configuration.ConfigurationManager.AppSettings["SerialCollectConnection"] ?? "SERVER=db.vendor-service.example;Database=easy_current_data;Uid=easy_serial;Pwd=YOUR_PASSWORD;Pooling=false;allow user variables=true;";
        private string regist = @"SOFTWARE\EasyPanme2015";
        private string strShowTableName = ""; //기간만료시 보여주는 테이블 이름
        public bool isShowWebId = false;
        int UserCheckDayBefore = 10;

        public Serial_Key_Collect(DataTable dtAdmin)
        {
            dt = dtAdmin;
        }

        /// <summary>
        /// 사용가능한 key값인지 체크합니다
        /// </summary>
        public bool checkCdKeyUserDB()
        {
            MySqlConnection conn = new MySqlConnection(connectionstring);
            MySqlCommand comm = new MySqlCommand();

            try
            {
                string[] strSerial = regi_value();
                if (strSerial[0] == "www.vendor-shop.example")
                {
                    Kill_sleep_process();
                    return true;
                }

                conn.Open();
                comm.Connection = conn;



                if (Registry_uuid != "")
                {

                    comm.CommandText = "SELECT count(*) FROM userlist_all WHERE KEY_UUID=@key_uuid";
                    comm.Parameters.AddWithValue("@key_uuid", Registry_uuid);
                    if (comm.ExecuteScalar().ToString() == "0")
                    {
                        DbRegUserList(ref comm, strSerial, true);
                    }
                }
                else
                {
                    DbRegUserList(ref comm, strSerial);

                }

                DbRegUserDetailList(ref comm, strSerial);

                return DbRegUserCheck(ref comm, strSerial);




            }
            catch (Exception ee)
            {
                SelvaLin_Common.exception(ee.ToString());
                return true;
            }
            finally
            {
                if (conn.State != ConnectionState.Closed) conn.Close();
                Kill_sleep_process();
            }
        }


        private void DbRegUserList(ref MySqlCommand comm, string[] strSerial, bool haveUUID = false)
        {
            comm.Parameters.Clear();

            if (!haveUUID)
            {
                comm.CommandText = "SELECT UUID();";
                Registry_uuid = comm.ExecuteScalar().ToString();
            }
            

            comm.CommandText = string.Format(
                @"
INSERT INTO `userlist_all` ( 
    `company_name`, `president`, `serial`, `cate1`, `cate2`, `phone`, `fax`, `email`, `zipcode`, `address1`, `address2`,`web_id`,`ip`, `computer_name`, `serial_key`, `serial_count`, `KEY_UUID`
) values(
    @company_name , @president , @serial,   @cate1, @cate2 , @phone , @fax , @email , @zipcode , @address1 , @address2 ,@web_id ,@ip , @computer_name , @serial_key , @serial_count , @key_uuid
);");
            comm.Parameters.AddWithValue("@company_name", dt.Rows[0]["company_name"]);
            comm.Parameters.AddWithValue("@president", dt.Rows[0]["president"]);
            comm.Parameters.AddWithValue("@serial", dt.Rows[0]["serial"].ToString().Replace("-", ""));
            comm.Parameters.AddWithValue("@cate1", dt.Rows[0]["cate1"]);
            comm.Parameters.AddWithValue("@cate2", dt.Rows[0]["cate2"]);
            comm.Parameters.AddWithValue("@phone", dt.Rows[0]["phone"]);
            comm.Parameters.AddWithValue("@fax", dt.Rows[0]["fax"]);
            comm.Parameters.AddWithValue("@email", dt.Rows[0]["email"]);
            comm.Parameters.AddWithValue("@zipcode", dt.Rows[0]["zipcode"]);
            comm.Parameters.AddWithValue("@address1", dt.Rows[0]["address1"]);
            comm.Parameters.AddWithValue("@address2", dt.Rows[0]["address2"]);
            comm.Parameters.AddWithValue("@web_id", dt.Rows[0]["web_id"]);
            comm.Parameters.AddWithValue("@ip", UserIP);
            comm.Parameters.AddWithValue("@computer_name", Environment.MachineName);
            comm.Parameters.AddWithValue("@serial_key", strSerial[0]);
            comm.Parameters.AddWithValue("@serial_count", strSerial[1]);
            comm.Parameters.AddWithValue("@key_uuid", Registry_uuid);

            comm.ExecuteNonQuery();
        }

        private void DbRegUserDetailList(ref MySqlCommand comm, string[] strSerial)
        {
            comm.Parameters.Clear();

            comm.CommandText = string.Format(
                @"
INSERT INTO `userlist_detail_all` ( 
    SERIAL_KEY, SERIAL_COUNT, KEY_UUID, ETC2
) values(
    @SERIAL_KEY,@SERIAL_COUNT,@KEY_UUID,@ETC2
);");
            comm.Parameters.AddWithValue("@SERIAL_KEY", strSerial[0]);
            comm.Parameters.AddWithValue("@SERIAL_COUNT", strSerial[1]);
            comm.Parameters.AddWithValue("@KEY_UUID", Registry_uuid);
            comm.Parameters.AddWithValue("@ETC2", new SYSCHECK().GetFrameWorkInformation());

            comm.ExecuteNonQuery();
            Collect_Log.strVersion = strSerial[1];
            Collect_Log.uuid = Registry_uuid;
            CallApiService.strUserToken = Registry_uuid;
        }


        private bool DbRegUserCheck(ref MySqlCommand comm, string[] strSerial)
        {
            try
            {
                int count = 0;
                int strSerialcount = Convert.ToInt32(strSerial[1].Substring(4, 1));

                comm.Parameters.Clear();
                comm.Parameters.AddWithValue("@check_serial_count", strSerial[1]);
                comm.CommandText = string.Format("SELECT count(*) FROM (SELECT count(*) FROM userlist_detail_all WHERE IPT_TIME>DATE_ADD(NOW(), INTERVAL -{0} DAY) AND SERIAL_COUNT=@check_serial_count GROUP BY KEY_UUID) as AAA", UserCheckDayBefore);
                try
                {
                    count = Convert.ToInt32(comm.ExecuteScalar());
                }
                catch { }

                if (strSerialcount == 1 && count == 2)
                {
                    if (strSerial[1].Contains("IBS210-") || strSerial[1].Contains("IBSC1D-") || strSerial[1].Contains("BZPB1N-") || strSerial[1].Contains("BZPB1S-")) //무료체험판
                    {
                        comm.Parameters.AddWithValue("@check_serial_key", strSerial[0]);
                        comm.CommandText = "select web_id FROM `easy_current_data`.`userlist_all` where serial_key=@check_serial_key ORDER BY web_id desc";
                        string webid = comm.ExecuteScalar() as string;

                        if (webid != null && webid != "")
                        {
                            comm.Parameters.AddWithValue("@check_web_id", webid);
                            comm.CommandText = "select count(*) from `easypanme`.`g5_member` where now() >= mb_4 and now() <= DATE_ADD(mb_4, INTERVAL mb_3 DAY) AND mb_id=@check_web_id";

                            if (comm.ExecuteScalar().ToString() == "1")
                            {
                                return true;
                            }

                        }
                        else
                            isShowWebId = true;

                    }
                }
                else
                {
                    if (count > strSerialcount)
                        return false;
                    return true;
                }
            }
            catch { }
            return false;
        }

        //UUID 값을 레지스트리에 저장합니다
        private string Registry_uuid
        {
            get
            {
                if (uuid == "")
                {
                    RegistryKey RKey = Registry.CurrentUser;
                  
                    RKey = RKey.OpenSubKey(regist, true);
                   
                    if (RKey == null) return "";
                
                    if (RKey.GetValue("uuid_all") != null)
                    {
                        uuid = Convert.ToString(RKey.GetValue("uuid_all"));
                    }
                }
                return uuid;
            }
            set
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(regist, RegistryKeyPermissionCheck.ReadWriteSubTree);
                key.SetValue("uuid_all", value, RegistryValueKind.String);
                uuid = value;
            }
        }

        /// <summary>
        /// 응답이 없는 idle커넥션들을 종료합니다
        /// </summary>
        public void Kill_sleep_process()
        {
            MySqlConnection conn = new MySqlConnection(connectionstring);
            MySqlCommand comm = new MySqlCommand();
            try
            {
                conn.Open();
                comm.Connection = conn;

                comm.CommandText = string.Format(@"   	SELECT 
                                                         ID 
                                                        FROM INFORMATION_SCHEMA.PROCESSLIST 
                                                        where time > 12000 
                                                            and `USER` in ('easypanme', 'easy_serial') 
                                                            and command = 'Sleep';");

                DataTable dt = new DataTable("process");
                MySqlDataAdapter da = new MySqlDataAdapter();
                da.SelectCommand = comm;
                da.Fill(dt);


                string strKillQuery = "";
                foreach(DataRow row in dt.Rows)
                {
                    strKillQuery +="KILL " +row[0].ToString()  + ";";
                }

                comm.CommandText = strKillQuery;
                if (strKillQuery != "")
                    comm.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                SelvaLin_Common.exception(ee.ToString());
            }

            if (conn.State != ConnectionState.Closed) conn.Close();
        }


        public string[] regi_value()
        {
            string[] outvalue = new string[] { "", "" };

            try
            {
                RegistryKey RKey = Microsoft.Win32.Registry.CurrentUser;
                RKey = RKey.CreateSubKey(regist);

                if (RKey == null && RKey.ValueCount == 0)
                {
                    return outvalue;
                }
                outvalue[0] = RKey.GetValue("keys").ToString();
                outvalue[1] = RKey.GetValue("count").ToString();

            }
            catch
            {
            }

            return outvalue;
        }

        public string UserIP
        {
            get
            {

                string strHostName = Dns.GetHostName();

                string tmpAddress = string.Empty;
                string strTempAC = string.Empty;
                IPAddress[] hiptest = Dns.GetHostAddresses(strHostName);
                IPAddress[] addr = Dns.GetHostAddresses(Dns.GetHostName());

                foreach (IPAddress ip in hiptest)
                {
                    foreach (IPAddress ip2 in addr)
                    {
                        if (ip.Equals(ip2))
                        {
                            if (ip2.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                strTempAC = strTempAC + ip2.ToString() + "|";
                        }
                    }
                }
                return strTempAC;
            }
        }
        public bool SP_EXEC()
        {
            MySqlConnection conn = new MySqlConnection(connectionstring);
            MySqlCommand comm = new MySqlCommand();
            String strQuery = String.Empty;
            try
            {
                string[] strSerial = regi_value();
                if (strSerial[0] == "www.vendor-shop.example")
                {
                    Kill_sleep_process();
                    return true;
                }
                if (Registry_uuid != "")
                {
                    if (Count_User_Data(conn) > 0)
                    { //기존에 데이터가 있는것. 디테일만 추가하면 됨
                        Create_Detail(conn, strSerial, null);
                    }
                    else
                    {//기존에 데이터가 없는것. 뭘로 insert 해야할지 몰라서 신규로 생성해버림
                        Create_User_Data(conn, strSerial);
                    }
                }
                else
                {
                    //데이터와 디테일 모두 생성
                    Create_User_Data(conn, strSerial);
                }

                return true;
            }
            catch (Exception ee)
            {
                SelvaLin_Common.exception(ee.ToString());

                return false;
            }
            finally
            {
                if (conn.State != ConnectionState.Closed) conn.Close();
                Kill_sleep_process();
            }

        }

        /// <summary>
        /// 사용기간과 웹id가 만료되었는지 아니면 할인가능대상자에 해당하는지 체크합니다
        /// </summary>
        /// <returns></returns>
        public bool AlterCheck()
        {
            SYSCHECK ptcheck = new SYSCHECK();
            string[] strSerial = ptcheck.regi_value();

            MySqlConnection conn = new MySqlConnection(connectionstring);
            MySqlCommand comm = new MySqlCommand();
            int count = 0;
            try
            {
                if (conn.State != ConnectionState.Open) conn.Open();
                comm.Connection = conn;

                comm.Parameters.AddWithValue("@serial_key", strSerial[0]);
                comm.CommandText = string.Format(@"SELECT count(*) AS counter from `easy_current_data`.`{0}`  where
                    serial_count in(
                            select SERIAL_COUNT from (
                        SELECT SERIAL_COUNT, substr(SERIAL_COUNT,1, 6) as s_c , count(*) AS counter,
 
                         (case 

                         when  substr(SERIAL_COUNT, 1, 7) = 'IBS210-'
 
                          or substr(SERIAL_COUNT, 1, 7) = 'IBSC1D-'
 
                          or substr(SERIAL_COUNT, 1, 7) = 'BZPB1N-'
 
                          or substr(SERIAL_COUNT, 1, 7) = 'BZPB1S-'
 
                          or substr(SERIAL_COUNT, 1, 7) = 'IBSL10-'
 
                          or substr(SERIAL_COUNT, 1, 7) = 'BZPB1L-'
 
                          then '1'
 
                         when substr(SERIAL_COUNT, 1, 7) = 'IBN230-'
 
                          or substr(SERIAL_COUNT, 1, 7) = 'IBNC3D-'
 
                          or substr(SERIAL_COUNT, 1, 7) = 'BZPN3N-'
 
                          or substr(SERIAL_COUNT, 1, 7) = 'BZPN3S-'
 
                          then '3'
 
                         when substr(SERIAL_COUNT, 1, 7) = 'IBN250-'
 
                          or substr(SERIAL_COUNT, 1, 7) = 'IBNC5D-'
 
                          or substr(SERIAL_COUNT, 1, 7) = 'BZPN5N-'
 
                          or substr(SERIAL_COUNT, 1, 7) = 'BZPN5S-'
 
                          then '5'
						else '0' END) as u_c

                        FROM `easy_current_data`.`{0}` 
								
						group by SERIAL_COUNT
						) as counterd

                        where

                           counter > u_c
					) AND serial_key=@serial_key", strShowTableName);

                count = Convert.ToInt32(comm.ExecuteScalar());

                if (count == 2)
                {
                    if (strSerial[1].Contains("IBS210-") || strSerial[1].Contains("IBSC1D-") || strSerial[1].Contains("BZPB1N-") || strSerial[1].Contains("BZPB1S-")) //무료체험판
                    {
                        comm.CommandText = string.Format("select web_id FROM `easy_current_data`.`{0}` where serial_key=@serial_key ORDER BY web_id desc", strShowTableName);
                        string webid = comm.ExecuteScalar() as string;

                        if (webid != null && webid != "")
                        {
                            comm.Parameters.AddWithValue("@web_id", webid);
                            comm.CommandText = "select count(*) from `easypanme`.`g5_member` where now() >= mb_4 and now() <= DATE_ADD(mb_4, INTERVAL mb_3 DAY) AND mb_id=@web_id";
                            
                            if (comm.ExecuteScalar().ToString() == "1")
                            {
                                return false;
                            }
                            
                        }
                        else
                            isShowWebId = true;

                    }
                }

            }
            catch (Exception ee)
            {
                SelvaLin_Common.exception(ee.ToString());
            }
            finally
            {
                if (conn.State != ConnectionState.Closed) conn.Close();

                Kill_sleep_process();
            }

            if (count == 0)
            {
                return false;
            }
            else
            {

                return true;
            }


        }

        /// <summary>
        /// 무료체험판 고객 웹id 수집
        /// </summary>
        public void collect_webid_update(string strWebid)
        {
            SYSCHECK ptcheck = new SYSCHECK();
            string[] strSerial = ptcheck.regi_value();

            MySqlConnection conn = new MySqlConnection(connectionstring);
            MySqlCommand comm = new MySqlCommand();
            try
            {
                if (conn.State != ConnectionState.Open) conn.Open();
                comm.Connection = conn;

                comm.Parameters.AddWithValue("@web_id", strWebid);
                comm.Parameters.AddWithValue("@key_uuid", Registry_uuid);
                comm.CommandText = @"update `easy_current_data`.`userlist_all` set web_id=@web_id where 
                                                    KEY_UUID=@key_uuid";
                comm.ExecuteNonQuery();

            }
            catch (Exception ee)
            {
                SelvaLin_Common.exception(ee.ToString());
            }
            finally
            {
                if (conn.State != ConnectionState.Closed) conn.Close();

                Kill_sleep_process();
            }

        }
        // 데이터 전송.
        private bool Create_User_Data(MySqlConnection conn, string[] strSerial)
        {
            MySqlCommand comm = new MySqlCommand();
            MySqlParameter ret_val = new MySqlParameter();
            try
            {
                if (conn.State != ConnectionState.Open) conn.Open();
                comm.Connection = conn;

                comm.Parameters.AddWithValue("P_company_name", dt.Rows[0][0]);
                comm.Parameters.AddWithValue("P_president", dt.Rows[0][1]);
                comm.Parameters.AddWithValue("P_serial", dt.Rows[0][2].ToString().Replace("-", ""));
                comm.Parameters.AddWithValue("P_cate1", dt.Rows[0][3]);
                comm.Parameters.AddWithValue("P_cate2", dt.Rows[0][4]);
                comm.Parameters.AddWithValue("P_phone", dt.Rows[0][5]);
                comm.Parameters.AddWithValue("P_fax", dt.Rows[0][6]);
                comm.Parameters.AddWithValue("P_email", dt.Rows[0][7]);
                comm.Parameters.AddWithValue("P_zipcode", dt.Rows[0][8]);
                comm.Parameters.AddWithValue("P_address1", dt.Rows[0][9]);
                comm.Parameters.AddWithValue("P_address2", dt.Rows[0][10]);
                comm.Parameters.AddWithValue("P_web_id", dt.Rows[0][11]);
                comm.Parameters.AddWithValue("P_mac_address", MacAddress());
                comm.Parameters.AddWithValue("P_ip", UserIP);
                comm.Parameters.AddWithValue("P_computer_name", Environment.MachineName);
                comm.Parameters.AddWithValue("P_serial_key", strSerial[0]);
                comm.Parameters.AddWithValue("P_serial_count", strSerial[1]);
                comm.Parameters.AddWithValue("P_uuid", Registry_uuid);

                ret_val.Direction = ParameterDirection.Output;
                ret_val.DbType = DbType.String;
                ret_val.ParameterName = "RET_VAL";
                comm.Parameters.Add(ret_val);
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "SP_USER_DATA_CREATE3";
                comm.CommandTimeout = 300;
                int iReturnVal = comm.ExecuteNonQuery();

                if (ret_val.Value.ToString().IndexOf("오류") > 0)
                {
                }
                else if (ret_val.Value.ToString().IndexOf("이미") > 0)
                {
                }
                else
                {
                    Registry_uuid = ret_val.Value.ToString();
                    Create_Detail(conn, strSerial, ret_val.Value.ToString());
                }





                return true;
            }
            catch (Exception e)
            {
                SelvaLin_Common.exception(e.ToString());
                return false;
            }
            finally
            {
                if (conn.State != ConnectionState.Closed) conn.Close();
            }

        }

        private bool Create_Detail(MySqlConnection conn, string[] strSerial, string uuid = null)
        {
            MySqlCommand comm = new MySqlCommand();
            MySqlParameter ret_val = new MySqlParameter();
            try
            {
                if (conn.State != ConnectionState.Open) conn.Open();
                comm.Connection = conn;

                comm.Parameters.AddWithValue("P_SERIAL_KEY", strSerial[0]);
                comm.Parameters.AddWithValue("P_SERIAL_COUNT", strSerial[1]);
                if (string.IsNullOrEmpty(uuid))
                    comm.Parameters.AddWithValue("P_KEY_UUID", Registry_uuid);
                else
                    comm.Parameters.AddWithValue("P_KEY_UUID", uuid);

                comm.Parameters.AddWithValue("P_MAC_ADDRESS", MacAddress());
                comm.Parameters.AddWithValue("P_IP", UserIP);
                comm.Parameters.AddWithValue("P_ETC1", "");

                comm.Parameters.AddWithValue("P_ETC2", new SYSCHECK().GetFrameWorkInformation());
                ret_val.Direction = ParameterDirection.Output;
                ret_val.DbType = DbType.String;
                ret_val.ParameterName = "RET_VAL";
                comm.Parameters.Add(ret_val);
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "SP_USER_DATA_DETAIL_CREATE";
                comm.CommandTimeout = 300;
                int iReturnVal = comm.ExecuteNonQuery();
                string v = ret_val.Value.ToString();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
            finally
            {
                if (conn.State != ConnectionState.Closed) conn.Close();
            }

        }
        //UUID로 등록된 사용자 데이터 수를 조회합니다
        private int Count_User_Data(MySqlConnection conn)
        {
            MySqlCommand comm = new MySqlCommand();
            MySqlParameter ret_val = new MySqlParameter();
            try
            {
                if (conn.State != ConnectionState.Open) conn.Open();
                comm.Connection = conn;

                comm.Parameters.AddWithValue("P_KEY_UUID", Registry_uuid);

                ret_val.Direction = ParameterDirection.Output;
                ret_val.DbType = DbType.String;
                ret_val.ParameterName = "RET_VAL";
                comm.Parameters.Add(ret_val);
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "SP_USER_DATA_COUNT";
                comm.CommandTimeout = 300;

                int iReturnVal = comm.ExecuteNonQuery();
                string v = ret_val.Value.ToString();

                return Convert.ToInt32(v);

                
            }
            catch (Exception e)
            {
                return 0;
            }

        }
        //맥어드레스
        public string MacAddress()
        {
            StringBuilder sb = new StringBuilder();
            string RealMac = string.Empty;

            
            {
                try
                {
                   
                    foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                    {
                        string mac = nic.GetPhysicalAddress().ToString();
                        char[] m = mac.ToCharArray();
                        sb = new StringBuilder();
                        for (int i = 0; i < m.Length; i++)
                        {
                            int j = i + 1;
                            if (sb.Length > 0 && j % 2 != 0) sb.Append("-");
                            sb.Append(m[i].ToString());
                        }

                        try
                        {
                            
                            if (nic.GetIPProperties().GetIPv4Properties().UsesWins)
                                RealMac = RealMac + sb.ToString() + "|";
                            
                        }
                        catch {
                        }
                    }
                    return RealMac;
                }
                catch (Exception e)
                {
                    SelvaLin_Common.exception(e.ToString());
                    return "";
                }
            }
        }



        public void DemoNaverReg(string strCompanyName, string strUserName, string strEmail, string strPhone)
        {
            MySqlConnection conn = new MySqlConnection(connectionstring);
            MySqlCommand comm = new MySqlCommand();
            try
            {
                conn.Open();
                comm.Connection = conn;
                comm.Parameters.Clear();
                comm.Parameters.AddWithValue("@company", strCompanyName);
                comm.Parameters.AddWithValue("@username", strUserName);
                comm.Parameters.AddWithValue("@email", strEmail);
                comm.Parameters.AddWithValue("@phone", strPhone);

                comm.CommandText = string.Format(@"INSERT INTO easypanme.g5_write_demo_reg
                                                            (wr_option, wr_subject, wr_content, wr_name, wr_email, wr_datetime, wr_last, wr_1, wr_2, wr_3)
                                                        VALUES
                                                            ('secret',@company, '무료체험판 다운로드 정보입력',@username,@email,now(),now(),'기타','네이버자료실',@phone);");

                comm.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                SelvaLin_Common.exception(ee.ToString());
            }
            if (conn.State != ConnectionState.Closed) conn.Close();

        }


    }
}
