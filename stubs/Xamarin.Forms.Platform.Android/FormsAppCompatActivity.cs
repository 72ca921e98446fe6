// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: the activity that hosts a Forms app.
// LoadApplication makes the app current and shows its main page; the activity's life cycle starts, sleeps and resumes it as Forms does
// on Android; the back button goes to the app's current page, and closes the activity when no page takes it.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : AppCompatActivity
	{
		enum LifecycleState { None, OnCreate, OnStart, OnResume, OnPause, OnStop, OnRestart, OnDestroy }

		Xamarin.Forms.Application application;
		LifecycleState previousState;
		LifecycleState currentState;

		protected FormsAppCompatActivity() { }

		public static int TabLayoutResource { get; set; }
		public static int ToolbarResource { get; set; }

		public delegate bool BackButtonPressedEventHandler(object sender, EventArgs e);
		public static event BackButtonPressedEventHandler BackPressed;

		protected void LoadApplication(Xamarin.Forms.Application application)
		{
			this.application = application ?? throw new ArgumentNullException(nameof(application));
			Xamarin.Forms.Application.Current = application;
			new Platform(application);
			OnStateChanged();
		}

		protected override void OnCreate(Bundle savedInstanceState) { base.OnCreate(savedInstanceState); SetState(LifecycleState.OnCreate); }
		protected override void OnStart() { base.OnStart(); SetState(LifecycleState.OnStart); }
		protected override void OnResume() { base.OnResume(); SetState(LifecycleState.OnResume); }
		protected override void OnPause() { base.OnPause(); SetState(LifecycleState.OnPause); }
		protected override void OnStop() { base.OnStop(); SetState(LifecycleState.OnStop); }
		protected override void OnRestart() { base.OnRestart(); SetState(LifecycleState.OnRestart); }
		protected override void OnDestroy() { base.OnDestroy(); SetState(LifecycleState.OnDestroy); }
		protected override void OnNewIntent(Intent intent) { base.OnNewIntent(intent); }
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) { base.OnActivityResult(requestCode, resultCode, data); }

		// The topmost modal page takes the back press first, then the main page (which pops its own stack).
		public override void OnBackPressed()
		{
			if (BackPressed != null && BackPressed(this, EventArgs.Empty))
				return;
			var mainPage = application?.MainPage;
			var currentPage = mainPage?.Navigation.ModalStack.LastOrDefault() ?? mainPage;
			if (currentPage != null && currentPage.SendBackButtonPressed())
				return;
			base.OnBackPressed();
		}

		void SetState(LifecycleState state)
		{
			previousState = currentState;
			currentState = state;
			OnStateChanged();
		}

		void OnStateChanged()
		{
			if (application == null)
				return;
			if (previousState == LifecycleState.OnCreate && currentState == LifecycleState.OnStart)
				application.SendStart();
			else if (previousState == LifecycleState.OnStop && currentState == LifecycleState.OnRestart)
				application.SendResume();
			else if (previousState == LifecycleState.OnPause && currentState == LifecycleState.OnStop)
				application.SendSleep();
		}
	}
}
