/*
 * Tests the operator profile: values stored under Variables.regcode in the registry's classes
 * root, the fields locked after a save, the reload on the profile tab and the empty-field message.
 * It also checks that the help and buy buttons ask the system shell to open their pages. Registry
 * values outlive each form and each run, so ClearProfile starts every profile test from no stored
 * values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace DataWipe.Tests
{
    public class ProfileTests
    {
        private static void ClearProfile()
        {
            // CreateSubKey opens the key for writing and creates it if needed; DeleteValue with
            // false does not throw when a value is absent.
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(Variables.regcode))
            {
                foreach (string name in new[] { Variables.prooptname, Variables.prossupname, Variables.proforgname })
                {
                    key.DeleteValue(name, false);
                }
            }
        }

        private static object Stored(string name)
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(Variables.regcode))
            {
                // GetValue returns null when the value is not stored.
                return key.GetValue(name);
            }
        }

        [Fact]
        public void UpdateSavesTheProfileLocksItAndTheProfileTabLoadsIt()
        {
            ClearProfile();
            Form1 form = Harness.NewForm();
            TextBox operatorName = Harness.Get<TextBox>(form, "optName");
            TextBox supervisor = Harness.Get<TextBox>(form, "supvName");
            TextBox organization = Harness.Get<TextBox>(form, "orgName");
            Harness.Get<CheckBox>(form, "profileAdd").Checked = true;
            Assert.True(operatorName.Enabled && Harness.Get<Button>(form, "updateProfile").Enabled);
            operatorName.Text = "Olga";
            supervisor.Text = "Sam";
            organization.Text = "Acme";

            Harness.Click(form, "updateProfile_Click");
            // After a save, the operator field and the update button are both disabled.
            Assert.False(operatorName.Enabled || Harness.Get<Button>(form, "updateProfile").Enabled);
            form.Close();

            // A fresh form reads the stored values back only when the profile tab is clicked.
            form = Harness.NewForm();
            TabControl tabs = Harness.Get<TabControl>(form, "tabControl");
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Name == "profileTab");
            Harness.Click(form, "tabControl_Click");
            Assert.Equal(new[] { "Olga", "Sam", "Acme" }, new[] { "optName", "supvName", "orgName" }.Select(n => Harness.Get<TextBox>(form, n).Text));
            // The stored operator name is also what getTechnician returns.
            Assert.Equal("Olga", Methods.getTechnician());
            form.Close();
        }

        [Fact]
        public void AnEmptyFieldAnswersItsMessageAndStopsTheSave()
        {
            ClearProfile();
            Form1 form = Harness.NewForm();
            Harness.Get<CheckBox>(form, "profileAdd").Checked = true;
            Harness.Get<TextBox>(form, "supvName").Text = "Sam";
            Harness.Get<TextBox>(form, "orgName").Text = "Acme";

            // The operator name is left empty, so the save must stop at the check.
            Harness.Click(form, "updateProfile_Click");

            Assert.True(Harness.Said("name cannot be empty"));
            // Not even the filled fields were stored.
            Assert.Null(Stored(Variables.prossupname));
            // The profile box stays ticked, so the user can correct the field.
            Assert.True(Harness.Get<CheckBox>(form, "profileAdd").Checked);
            form.Close();
        }

        [Fact]
        public void HelpAndBuyAskTheSystemHandlerForTheirPages()
        {
            // Mono 6.8 refuses to hand a web address to the system's handler (it answers "Cannot
            // find the specified file"), so what is checked is that each button asked it.
            Form1 form = Harness.NewForm();
            foreach (string button in new[] { "helpMAnualButton_Click", "buyButton_Click" })
            {
                // Harness.Click surfaces the handler's exception wrapped; its inner exception is
                // the shell's refusal.
                Exception refused = Assert.ThrowsAny<Exception>(() => Harness.Click(form, button)).InnerException;
                Assert.IsType<System.ComponentModel.Win32Exception>(refused);
                // The stack trace shows the call reached the shell-execute path of Process.Start.
                Assert.Contains("Process.StartWithShellExecuteEx", refused.StackTrace);
            }
            form.Close();
        }
    }
}
