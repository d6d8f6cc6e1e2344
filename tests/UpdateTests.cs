using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace ColorUtil.Tests
{
    [TestFixture]
    public class UpdateTests : TestBase
    {
        private const string server = "http://127.0.0.1:18766/";
        private HttpListener listener;

        // 本机上的升级文件: ok.xml 新版本，broken.xml 无效文件
        [TestFixtureSetUp]
        public void startServer()
        {
            listener = new HttpListener();
            listener.Prefixes.Add(server);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // Closing the listener in stopServer makes GetContext throw, which ends this
                    // thread; IsBackground keeps it from holding the process open.
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; }
                    // Every path other than /ok.xml, broken.xml included, gets a body that is not
                    // an update file.
                    string body = context.Request.Url.AbsolutePath == "/ok.xml"
                        ? "<update><version> 9.9 </version><url>http://127.0.0.1/get</url><notes>说明</notes></update>"
                        : "<html>not an update file";
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        [TestFixtureTearDown]
        public void stopServer()
        {
            listener.Close();
        }

        [Test]
        public void updateInfoIsReadFromTheServer()
        {
            UpdateInfo info = UpdateUtil.GetUpdateInfo(server + "ok.xml");
            // The spaces around the served version are expected to survive reading.
            Assert.AreEqual(" 9.9 ", info.version);
            Assert.AreEqual("http://127.0.0.1/get", info.url);
            Assert.AreEqual("说明", info.notes);
            Assert.IsNull(UpdateUtil.GetUpdateInfo(server + "broken.xml").version);
            // Nothing listens on port 18767, so this is the no-server case.
            Assert.IsNull(UpdateUtil.GetUpdateInfo("http://127.0.0.1:18767/ok.xml"));
            Assert.IsNull(UpdateUtil.GetUpdateInfo(null));
        }

        private UpdateForm waitForUpdateForm(int ms)
        {
            waitFor(() => Application.OpenForms.OfType<UpdateForm>().Any(f => f.Visible), ms);
            return Application.OpenForms.OfType<UpdateForm>().FirstOrDefault(f => f.Visible);
        }

        [Test]
        public void anIgnoredVersionIsOfferedOnlyByHand()
        {
            form1 = startForm1();
            ConfigInfo.xmlUpdateUrl = server + "ok.xml";
            ConfigInfo.ignoreVersion = "9.9";
            form1.checkUpdate(true);
            // Absence can only be shown by waiting out the full 1500 ms.
            Assert.IsNull(waitForUpdateForm(1500));
            form1.checkUpdate(false);
            UpdateForm updateForm = waitForUpdateForm(3000);
            Assert.IsNotNull(updateForm);
            updateForm.Invoke(new MethodInvoker(() => updateForm.Close()));
        }

        [Test]
        public void checkingByHandReportsTheSameVersionABrokenFileAndNoServer()
        {
            form1 = startForm1();
            ConfigInfo.version = "9.9";
            string[,] cases = { { server + "ok.xml", "系统提示(9.9)" }, { server + "broken.xml", "服务器错误" }, { "http://127.0.0.1:18767/update.xml", "检测更新" } };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                // Reset each round so waitFor waits for this case's box, not the last one.
                string title = null;
                // Registered before checkUpdate so the box is caught and closed before the next
                // case.
                whenShown<Form>(box => { title = box.Text; box.Close(); });
                ConfigInfo.xmlUpdateUrl = cases[i, 0];
                form1.checkUpdate(false);
                waitFor(() => title != null, 5000);
                Assert.AreEqual(cases[i, 1], title);
            }
        }
    }
}
