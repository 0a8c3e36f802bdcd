/*
 * Exposes a Java enum of crop-window handle positions to C#, sending every member through JNI to
 * the Java class. Each of the nine constants and each method looks up its JNI field or method ID
 * on first use. It keeps that ID in a static IntPtr and reuses it on later calls, all resolved
 * against the class reference cached by class_ref. Objects returned from Java are wrapped with
 * GetObject, which takes over the local reference, while references created here to pass into Java
 * are deleted once the call returns. HandleUtil's static methods take and return instances of this
 * type.
 */
using System;
using Android.Runtime;

namespace Com.Torrezo.Cropper.Cropwindow.Handle
{
	[global::Android.Runtime.Register ("com/torrezo/cropper/cropwindow/handle/Handle", DoNotGenerateAcw=true)]
	public sealed class Handle : global::Java.Lang.Enum {
		/// <summary>
		/// Cached JNI reference to the Java class; it starts at zero and is filled in by FindClass
		/// the first time class_ref is read.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// FindClass does the lookup only while java_class_handle is zero and otherwise
				// returns the cached value, so every field and method lookup below shares one
				// class reference.
				return JNIEnv.FindClass ("com/torrezo/cropper/cropwindow/handle/Handle", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the Java.Lang.Object base which Java class and
		/// which managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Handle); }
		}

		/// <summary>
		/// Field ID of the Java BOTTOM constant, zero until the first get or set of Bottom looks it
		/// up; each *_jfieldId field below works the same way for its own constant.
		/// </summary>
		static IntPtr BOTTOM_jfieldId;

