/*
 * Checks the Login window's start-up state against a user list the test writes itself. It covers
 * the role list, the saved taxpayers, and how picking a saved taxpayer fills the role and
 * password.
 */
using System.Linq;
using System.Windows.Forms;
using Solmeren.TaxHelper.App_Code;
using Xunit;

namespace Solmeren.TaxHelper.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Builds one user element as the user list stores it. The nsrsbh is in clear as an
        /// attribute, while username, role and password are each DES-encrypted. A null password is
        /// written as an empty element, the form of a user saved without one.
        /// </summary>
        public static string SavedUser(string nsrsbh, string role, string password)
        {
            return "<user nsrsbh=\"" + nsrsbh + "\"><username>" + DESString.DESEncrypt(nsrsbh) + "</username><role>" + DESString.DESEncrypt(role)
                + "</role><password>" + (password == null ? "" : DESString.DESEncrypt(password)) + "</password></user>";
        }

        /// <summary>
        /// The empty lastuser names no taxpayer for start-up to use, and the second user has no
        /// saved password.
        /// </summary>
        private static readonly string TwoSavedUsers = "<userlist><lastuser nsrsbh=\"\" /><isupdate value=\"0\" />" + SavedUser("440301000000001", "R0002", "123456") + SavedUser("110108000000003", "R0003", null) + "</userlist>";

        [Fact]
        public void StartShowsRolesAndSavedTaxpayers()
        {
            using (new Ui(TwoSavedUsers))
            {
                Login login = new Login();
                login.Show();
                ComboBox role = Ui.Get<ComboBox>(login, "CboxRole");
                // Role names and codes are compared in sequence, so the list order is part of what
                // is checked.
                Assert.Equal(new[] { "办税员01", "办税员02", "办税员03" }, role.Items.Cast<CboxRoleModel>().Select(r => r.CboxRoleName));
                Assert.Equal(new[] { "R0001", "R0002", "R0003" }, role.Items.Cast<CboxRoleModel>().Select(r => r.CboxRoleValue));
                // Saved taxpayers are listed by nsrsbh, in user-list order.
                Assert.Equal(new object[] { "440301000000001", "110108000000003" }, Ui.Get<ComboBox>(login, "UserName").Items.Cast<object>());
            }
        }

        [Fact]
        public void PickingSavedTaxpayerFillsRoleAndPassword()
        {
            using (new Ui(TwoSavedUsers))
            {
                Login login = new Login();
                login.Show();
                ComboBox userName = Ui.Get<ComboBox>(login, "UserName");
                userName.SelectedIndex = 0;
                // Picking a saved taxpayer selects its decrypted role by value and fills in its
                // decrypted password.
                Assert.Equal("R0002", Ui.Get<ComboBox>(login, "CboxRole").SelectedValue);
                Assert.Equal("123456", Ui.Get<TextBox>(login, "Password").Text);
                // a user saved without a password leaves the password as it is
                userName.SelectedIndex = 1;
                Assert.Equal("R0003", Ui.Get<ComboBox>(login, "CboxRole").SelectedValue);
                Assert.Equal("123456", Ui.Get<TextBox>(login, "Password").Text);
            }
        }
    }
}
