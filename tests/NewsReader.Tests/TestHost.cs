using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using NewsHost;
using ZenleVan;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NewsReader.Tests
{
    /// <summary>
    /// Runs every test's window work on one long-lived UI thread, as a desktop program does.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> s_queue = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action action in s_queue.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                s_queue.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>Pumps the message loop until the condition holds; fails after the timeout.</summary>
        public static void Pump(Func<bool> condition, int iTimeoutMs = 8000)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(iTimeoutMs);
            while (!condition())
            {
                Assert.True(DateTime.Now < dtEnd, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps the message loop for a while, so that posted work runs.</summary>
        public static void Settle(int iMs = 300)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(iMs);
            while (DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Reads a private field, as a user would see the control it holds.</summary>
        public static T Field<T>(object obj, string strName)
        {
            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(obj);
                }
            }
            throw new MissingFieldException(obj.GetType().Name, strName);
        }

        /// <summary>Calls a private method, as the event it handles would.</summary>
        public static object Call(object obj, string strName, params object[] args)
        {
            return obj.GetType().GetMethod(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }
    }

    /// <summary>
    /// The example host started as the program starts it, on copies of the stand-in data in a
    /// folder of its own, with the tools it invokes and the message boxes it shows recorded.
    /// </summary>
    public sealed class TestHost : IDisposable
    {
        public readonly string Folder;
        public readonly string DataFolder;
        public readonly string StoreFolder;
        public NewsHostForm Host;
        public readonly List<KeyValuePair<string, Dictionary<string, string>>> Tools = new List<KeyValuePair<string, Dictionary<string, string>>>();
        public readonly List<string> Messages = new List<string>();
        private readonly System.Windows.Forms.Timer m_tmrMessages = new System.Windows.Forms.Timer();

        public static readonly Dictionary<string, string> DefaultApplicationItems = new Dictionary<string, string>
        {
            { "STREAMING_NEWS/STREAMING_MAX_TABS", "10" },
            { "STREAMING_NEWS/ENABLE_STREAMING_QUOTES", "TRUE" },
        };

        public static readonly Dictionary<string, string> DefaultUserInformation = new Dictionary<string, string>
        {
            { "SNAP_NASDAQ_LEVEL2", "True" }, { "STREAMING_NASDAQ_LEVEL2", "True" }, { "TIME_AND_SALES", "True" },
            { "DT_OPTED_IN", "True" }, { "DT_ENABLED", "True" },
        };

        /// <summary>Makes the folders; Start shows the host on them.</summary>
        public TestHost(string strStoreFolder = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), "newsreader-tests", Guid.NewGuid().ToString("N"));
            DataFolder = Path.Combine(Folder, "Data");
            StoreFolder = strStoreFolder ?? Path.Combine(Folder, "Store");
            Directory.CreateDirectory(DataFolder);
            Directory.CreateDirectory(StoreFolder);
            foreach (string strFile in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data")))
            {
                File.Copy(strFile, Path.Combine(DataFolder, Path.GetFileName(strFile)));
            }
        }

        /// <summary>
        /// Starts the host as the program does and waits until the first tab has its headlines.
        /// Runs on the UI thread.
        /// </summary>
        public TestHost Start(Dictionary<string, string> dictApplicationItems = null, Dictionary<string, string> dictUserInformation = null)
        {
            Host = new NewsHostForm(DataFolder, StoreFolder, dictApplicationItems ?? DefaultApplicationItems, dictUserInformation ?? DefaultUserInformation, 0);
            Host.ActivateToolService.ToolInvoked += (strTool, sOption, objDict, bFlag) =>
                Tools.Add(new KeyValuePair<string, Dictionary<string, string>>(strTool, objDict.Keys.ToDictionary(k => k, k => objDict[k])));
            m_tmrMessages.Interval = 50;
            m_tmrMessages.Tick += delegate { CloseMessageBoxes(); };
            m_tmrMessages.Start();
            Host.Show();
            Ui.Pump(() => Tabs.Tabs.Count > 0 && Grid.Rows.Count > 0);
            Ui.Settle();
            return this;
        }

        public PxDotNetNewsReader Reader
        {
            get { return Host.NewsReader; }
        }

        public UltraTabControl Tabs
        {
            get { return Ui.Field<UltraTabControl>(Reader, "utabctrlProfile"); }
        }

        /// <summary>The headline page of the selected tab.</summary>
        public PxDotNetNewsHeadlines Page
        {
            get { return (PxDotNetNewsHeadlines)Tabs.SelectedTab.TabPage.Controls[Tabs.SelectedTab.Key]; }
        }

        public UltraGrid Grid
        {
            get { return Page.GetHeadlineGrid(); }
        }

        /// <summary>The headlines of the selected tab as a user sees them, top to bottom.</summary>
        public List<string> Headlines
        {
            get
            {
                List<string> lstHeadlines = new List<string>();
                for (int i = 0; i < Grid.Rows.Count; i++)
                {
                    lstHeadlines.Add(Grid.Rows[i].Cells["Headline"].Value.ToString());
                }
                return lstHeadlines;
            }
        }

        /// <summary>
        /// Sends a mouse event (OnMouseDown, OnMouseUp, OnMouseClick, OnMouseDoubleClick) to the
        /// middle of a cell of the selected tab's grid, as the user's mouse would.
        /// </summary>
        public void Mouse(string strMethod, int iRow, string strColumn, MouseButtons button = MouseButtons.Left)
        {
            DataGridView view = Ui.Field<DataGridView>(Grid, "view");
            System.Drawing.Rectangle rc = view.GetCellDisplayRectangle(view.Columns[strColumn].Index, iRow, false);
            MouseEventArgs e = new MouseEventArgs(button, strMethod == "OnMouseDoubleClick" ? 2 : 1, rc.X + rc.Width / 2, rc.Y + rc.Height / 2, 0);
            typeof(Control).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { e });
        }

        /// <summary>The texts of the top nodes of one of the reader's trees.</summary>
        public string[] TopNodes(string strTree)
        {
            return Ui.Field<Infragistics.Win.UltraWinTree.UltraTree>(Reader, strTree).Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>The floating quote window of the news reader.</summary>
        public StreamingNewsFQW.FloatingQuoteWindow Fqw
        {
            get { return Ui.Field<StreamingNewsFQW.FloatingQuoteWindow>(Reader, "objFQW"); }
        }

        /// <summary>Closes every message box, keeping its caption and text.</summary>
        private void CloseMessageBoxes()
        {
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToList())
            {
                if (frm.GetType().Name.Contains("MessageBox"))
                {
                    FieldInfo field = frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(frm.Text + ": " + (field == null ? "" : field.GetValue(frm)));
                    frm.Close();
                }
            }
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                m_tmrMessages.Stop();
                if (Host != null && !Host.IsDisposed)
                {
                    Host.Close();
                    Host.Dispose();
                }
                Ui.Settle(50);
            });
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
