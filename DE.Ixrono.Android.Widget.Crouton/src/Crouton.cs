/*
 * Exposes a Java Crouton class to C# by forwarding each property and method across JNI. Every
 * member follows the same path: it resolves the Java class through class_ref, looks up the JNI
 * method ID for one exact signature on first use and caches it in a static field, then invokes it
 * on the instance Handle or on the class for static members. Object results are wrapped with
 * GetObject and take over the returned local reference. Text overloads that accept a C# string
 * wrap it in a Java.Lang.String, forward to the ICharSequence overload, and then dispose the
 * wrapper.
 */
using System;
using Android.Runtime;
using Android.Views.Animations;
using Android.App;
using Android.Views;
using Android.OS;
using Java.Util;
using Android.Provider;
using Android.Widget;
using Android.Content;

namespace DE.Ixrono.Android.Widget.Crouton
{
	/// <summary>
	/// Binds this managed type to the Java class path given here; DoNotGenerateAcw tells
	/// Xamarin.Android that the Java type already exists, so no Java-side wrapper class is produced
	/// for this managed type.
	/// </summary>
	[Register("de/ixrono/android/widget/crouton/Crouton", DoNotGenerateAcw = true)]
	public sealed class Crouton : Java.Lang.Object
	{
		#region Fields

		/// <summary>
		/// Holds the class reference that JNIEnv.FindClass fills in on the first read of class_ref.
		/// It stays IntPtr.Zero until then, and every member below depends on it through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each id_ field caches one JNI method ID and starts at IntPtr.Zero, which means not yet
		/// looked up. A JNI method ID belongs to one name plus signature pair, so every Java
		/// overload needs its own field.
		/// </summary>
		static IntPtr id_getInAnimation;
		static IntPtr id_getLicenseText;
		static IntPtr id_getOutAnimation;
		static IntPtr id_cancel;
		static IntPtr id_cancelAllCroutons;
		static IntPtr id_clearCroutonsForActivity_Landroid_app_Activity_;
		static IntPtr id_hide;
		static IntPtr id_hide_Lde_ixrono_android_widget_crouton_Crouton_;
		static IntPtr id_make_Landroid_app_Activity_Landroid_view_View_;
		static IntPtr id_make_Landroid_app_Activity_Landroid_view_View_Landroid_view_ViewGroup_;
		static IntPtr id_make_Landroid_app_Activity_Landroid_view_View_I;
		static IntPtr id_make_Landroid_app_Activity_Landroid_view_View_ILde_ixrono_android_widget_crouton_Configuration_;
		static IntPtr id_makeText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_;
		static IntPtr id_makeText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_;
		static IntPtr id_makeText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_I;
		static IntPtr id_makeText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_;
		static IntPtr id_makeText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_;
		static IntPtr id_makeText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_I;
		static IntPtr id_setConfiguration_Lde_ixrono_android_widget_crouton_Configuration_;
		static IntPtr id_setLifecycleCallback_Lde_ixrono_android_widget_crouton_LifecycleCallback_;
		static IntPtr id_setOnClickListener_Landroid_view_View_OnClickListener_;
		static IntPtr id_show;
		static IntPtr id_show_Landroid_app_Activity_Landroid_view_View_;
		static IntPtr id_show_Landroid_app_Activity_Landroid_view_View_Landroid_view_ViewGroup_;
		static IntPtr id_show_Landroid_app_Activity_Landroid_view_View_I;
		static IntPtr id_showText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_;
		static IntPtr id_showText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_;
		static IntPtr id_showText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_I;
		static IntPtr id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_;
		static IntPtr id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_;
		static IntPtr id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_I;
		static IntPtr id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_ILde_ixrono_android_widget_crouton_Configuration_;

		#endregion

		#region Constructors / Class

		/// <summary>
		/// Wraps an existing Java reference and does not create a Java object; transfer tells the
		/// base class how to treat that handle. It is internal, so callers get instances only
		/// through the Make and MakeText factories, where GetObject calls it with TransferLocalRef.
		/// </summary>
		internal Crouton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Every JNI lookup and static call in this class goes through this property to reach the
		/// Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The ref overload of FindClass looks the class up only while java_class_handle is
				// zero and returns the cached handle after that, so repeated reads stay cheap.
				return JNIEnv.FindClass ("de/ixrono/android/widget/crouton/Crouton", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper corresponds to, using the
		/// same cached class reference as the rest of the class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass by naming the managed type. The class is sealed, so this value
		/// is always Crouton itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Crouton); }
		}

