/*
 * Starts a cloudServer.Server over a folder of fixture files before each test and stops it after,
 * so netDo's login, update check and download run over real HTTP. users.txt holds one account line
 * and head.png its 3×2 head picture. The update folder holds update.txt and the single file that
 * the update lists. The server is bound to the scheme, host and port of netInfos.getLogin, so
 * netDo reaches it with no change of address.
 */
using System;
using System.IO;
using System.Windows.Forms;
using velnevo.net;
using Xunit;

namespace tests
{
    /// <summary>
    /// netDo against the cloud server's stand-in, started on the address that the program's app.config names.
    /// </summary>
    public class NetTests : IDisposable
    {
        readonly cloudServer.Server server;
        /// <summary>
        /// Folder that the server serves from; the constructor writes every fixture into it.
        /// </summary>
        readonly string data = Ui.temp();

        public NetTests()
        {
            // The fields are read back by the login test in this order: name, password, id, true
            // name, head picture file and vip level.
            File.WriteAllText(Path.Combine(data, "users.txt"), "demo pw123 1001 张三 head.png 1\n");
            new System.Drawing.Bitmap(3, 2).Save(Path.Combine(data, "head.png"), System.Drawing.Imaging.ImageFormat.Png);
            Directory.CreateDirectory(Path.Combine(data, "update"));
            // checkUpdate reads these lines back as version, detail and time.
            File.WriteAllText(Path.Combine(data, "update", "update.txt"), "1.0.1\n修正\n2026-12-13\n");
            File.WriteAllText(Path.Combine(data, "update", "新文件.txt"), "0123456789");
            Uri login = new Uri(netInfos.getLogin);
            // GetLeftPart(Authority) keeps only scheme, host and port, so the server is rooted at
            // the login URL's site root.
            server = new cloudServer.Server(login.GetLeftPart(UriPartial.Authority) + "/", data);
            server.Start();
        }

        public void Dispose()
        {
            // xUnit builds a new instance for each test, so stopping here frees the address for
            // the next test's server.
            server.Stop();
        }

        [Fact]
        public void login_fills_the_user_and_fetches_the_head_picture()
        {
            netDo.login("demo", "pw123");
            Assert.True(user.isLogin);
            Assert.Equal("1001", user.id);
            Assert.Equal("demo", user.name);
            Assert.Equal("张三", user.trueName);
            Assert.Equal(1, user.vip);
            Assert.Equal(new System.Drawing.Size(3, 2), user.headPic.Size);
            // A wrong password must clear the logged-in state that the first call left.
            netDo.login("demo", "wrong");
            Assert.False(user.isLogin);
        }

        [Fact]
        public void checkUpdate_lists_the_update_and_DownloadFile_fetches_it()
        {
            Assert.True(netDo.checkUpdate());
            Assert.Equal("1.0.1", updateInfo.verson);
            Assert.Equal("修正", updateInfo.detail);
            Assert.Equal("2026-12-13", updateInfo.time);
            updateInfo.file f = (updateInfo.file)Assert.Single(updateInfo.files);
            Assert.Equal("新文件.txt", f.name);

            string target = Path.Combine(Ui.temp(), f.name);
            ProgressBar bar = new ProgressBar();
            netDo.DownloadFile(f.address, target, bar);
            Assert.Equal("0123456789", File.ReadAllText(target));
            // Maximum comes from the 10-byte length the server reports, and Value reaches it when
            // the copy ends.
            Assert.Equal(10, bar.Maximum);
            Assert.Equal(10, bar.Value);

            // A server that sends no length (chunked): the file comes without the bar's progress.
            System.Net.HttpListener chunked = new System.Net.HttpListener();
            chunked.Prefixes.Add("http://127.0.0.1:8766/");
            chunked.Start();
            // The listener answers only the first request, sending two bytes chunked, so no
            // Content-Length reaches DownloadFile.
            chunked.BeginGetContext(r =>
            {
                System.Net.HttpListenerResponse response = chunked.EndGetContext(r).Response;
                response.SendChunked = true;
                response.OutputStream.Write(new byte[] { 65, 66 }, 0, 2);
                response.Close();
            }, null);
            // finally closes the listener even when the download throws, which releases the port.
            try { netDo.DownloadFile("http://127.0.0.1:8766/f", target, bar); }
            finally { chunked.Close(); }
            Assert.Equal("AB", File.ReadAllText(target));
        }
    }
}