		[Register ("BOTTOM")]
		public static global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle Bottom {
			get {
				// Both accessors test for zero before the lookup, so whichever runs first fills
				// the cache; the signature string gives the field's type as this enum.
				if (BOTTOM_jfieldId == IntPtr.Zero)
					BOTTOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BOTTOM_jfieldId);
				// GetStaticObjectField returns a local reference, and TransferLocalRef hands it to
				// GetObject so no DeleteLocalRef is needed here; each read returns a wrapper for
				// the field's current Java value.
				return global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (BOTTOM_jfieldId == IntPtr.Zero)
					BOTTOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				// ToLocalJniHandle creates a local reference to the value's Java object; it is
				// deleted right after SetStaticField because the Java field holds its own
				// reference, and otherwise the local one would stay alive until the JNI frame
				// ends.
				IntPtr __value = JNIEnv.ToLocalJniHandle (value); 
				JNIEnv.SetStaticField (class_ref, BOTTOM_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		static IntPtr BOTTOM_LEFT_jfieldId;

		[Register ("BOTTOM_LEFT")]
		public static global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle BottomLeft {
			get {
				if (BOTTOM_LEFT_jfieldId == IntPtr.Zero)
					BOTTOM_LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM_LEFT", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BOTTOM_LEFT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (BOTTOM_LEFT_jfieldId == IntPtr.Zero)
					BOTTOM_LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM_LEFT", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value); 
				JNIEnv.SetStaticField (class_ref, BOTTOM_LEFT_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		static IntPtr BOTTOM_RIGHT_jfieldId;

		[Register ("BOTTOM_RIGHT")]
		public static global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle BottomRight {
			get {
				if (BOTTOM_RIGHT_jfieldId == IntPtr.Zero)
					BOTTOM_RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM_RIGHT", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BOTTOM_RIGHT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (BOTTOM_RIGHT_jfieldId == IntPtr.Zero)
					BOTTOM_RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM_RIGHT", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value); 
				JNIEnv.SetStaticField (class_ref, BOTTOM_RIGHT_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		static IntPtr CENTER_jfieldId;

		[Register ("CENTER")]
		public static global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle Center {
			get {
				if (CENTER_jfieldId == IntPtr.Zero)
					CENTER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CENTER", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CENTER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CENTER_jfieldId == IntPtr.Zero)
					CENTER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CENTER", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value); 
				JNIEnv.SetStaticField (class_ref, CENTER_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		static IntPtr LEFT_jfieldId;

		[Register ("LEFT")]
		public static global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle Left {
			get {
				if (LEFT_jfieldId == IntPtr.Zero)
					LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LEFT", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LEFT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LEFT_jfieldId == IntPtr.Zero)
					LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LEFT", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value); 
				JNIEnv.SetStaticField (class_ref, LEFT_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		static IntPtr RIGHT_jfieldId;

		[Register ("RIGHT")]
		public static global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle Right {
			get {
				if (RIGHT_jfieldId == IntPtr.Zero)
					RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RIGHT", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RIGHT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (RIGHT_jfieldId == IntPtr.Zero)
					RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RIGHT", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value); 
				JNIEnv.SetStaticField (class_ref, RIGHT_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		static IntPtr TOP_jfieldId;

		[Register ("TOP")]
		public static global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle Top {
			get {
				if (TOP_jfieldId == IntPtr.Zero)
					TOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOP_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TOP_jfieldId == IntPtr.Zero)
					TOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value); 
				JNIEnv.SetStaticField (class_ref, TOP_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		static IntPtr TOP_LEFT_jfieldId;

		[Register ("TOP_LEFT")]
		public static global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle TopLeft {
			get {
				if (TOP_LEFT_jfieldId == IntPtr.Zero)
					TOP_LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP_LEFT", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOP_LEFT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TOP_LEFT_jfieldId == IntPtr.Zero)
					TOP_LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP_LEFT", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value); 
				JNIEnv.SetStaticField (class_ref, TOP_LEFT_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		static IntPtr TOP_RIGHT_jfieldId;

		[Register ("TOP_RIGHT")]
		public static global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle TopRight {
			get {
				if (TOP_RIGHT_jfieldId == IntPtr.Zero)
					TOP_RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP_RIGHT", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOP_RIGHT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TOP_RIGHT_jfieldId == IntPtr.Zero)
					TOP_RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP_RIGHT", "Lcom/torrezo/cropper/cropwindow/handle/Handle;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value); 
				JNIEnv.SetStaticField (class_ref, TOP_RIGHT_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// Wraps an existing Java reference and is the path GetObject uses to turn a returned JNI
		/// handle into a Handle; with no public constructor, code outside this assembly only gets
		/// instances from the static properties, ValueOf, Values or methods returning this type.
		/// </summary>
		internal Handle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID for the four-argument overload, cached apart from the five-argument one
		/// because JNI resolves a method by name plus signature.
		/// </summary>
		static IntPtr id_updateCropWindow_FFLandroid_graphics_Rect_F;
		[Register ("updateCropWindow", "(FFLandroid/graphics/Rect;F)V", "")]
		public void UpdateCropWindow (float p0, float p1, global::Android.Graphics.Rect p2, float p3)
		{
			if (id_updateCropWindow_FFLandroid_graphics_Rect_F == IntPtr.Zero)
				id_updateCropWindow_FFLandroid_graphics_Rect_F = JNIEnv.GetMethodID (class_ref, "updateCropWindow", "(FFLandroid/graphics/Rect;F)V");
			// Arguments go across as JValue in declaration order, the Rect p2 as its Java object
			// reference, and the call runs on base.Handle, the Java object behind this enum
			// constant.
			JNIEnv.CallVoidMethod (base.Handle, id_updateCropWindow_FFLandroid_graphics_Rect_F, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		static IntPtr id_updateCropWindow_FFFLandroid_graphics_Rect_F;
		[Register ("updateCropWindow", "(FFFLandroid/graphics/Rect;F)V", "")]
		public void UpdateCropWindow (float p0, float p1, float p2, global::Android.Graphics.Rect p3, float p4)
		{
			// Same lazy lookup as the four-argument overload; the signature has one more leading
			// float, so here p3 is the Rect and p4 the trailing float.
			if (id_updateCropWindow_FFFLandroid_graphics_Rect_F == IntPtr.Zero)
				id_updateCropWindow_FFFLandroid_graphics_Rect_F = JNIEnv.GetMethodID (class_ref, "updateCropWindow", "(FFFLandroid/graphics/Rect;F)V");
			JNIEnv.CallVoidMethod (base.Handle, id_updateCropWindow_FFFLandroid_graphics_Rect_F, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4));
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/torrezo/cropper/cropwindow/handle/Handle;", "")]
		public static unsafe global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/torrezo/cropper/cropwindow/handle/Handle;");
			// The name is copied into a new Java string held as a local reference, which is
			// deleted after the call because nothing else owns it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// For a name that matches none of the constants, Java's enum valueOf throws instead of
			// returning a value.
			global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle __ret = global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_values;
		[Register ("values", "()[Lcom/torrezo/cropper/cropwindow/handle/Handle;", "")]
		public static unsafe global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/torrezo/cropper/cropwindow/handle/Handle;");
			// GetArray copies the returned Java array into a managed Handle[] and, through
			// TransferLocalRef, releases the array's local reference; elements come in Java
			// declaration order, as enum values() returns them.
			return (global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle));
		}

	}
}
