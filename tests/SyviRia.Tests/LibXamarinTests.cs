/*
 * Exercises the Xamarin.Forms layer on a console platform stub: RMSPageContext navigation with
 * view-model hooks, lifecycle forwarding, the loading and sign-in pages, custom controls,
 * settings, dialogs and embedded images. StepViewModel records every hook it receives in Calls, so
 * tests can assert the order in which the library calls them. Root() hosts a bound root page in an
 * RMSNavigationPage loaded as the main page, and later pushes and pops act on it. ConsoleCapture
 * scripts console input and collects output, so dialog tests can answer prompts and read what was
 * shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Stubs.FormsPlatform;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using SyviRia.Lib.Xamarin.Forms.View.Pages.Interface;
using SyviRia.Lib.Xamarin.Forms.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Images;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Model.Interface;
using Xamarin.Forms;
using Xunit;

namespace SyviRia.Tests
{
    /// <summary>
    /// These empty subclasses give the page context concrete types to build: a plain content page,
    /// and a carousel that also implements IRMSPage.
    /// </summary>
    public class StepPage : RMSContentPage
    {
    }

    public class CarouselTestPage : CarouselPage, IRMSPage
    {
    }

    public class StepViewModel : RMSViewModelBase
    {
        /// <summary>
        /// Hook names are added in call order. OnPop and Dispose are recorded instead of running
        /// base code, so a test can see that a popped view model was released.
        /// </summary>
        public List<string> Calls { get; } = new List<string>();
        public override void BeforeBinding() => Calls.Add("BeforeBinding");
        public override void AfterBinding() => Calls.Add("AfterBinding");
        public override void OnAppearing() => Calls.Add("OnAppearing");
        public override void OnDisappearing() => Calls.Add("OnDisappearing");
        public override void OnPop() => Calls.Add("OnPop");
        public override void Dispose() => Calls.Add("Dispose");
    }

    public class PageNavigationTests
    {
        /// <summary>
        /// The view model gets a page context for the root page, and DoLifeCycle then binds them,
        /// which records BeforeBinding and AfterBinding. The page is then hosted in a navigation
        /// page loaded as the application's main page.
        /// </summary>
        internal static (StepViewModel vm, RMSNavigationPage nav) Root()
        {
            _ = App.Container;
            var root = new StepPage();
            var vm = new StepViewModel();
            ((IInternalViewModel)vm).CreatePageContext(root, vm);
            RMSPageContext.DoLifeCycle(root, vm);
            var nav = new RMSNavigationPage(root);
            ConsolePlatform.LoadApplication(new Application { MainPage = nav });
            return (vm, nav);
        }

        static RMSPageContext Ctx(IRMSViewModelBase vm) => (RMSPageContext)vm.PageContext;

        /// <summary>
        /// A page's BindingContext is its view model, so this reaches the view model of the page
        /// most recently pushed.
        /// </summary>
        static StepViewModel Top(RMSNavigationPage nav) => (StepViewModel)nav.Navigation.NavigationStack.Last().BindingContext;

        [Fact]
        public async Task Each_push_builds_binds_and_pushes_its_page()
        {
            var (rootVm, nav) = Root();
            var selected = new RMSModelBase { _id = 7 };

            // The callback receives the new view model to configure, here linking Parent back to
            // the root. Afterwards Calls holds only the two binding hooks, so the push itself
            // raised no appearing hook.
            await rootVm.PageContext.PushAsync<StepPage, StepViewModel>(vm => vm.Parent = rootVm);
            var first = Top(nav);
            Assert.Same(rootVm, first.Parent);
            Assert.Equal(new[] { "BeforeBinding", "AfterBinding" }, first.Calls);
            Assert.Same(nav.CurrentPage, first.PageContext.Page);

            // Passing a model instead of a callback makes it the new view model's SelectedModel.
            await Ctx(first).PushAsync<StepPage, StepViewModel>(selected);
            Assert.Same(selected, Top(nav).SelectedModel);

            // The type-based and parameterless overloads push too. The root plus four pushes makes
            // five pages, and the four pushed pages have four distinct view models, so every push
            // builds its own.
            await Top(nav).PageContext.PushAsync(typeof(StepPage), typeof(StepViewModel));
            await Ctx(Top(nav)).PushAsync<StepPage, StepViewModel>();
            Assert.Equal(5, nav.Navigation.NavigationStack.Count);
            Assert.Equal(4, nav.Navigation.NavigationStack.Skip(1).Select(p => p.BindingContext).Distinct().Count());
        }

        [Fact]
        public async Task Pops_release_the_view_model_and_report_to_the_caller()
        {
            var (rootVm, nav) = Root();
            await rootVm.PageContext.PushAsync<StepPage, StepViewModel>(vm => vm.Parent = rootVm);
            var pushed = Top(nav);
            var page = nav.CurrentPage;

            // PopAsync returns the page it removed, clears that page's BindingContext, and calls
            // OnPop and Dispose on its view model.
            var popped = await pushed.PageContext.PopAsync();
            Assert.Same(page, popped);
            Assert.Null(page.BindingContext);
            Assert.Contains("Dispose", pushed.Calls);
            Assert.Contains("OnPop", pushed.Calls);

            await rootVm.PageContext.PushAsync<StepPage, StepViewModel>(vm => vm.Parent = rootVm);
            StepViewModel parentSeen = null;
            // The typed PopAsync hands the popped view model's Parent, here rootVm, to the
            // callback.
            await Ctx(Top(nav)).PopAsync<StepViewModel>(parent => parentSeen = parent);
            Assert.Same(rootVm, parentSeen);

            // Only the root is left at this point. Three pushes make four pages, PopAsync(2)
            // removes two and leaves two, and PopToRootAsync leaves the root alone.
            for (int i = 0; i < 3; i++)
                await Ctx(Top(nav)).PushAsync<StepPage, StepViewModel>();
            await Top(nav).PageContext.PopAsync(2);
            Assert.Equal(2, nav.Navigation.NavigationStack.Count);
            await Top(nav).PageContext.PopToRootAsync();
            Assert.Single(nav.Navigation.NavigationStack);
        }

        [Fact]
        public async Task Modal_pages_are_pushed_and_popped()
        {
            var (rootVm, nav) = Root();

            // Both modal overloads add to ModalStack, giving 2. PopModalAsync returns the page it
            // removed, and once the stack is empty it returns the context's own page instead.
            await rootVm.PageContext.PushModalAsync<StepPage, StepViewModel>();
            await rootVm.PageContext.PushModalAsync(typeof(StepPage), typeof(StepViewModel));
            Assert.Equal(2, nav.Navigation.ModalStack.Count);

            var top = (StepViewModel)nav.Navigation.ModalStack.Last().BindingContext;
            Assert.Same(nav.Navigation.ModalStack.Last(), await top.PageContext.PopModalAsync());
            await rootVm.PageContext.PopModalAsync();
            Assert.Empty(nav.Navigation.ModalStack);
            Assert.Same(rootVm.PageContext.Page, await rootVm.PageContext.PopModalAsync());
        }

        [Fact]
        public async Task Alerts_show_on_the_page_and_return_the_answer()
        {
            var (rootVm, _) = Root();
            // The scripted answers "y" then "n" make the two-button alert return true, then false.
            // The one-button form only writes "title: message" to the console.
            using (var console = new ConsoleCapture("y\nn\n"))
            {
                Assert.True(await rootVm.PageContext.DisplayAlert("Exit", "Leave the app?", "Yes", "No"));
                Assert.False(await rootVm.PageContext.DisplayAlert("Exit", "Leave the app?", "Yes", "No"));
                await rootVm.PageContext.DisplayAlert("Saved", "All done", "Ok");
                Assert.Contains("Saved: All done", console.Output);
            }
        }

        [Fact]
        public async Task Container_pages_get_their_children_and_odd_lists_are_refused()
        {
            var (rootVm, nav) = Root();

            // Child types come as page and view-model pairs, and each pair becomes one child of
            // the carousel, so two pairs give two StepPage children.
            await Ctx(rootVm).PushAsync<CarouselTestPage, StepViewModel>(typeof(StepPage), typeof(StepViewModel), typeof(StepPage), typeof(StepViewModel));
            var carousel = Assert.IsType<CarouselTestPage>(nav.CurrentPage);
            Assert.Equal(2, carousel.Children.Count);
            Assert.All(carousel.Children, c => Assert.IsType<StepPage>(c));

            // An odd count, or a pair given view model first, pushes nothing, so the stack stays
            // at the root plus the first carousel, 2. A container page with no child types still
            // pushes, and the two pushes below bring the stack to 4.
            await Ctx(rootVm).PushAsync<CarouselTestPage, StepViewModel>(typeof(StepPage), typeof(StepViewModel), typeof(StepPage));
            await Ctx(rootVm).PushAsync<CarouselTestPage, StepViewModel>(typeof(StepViewModel), typeof(StepPage));
            Assert.Equal(2, nav.Navigation.NavigationStack.Count);
            await Ctx(rootVm).PushAsync<CarouselTestPage, StepViewModel>();
            await Ctx(rootVm).PushAsync(typeof(CarouselTestPage), typeof(StepViewModel));
            Assert.Equal(4, nav.Navigation.NavigationStack.Count);
        }

        [Fact]
        public void Pages_pass_their_lifecycle_to_the_view_model()
        {
            var (rootVm, nav) = Root();
            // Calls already holds the two binding hooks from Root, hence Skip(2) when checking
            // what appearing and disappearing add.
            var page = (StepPage)nav.RootPage;

            ((IPageController)page).SendAppearing();
            ((IPageController)page).SendDisappearing();
            Assert.Equal(new[] { "OnAppearing", "OnDisappearing" }, rootVm.Calls.Skip(2));
            // While BackButtonEnabled is true, the back press is not handled and false comes back.
            // After it is set to false, the next appearing hides the navigation back button and
            // the press is handled, returning true.
            Assert.False(page.SendBackButtonPressed());

            rootVm.BackButtonEnabled = false;
            ((IPageController)page).SendAppearing();
            Assert.False(NavigationPage.GetHasBackButton(page));
            Assert.True(page.SendBackButtonPressed());

            var detailVm = new StepViewModel();
            // RMSMasterDetailPage and RMSNavigationPage also pass Appearing and Disappearing on to
            // the view model in their own BindingContext; the navigation page here only received
            // Appearing.
            var masterDetail = new RMSMasterDetailPage { Master = new ContentPage { Title = "menu" }, Detail = new ContentPage(), BindingContext = detailVm };
            ((IPageController)masterDetail).SendAppearing();
            ((IPageController)masterDetail).SendDisappearing();
            var navVm = new StepViewModel();
            nav.BindingContext = navVm;
            ((IPageController)nav).SendAppearing();
            Assert.Equal(new[] { "OnAppearing", "OnDisappearing" }, detailVm.Calls);
            Assert.Equal(new[] { "OnAppearing" }, navVm.Calls);
        }
    }

    public class LoadingAndSignInTests
    {
        /// <summary>
        /// Polls up to 100 times, 20 ms apart (about two seconds), for work the sign-in page
        /// finishes asynchronously. It then asserts once more, so a timeout fails the test.
        /// </summary>
        static async Task Eventually(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
                await Task.Delay(20);
            Assert.True(condition());
        }

        [Fact]
        public void Loading_page_follows_its_view_model()
        {
            // Both the page and the view model come from the container. MessageContext points at
            // another view model whose BusyMessage the page's label shows.
            var page = (RMSLoadingPage)App.Container.GetService<IRMSLoadingPage>();
            var vm = App.Container.GetService<IRMSLoadingViewModel>();
            var busy = new RMSViewModelBase { BusyMessage = "Loading classes" };
            vm.MessageContext = busy;
            ((IInternalViewModel)vm).CreatePageContext(page, vm);
            RMSPageContext.DoLifeCycle(page, vm);
            var layout = (StackLayout)page.Content;
            var indicator = layout.Children.OfType<ActivityIndicator>().Single();
            var label = layout.Children.OfType<Label>().Single();

            Assert.Equal("Loading classes", label.Text);
            // The label follows a later change of BusyMessage, so the text is bound through
            // MessageContext rather than read once.
            busy.BusyMessage = "Almost there";
            Assert.Equal("Almost there", label.Text);

            var loading = (SyviRia.Lib.Xamarin.Forms.ViewModel.RMSLoadingViewModel)vm;
            // Colours set on the view model recolour the page and layout backgrounds, the activity
            // indicator and the label text.
            loading.LoadingPageBackGroundColor = Color.Black;
            loading.IndicatorColor = Color.Orange;
            Assert.Equal(Color.Black, page.BackgroundColor);
            Assert.Equal(Color.Black, layout.BackgroundColor);
            Assert.Equal(Color.Orange, indicator.Color);
            Assert.Equal(Color.Orange, label.TextColor);
        }

        [Fact]
        public async Task Sign_in_page_reads_the_token_from_the_addresses_its_web_view_reports()
        {
            var (rootVm, nav) = PageNavigationTests.Root();
            IRMSOAuthViewModel oauth = null;
            // Pushes the sign-in page modally and configures its view model in the callback. The
            // return URL and the two query parameter names decide which reported address ends
            // sign-in and where the token is read.
            Task SignIn(RMSOAuthTypeEnum type) => rootVm.PageContext.PushModalAsync<IRMSOAuthPage, IRMSOAuthViewModel>(vm =>
            {
                oauth = vm;
                vm.SocialType = type;
                vm.ClientId = "client-1";
                vm.ReturnURL = "https://app.example/return";
                vm.ParamQueryAccessToken = "code";
                vm.ParamQueryAccessDenied = "access_denied";
            });
            await SignIn(RMSOAuthTypeEnum.Google);
            var first = oauth;
            var finished = 0;
            oauth.OnFinished += (s, e) => finished++;
            var page = (RMSOAuthPage)nav.Navigation.ModalStack.Single();
            var webView = page.FindByName<RMSBaseWebView>("webView");
            // Reports a finished navigation to url through the web view controller, as a renderer
            // would.
            void Report(string url) => ((IWebViewController)webView).SendNavigated(
                new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, WebNavigationResult.Success));

            // For Google, ApiRequest starts with the Google authorization endpoint and carries the
            // client id, and the web view marks itself as a Google flow.
            Assert.StartsWith("https://accounts.google.com/o/oauth2/v2/auth?", oauth.ApiRequest);
            Assert.Contains("client_id=client-1", oauth.ApiRequest);
            Assert.True(webView.IsOAuthGoogle);
            Assert.True(webView.IsVisible);

            // An address that isn't the return URL leaves the sign-in page open.
            Report("https://accounts.google.com/signin?step=2");
            Assert.Single(nav.Navigation.ModalStack);

            // The return URL carrying code=abc123 ends sign-in. The page is popped asynchronously,
            // hence Eventually; the token becomes abc123, OnFinished fires once, and the web view
            // hides.
            Report("https://app.example/return?code=abc123&state=x");
            await Eventually(() => nav.Navigation.ModalStack.Count == 0);
            Assert.Equal("abc123", oauth.AccessTokenReturn);
            Assert.Equal(1, finished);
            Assert.False(webView.IsVisible);

            // A second sign-in, after the renderer has sent Disappearing to the first page, gets a
            // page and view model of its own and ends through its web view's address too.
            ((IPageController)page).SendDisappearing();
            // Facebook gets its own endpoint and is not marked as a Google flow. A return carrying
            // error=access_denied closes the page with no token. finished stays 1 because the
            // handler is attached only to the first view model.
            await SignIn(RMSOAuthTypeEnum.Facebook);
            page = (RMSOAuthPage)nav.Navigation.ModalStack.Single();
            webView = page.FindByName<RMSBaseWebView>("webView");
            Assert.NotSame(first, oauth);
            Assert.StartsWith("https://www.facebook.com/v5.0/dialog/oauth?", oauth.ApiRequest);
            Assert.False(webView.IsOAuthGoogle);
            Report("https://app.example/return?error=access_denied");
            await Eventually(() => nav.Navigation.ModalStack.Count == 0);
            Assert.Null(oauth.AccessTokenReturn);
            Assert.Equal(1, finished);
        }
    }

    public class ControlTests
    {
        public ControlTests()
        {
            _ = App.Container;
        }

        [Fact]
        public void Label_icon_joins_glyph_and_caption()
        {
            // Glyph and caption are joined by a space, glyph first unless IconTextFirst is false,
            // and a later change to either property rebuilds Text. A blank glyph with no caption
            // leaves Text empty, and that label uses RMSFont.DefaultIconFontFamily.
            Assert.Equal("G Sair", new RMSLabelIcon { Text = "Sair", IconText = "G" }.Text);
            Assert.Equal("Sair G", new RMSLabelIcon { IconTextFirst = false, Text = "Sair", IconText = "G" }.Text);
            var label = new RMSLabelIcon { Text = "Sair", IconText = "G" };
            label.IconText = "H";
            Assert.Equal("H Sair", label.Text);
            label.IconTextFirst = false;
            Assert.Equal("Sair H", label.Text);
            var glyphOnly = new RMSLabelIcon { IconText = "G" };
            glyphOnly.IconText = " ";
            Assert.Empty(glyphOnly.Text);
            Assert.Equal(RMSFont.DefaultIconFontFamily, glyphOnly.FontFamily);
        }

        [Fact]
        public void Button_is_grey_while_disabled_and_gets_its_style_back()
        {
            // The style sets a blue background. Disabling the button turns it light grey, and
            // enabling it again, even after a new BindingContext, brings back the same Style
            // object and its blue.
            var style = new Style(typeof(RMSButton)) { Setters = { new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Blue } } };
            var button = new RMSButton { Style = style, BindingContext = new object() };

            button.IsEnabled = false;
            Assert.Equal(Color.LightGray, button.BackgroundColor);
            button.BindingContext = new object();
            button.IsEnabled = true;
            Assert.Same(style, button.Style);
            Assert.Equal(Color.Blue, button.BackgroundColor);
        }

        [Fact]
        public void Toolbar_item_shows_only_on_its_platform_while_both_flags_are_true()
        {
            var page = new ContentPage();
            // One item targets the running platform; the other targets a platform name that never
            // matches.
            var item = new RMSToolbarItem { OnPlatformVisible = Device.RuntimePlatform };
            var other = new RMSToolbarItem { OnPlatformVisible = "OtherPlatform" };
            page.ToolbarItems.Add(item);
            page.ToolbarItems.Add(other);

            // Hiding an item removes it from the page's ToolbarItems. Showing it again adds back
            // only the item for this platform.
            item.IsVisible = false;
            other.IsVisible = false;
            Assert.Empty(page.ToolbarItems);
            item.IsVisible = true;
            other.IsVisible = true;
            Assert.Equal(new[] { item }, page.ToolbarItems);

            // With IsVisibleConditional false, the item stays off even when IsVisible turns true.
            // Turning the condition back on while IsVisible is false also leaves it off, so both
            // flags must be true.
            item.IsVisibleConditional = false;
            item.IsVisible = false;
            item.IsVisible = true;
            Assert.Empty(page.ToolbarItems);
            item.IsVisible = false;
            item.IsVisibleConditional = true;
            Assert.Empty(page.ToolbarItems);
        }

        [Fact]
        public void Search_bar_is_translated_and_hides_the_keyboard_when_left()
        {
            // The constructor takes the font family; the placeholder comes from the SLibBuscar
            // key, and the bar is aligned to Start.
            var bar = new RMSSearchBar(RMSFont.DefaultFontFamily);
            Assert.Equal(SyviRia.Lib.Xamarin.Localization.RMSTranslator.Instance["SLibBuscar"], bar.Placeholder);
            Assert.Equal(LayoutOptions.Start, bar.HorizontalOptions);

            using (var console = new ConsoleCapture())
            {
                ((IElementController)bar).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                ((IElementController)bar).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
                Assert.Contains("[keyboard] hidden", console.Output);
            }
        }

        [Fact]
        public void Base_control_uses_the_font_constructor_when_there_is_one()
        {
            // These expectations hold for the Android platform that the stub reports by default.
            Assert.Equal(Device.Android, Device.RuntimePlatform);
            Assert.Equal("NunitoSans-Regular.ttf", RMSFont.DefaultFontFamily);
            // Control is built with the default font when the type has a font constructor, as
            // RMSLabel does, and built plainly otherwise, as for RMSImage.
            Assert.Equal(RMSFont.DefaultFontFamily, RMSBaseControl<RMSLabel>.Control.FontFamily);
            Assert.IsType<RMSImage>(RMSBaseControl<RMSImage>.Control);
        }

        [Fact]
        public void Bindable_properties_of_cells_views_and_web_views_follow_their_sources()
        {
            // An anonymous object serves as the binding source; ParentContext and IsReadOnly
            // follow it, and IsReadOnly is false by default.
            var source = new { Context = "parent", ReadOnly = true };
            var cell = new RMSViewCell();
            cell.SetBinding(RMSViewCell.ParentContextProperty, new Binding("Context", source: source));
            var view = new RMSContentView();
            view.SetBinding(RMSContentView.IsReadOnlyProperty, new Binding("ReadOnly", source: source));

            Assert.Equal("parent", cell.ParentContext);
            Assert.True(view.IsReadOnly);
            Assert.False(new RMSContentView().IsReadOnly);
        }

        [Fact]
        public void Zoom_image_zooms_on_double_tap_and_clamps_pinches()
        {
            new Application { MainPage = new ContentPage() };
            var image = new RMSZoomImage();
            var tap = image.GestureRecognizers.OfType<TapGestureRecognizer>().Single();
            var pinch = image.GestureRecognizers.OfType<PinchGestureRecognizer>().Single();

            // Each tap toggles the scale between 4 and 1.
            tap.SendTapped(image);
            Assert.Equal(4, image.Scale);
            tap.SendTapped(image);
            Assert.Equal(1, image.Scale);

            // During a pinch the scale moves freely, to 4.6 here or down to 0.85 below. When the
            // pinch ends, the scale is clamped back into the range 1 to 4.
            pinch.SendPinchStarted(image, new Point(0.5, 0.5));
            pinch.SendPinch(image, 10, new Point(0.5, 0.5));
            Assert.Equal(4.6, image.Scale, 3);
            pinch.SendPinchEnded(image);
            Assert.Equal(4, image.Scale);

            var small = new RMSZoomImage();
            pinch = small.GestureRecognizers.OfType<PinchGestureRecognizer>().Single();
            pinch.SendPinchStarted(small, new Point(0.5, 0.5));
            pinch.SendPinch(small, -5, new Point(0.5, 0.5));
            Assert.Equal(0.85, small.Scale, 3);
            pinch.SendPinchEnded(small);
            Assert.Equal(1, small.Scale);
        }

        [Fact]
        public async Task Qr_codes_are_drawn_and_read_back_through_the_camera()
        {
            var barCode = new RMSBarCode();
            var pixels = barCode.GenerateQRCode("student-42");
            // GenerateQRCode returns raw pixels, 200 by 200 at four bytes each, 160000 bytes.
            // Handed to the stub camera, Scan decodes them back, and a second Scan returns null.
            Assert.Equal(200 * 200 * 4, pixels.Length);

            ZXing.Mobile.Camera.Width = ZXing.Mobile.Camera.Height = 200;
            ZXing.Mobile.Camera.Frame = pixels;
            Assert.Equal("student-42", await barCode.Scan());
            Assert.Null(await barCode.Scan());

            try
            {
                ConsolePlatform.Init(Device.iOS);
                ZXing.Mobile.Camera.Frame = barCode.GenerateQRCode("ios-7");
                Assert.Equal("ios-7", await barCode.Scan());
            }
            finally
            {
                // Restores the default platform, which the other tests expect to be Android.
                ConsolePlatform.Init();
            }
        }
    }

    public class SettingsDialogsAndImagesTests
    {
        [Fact]
        public void Settings_store_users_as_json_and_clear()
        {
            var settings = (RMSSettings)App.Container.GetService<IRMSSettings>();
            // Clearing first keeps values from earlier tests out. A cleared user comes back as an
            // empty object with a null UserId, not as null.
            settings.Clear();
            Assert.Null(settings.FacebookUser.UserId);

            settings.FacebookUser = new RMSUserInfo { UserId = "fb-1", FirstName = "Ana", OAuthToken = new RMSTokenJwtDTO { access_token = "t" } };
            settings.GoogleUser = new RMSUserInfo { UserId = "g-1" };
            // Each user is stored as JSON text and read back whole, including the nested token.
            Assert.Contains("\"UserId\":\"fb-1\"", settings.FacebookUserJson);
            Assert.Equal("Ana", settings.FacebookUser.FirstName);
            Assert.Equal("t", settings.FacebookUser.OAuthToken.access_token);
            Assert.Equal("g-1", settings.GoogleUser.UserId);

            var exit = new DateTime(2026, 3, 1, 10, 0, 0, DateTimeKind.Utc);
            // A UTC time reads back as local time, and a local time reads back unchanged, checked
            // under a non-UTC zone set through LocalTimeZone.
            settings.LastDateExitApp = exit;
            Assert.Equal(exit.ToLocalTime(), settings.LastDateExitApp);
            using (new LocalTimeZone("America/Sao_Paulo"))
            {
                var localExit = new DateTime(2026, 3, 1, 18, 42, 7);
                settings.LastDateExitApp = localExit;
                Assert.Equal(localExit, settings.LastDateExitApp);
            }
            settings.RefreshViewModelOnRootPage = true;
            Assert.True(settings.RefreshViewModelOnRootPage);

            // Assigning null resets the user to an empty one; Clear also resets the exit time to
            // DateTime.MinValue.
            settings.FacebookUser = null;
            Assert.Null(settings.FacebookUser.UserId);
            settings.Clear();
            Assert.Null(settings.GoogleUser.UserId);
            Assert.Equal(DateTime.MinValue, settings.LastDateExitApp);
        }

        [Fact]
        public async Task Dialogs_show_translated_titles_and_read_the_answer()
        {
            _ = App.Container;
            using (var console = new ConsoleCapture("y\nn\n"))
            {
                // The loading dialog logs once when shown and again when disposed. With the
                // scripted answers, ConfirmAsync returns true and then false, and the output shows
                // translated titles and Yes/No buttons.
                using (RMSDialogUtils.ShowLoading("Sending"))
                {
                }
                RMSDialogUtils.ShowToast("Sent", 2);
                RMSDialogUtils.ShowAlert("Done");
                Assert.True(await RMSDialogUtils.ConfirmAsync("Delete the notice?"));
                Assert.False(await RMSDialogUtils.ConfirmAsync("Delete the notice?"));

                var output = console.Output;
                Assert.Contains("[loading] Sending", output);
                Assert.Contains("[loading closed] Sending", output);
                Assert.Contains("[toast 2s] Sent", output);
                Assert.Contains("[alert] Message: Done [Ok]", output);
                Assert.Contains("[confirm] Confirmation: Delete the notice? Yes (y) / No (n)?", output);
            }
        }

        [Fact]
        public async Task Images_load_from_the_embedded_resources()
        {
            var images = new RMSImages();
            var png = new byte[] { 0x89, 0x50, 0x4E, 0x47 };
            // Each byte-array image must start with the same four bytes as png, and each logo's
            // StreamImageSource must open a non-null stream.
            Assert.Equal(png, images.MsgUsuarioByteArray.Take(4));
            Assert.Equal(png, images.ImagemDefaultUsuario.Take(4));
            Assert.Equal(png, images.MsgComunicadoByteArray.Take(4));
            foreach (var logo in new[] { RMSImages.LogoVALRELIN, RMSImages.LogoEduCONNECT })
            {
                var stream = await ((StreamImageSource)logo.Source).Stream(CancellationToken.None);
                Assert.NotNull(stream);
            }
        }
    }
}
