namespace Telbetec.EETcert.Tests {
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class MainDlgTests {
        private static object Call(string method, params object[] args) {
            return typeof(MainDlg).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        private static object Operation(int flags) {
            return Enum.ToObject(typeof(MainDlg).GetNestedType("Operations", BindingFlags.NonPublic), flags);
        }

        [Fact]
        public void StartListsTheLibrarysRegisterTypesAndSelectsTheFirst() {
            using (var dialog = new MainDlg()) {
                dialog.Show();
                var ecrType = (ComboBox)typeof(MainDlg).GetField("ecrType", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                Assert.Equal(new[] { "Euro 50i", "Euro 150i", "Euro 80B" }, new[] { ecrType.Items[0].ToString(), ecrType.Items[1].ToString(), ecrType.Items[2].ToString() });
                Assert.Equal(3, ecrType.Items.Count);
                Assert.Equal(0, ecrType.SelectedIndex);
                Assert.EndsWith(" CZ)", dialog.Text);
            }
        }

        [Fact]
        public void ErrorsNameTheStepAndCombinedStepsShareOne() {
            Assert.Equal("Chyba při programování EIČ", Call("GetOperationDescription", Operation(0x08)));
            Assert.Equal("Chyba při programování identifikačních údajů", Call("GetOperationDescription", Operation(0x08 | 0x10)));
            Assert.Equal(string.Empty, Call("GetOperationDescription", Operation(0)));
        }
    }
}
