/*
 * Exposes a Java crop-overlay view to C# by forwarding each member across JNI to the Java class
 * found through class_ref, and routes calls made on the Java side back into C# overrides. Going
 * out, each public method resolves and caches a JNI method ID, then calls the Java method
 * virtually or nonvirtually depending on whether the runtime type is exactly CropOverlayView.
 * Coming in, each Get...Handler method gives the runtime a cached delegate to an n_ method, which
 * finds the managed object for the Java pointer and calls the matching virtual method. Method IDs,
 * delegates and the class reference are static fields shared by all instances and filled on first
 * use.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Graphics;
using Android.Util;

namespace Com.Torrezo.Cropper.Cropwindow
{

	/**
	 * CropOverlayView is the view that shows the crop window over the image.
	 */
	[Register("com/torrezo/cropper/cropwindow/CropOverlayView", DoNotGenerateAcw = true)]
	public class CropOverlayView : View
	{
		/**
	 * Resets the crop overlay view.
	 */
		[Register("resetCropOverlayView", "()V", "GetResetCropOverlayViewHandler")]
		public virtual void ResetCropOverlayView()
		{
			// The method ID is resolved once against class_ref and kept in a static field, and
			// zero means it has not been looked up yet.
			if (id_resetCropOverlayView == IntPtr.Zero)
				id_resetCropOverlayView = JNIEnv.GetMethodID(class_ref, "resetCropOverlayView", "()V");

			// An object that is exactly CropOverlayView can use a plain virtual Java call. For a
			// managed subclass, whose Java peer may route this method back into a C# override, the
			// nonvirtual call runs ThresholdClass's own implementation, so an override that calls
			// base does not get dispatched back into itself and loop.
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_resetCropOverlayView);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "resetCropOverlayView", "()V"));
		}

		/**
		 * Set the aspect ratio that the crop window is constrained to.
		 *
		 * @param p0 int X value of the aspect ratio.
		 */
		[Register("setAspectRatioX", "(I)V", "GetSetAspectRatioX_IHandler")]
		public virtual void SetAspectRatioX(int p0)
		{
			// Same lazy lookup as ResetCropOverlayView, keyed to the (I)V signature.
			if (id_setAspectRatioX_I == IntPtr.Zero)
				id_setAspectRatioX_I = JNIEnv.GetMethodID(class_ref, "setAspectRatioX", "(I)V");

			// Same dispatch rule as ResetCropOverlayView. The int goes across wrapped in a JValue
			// that matches the (I)V signature.
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setAspectRatioX_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAspectRatioX", "(I)V"), new JValue (p0));
		}

		/**
		 * Set the aspect ratio that the crop window is constrained to.
		 *
		 * @param p0 int Y value of the aspect ratio.
		 */
		[Register("setAspectRatioY", "(I)V", "GetSetAspectRatioY_IHandler")]
		public virtual void SetAspectRatioY(int p0)
		{
			// Lazy lookup, separate from the X setter's cached ID.
			if (id_setAspectRatioY_I == IntPtr.Zero)
				id_setAspectRatioY_I = JNIEnv.GetMethodID(class_ref, "setAspectRatioY", "(I)V");

			// Same dispatch as SetAspectRatioX, so X and Y are sent to the Java side one at a
			// time.
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setAspectRatioY_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAspectRatioY", "(I)V"), new JValue (p0));
		}

		/**
		 * Sets the rectangle bounds of the Bitmap within this View so the cropping
		 * wheel's edges are within the Bitmap.
		 *
		 * @param p0 Rect the bounding rectangle of the source Bitmap
		 */
		[Register("setBitmapRect", "(Landroid/graphics/Rect;)V", "GetSetBitmapRect_Landroid_graphics_Rect_Handler")]
		public virtual void SetBitmapRect(Rect p0)
		{
			// Lazy lookup keyed to the Rect-taking signature.
			if (id_setBitmapRect_Landroid_graphics_Rect_ == IntPtr.Zero)
				id_setBitmapRect_Landroid_graphics_Rect_ = JNIEnv.GetMethodID(class_ref, "setBitmapRect", "(Landroid/graphics/Rect;)V");

			// The Rect goes across as its Java object reference through the JValue.
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setBitmapRect_Landroid_graphics_Rect_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setBitmapRect", "(Landroid/graphics/Rect;)V"), new JValue (p0));
		}

		/**
		 * Sets whether or not the aspect ratio is fixed.
		 *
		 * @param p0 boolean If TRUE, the image will be constrained to the
		 * aspect ratio that was set.
		 */
		[Register("setFixedAspectRatio", "(Z)V", "GetSetFixedAspectRatio_ZHandler")]
		public virtual void SetFixedAspectRatio(bool p0)
		{
			// Lazy lookup for the (Z)V signature.
			if (id_setFixedAspectRatio_Z == IntPtr.Zero)
				id_setFixedAspectRatio_Z = JNIEnv.GetMethodID(class_ref, "setFixedAspectRatio", "(Z)V");

			// The C# bool is passed as the JNI boolean that the Z in the signature calls for.
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setFixedAspectRatio_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFixedAspectRatio", "(Z)V"), new JValue (p0));
		}

		/**
		 * Sets the guidelines for the CropOverlayView to be either on, off, or to
		 * show when resizing the application.
		 *
		 * @param p0 Integer that signals whether the guidelines should be
		 * on, off, or only showing when resizing.
		 */
		[Register("setGuidelines", "(I)V", "GetSetGuidelines_IHandler")]
		public virtual void SetGuidelines(int p0)
		{
			// Lazy lookup for the (I)V signature.
			if (id_setGuidelines_I == IntPtr.Zero)
				id_setGuidelines_I = JNIEnv.GetMethodID(class_ref, "setGuidelines", "(I)V");

			// In the subclass branch the method ID is looked up on ThresholdClass on every call,
			// not cached.
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setGuidelines_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setGuidelines", "(I)V"), new JValue (p0));
		}

		/**
	 * Set properties of crop overlay in code (alternative to XML attributes).<br>
	 * To be used when initializing from code and not from XML.
	 *
	 * @param p0 the initial value of guidelines property
	 */
		[Register("setInitialAttributeValues", "(IZII)V", "GetSetInitialAttributeValues_IZIIHandler")]
		public virtual void SetInitialAttributeValues(int p0, bool p1, int p2, int p3)
		{
			// Lazy lookup for the four-argument (IZII)V signature.
			if (id_setInitialAttributeValues_IZII == IntPtr.Zero)
				id_setInitialAttributeValues_IZII = JNIEnv.GetMethodID(class_ref, "setInitialAttributeValues", "(IZII)V");

			// The four JValues must keep the signature's order: int, boolean, int, int.
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setInitialAttributeValues_IZII, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setInitialAttributeValues", "(IZII)V"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes ownership of javaReference.
		/// </summary>
		protected CropOverlayView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>
		/// Holds the class reference once FindClass has filled it. Zero until the first use of
		/// class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref
		{
			// Passing java_class_handle by ref lets FindClass do the lookup only while the field
			// is zero and keep the result there.
			get { return JNIEnv.FindClass("com/torrezo/cropper/cropwindow/CropOverlayView", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide which dispatch branch every forwarding
		/// method takes.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(CropOverlayView); }
		}

		/// <summary>
		/// Cached constructor ID, used only when the exact CropOverlayView type is being created.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torrezo.cropper.cropwindow']/class[@name='CropOverlayView']/constructor[@name='CropOverlayView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register(".ctor", "(Landroid/content/Context;)V", "")]
		public CropOverlayView(Context p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this managed object is being built around an existing Java
			// instance, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a subclass, the Java type registered for that subclass is created by type and
			// signature, so the subclass's own Java peer exists rather than a plain
			// CropOverlayView.
			if (GetType() != typeof(CropOverlayView)) {
				// StartCreateInstance allocates the Java object and SetHandle takes ownership of
				// its local reference before FinishCreateInstance runs the Java constructor. Any
				// callback from that constructor can therefore already find this managed object.
				SetHandle(
						JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			// Constructor ID cached on first use, the same way as the method IDs.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle(
					JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torrezo.cropper.cropwindow']/class[@name='CropOverlayView']/constructor[@name='CropOverlayView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public CropOverlayView(Context p0, IAttributeSet p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the Context-only constructor when a Java instance already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			// Subclass path, same as the Context-only constructor, but with the AttributeSet
			// signature.
			if (GetType() != typeof(CropOverlayView)) {
				SetHandle(
						JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1));
				return;
			}

			// Separate cache for the two-argument constructor ID.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			// Same two-step creation, so the handle is set before the Java constructor body runs.
			SetHandle(
					JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and returns the cached one after that. The runtime uses it to
		/// bind the Java method named in the Register attribute on ResetCropOverlayView to
		/// n_ResetCropOverlayView.
		/// </summary>
		static Delegate GetResetCropOverlayViewHandler()
		{
			if (cb_resetCropOverlayView == null)
				cb_resetCropOverlayView = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_ResetCropOverlayView);
			return cb_resetCropOverlayView;
		}

		/// <summary>
		/// A call to the overridden method on the Java peer lands here. DoNotTransfer leaves the
		/// incoming reference with the caller, and the virtual call reaches any C# override.
		/// </summary>
		static void n_ResetCropOverlayView (IntPtr jnienv, IntPtr native__this)
		{
			CropOverlayView __this = global::Java.Lang.Object.GetObject<CropOverlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetCropOverlayView ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Static caches shared by every instance, each zero or null until first use.
		/// </summary>
		static IntPtr id_resetCropOverlayView;
		static Delegate cb_resetCropOverlayView;
		static IntPtr id_setAspectRatioX_I;
		#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate pattern, typed for one int argument.
		/// </summary>
		static Delegate GetSetAspectRatioX_IHandler()
		{
			if (cb_setAspectRatioX_I == null)
				cb_setAspectRatioX_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetAspectRatioX_I);
			return cb_setAspectRatioX_I;
		}

		/// <summary>
		/// Forwards the Java-side int unchanged to the virtual setter.
		/// </summary>
		static void n_SetAspectRatioX_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			CropOverlayView __this = global::Java.Lang.Object.GetObject<CropOverlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAspectRatioX (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setAspectRatioY_I;
		#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate for the Y setter.
		/// </summary>
		static Delegate GetSetAspectRatioY_IHandler()
		{
			if (cb_setAspectRatioY_I == null)
				cb_setAspectRatioY_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetAspectRatioY_I);
			return cb_setAspectRatioY_I;
		}

		/// <summary>
		/// Mirrors n_SetAspectRatioX_I.
		/// </summary>
		static void n_SetAspectRatioY_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			CropOverlayView __this = global::Java.Lang.Object.GetObject<CropOverlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAspectRatioY (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setBitmapRect_Landroid_graphics_Rect_;
		#pragma warning disable 0169
		/// <summary>
		/// The delegate takes the Rect as a raw IntPtr, which
		/// n_SetBitmapRect_Landroid_graphics_Rect_ turns into a Rect.
		/// </summary>
		static Delegate GetSetBitmapRect_Landroid_graphics_Rect_Handler()
		{
			if (cb_setBitmapRect_Landroid_graphics_Rect_ == null)
				cb_setBitmapRect_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetBitmapRect_Landroid_graphics_Rect_);
			return cb_setBitmapRect_Landroid_graphics_Rect_;
		}

		static void n_SetBitmapRect_Landroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CropOverlayView __this = global::Java.Lang.Object.GetObject<CropOverlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Rect argument is wrapped the same way, also without taking ownership of its
			// reference.
			global::Android.Graphics.Rect p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBitmapRect (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setAspectRatioX_I;
		static Delegate cb_setAspectRatioY_I;
		static Delegate cb_setBitmapRect_Landroid_graphics_Rect_;
		static IntPtr id_setFixedAspectRatio_Z;
		#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate typed with a bool parameter to match the Z signature.
		/// </summary>
		static Delegate GetSetFixedAspectRatio_ZHandler()
		{
			if (cb_setFixedAspectRatio_Z == null)
				cb_setFixedAspectRatio_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetFixedAspectRatio_Z);
			return cb_setFixedAspectRatio_Z;
		}

		/// <summary>
		/// Forwards the flag unchanged to the virtual method.
		/// </summary>
		static void n_SetFixedAspectRatio_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			CropOverlayView __this = global::Java.Lang.Object.GetObject<CropOverlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFixedAspectRatio (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setFixedAspectRatio_Z;
		static IntPtr id_setGuidelines_I;
		#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate for the guidelines setter.
		/// </summary>
		static Delegate GetSetGuidelines_IHandler()
		{
			if (cb_setGuidelines_I == null)
				cb_setGuidelines_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetGuidelines_I);
			return cb_setGuidelines_I;
		}

		/// <summary>
		/// Forwards the int unchanged.
		/// </summary>
		static void n_SetGuidelines_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			CropOverlayView __this = global::Java.Lang.Object.GetObject<CropOverlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetGuidelines (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setGuidelines_I;
		static IntPtr id_setInitialAttributeValues_IZII;
		#pragma warning disable 0169
		/// <summary>
		/// The delegate's parameter types follow the (IZII) order.
		/// </summary>
		static Delegate GetSetInitialAttributeValues_IZIIHandler()
		{
			if (cb_setInitialAttributeValues_IZII == null)
				cb_setInitialAttributeValues_IZII = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, bool, int, int>)n_SetInitialAttributeValues_IZII);
			return cb_setInitialAttributeValues_IZII;
		}

		/// <summary>
		/// The arguments reach SetInitialAttributeValues in the same order they arrive.
		/// </summary>
		static void n_SetInitialAttributeValues_IZII (IntPtr jnienv, IntPtr native__this, int p0, bool p1, int p2, int p3)
		{
			CropOverlayView __this = global::Java.Lang.Object.GetObject<CropOverlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInitialAttributeValues (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static Delegate cb_setInitialAttributeValues_IZII;
		/// <summary>
		/// Cache for the static method's ID. It has no handler or delegate, because a static method
		/// cannot be overridden.
		/// </summary>
		static IntPtr id_showGuidelines;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow']/class[@name='CropOverlayView']/method[@name='showGuidelines' and count(parameter)=0]"
		[Register("showGuidelines", "()Z", "")]
		public static bool ShowGuidelines()
		{
			// Static methods need GetStaticMethodID rather than GetMethodID.
			if (id_showGuidelines == IntPtr.Zero)
				id_showGuidelines = JNIEnv.GetStaticMethodID(class_ref, "showGuidelines", "()Z");
			// Called directly on class_ref with no instance and no dispatch branch.
			return JNIEnv.CallStaticBooleanMethod(class_ref, id_showGuidelines);
		}
	}
}