		#endregion

		#region Getter / Setter

		/// <summary>
		/// Read-only property that calls the Java getter getInAnimation on this instance each time
		/// it is read; it does not cache the result on the managed side.
		/// </summary>
		public global::Android.Views.Animations.Animation InAnimation
		{
			[Register ("getInAnimation", "()Landroid/view/animation/Animation;", "GetGetInAnimationHandler")]
			get {
				// Lazy lookup: the first read stores the method ID and later reads skip
				// GetMethodID. The signature string must match the Java method exactly, or the
				// lookup fails.
				if (id_getInAnimation == IntPtr.Zero)
					id_getInAnimation = JNIEnv.GetMethodID (class_ref, "getInAnimation", "()Landroid/view/animation/Animation;");
				// CallObjectMethod returns a JNI local reference. TransferLocalRef hands that
				// reference to the managed wrapper, so no separate DeleteLocalRef is needed, and a
				// null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation> (JNIEnv.CallObjectMethod (Handle, id_getInAnimation), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static property, so it needs no instance. It uses the static-method variants of lookup
		/// and call against class_ref instead of Handle.
		/// </summary>
		public static string LicenseText
		{
			[Register ("getLicenseText", "()Ljava/lang/String;", "GetGetLicenseTextHandler")]
			get {
				// GetStaticMethodID is required here because getLicenseText is static on the Java
				// side. GetMethodID resolves only instance methods, so it would not find this one.
				if (id_getLicenseText == IntPtr.Zero)
					id_getLicenseText = JNIEnv.GetStaticMethodID (class_ref, "getLicenseText", "()Ljava/lang/String;");
				// JNIEnv.GetString copies the Java string into a C# string and, through
				// TransferLocalRef, releases the local reference it was given; a null Java string
				// yields null.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLicenseText), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as InAnimation but bound to getOutAnimation. The two properties use
		/// separate cached IDs, so each is looked up on its own first read.
		/// </summary>
		public global::Android.Views.Animations.Animation OutAnimation
		{
			[Register ("getOutAnimation", "()Landroid/view/animation/Animation;", "GetGetOutAnimationHandler")]
			get {
				if (id_getOutAnimation == IntPtr.Zero)
					id_getOutAnimation = JNIEnv.GetMethodID (class_ref, "getOutAnimation", "()Landroid/view/animation/Animation;");
				return global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation> (JNIEnv.CallObjectMethod (Handle, id_getOutAnimation), JniHandleOwnership.TransferLocalRef);
			}
		}

		#endregion

		#region Api

		#region Methods
		/// <summary>
		/// Instance call with no arguments and no result; it forwards cancel() to the Java object
		/// behind Handle.
		/// </summary>
		[Register ("cancel", "()V", "")]
		public void Cancel ()
		{
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()V");
			JNIEnv.CallVoidMethod (Handle, id_cancel);
		}

		/// <summary>
		/// Static forward of cancelAllCroutons(); it calls the Java class through class_ref, not
		/// any instance, so it works without a Crouton in hand.
		/// </summary>
		[Register ("cancelAllCroutons", "()V", "")]
		public static void CancelAllCroutons ()
		{
			if (id_cancelAllCroutons == IntPtr.Zero)
				id_cancelAllCroutons = JNIEnv.GetStaticMethodID (class_ref, "cancelAllCroutons", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_cancelAllCroutons);
		}

		/// <summary>
		/// Static forward taking one Activity; p0 is passed through to the Java side unchanged.
		/// </summary>
		[Register ("clearCroutonsForActivity", "(Landroid/app/Activity;)V", "")]
		public static void ClearCroutonsForActivity (global::Android.App.Activity p0)
		{
			if (id_clearCroutonsForActivity_Landroid_app_Activity_ == IntPtr.Zero)
				id_clearCroutonsForActivity_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "clearCroutonsForActivity", "(Landroid/app/Activity;)V");
			// new JValue(p0) passes the Java handle behind the managed Activity, and a null p0
			// becomes a null Java reference.
			JNIEnv.CallStaticVoidMethod (class_ref, id_clearCroutonsForActivity_Landroid_app_Activity_, new JValue (p0));
		}

		/// <summary>
		/// Instance overload of hide. The static Hide(Crouton) below binds to a different JNI
		/// signature, so the two keep separate cached IDs.
		/// </summary>
		[Register ("hide", "()V", "")]
		public void Hide ()
		{
			if (id_hide == IntPtr.Zero)
				id_hide = JNIEnv.GetMethodID (class_ref, "hide", "()V");
			JNIEnv.CallVoidMethod (Handle, id_hide);
		}

		/// <summary>
		/// Static overload of hide that receives the target Crouton as an argument instead of
		/// acting on this instance.
		/// </summary>
		[Register ("hide", "(Lde/ixrono/android/widget/crouton/Crouton;)V", "")]
		public static void Hide (global::DE.Ixrono.Android.Widget.Crouton.Crouton p0)
		{
			if (id_hide_Lde_ixrono_android_widget_crouton_Crouton_ == IntPtr.Zero)
				id_hide_Lde_ixrono_android_widget_crouton_Crouton_ = JNIEnv.GetStaticMethodID (class_ref, "hide", "(Lde/ixrono/android/widget/crouton/Crouton;)V");
			// The Crouton wrapper is converted to its Java handle by JValue, so p0 must still wrap
			// a live Java reference when this is called.
			JNIEnv.CallStaticVoidMethod (class_ref, id_hide_Lde_ixrono_android_widget_crouton_Crouton_, new JValue (p0));
		}

		/// <summary>
		/// Static factory: the Java make method builds the object and this method only wraps the
		/// reference it returns. The two arguments are the Activity and the View, in that order.
		/// </summary>
		[Register ("make", "(Landroid/app/Activity;Landroid/view/View;)Lde/ixrono/android/widget/crouton/Crouton;", "")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton Make (global::Android.App.Activity p0, global::Android.Views.View p1)
		{
			if (id_make_Landroid_app_Activity_Landroid_view_View_ == IntPtr.Zero)
				id_make_Landroid_app_Activity_Landroid_view_View_ = JNIEnv.GetStaticMethodID (class_ref, "make", "(Landroid/app/Activity;Landroid/view/View;)Lde/ixrono/android/widget/crouton/Crouton;");
			// The returned local reference is handed to GetObject with TransferLocalRef, which
			// builds or finds the managed wrapper through the internal constructor.
			global::DE.Ixrono.Android.Widget.Crouton.Crouton __ret = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Crouton> (JNIEnv.CallStaticObjectMethod (class_ref, id_make_Landroid_app_Activity_Landroid_view_View_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Same factory with an extra ViewGroup argument, matching the make(Activity, View,
		/// ViewGroup) signature on the Java side.
		/// </summary>
		[Register ("make", "(Landroid/app/Activity;Landroid/view/View;Landroid/view/ViewGroup;)Lde/ixrono/android/widget/crouton/Crouton;", "")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton Make (global::Android.App.Activity p0, global::Android.Views.View p1, global::Android.Views.ViewGroup p2)
		{
			if (id_make_Landroid_app_Activity_Landroid_view_View_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_make_Landroid_app_Activity_Landroid_view_View_Landroid_view_ViewGroup_ = JNIEnv.GetStaticMethodID (class_ref, "make", "(Landroid/app/Activity;Landroid/view/View;Landroid/view/ViewGroup;)Lde/ixrono/android/widget/crouton/Crouton;");
			global::DE.Ixrono.Android.Widget.Crouton.Crouton __ret = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Crouton> (JNIEnv.CallStaticObjectMethod (class_ref, id_make_Landroid_app_Activity_Landroid_view_View_Landroid_view_ViewGroup_, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		[Register ("make", "(Landroid/app/Activity;Landroid/view/View;I)Lde/ixrono/android/widget/crouton/Crouton;", "")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton Make (global::Android.App.Activity p0, global::Android.Views.View p1, int p2)
		{
			if (id_make_Landroid_app_Activity_Landroid_view_View_I == IntPtr.Zero)
				id_make_Landroid_app_Activity_Landroid_view_View_I = JNIEnv.GetStaticMethodID (class_ref, "make", "(Landroid/app/Activity;Landroid/view/View;I)Lde/ixrono/android/widget/crouton/Crouton;");
			global::DE.Ixrono.Android.Widget.Crouton.Crouton __ret = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Crouton> (JNIEnv.CallStaticObjectMethod (class_ref, id_make_Landroid_app_Activity_Landroid_view_View_I, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// The widest make overload, taking Activity, View, int and a Configuration, in the order
		/// of the JNI signature. Each argument becomes a JValue in that same order.
		/// </summary>
		[Register ("make", "(Landroid/app/Activity;Landroid/view/View;ILde/ixrono/android/widget/crouton/Configuration;)Lde/ixrono/android/widget/crouton/Crouton;", "")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton Make (global::Android.App.Activity p0, global::Android.Views.View p1, int p2, global::DE.Ixrono.Android.Widget.Crouton.Configuration p3)
		{
			if (id_make_Landroid_app_Activity_Landroid_view_View_ILde_ixrono_android_widget_crouton_Configuration_ == IntPtr.Zero)
				id_make_Landroid_app_Activity_Landroid_view_View_ILde_ixrono_android_widget_crouton_Configuration_ = JNIEnv.GetStaticMethodID (class_ref, "make", "(Landroid/app/Activity;Landroid/view/View;ILde/ixrono/android/widget/crouton/Configuration;)Lde/ixrono/android/widget/crouton/Crouton;");
			global::DE.Ixrono.Android.Widget.Crouton.Crouton __ret = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Crouton> (JNIEnv.CallStaticObjectMethod (class_ref, id_make_Landroid_app_Activity_Landroid_view_View_ILde_ixrono_android_widget_crouton_Configuration_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Factory whose second argument is an int instead of text. It is forwarded as a Java int,
		/// and the Style object goes last.
		/// </summary>
		[Register ("makeText", "(Landroid/app/Activity;ILde/ixrono/android/widget/crouton/Style;)Lde/ixrono/android/widget/crouton/Crouton;", "")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton MakeText (global::Android.App.Activity p0, int p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2)
		{
			if (id_makeText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_ == IntPtr.Zero)
				id_makeText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_ = JNIEnv.GetStaticMethodID (class_ref, "makeText", "(Landroid/app/Activity;ILde/ixrono/android/widget/crouton/Style;)Lde/ixrono/android/widget/crouton/Crouton;");
			global::DE.Ixrono.Android.Widget.Crouton.Crouton __ret = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Crouton> (JNIEnv.CallStaticObjectMethod (class_ref, id_makeText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Adds a ViewGroup as the fourth argument; the lookup and the call use the four-argument
		/// signature string shown.
		/// </summary>
		[Register ("makeText", "(Landroid/app/Activity;ILde/ixrono/android/widget/crouton/Style;Landroid/view/ViewGroup;)Lde/ixrono/android/widget/crouton/Crouton;", "")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton MakeText (global::Android.App.Activity p0, int p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, global::Android.Views.ViewGroup p3)
		{
			if (id_makeText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_makeText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_ = JNIEnv.GetStaticMethodID (class_ref, "makeText", "(Landroid/app/Activity;ILde/ixrono/android/widget/crouton/Style;Landroid/view/ViewGroup;)Lde/ixrono/android/widget/crouton/Crouton;");
			global::DE.Ixrono.Android.Widget.Crouton.Crouton __ret = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Crouton> (JNIEnv.CallStaticObjectMethod (class_ref, id_makeText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Here both p1 and p3 are ints, and they are passed positionally. Swapping them would
		/// still compile but would send the values to the wrong Java parameters.
		/// </summary>
		[Register ("makeText", "(Landroid/app/Activity;ILde/ixrono/android/widget/crouton/Style;I)Lde/ixrono/android/widget/crouton/Crouton;", "")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton MakeText (global::Android.App.Activity p0, int p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, int p3)
		{
			if (id_makeText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_I == IntPtr.Zero)
				id_makeText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_I = JNIEnv.GetStaticMethodID (class_ref, "makeText", "(Landroid/app/Activity;ILde/ixrono/android/widget/crouton/Style;I)Lde/ixrono/android/widget/crouton/Crouton;");
			global::DE.Ixrono.Android.Widget.Crouton.Crouton __ret = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Crouton> (JNIEnv.CallStaticObjectMethod (class_ref, id_makeText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_I, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Text variant taking an ICharSequence. The text is first turned into its own JNI local
		/// handle instead of being wrapped directly in a JValue.
		/// </summary>
		[Register ("makeText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;)Lde/ixrono/android/widget/crouton/Crouton;", "")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton MakeText (global::Android.App.Activity p0, Java.Lang.ICharSequence p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2)
		{
			if (id_makeText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_ == IntPtr.Zero)
				id_makeText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_ = JNIEnv.GetStaticMethodID (class_ref, "makeText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;)Lde/ixrono/android/widget/crouton/Crouton;");
			// Creates a JNI local reference for p1 that this method owns; a null p1 gives
			// IntPtr.Zero, which reaches Java as null.
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			global::DE.Ixrono.Android.Widget.Crouton.Crouton __ret = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Crouton> (JNIEnv.CallStaticObjectMethod (class_ref, id_makeText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_, new JValue (p0), new JValue (native_p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			// Deletes the local text reference only after the Java call has returned and __ret has
			// been built, since the call still needs it. Skipping this step would leave one local
			// reference per call until control returns to Java.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Convenience overload for C# strings that delegates to the ICharSequence version above.
		/// </summary>
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton MakeText (global::Android.App.Activity p0, string p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2)
		{
			// Null is passed through as null, and only a non-null string gets a Java.Lang.String
			// wrapper.
			var jls_p1 = p1 == null ? null : new Java.Lang.String (p1);
			var __ret = Crouton.MakeText (p0, jls_p1, p2);
			// Disposing right after the call releases the Java string peer at once, without
			// waiting for garbage collection; the returned Crouton does not depend on the managed
			// wrapper.
			if (jls_p1 != null)
				jls_p1.Dispose ();
			return __ret;
		}

		/// <summary>
		/// ICharSequence plus ViewGroup variant. It follows the same create, call, delete local
		/// reference sequence as the three-argument text overload.
		/// </summary>
		[Register ("makeText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;Landroid/view/ViewGroup;)Lde/ixrono/android/widget/crouton/Crouton;", "")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton MakeText (global::Android.App.Activity p0, Java.Lang.ICharSequence p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, global::Android.Views.ViewGroup p3)
		{
			if (id_makeText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_makeText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_ = JNIEnv.GetStaticMethodID (class_ref, "makeText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;Landroid/view/ViewGroup;)Lde/ixrono/android/widget/crouton/Crouton;");
			// This local reference lives only for the duration of the call below and is freed
			// right after it.
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			global::DE.Ixrono.Android.Widget.Crouton.Crouton __ret = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Crouton> (JNIEnv.CallStaticObjectMethod (class_ref, id_makeText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// String wrapper for the ViewGroup text overload; the Java.Lang.String is disposed once
		/// the delegated call has returned its result.
		/// </summary>
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton MakeText (global::Android.App.Activity p0, string p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, global::Android.Views.ViewGroup p3)
		{
			var jls_p1 = p1 == null ? null : new Java.Lang.String (p1);
			var __ret = Crouton.MakeText (p0, jls_p1, p2, p3);
			if (jls_p1 != null)
				jls_p1.Dispose ();
			return __ret;
		}

		/// <summary>
		/// Text plus int variant. The int p3 goes through as a JNI int, while only the text needs a
		/// separate local handle.
		/// </summary>
		[Register ("makeText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;I)Lde/ixrono/android/widget/crouton/Crouton;", "")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton MakeText (global::Android.App.Activity p0, Java.Lang.ICharSequence p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, int p3)
		{
			if (id_makeText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_I == IntPtr.Zero)
				id_makeText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_I = JNIEnv.GetStaticMethodID (class_ref, "makeText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;I)Lde/ixrono/android/widget/crouton/Crouton;");
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			global::DE.Ixrono.Android.Widget.Crouton.Crouton __ret = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Crouton> (JNIEnv.CallStaticObjectMethod (class_ref, id_makeText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_I, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			// Freed after __ret is computed. Moving this delete above the call would hand Java an
			// already deleted reference.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// String wrapper that forwards to the ICharSequence and int overload; null text stays
		/// null.
		/// </summary>
		public static global::DE.Ixrono.Android.Widget.Crouton.Crouton MakeText (global::Android.App.Activity p0, string p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, int p3)
		{
			var jls_p1 = p1 == null ? null : new Java.Lang.String (p1);
			var __ret = Crouton.MakeText (p0, jls_p1, p2, p3);
			if (jls_p1 != null)
				jls_p1.Dispose ();
			return __ret;
		}

		/// <summary>
		/// Instance call that passes a Configuration and wraps the Crouton returned by the Java
		/// method. Because of that return type, calls can be chained on the result.
		/// </summary>
		[Register ("setConfiguration", "(Lde/ixrono/android/widget/crouton/Configuration;)Lde/ixrono/android/widget/crouton/Crouton;", "")]
		public global::DE.Ixrono.Android.Widget.Crouton.Crouton SetConfiguration (global::DE.Ixrono.Android.Widget.Crouton.Configuration p0)
		{
			if (id_setConfiguration_Lde_ixrono_android_widget_crouton_Configuration_ == IntPtr.Zero)
				id_setConfiguration_Lde_ixrono_android_widget_crouton_Configuration_ = JNIEnv.GetMethodID (class_ref, "setConfiguration", "(Lde/ixrono/android/widget/crouton/Configuration;)Lde/ixrono/android/widget/crouton/Crouton;");
			global::DE.Ixrono.Android.Widget.Crouton.Crouton __ret = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Crouton> (JNIEnv.CallObjectMethod (Handle, id_setConfiguration_Lde_ixrono_android_widget_crouton_Configuration_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Registers a lifecycle callback on this instance. Nothing is returned, so unlike
		/// SetConfiguration this call cannot be chained.
		/// </summary>
		[Register ("setLifecycleCallback", "(Lde/ixrono/android/widget/crouton/LifecycleCallback;)V", "")]
		public void SetLifecycleCallback (global::DE.Ixrono.Android.Widget.Crouton.ILifecycleCallback p0)
		{
			if (id_setLifecycleCallback_Lde_ixrono_android_widget_crouton_LifecycleCallback_ == IntPtr.Zero)
				id_setLifecycleCallback_Lde_ixrono_android_widget_crouton_LifecycleCallback_ = JNIEnv.GetMethodID (class_ref, "setLifecycleCallback", "(Lde/ixrono/android/widget/crouton/LifecycleCallback;)V");
			// JValue takes the callback's Java handle, so p0 must be backed by a Java object, and
			// null sends a null reference.
			JNIEnv.CallVoidMethod (Handle, id_setLifecycleCallback_Lde_ixrono_android_widget_crouton_LifecycleCallback_, new JValue (p0));
		}

		/// <summary>
		/// Passes a View.IOnClickListener to the Java object and wraps the Crouton that the Java
		/// method returns.
		/// </summary>
		[Register ("setOnClickListener", "(Landroid/view/View$OnClickListener;)Lde/ixrono/android/widget/crouton/Crouton;", "")]
		public global::DE.Ixrono.Android.Widget.Crouton.Crouton SetOnClickListener (global::Android.Views.View.IOnClickListener p0)
		{
			if (id_setOnClickListener_Landroid_view_View_OnClickListener_ == IntPtr.Zero)
				id_setOnClickListener_Landroid_view_View_OnClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClickListener", "(Landroid/view/View$OnClickListener;)Lde/ixrono/android/widget/crouton/Crouton;");
			global::DE.Ixrono.Android.Widget.Crouton.Crouton __ret = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Crouton> (JNIEnv.CallObjectMethod (Handle, id_setOnClickListener_Landroid_view_View_OnClickListener_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Instance show with no arguments. It acts on the object this wrapper holds, usually one
		/// obtained from Make or MakeText.
		/// </summary>
		[Register ("show", "()V", "")]
		public void Show ()
		{
			if (id_show == IntPtr.Zero)
				id_show = JNIEnv.GetMethodID (class_ref, "show", "()V");
			JNIEnv.CallVoidMethod (Handle, id_show);
		}

		/// <summary>
		/// Static show that takes an Activity and a View and returns nothing, so the caller gets no
		/// Crouton reference to cancel or hide later.
		/// </summary>
		[Register ("show", "(Landroid/app/Activity;Landroid/view/View;)V", "")]
		public static void Show (global::Android.App.Activity p0, global::Android.Views.View p1)
		{
			if (id_show_Landroid_app_Activity_Landroid_view_View_ == IntPtr.Zero)
				id_show_Landroid_app_Activity_Landroid_view_View_ = JNIEnv.GetStaticMethodID (class_ref, "show", "(Landroid/app/Activity;Landroid/view/View;)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_show_Landroid_app_Activity_Landroid_view_View_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Static show with an added ViewGroup, matching the three-object Java signature.
		/// </summary>
		[Register ("show", "(Landroid/app/Activity;Landroid/view/View;Landroid/view/ViewGroup;)V", "")]
		public static void Show (global::Android.App.Activity p0, global::Android.Views.View p1, global::Android.Views.ViewGroup p2)
		{
			if (id_show_Landroid_app_Activity_Landroid_view_View_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_show_Landroid_app_Activity_Landroid_view_View_Landroid_view_ViewGroup_ = JNIEnv.GetStaticMethodID (class_ref, "show", "(Landroid/app/Activity;Landroid/view/View;Landroid/view/ViewGroup;)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_show_Landroid_app_Activity_Landroid_view_View_Landroid_view_ViewGroup_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Static show whose third argument is an int, forwarded as a JNI int.
		/// </summary>
		[Register ("show", "(Landroid/app/Activity;Landroid/view/View;I)V", "")]
		public static void Show (global::Android.App.Activity p0, global::Android.Views.View p1, int p2)
		{
			if (id_show_Landroid_app_Activity_Landroid_view_View_I == IntPtr.Zero)
				id_show_Landroid_app_Activity_Landroid_view_View_I = JNIEnv.GetStaticMethodID (class_ref, "show", "(Landroid/app/Activity;Landroid/view/View;I)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_show_Landroid_app_Activity_Landroid_view_View_I, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Static text display with an int second argument. It mirrors the matching MakeText
		/// overload but returns nothing.
		/// </summary>
		[Register ("showText", "(Landroid/app/Activity;ILde/ixrono/android/widget/crouton/Style;)V", "")]
		public static void ShowText (global::Android.App.Activity p0, int p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2)
		{
			if (id_showText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_ == IntPtr.Zero)
				id_showText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_ = JNIEnv.GetStaticMethodID (class_ref, "showText", "(Landroid/app/Activity;ILde/ixrono/android/widget/crouton/Style;)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_showText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Adds a ViewGroup as the fourth argument; no local references are created, since every
		/// argument converts directly through JValue.
		/// </summary>
		[Register ("showText", "(Landroid/app/Activity;ILde/ixrono/android/widget/crouton/Style;Landroid/view/ViewGroup;)V", "")]
		public static void ShowText (global::Android.App.Activity p0, int p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, global::Android.Views.ViewGroup p3)
		{
			if (id_showText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_showText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_ = JNIEnv.GetStaticMethodID (class_ref, "showText", "(Landroid/app/Activity;ILde/ixrono/android/widget/crouton/Style;Landroid/view/ViewGroup;)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_showText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		/// <summary>
		/// Two int arguments, p1 and p3, passed positionally in the order of the JNI signature.
		/// </summary>
		[Register ("showText", "(Landroid/app/Activity;ILde/ixrono/android/widget/crouton/Style;I)V", "")]
		public static void ShowText (global::Android.App.Activity p0, int p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, int p3)
		{
			if (id_showText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_I == IntPtr.Zero)
				id_showText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_I = JNIEnv.GetStaticMethodID (class_ref, "showText", "(Landroid/app/Activity;ILde/ixrono/android/widget/crouton/Style;I)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_showText_Landroid_app_Activity_ILde_ixrono_android_widget_crouton_Style_I, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		/// <summary>
		/// ICharSequence text variant of showText. As in MakeText, the text gets its own local
		/// reference around the call.
		/// </summary>
		[Register ("showText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;)V", "")]
		public static void ShowText (global::Android.App.Activity p0, Java.Lang.ICharSequence p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2)
		{
			if (id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_ == IntPtr.Zero)
				id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_ = JNIEnv.GetStaticMethodID (class_ref, "showText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;)V");
			// A null p1 yields IntPtr.Zero here, and DeleteLocalRef below receives that same
			// value.
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			// Releases the text reference once the void call has finished, so it lives no longer
			// than this method.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// String overload that wraps non-null text in a Java.Lang.String and disposes it after the
		/// delegated call returns.
		/// </summary>
		public static void ShowText (global::Android.App.Activity p0, string p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2)
		{
			var jls_p1 = p1 == null ? null : new Java.Lang.String (p1);
			Crouton.ShowText (p0, jls_p1, p2);
			if (jls_p1 != null)
				jls_p1.Dispose ();
		}

		/// <summary>
		/// Text plus ViewGroup variant of showText, using the same create, call, delete local
		/// reference order.
		/// </summary>
		[Register ("showText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;Landroid/view/ViewGroup;)V", "")]
		public static void ShowText (global::Android.App.Activity p0, Java.Lang.ICharSequence p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, global::Android.Views.ViewGroup p3)
		{
			if (id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_ = JNIEnv.GetStaticMethodID (class_ref, "showText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;Landroid/view/ViewGroup;)V");
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_Landroid_view_ViewGroup_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// String wrapper for the ViewGroup showText overload; it forwards all four arguments
		/// unchanged apart from the text.
		/// </summary>
		public static void ShowText (global::Android.App.Activity p0, string p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, global::Android.Views.ViewGroup p3)
		{
			var jls_p1 = p1 == null ? null : new Java.Lang.String (p1);
			Crouton.ShowText (p0, jls_p1, p2, p3);
			if (jls_p1 != null)
				jls_p1.Dispose ();
		}

		/// <summary>
		/// Text plus int variant. Only p1 needs a separate JNI handle, while p3 goes across as a
		/// plain int.
		/// </summary>
		[Register ("showText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;I)V", "")]
		public static void ShowText (global::Android.App.Activity p0, Java.Lang.ICharSequence p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, int p3)
		{
			if (id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_I == IntPtr.Zero)
				id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_I = JNIEnv.GetStaticMethodID (class_ref, "showText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;I)V");
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_I, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// String wrapper that delegates to the ICharSequence and int overload and then releases
		/// the Java string.
		/// </summary>
		public static void ShowText (global::Android.App.Activity p0, string p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, int p3)
		{
			var jls_p1 = p1 == null ? null : new Java.Lang.String (p1);
			Crouton.ShowText (p0, jls_p1, p2, p3);
			if (jls_p1 != null)
				jls_p1.Dispose ();
		}

		/// <summary>
		/// The widest showText overload, taking text, Style, int and Configuration. The five JValue
		/// arguments follow the order of the JNI signature.
		/// </summary>
		[Register ("showText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;ILde/ixrono/android/widget/crouton/Configuration;)V", "")]
		public static void ShowText (global::Android.App.Activity p0, Java.Lang.ICharSequence p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, int p3, global::DE.Ixrono.Android.Widget.Crouton.Configuration p4)
		{
			if (id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_ILde_ixrono_android_widget_crouton_Configuration_ == IntPtr.Zero)
				id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_ILde_ixrono_android_widget_crouton_Configuration_ = JNIEnv.GetStaticMethodID (class_ref, "showText", "(Landroid/app/Activity;Ljava/lang/CharSequence;Lde/ixrono/android/widget/crouton/Style;ILde/ixrono/android/widget/crouton/Configuration;)V");
			// Local text handle for this call, which the DeleteLocalRef two lines below releases.
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_showText_Landroid_app_Activity_Ljava_lang_CharSequence_Lde_ixrono_android_widget_crouton_Style_ILde_ixrono_android_widget_crouton_Configuration_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (p4));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// String wrapper for the five-argument overload. All arguments except the text are
		/// forwarded unchanged, and the Java.Lang.String is disposed after the call.
		/// </summary>
		public static void ShowText (global::Android.App.Activity p0, string p1, global::DE.Ixrono.Android.Widget.Crouton.Style p2, int p3, global::DE.Ixrono.Android.Widget.Crouton.Configuration p4)
		{
			var jls_p1 = p1 == null ? null : new Java.Lang.String (p1);
			Crouton.ShowText (p0, jls_p1, p2, p3, p4);
			if (jls_p1 != null)
				jls_p1.Dispose ();
		}
		#endregion

		#endregion
	}
}
