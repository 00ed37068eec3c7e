/*
 * Tests Form1 by pressing its buttons and reading its controls. Polling timers answer the modal
 * windows: the ID picker, the save dialog and every message box, so a test never waits on a
 * person. Each test instance sets the device environment variables and gets its own temporary
 * folder, which is deleted afterwards. The expected intervals follow from the first period in
 * TUSBSCN4_PERIOD_US: 2500 µs appears as 0.0025000 s.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CN4App;
using Xunit;

// Drives Form1 as the program runs it, under Xvfb, with the device stand-in of stubs/.
public class Form1Tests : IDisposable
{
    Form1 form;
    /// <summary>
    /// Holds the text of the last message box the answering timer saw.
    /// </summary>
    string message;
    Timer messages;
    /// <summary>
    /// Each test instance gets a unique folder, so tests do not share log files.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "cn4app-" + Guid.NewGuid().ToString("N"));

    public Form1Tests()
    {
        // Environment variables apply to the whole process, so the constructor resets them for
        // every test, including after FullFifoIsMarked changes the period.
        Environment.SetEnvironmentVariable("TUSBSCN4_ID", "0");
        Environment.SetEnvironmentVariable("TUSBSCN4_PERIOD_US", "2500,10000,100000");
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        // Skips the close when Form1 has already disposed itself, as happens on a device error.
        if (form != null && !form.IsDisposed) { form.Close(); }
        messages.Dispose();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Runs the message loop until the condition holds or the time runs out, 5000 ms by default. A
    /// timeout does not fail here; the assert that follows reports it.
    /// </summary>
    static void Pump(Func<bool> until, int ms = 5000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (!until() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
    }

    // A timer of the test acts on the first shown form that act accepts, then stops.
    static Timer Answer(Func<Form, bool> act)
    {
        Timer t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            // Copies the list first, because answering a window can close it and change OpenForms
            // while it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (act(f)) { t.Dispose(); return; }
            }
        };
        t.Start();
        return t;
    }

    // Every message box is answered and its text kept, so none blocks a test.
    void Start(int id)
    {
        // Only the first Start creates this timer. Its handler always returns false, so it keeps
        // answering message boxes until Dispose.
        messages = messages ?? Answer(f =>
        {
            if (f.GetType().Name != "MessageBoxForm") { return false; }
            // The message box form keeps its text in a private field, which is read here by
            // reflection.
            message = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            f.AcceptButton.PerformClick();
            return false;
        });
        // This is registered before Form1 is created and shown, because the ID dialog then opens
        // modally and blocks until this timer answers it.
        Answer(f =>
        {
            IDSelectForm d = f as IDSelectForm;
            if (d == null) { return false; }
            d.IDSel.SelectedIndex = id;
            d.OKBtn.PerformClick();
            return true;
        });
        form = new Form1();
        form.Show();
    }

    // 保存ファイル指定, answered in the save dialog's own form.
    void ChooseFile()
    {
        string name = Path.Combine(dir, "run");
        Answer(f =>
        {
            // The save dialog is recognised by its editable combo box. IDSelectForm's combo box is
            // a DropDownList, so it never matches.
            ComboBox box = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (box == null) { return false; }
            box.Text = name;
            f.AcceptButton.PerformClick();
            return true;
        });
        form.FileNameBtn.PerformClick();
    }

    string[] LogLines(int count)
    {
        // Starts logging, waits for count entries, then stops logging so the file is closed before
        // it is read. Base name "run" with channel 1 and sequence 001 gives run_CH1_001.dat.
        form.LogBtn1.PerformClick();
        Pump(() => form.ListCnt1.Items.Count >= count);
        form.LogBtn1.PerformClick();
        return File.ReadAllLines(Path.Combine(dir, "run_CH1_001.dat"));
    }

    [Fact]
    public void StartOpensTheChosenDeviceWithDefaults()
    {
        Start(0);
        Assert.False(form.IsDisposed);
        Assert.Equal("Form1[ID = 0]", form.Text);
        Assert.Equal("100ns", form.TimerSel2.Text);
        Assert.Equal("1/1", form.DividerSel2.Text);
        Assert.True(form.EdgeUp2.Checked);
        Assert.True(form.LogModeHMS2.Checked);
        Assert.False(form.LogBtn2.Enabled);
    }

    [Fact]
    public void MonitorShowsTheIntervalAndStops()
    {
        Start(0);
        form.MonBtn1.PerformClick();
        Pump(() => form.LblCount1.Text != "0");
        Assert.Equal("0時間0分0.0025000秒", form.LblCount1.Text);
        Assert.EndsWith("%", form.LblFifolen1.Text);
        Assert.Equal("モニタ測定中", form.EtcMessage1.Text);
        Assert.False(form.TimerSel1.Enabled);

        form.MonBtn1.PerformClick();
        Assert.Equal("モニタ測定終了", form.EtcMessage1.Text);
        Assert.True(form.TimerSel1.Enabled);
    }

    [Fact]
    public void ChoosingTheSaveFileEnablesLogging()
    {
        Start(0);
        ChooseFile();
        Assert.True(form.LogBtn1.Enabled && form.LogBtn2.Enabled && form.LogBtn3.Enabled);
    }

    [Fact]
    public void LoggingWritesNumberedFiles()
    {
        Start(0);
        ChooseFile();
        string[] lines = LogLines(3);
        Assert.Equal("記録終了", form.EtcMessage1.Text);
        // The first line is skipped. The next three hold the settings and the fourth holds the
        // first interval.
        Assert.Equal(new[] { "基準タイマー = 100ns", "分周器 = 1/1", "入力エッジ = 立ち上がり", "0時間0分0.0025000秒" }, lines.Skip(1).Take(4));
        // One header line, three setting lines and at least three intervals make at least seven
        // lines.
        Assert.True(lines.Length >= 7);
        Assert.Equal("[00000]   0時間0分0.0025000秒", form.ListCnt1.Items[0]);

        // A second start and stop moves the sequence number on to 002.
        form.LogBtn1.PerformClick();
        form.LogBtn1.PerformClick();
        Assert.True(File.Exists(Path.Combine(dir, "run_CH1_002.dat")));
    }

    [Fact]
    public void ClosingWhileLoggingClosesFileAndDevice()
    {
        Start(0);
        ChooseFile();
        form.LogBtn1.PerformClick();
        Pump(() => form.ListCnt1.Items.Count >= 2);
        form.Close();
        // Index 4 holds the first interval and index 5 the second. The second is only there
        // because closing the form wrote it to the file.
        Assert.Equal("0時間0分0.0025000秒", File.ReadAllLines(Path.Combine(dir, "run_CH1_001.dat"))[5]);

        // Opening ID 0 again shows that the close released the device.
        Start(0);
        Assert.False(form.IsDisposed);
    }

    [Fact]
    public void DeviceErrorsShowTheirMessage()
    {
        // No device answers to ID 3, so Form1 shows the error and disposes itself.
        Start(3);
        Assert.Equal("デバイスがみつかりません", message);
        Assert.True(form.IsDisposed);

        MethodInfo errMessage = typeof(Form1).Assembly.GetType("Tusbs03cn4").GetMethod("GetErrMessage");
        // Code 10 has no message of its own, so it gets the generic text.
        Assert.Equal("不明なエラーです", errMessage.Invoke(null, new object[] { (short)10 }));
    }

    [Fact]
    public void TimeCharConvUnwrapsScalesAndFormats()
    {
        Start(0);
        decimal[] last = (decimal[])typeof(Form1).GetField("LastCount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        MethodInfo conv = typeof(Form1).GetMethod("TimeCharConv", BindingFlags.NonPublic | BindingFlags.Instance);
        Func<decimal, string> Conv = cnt => (string)conv.Invoke(form, new object[] { cnt, (short)0 });

        form.LogModeMS1.Checked = true;
        form.TimerSel1.SelectedIndex = 4;
        // Counter wrap-around: 4294967296 − 4294967000 + 200 = 496 counts. At index 4 one count is
        // 1 ms.
        last[0] = 4294967000;
        Assert.Equal("496.0000 ms", Conv(200));

        last[0] = 0;
        string[] scaled = { "1.2345 ms", "12.3450 ms", "123.4500 ms", "1234.5000 ms", "12345.0000 ms" };
        for (int i = 0; i < 5; i++)
        {
            // Index 0 is 100 ns per count, so 12345 counts is 1.2345 ms. Each later index
            // multiplies the step by ten.
            form.TimerSel1.SelectedIndex = i;
            Assert.Equal(scaled[i], Conv(12345));
        }

        form.LogModeHMS1.Checked = true;
        // The timer is still at index 4, so 3723500.5 ms is 3723.5005 s, which is 1 h 2 min 3.5005
        // s.
        Assert.Equal("1時間2分3.5005000秒", Conv(3723500.5m));
        form.LogModeS1.Checked = true;
        Assert.Equal("3723.5005000 s", Conv(3723500.5m));
        form.LogModeUS1.Checked = true;
        // 1.2345 counts at 1 ms each gives 1234.5 µs.
        Assert.Equal("1234.5 μs", Conv(1.2345m));
    }

    [Fact]
    public void DividerAndEdgeReachTheDevice()
    {
        Start(0);
        form.DividerSel1.SelectedIndex = 1;
        form.EdgeDown1.Checked = true;
        ChooseFile();
        string[] lines = LogLines(2);
        Assert.Equal("入力エッジ = 立下り", lines[3]);
        // The tenth falling edge comes at 9.5 periods, then every ten periods.
        Assert.Equal("[00000]   0時間0分0.0237500秒", form.ListCnt1.Items[0]);
        // The first edge comes at 9.5 × 2500 µs = 0.02375 s and the next at 10 × 2500 µs = 0.025
        // s.
        Assert.Equal("[00001]   0時間0分0.0250000秒", form.ListCnt1.Items[1]);
    }

    [Fact]
    public void FullFifoIsMarked()
    {
        // A 100 µs period fills the FIFO faster than the monitor drains it.
        Environment.SetEnvironmentVariable("TUSBSCN4_PERIOD_US", "100,10000,100000");
        Start(0);
        form.MonBtn1.PerformClick();
        Pump(() => form.EtcMessage1.Text == "FIFOオーバフロー");
        Assert.Equal("FIFOオーバフロー", form.EtcMessage1.Text);
        Assert.Equal(System.Drawing.Color.FromArgb(128, 128, 255), form.LblFifolen1.BackColor);
    }

    [Fact]
    public void LoggingStopsAtTheItemCap()
    {
        Start(0);
        ChooseFile();
        form.LogBtn1.PerformClick();
        // Mono's ListBox lays out every item on each add, so the list is filled up to near the cap.
        form.ListCnt1.Items.AddRange(Enumerable.Repeat((object)"", 32760).ToArray());
        Pump(() => form.LogBtn1.Text == "ログ開始");
        Assert.Equal("取込数制限で停止", form.EtcMessage1.Text);
        // The 32760 filler items plus the logged entries reach the cap of 32768, where logging
        // stops by itself.
        Assert.Equal(32768, form.ListCnt1.Items.Count);
    }

    [Fact]
    public void UncreatableLogFileShowsTheError()
    {
        Start(0);
        ChooseFile();
        // Without the folder the log file cannot be created. The message box is answered and its
        // text, including the file name, is kept.
        Directory.Delete(dir, true);
        form.LogBtn1.PerformClick();
        Directory.CreateDirectory(dir);
        Assert.Contains("run_CH1_001.dat", message);
        Assert.Equal("ログ開始", form.LogBtn1.Text);
        Assert.False(form.MeasTimer1.Enabled);
    }
}
