/*
 * Checks screen page models resolved through FreshMvvm, with every service they take faked by
 * ScreenServices. The constructor resets the fakes, which re-registers them in the container and
 * clears handlers and recorded calls, then answers DefaultBaseUrl with a server address. Tests
 * install handlers by method or property name to shape the service answers. They read
 * ScreenServices.Calls to see which service members a screen reached, such as PopPopupPage after a
 * successful submit. The tests cover page resolution, menu grouping, password and manager-override
 * validation, and the header bar's switches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FreshMvvm;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.PageModels.MenuItems;
using RalvaRio.Core.Pages;
using RalvaRio.Core.PageComponents;
using RalvaRio.Tests.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Core.Screens
{
    /// <summary>
    /// Sharing this collection keeps these tests from running in parallel with others that use the
    /// same static handlers.
    /// </summary>
    [Collection(ServiceHelperCollection.Name)]
    public class ScreensTests
    {
        public ScreensTests()
        {
            ScreenServices.Reset();
            ScreenServices.Handlers["DefaultBaseUrl"] = args => "https://mobile.dealercrm.example/alnovia/api/";
        }

        [Theory]
        [InlineData(typeof(LoginPageModel), typeof(LoginPage))]
        [InlineData(typeof(MainMenuPageModel), typeof(MainMenuPage))]
        [InlineData(typeof(ForgotPasswordPageModel), typeof(ForgotPasswordPage))]
        [InlineData(typeof(SSOLogoutPageModel), typeof(SSOLogoutPage))]
        [InlineData(typeof(ChangePasswordPopupPageModel), typeof(ChangePasswordPopupPage))]
        [InlineData(typeof(ManagerOverridePageModel), typeof(ManagerOverridePage))]
        [InlineData(typeof(WebViewPopupPageModel), typeof(WebViewPopupPage))]
        [InlineData(typeof(PinnedPageModel), typeof(PinnedPage))]
        [InlineData(typeof(NotificationsPageModel), typeof(NotificationsPage))]
        public void Each_page_model_resolves_to_its_page_bound_to_it(Type pageModelType, Type pageType)
        {
            // Only the web-view popup gets init data, a URL; every other page model is resolved
            // with null.
            object initData = pageModelType == typeof(WebViewPopupPageModel) ? new WebViewPopupPageModel.InitArgs { Url = "https://example.test/" } : null;

            // FreshMvvm finds the page by its naming convention and binds it to the new page
            // model, which the two asserts check.
            var page = FreshPageModelResolver.ResolvePageModel(pageModelType, initData);

            Assert.IsType(pageType, page);
            Assert.IsType(pageModelType, page.BindingContext);
        }

        /// <summary>
        /// A menu item with a fixed name, category and visibility, so the grouping can be checked
        /// without real menu entries.
        /// </summary>
        class Item : BaseMainMenuItemViewModel
        {
            readonly string name;
            readonly CategoryTypes category;
            readonly bool shown;
            public Item(string name, CategoryTypes category, bool shown) { this.name = name; this.category = category; this.shown = shown; }
            public override string DisplayName => name;
            public override CategoryTypes Category => category;
            public override bool ShouldDisplay => shown;
        }

        [Fact]
        public void The_menu_shows_only_displayable_items_grouped_by_category_and_the_last_group_has_no_separator()
        {
            ScreenServices.Handlers["GetMainMenuItems"] = args => new List<BaseMainMenuItemViewModel>
            {
                new Item("HOME", BaseMainMenuItemViewModel.CategoryTypes.Prospecting, true),
                new Item("REPORTS", BaseMainMenuItemViewModel.CategoryTypes.Reports, false),
                new Item("PROSPECTS", BaseMainMenuItemViewModel.CategoryTypes.Prospecting, true),
                new SupportMainMenuItemPageModel(),
                new LogoutMainMenuItemPageModel(),
            };

            var groups = ((MainMenuPageModel)PageModelHelper.ResolvePageModel<MainMenuPageModel>().BindingContext).MainMenuItems;

            // The hidden REPORTS item is dropped, and HOME and PROSPECTS share the Prospecting
            // group in list order. Of the two real items, only LOGOUT shows under these fakes, and
            // only the last group lacks a separator.
            Assert.Equal(new[] { "HOME PROSPECTS", "LOGOUT" }, groups.Select(g => string.Join(" ", g.Grouping.Select(i => i.DisplayName))));
            Assert.Equal(new[] { true, false }, groups.Select(g => g.HasSeparator));
        }

        [Fact]
        public void A_new_password_must_fill_all_fields_match_and_fit_the_server_length_before_it_is_posted()
        {
            ScreenServices.Handlers["GetAsync"] = args => Task.FromResult(new DefaultResponse<ChangePasswordCriteria>
            {
                Result = new ChangePasswordCriteria { MinimumPasswordLength = 8, MaximumPasswordLength = 12, PasswordComplexities = new List<string> { "One digit." } }
            });
            object posted = null;
            ScreenServices.Handlers["PostAsync"] = args => { posted = args[0]; return Task.FromResult(new DefaultResponse<ChangePasswordModel> { Result = new ChangePasswordModel { Success = true } }); };
            var page = PageModelHelper.ResolvePageModel<ChangePasswordPopupPageModel>();
            var model = (ChangePasswordPopupPageModel)page.BindingContext;
            // The criteria message combines the server's length bounds with its complexity lines,
            // here 8 to 12 and "One digit.".
            Assert.Equal("Your passwords must be 8 to 12 characters long. One digit.", model.PasswordCriteriaMessage);

            // Fills the three fields and clears the previous error so that each call reads only
            // its own. It then runs the command and returns the error it set.
            string Submit(string current, string first, string second)
            {
                model.CurrentPassword = current;
                model.NewPassword = first;
                model.ReNewPassword = second;
                model.PasswordErrorMessage = null;
                model.SubmitCommand.Execute(null);
                return model.PasswordErrorMessage;
            }

            Assert.Equal("Please complete all fields and submit again.", Submit("old", "", "newpass1"));
            Assert.StartsWith("The Passwords provided do not match.", Submit("old", "newpass1", "newpass2"));
            // "short1" has 6 characters, below the minimum of 8, and "muchtoolong123" has 14,
            // above the maximum of 12. Neither these nor the earlier failures post anything.
            Assert.StartsWith("The Password must be 8 to 12 characters", Submit("old", "short1", "short1"));
            Assert.StartsWith("The Password must be 8 to 12 characters", Submit("old", "muchtoolong123", "muchtoolong123"));
            Assert.Null(posted);

            // "newpass12" has 9 characters, within 8 to 12, so it posts, leaves no error and
            // closes the popup.
            Assert.Null(Submit("old", "newpass12", "newpass12"));
            Assert.Equal("newpass12", ((ChangePasswordModel)posted).NewPassword);
            Assert.Contains("PopPopupPage", ScreenServices.Calls);
        }

        [Fact]
        public void A_manager_override_needs_both_credentials_and_a_known_user()
        {
            ScreenServices.Handlers["PostAsync"] = args => Task.FromResult(new DefaultResponse<UserRoles> { Success = true, Result = new UserRoles { id = 0 } });
            var model = (ManagerOverridePageModel)PageModelHelper.ResolvePageModel<ManagerOverridePageModel>().BindingContext;

            model.UserName = "manager";
            // The command needs both a user name and a password before it can run.
            Assert.False(model.OverrideCommand.CanExecute(null));
            model.Password = "secret";
            Assert.True(model.OverrideCommand.CanExecute(null));

            model.OverrideCommand.Execute(null);
            // A successful response whose user id is 0 still counts as invalid credentials: it
            // sets HasErrors and leaves the popup open.
            Assert.Equal("Invalid credentials.", model.ValidationMessage);
            Assert.True(model.HasErrors);
            Assert.DoesNotContain("PopPopupPage", ScreenServices.Calls);
        }

        [Fact]
        public void The_queue_switch_runs_its_command_only_once_connected_and_the_leads_switch_always()
        {
            var bar = new SalesmanHeaderBar();
            var queueRuns = 0;
            var leadRuns = 0;
            var queueSwitch = bar.FindByName<RalvaRio.Controls.ExtendedSwitch>("QueuePositionSwitch");
            var leadsSwitch = bar.FindByName<RalvaRio.Controls.ExtendedSwitch>("LeadsSwitch");
            queueSwitch.Command = new Command(() => queueRuns++);
            leadsSwitch.Command = new Command(() => leadRuns++);

            // While InitLabel is visible, toggling the queue switch does not run its command; once
            // the label is hidden, the next toggle runs it once.
            bar.FindByName<Label>("InitLabel").IsVisible = true;
            queueSwitch.IsToggled = true;
            Assert.Equal(0, queueRuns);
            bar.FindByName<Label>("InitLabel").IsVisible = false;
            queueSwitch.IsToggled = false;
            Assert.Equal(1, queueRuns);

            // The leads switch runs its command whatever InitLabel shows.
            leadsSwitch.IsToggled = true;
            Assert.Equal(1, leadRuns);
        }
    }
}
