/*
 * Checks the login screen. Right credentials hide it, store the user name and open the menu. A
 * wrong password or a blank user id keeps it shown and opens no menu.
 */
using System.Windows.Forms;
using Xunit;

namespace SCAN.Tests
{
    public class LoginTests : ScreenTest
    {
        [Fact]
        public void RightLoginShowsTheMenu()
        {
            Form_Login login = Login("admin", "admin");

            Assert.Equal("admin", Form_Login._Form_LoginInstance.userName);
            Assert.True(Open("Form_Menu") != null);
            Assert.False(login.Visible);
        }

        [Fact]
        public void WrongPasswordOrNoUserIdKeepsTheLoginScreen()
        {
            Form_Login login = Login("admin", "wrong");
            // A single space counts as no user id.
            login.Controls["tbxUserID"].Text = " ";
            Press(login, Keys.F1);

            Assert.Equal(new[] { "user id or password is not correct", "please input user id" }, Messages);
            Assert.True(login.Visible);
            Assert.Null(Open("Form_Menu"));
        }
    }
}
