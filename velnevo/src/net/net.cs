/*
 * Talks to a web server over HTTP for a desktop app. login posts credentials and fills the members
 * of user from a reply split into lines, then fetches the avatar through getNetBitmap. checkUpdate
 * posts an empty form and parses a bracket-delimited reply into the static updateInfo fields.
 * DownloadFile streams a URL to disk while moving a ProgressBar. Server addresses are read from
 * netInfos.
 */
using System;
using System.Collections;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using familyTree;
using addressDB;



namespace velnevo.net
{
    #region net应用程序
    public  static class netDo
    {
        /// <summary>
        /// 执行用户登录请求。
        /// </summary>
        /// <param name="u">用户名</param>
        /// <param name="p">密码</param>
        public static void login(string u, string p)
        {
            WebClient request = new WebClient();
            try
            {
                NameValueCollection pName = new NameValueCollection();
                // Both values are trimmed before sending, so a null u or p throws here and the
                // exception reaches the caller.
                pName.Add("u", u.Trim());
                pName.Add("p", p.Trim());
                byte[] buffer = request.UploadValues(netInfos.getLogin, "POST", pName);
                string srd = Encoding.UTF8.GetString(buffer);
                // The reply is expected to hold "true", then id, name, true name, head image URL
                // and an integer vip level, one per line. Fewer than six lines, or a non-numeric
                // vip value, throws out of login.
                string[] ss = srd.Split('\n');
                if (ss[0] == "true")
                {
                    user.isLogin = true;
                    user.id = ss[1];
                    user.name = ss[2];
                    user.trueName = ss[3];
                    user.head = ss[4];
                    user.vip = int.Parse(ss[5]);
                    // getNetBitmap returns null on any failure, so headPic can be null while
                    // isLogin is true.
                    user.headPic = getNetBitmap(user.head);
                }
                else
                {
                    // Any first line other than exactly "true" counts as a failed login, including
                    // "true\r" when lines end in CRLF.
                    user.isLogin = false;
                }
            }
            catch (Exception)
            {
                // The rethrow keeps the stack trace, and finally still disposes the client.
                throw;
            }
            finally
            {
                request.Dispose();
            }
        }

        /// <summary>
        /// 检查程序更新。
        /// </summary>
        /// <returns></returns>
        public static bool checkUpdate()
        {
            WebClient request = new WebClient();
            // Stays true unless something throws, so a reply with no known keys still reports
            // success and keeps the old values.
            bool ret = true;
            try
            {
                NameValueCollection pName = new NameValueCollection();
                byte[] buffer = request.UploadValues(netInfos.getDownLoad, "POST", pName);
                string srd = Encoding.UTF8.GetString(buffer);
                // Example: "[verson]1.2[files]{a.dll}x{b.dll}y" splits into "", "verson]1.2" and
                // "files]{a.dll}x{b.dll}y". The empty piece matches no key, verson becomes "1.2",
                // and the file list gets a.dll at x and b.dll at y.
                string[] ss = srd.Split('[');
                foreach (string s in ss)
                {
                    string[] sss = s.Split(']');
                    // A known key with no ']' after it has no sss[1] and throws, which makes
                    // checkUpdate return false. Fields set before that point keep their new
                    // values.
                    if (sss[0] == "verson") { updateInfo.verson = sss[1]; };
                    if (sss[0] == "detail") { updateInfo.detail = sss[1]; };
                    if (sss[0] == "time") { updateInfo.time = sss[1]; };
                    if (sss[0] == "files")
                    {
                        string[] files = sss[1].Split('{');
                        // The list is cleared only when a files key arrives, so a reply without
                        // one leaves the previous list in place.
                        updateInfo.files.Clear();
                        foreach (string f in files)
                        {
                            if (f != "")
                            {
                                string[] fs = f.Split('}');
                                // file is a struct, so Add boxes a separate copy into the
                                // ArrayList.
                                updateInfo.file d;
                                d.name = fs[0];
                                d.address = fs[1];
                                updateInfo.files.Add(d);
                            }
                        }
                    }
                }
            }
            catch
            {
                ret = false;
            }
            finally
            {
                request.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// 从网站下载文件。
        /// </summary>
        /// <param name="URL">文件网址。</param>
        /// <param name="filename">文件存放的路径。</param>
        /// <param name="prog">下载进度条。</param>
        public static void DownloadFile(string URL, string filename, ProgressBar prog)
        {
            try
            {
                System.Net.HttpWebRequest Myrq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(URL);
                System.Net.HttpWebResponse myrp = (System.Net.HttpWebResponse)Myrq.GetResponse();
                long totalBytes = myrp.ContentLength;
                // A length the server does not send (-1) shows no progress.
                if (totalBytes < 0)
                {
                    prog = null;
                }
                if (prog != null)
                {
                    prog.Maximum = (int)totalBytes;
                }
                using (System.IO.Stream st = myrp.GetResponseStream())
                using (System.IO.Stream so = new System.IO.FileStream(filename, System.IO.FileMode.Create))
                {
                    long totalDownloadedByte = 0;
                    byte[] by = new byte[1024];
                    // Reads 1024-byte chunks until Read returns 0 at the end of the stream.
                    int osize = st.Read(by, 0, by.Length);
                    while (osize > 0)
                    {
                        totalDownloadedByte = osize + totalDownloadedByte;
                        // DoEvents lets the form repaint the bar and handle input while this loop
                        // blocks the UI thread.
                        System.Windows.Forms.Application.DoEvents();
                        so.Write(by, 0, osize);
                        if (prog != null)
                        {
                            // The value is the running byte total, so the bar fills as the total
                            // approaches Maximum.
                            prog.Value = (int)totalDownloadedByte;
                        }
                        osize = st.Read(by, 0, by.Length);
                    }
                    so.Close();
                    st.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 从url获取图片。
        /// </summary>
        /// <param name="url">图片的url。</param>
        /// <returns>位图图像。</returns>
        public static Bitmap getNetBitmap(string url)
        {
            try
            {
                // Any failure, such as a bad URL, a network error or data that is not an image,
                // ends in the catch and yields null.
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(url);
                using (WebResponse response = httpReq.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (Image image = new Bitmap(stream))
                {
                    // A copy, which needs no open stream once the response is closed.
                    return new Bitmap(image);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 用浏览器打开网址。
        /// </summary>
        /// <param name="url">网址链接。</param>
        public static void openUrl(string url)
        {
            Process.Start(url);
        }

    }


    #endregion
}

#region 在线升级信息
/// <summary>
/// 服务器端更新信息。
/// </summary>
public static class updateInfo
{
    /// <summary>
    /// 有效文件结构。
    /// </summary>
    public struct file
    {
        /// <summary>
        /// name comes from the text before '}' and address from the text after it. Each checkUpdate
        /// run rebuilds these entries in the shared static list.
        /// </summary>
        public string name;
        public string address;
    }
    /// <summary>
    /// 版本号。
    /// </summary>
    public static string verson = "";
    /// <summary>
    /// 更新细节。
    /// </summary>
    public static string detail = "";
    /// <summary>
    /// 更新时间。
    /// </summary>
    public static string time = "";
    /// <summary>
    /// 更新文件列表。
    /// </summary>
    public static ArrayList files = new ArrayList();
}
#endregion
