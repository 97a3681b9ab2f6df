/*
 * Sends JSON requests to a REST service with HttpWebRequest and turns the replies into objects.
 * Both callers use the RequestMethod name as the HTTP method and write the serialized JObject as a
 * body only for POST. They then pass the response to ProcessResponse, which reports the status and
 * reads the whole body as a string. A 400 reply is caught and read like a success, so its error
 * body reaches the caller. CallAPI prefixes strAPIURL to a relative path and deserializes into
 * ApiReturnData<T>, while CallAPItoJSON takes a full URL, adds a bearer token and returns a parsed
 * JObject.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Management;
using System.Net;
using System.Windows.Forms;
using selvalin;
using NetFwTypeLib;
using System.IO;

namespace selvalin
{
    public class ApiService
    {
        /// <summary>
        /// Read from the ApiUrl app setting, with the fallback literal used only when the key is
        /// absent. CallAPI appends its path with no separator, so a path such as "/orders" needs
        /// its own leading slash.
        /// </summary>
        public string strAPIURL = System.Configuration.ConfigurationManager.AppSettings["ApiUrl"] ?? "http://api.sales-service.example/service";
        /// <summary>
        /// Each member name is sent as the HTTP method through ToString(), so names must match the
        /// verb text exactly.
        /// </summary>
        public enum RequestMethod
        {
            GET,
            POST
        }
        /// <summary>
        /// API 결과 처리
        /// </summary>
        /// <param name="response"></param>
        /// <param name="status"></param>
        /// <param name="result"></param>
        private void ProcessResponse(ref HttpWebResponse response, out HttpStatusCode status, out string result)
        {
            // The status is taken before the body is read, so it is set even when reading fails
            // and result comes back null.
            status = response.StatusCode;
            try 
	        {
                using (var responseStream = response.GetResponseStream())
                using (var sr = new StreamReader(responseStream))
                {
                    result = sr.ReadToEnd();
                }
	        }
	        catch (Exception ex)
	        {
                result = null; 
                MessageBox.Show("API 호출결과 Stream Reader 에러" + ex.ToString());
	        }       
        }

        /// <summary>
        /// 인증없이(Token)
        /// API 호출 (로그인) Return JObject
        /// </summary>
        /// <param name="strUrl"></param>
        /// <param name="requestMethod"></param>
        /// <param name="objData"></param>
        /// <returns></returns>
        private JToken CallAPItoJSON(string strUrl, RequestMethod requestMethod, JObject objData)
        {
            string result = string.Empty;
            HttpStatusCode status = HttpStatusCode.NotFound;
            
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
            request.Method = requestMethod.ToString();
            request.ContentType = "application/json";

            // The token is read from the static field at call time and is sent on GET as well as
            // POST.
            request.Headers.Add("Authorization", "Bearer " + CallApiService.strUserToken);
            string json = "";
            try
            {
                // GET sends no body and ignores objData; for POST the using block closes the
                // request stream before GetResponse is called.
                if (requestMethod == RequestMethod.POST)
                {
                    json = JsonConvert.SerializeObject(objData);
                    using (var sw = new StreamWriter(request.GetRequestStream()))
                    {
                        sw.Write(json);
                    }
                }

                // HttpWebRequest throws WebException for error statuses, so 4xx and 5xx replies
                // arrive in the catch below rather than here.
                HttpWebResponse resp = (HttpWebResponse)request.GetResponse();
                ProcessResponse(ref resp, out status, out result);
                resp.Close();
            }
            catch (WebException ex)
            {
                HttpWebResponse resp = (HttpWebResponse) ex.Response;
                if (resp != null)
                {
                    // Only a 400 body is read; any other error status leaves result empty, so the
                    // method returns null.
                    if (resp.StatusCode == HttpStatusCode.BadRequest)
                        ProcessResponse(ref resp, out status, out result);
                    resp.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            if (string.IsNullOrEmpty(result))
                return null;

            JObject jObj = JObject.Parse(result);
            
            // OK and BadRequest both return the parsed object, so only its content tells them
            // apart; any other status, such as 201, returns null.
            switch (status)
            {
                case HttpStatusCode.OK:
                    return jObj;
                case HttpStatusCode.BadRequest:
                    return jObj;
                default:
                    return null;
            }
        }

        /// <summary>
        /// API 호출
        /// </summary>
        /// <param name="strUrl"></param>
        /// <param name="requestMethod"></param>
        /// <param name="objData"></param>
        /// <returns></returns>
        public ApiReturnData<T> CallAPI<T>(string strUrl, RequestMethod requestMethod, JObject objData = null)
        {
            string result = string.Empty;
            HttpStatusCode status = HttpStatusCode.NotFound;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strAPIURL + strUrl);
            request.Method = requestMethod.ToString();
            request.ContentType = "application/json";

            string json = "";

            try
            {
                if (requestMethod == RequestMethod.POST)
                {
                    json = JsonConvert.SerializeObject(objData);
                    using (var sw = new StreamWriter(request.GetRequestStream()))
                    {
                        sw.Write(json);
                    }
                }

                HttpWebResponse resp = (HttpWebResponse)request.GetResponse();
                ProcessResponse(ref resp, out status, out result);
                resp.Close();

            }
            catch (WebException ex)
            {
                HttpWebResponse resp = (HttpWebResponse)ex.Response;
                // A WebException without a response means no HTTP reply arrived. Instead of null,
                // the caller gets a placeholder with Status "400", the current local time,
                // ResponseTimeMs "0" and default Data.
                if (resp == null)
                {
                    MessageBox.Show("인터넷이 오프라인 & 응답이 없음");
                    ApiReturnData<T> a=new ApiReturnData<T>();
                    a.Status = "400";
                    a.Timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    a.ResponseTimeMs = "0";
                    a.Data = default(T);
                    return a;
                }
                // Reading the 400 body lets the deserialized ApiReturnData carry the server's
                // error fields.
                if (resp.StatusCode == HttpStatusCode.BadRequest)
                {
                    ProcessResponse(ref resp, out status, out result);
                }
                resp.Close();
            }
            catch(Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
          // Null comes back for an unread body or an error status other than 400; the no-response
          // case above returns the placeholder instead.
          if (string.IsNullOrEmpty(result))
                return null;

            // The HTTP status is not consulted here: a 200 body and a 400 body are deserialized
            // the same way.
            var returnData = JsonConvert.DeserializeObject<ApiReturnData<T>>(result);
            return returnData;
        }

    }
}
