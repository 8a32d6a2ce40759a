/*
 * Fetches a web page into a string and runs a regular expression over that string; lotoWeb
 * inherits both helpers to read lottery result pages.
 */
using System.Text;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;

namespace LOTO_WinChecker
{
    class htmlRequest
    {
        public htmlRequest() { }
        /// <summary>
        /// Returns false with htmlSrc left empty if creating the request or getting the response
        /// throws; otherwise reads the whole body in the given encoding and returns true.
        /// </summary>
        public bool getHtmlSource(string url, Encoding enc, out string htmlSrc)
        {
            //HTTP要求
            HttpWebRequest req;
            //HTTP応答
            HttpWebResponse res = null ;
            htmlSrc = "";
            try
            {
                req = WebRequest.Create(url) as HttpWebRequest;
                res = req.GetResponse() as HttpWebResponse;
            }
            catch
            {
                return false;
            }
            //指定の文字コードで応答を読み込む
            using (StreamReader sr = new StreamReader(res.GetResponseStream(), enc))
            {
                htmlSrc = sr.ReadToEnd();
            }
            return true;
        }
        public void getMatchSrc(string htmlSrc, string searchStr, out MatchCollection mc)
        {
            //マッチした文字列を抽出する
            mc = Regex.Matches(htmlSrc, searchStr);
        }
    }
}
