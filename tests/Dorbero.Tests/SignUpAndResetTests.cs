/*
 * Checks the email step of sign-up and of password reset. Each page is opened straight after start
 * and driven by typing into the entry named Email and tapping Continue.
 */
using Dorbero.Services;
using Dorbero.Views;
using Xunit;

namespace Dorbero.Tests
{
    public class SignUpAndResetTests
    {
        [Fact]
        public void SignUpStepGoesOnForANewAddressOnlyAndAnEmptyOneShowsTheErrorPage()
        {
            Ui.StartApp();
            Ui.Open(new Register2());
            Ui.WaitFor<Register2>();

            // An empty address opens the error page. An existing address typed in other case opens
            // AccountAlreadyExists, so the check ignores case. A new address moves on and is saved
            // in lower case.
            Ui.Tap("Continue");
            Ui.WaitFor<ShowErrors>();
            Ui.Tap("Close");
            Ui.WaitFor<Register2>();

            Ui.Type("Email", "Anna@Example.com");
            Ui.Tap("Continue");
            Ui.WaitFor<AccountAlreadyExists>();
            Ui.Tap("Close");
            Ui.WaitFor<Register2>();

            Ui.Type("Email", "New.Person@Example.com");
            Ui.Tap("Continue");
            Ui.WaitFor<Register3>();
            Assert.Equal("new.person@example.com", Settings.Email);
        }

        [Fact]
        public void ResetStepGoesOnForAKnownAddressOnlyAndAnEmptyOneIsUnknown()
        {
            Ui.StartApp();
            Ui.Open(new ResetPassword());
            Ui.WaitFor<ResetPassword>();

            // Reset works the other way round: empty and unknown addresses both open
            // PageDoesNotExist. Only a known address, in any case, reaches ResetPassword2, with
            // the address stored in lower case.
            Ui.Tap("Continue");
            Ui.WaitFor<PageDoesNotExist>();
            Ui.Tap("Close");
            Ui.WaitFor<ResetPassword>();

            Ui.Type("Email", "nobody@example.com");
            Ui.Tap("Continue");
            Ui.WaitFor<PageDoesNotExist>();
            Ui.Tap("Close");
            Ui.WaitFor<ResetPassword>();

            Ui.Type("Email", "ANNA@example.com");
            Ui.Tap("Continue");
            Ui.WaitFor<ResetPassword2>();
            Assert.Equal("anna@example.com", Settings.Email);
        }
    }
}
