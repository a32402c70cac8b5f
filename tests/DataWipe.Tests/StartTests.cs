using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace DataWipe.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensTheWindowWithItsTabsAndLoadFillsTheDriveList()
        {
            string[] tabs = null;
            int drives = 0;
            int ticks = 0;
            // A Windows Forms timer ticks only while a message loop runs, so polling starts once
            // Main below shows the window; each tick is 100 ms.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form1 form = Application.OpenForms.OfType<Form1>().LastOrDefault();
                // Ticks before the window exists do nothing and are not counted.
                if (form == null)
                {
                    return;
                }
                drives = Harness.Get<ComboBox>(form, "driveList").Items.Count;
                tabs = Harness.Get<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
                // Polling ends when the drive list has items or after 200 counted ticks (about 20
                // seconds), and closing every window lets the Main call return.
                if (drives > 0 || ++ticks > 200)
                {
                    timer.Stop();
                    Application.OpenForms.OfType<Form1>().ToList().ForEach(f => f.Close());
                }
            };
            timer.Start();

            // Main is a non-public static method, so reflection is needed.
            typeof(Form1).Assembly.GetType("DataWipe.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            Assert.True(drives > 0);
            Assert.Equal(new[] { "tabPage1", "tabPage6", "profileTab" }, tabs);
            // Startup must have created this key under HKEY_CLASSES_ROOT.
            Assert.NotNull(Registry.ClassesRoot.OpenSubKey(Variables.regcode));
        }
    }
}
