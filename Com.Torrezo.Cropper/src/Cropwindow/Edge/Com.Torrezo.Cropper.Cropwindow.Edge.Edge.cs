/*
 * Exposes a Java enum of crop-window edges to managed code by forwarding its members through JNI
 * to the Java class that class_ref names. Four static properties read and write the Java static
 * fields BOTTOM, LEFT, RIGHT and TOP. The other properties and methods call Java instance or
 * static methods with matching names. Each member keeps its JNI field or method ID in a static
 * IntPtr that starts at zero, is looked up on first use and is reused afterwards. Object results
 * arrive as JNI local references whose ownership passes to the managed wrapper, while references
 * made only for one call are deleted right after it.
 */
using System;
using Android.Runtime;

namespace Com.Torrezo.Cropper.Cropwindow.Edge {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']"
	[global::Android.Runtime.Register ("com/torrezo/cropper/cropwindow/edge/Edge", DoNotGenerateAcw=true)]
	public sealed class Edge : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/field[@name='MIN_CROP_LENGTH_PX']"
		[Register ("MIN_CROP_LENGTH_PX")]
		public const int MinCropLengthPx = (int) 40;
		/// <summary>
		/// Cached JNI ID of the static field BOTTOM; zero means not yet resolved. The getter and
		/// setter share it, so whichever runs first does the lookup for both.
		/// </summary>
		static IntPtr BOTTOM_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/field[@name='BOTTOM']"
		[Register ("BOTTOM")]
		public static Com.Torrezo.Cropper.Cropwindow.Edge.Edge Bottom {
			get {
				// The lookup runs only while the ID is still zero, so later reads go straight to
				// the field.
				if (BOTTOM_jfieldId == IntPtr.Zero)
					BOTTOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
				// The JNI call yields a local reference to the Java enum constant, not a managed
				// object.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BOTTOM_jfieldId);
				// TransferLocalRef hands the local reference to GetObject, which finds or creates
				// the managed wrapper and releases the reference, so repeated reads do not pile up
				// local references.
				return global::Java.Lang.Object.GetObject<Com.Torrezo.Cropper.Cropwindow.Edge.Edge> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writing replaces the Java static field itself, so Java code reading BOTTOM
			// afterwards sees the new value as well.
			set {
				if (BOTTOM_jfieldId == IntPtr.Zero)
					BOTTOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
			
				// A fresh local reference is made for value so that it can be handed to
				// SetStaticField.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, BOTTOM_jfieldId, local_value);
				// The Java field keeps its own reference once set, so the temporary local one is
				// deleted; otherwise each write would occupy a slot in the JNI local reference
				// table.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Cached ID for LEFT; same lazy lookup and reference handling as BOTTOM.
		/// </summary>
		static IntPtr LEFT_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/field[@name='LEFT']"
		[Register ("LEFT")]
		public static Com.Torrezo.Cropper.Cropwindow.Edge.Edge Left {
			get {
				if (LEFT_jfieldId == IntPtr.Zero)
					LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LEFT", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LEFT_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Torrezo.Cropper.Cropwindow.Edge.Edge> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LEFT_jfieldId == IntPtr.Zero)
					LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LEFT", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
			
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, LEFT_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Cached ID for RIGHT, resolved on first get or set like the others.
		/// </summary>
		static IntPtr RIGHT_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/field[@name='RIGHT']"
		[Register ("RIGHT")]
		public static Com.Torrezo.Cropper.Cropwindow.Edge.Edge Right {
			get {
				if (RIGHT_jfieldId == IntPtr.Zero)
					RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RIGHT", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RIGHT_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Torrezo.Cropper.Cropwindow.Edge.Edge> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (RIGHT_jfieldId == IntPtr.Zero)
					RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RIGHT", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
			
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, RIGHT_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Cached ID for TOP, resolved on first get or set like the others.
		/// </summary>
		static IntPtr TOP_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/field[@name='TOP']"
		[Register ("TOP")]
		public static Com.Torrezo.Cropper.Cropwindow.Edge.Edge Top {
			get {
				if (TOP_jfieldId == IntPtr.Zero)
					TOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOP_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Torrezo.Cropper.Cropwindow.Edge.Edge> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TOP_jfieldId == IntPtr.Zero)
					TOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
			
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TOP_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		/// <summary>
		/// Receives the Java class reference through FindClass's ref parameter, so the class is
		/// looked up once and then reused by every member of this type.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Hides the base class_ref, so each ID lookup and static call in this class resolves
		/// against the Edge Java class and not a base class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torrezo/cropper/cropwindow/edge/Edge", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java.Lang.Object base reads these two properties to learn which Java class and which
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Edge); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. Because no public constructor is declared,
		/// managed code obtains instances only from Java, through the static properties, ValueOf or
		/// Values.
		/// </summary>
		internal Edge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The getter and setter are separate Java methods with different signatures, so each keeps
		/// its own cached ID.
		/// </summary>
		static IntPtr id_getCoordinate;
		static IntPtr id_setCoordinate_F;
		public float Coordinate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='getCoordinate' and count(parameter)=0]"
			[Register ("getCoordinate", "()F", "GetGetCoordinateHandler")]
			get {
				// getCoordinate is an instance method, so GetMethodID is used and the call below
				// needs this object's Handle.
				if (id_getCoordinate == IntPtr.Zero)
					id_getCoordinate = JNIEnv.GetMethodID (class_ref, "getCoordinate", "()F");
			
				// The cast to Java.Lang.Object picks the base Handle, which is the Java enum
				// constant this wrapper refers to.
				return JNIEnv.CallFloatMethod (((global::Java.Lang.Object) this).Handle, id_getCoordinate);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='setCoordinate' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setCoordinate", "(F)V", "GetSetCoordinate_FHandler")]
			set {
				// Resolved separately from the getter because the JNI signature differs: (F)V
				// takes a float and returns nothing.
				if (id_setCoordinate_F == IntPtr.Zero)
					id_setCoordinate_F = JNIEnv.GetMethodID (class_ref, "setCoordinate", "(F)V");
			
				// JNI arguments are passed as a JValue array in parameter order; the single slot
				// matches the one float in (F)V.
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setCoordinate_F, __args);
			}
		}

		/// <summary>
		/// getHeight is static in Java, so its ID comes from GetStaticMethodID and the call needs
		/// no Edge instance.
		/// </summary>
		static IntPtr id_getHeight;
		public static float Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='getHeight' and count(parameter)=0]"
			[Register ("getHeight", "()F", "GetGetHeightHandler")]
			get {
				if (id_getHeight == IntPtr.Zero)
					id_getHeight = JNIEnv.GetStaticMethodID (class_ref, "getHeight", "()F");
			
				// The value comes from Java static state, so it is the same whichever Edge
				// constant the caller has at hand.
				return JNIEnv.CallStaticFloatMethod (class_ref, id_getHeight);
			}
		}

		/// <summary>
		/// Like Height, a static Java call that reads no instance.
		/// </summary>
		static IntPtr id_getWidth;
		public static float Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()F", "GetGetWidthHandler")]
			get {
				if (id_getWidth == IntPtr.Zero)
					id_getWidth = JNIEnv.GetStaticMethodID (class_ref, "getWidth", "()F");
			
				return JNIEnv.CallStaticFloatMethod (class_ref, id_getWidth);
			}
		}

		/// <summary>
		/// Both overloads call the Java method adjustCoordinate. JNI tells them apart by signature,
		/// so each overload keeps its own cached ID.
		/// </summary>
		static IntPtr id_adjustCoordinate_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='adjustCoordinate' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("adjustCoordinate", "(F)V", "")]
		public void AdjustCoordinate (float p0)
		{
			// Resolved with the one-float signature (F)V; a lookup with the five-argument
			// signature would return a different method.
			if (id_adjustCoordinate_F == IntPtr.Zero)
				id_adjustCoordinate_F = JNIEnv.GetMethodID (class_ref, "adjustCoordinate", "(F)V");
		
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_adjustCoordinate_F, __args);
		}

		/// <summary>
		/// ID for the five-argument overload, signature (FFLandroid/graphics/Rect;FF)V.
		/// </summary>
		static IntPtr id_adjustCoordinate_FFLandroid_graphics_Rect_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='adjustCoordinate' and count(parameter)=5 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='android.graphics.Rect'] and parameter[4][@type='float'] and parameter[5][@type='float']]"
		[Register ("adjustCoordinate", "(FFLandroid/graphics/Rect;FF)V", "")]
		public void AdjustCoordinate (float p0, float p1, global::Android.Graphics.Rect p2, float p3, float p4)
		{
			if (id_adjustCoordinate_FFLandroid_graphics_Rect_FF == IntPtr.Zero)
				id_adjustCoordinate_FFLandroid_graphics_Rect_FF = JNIEnv.GetMethodID (class_ref, "adjustCoordinate", "(FFLandroid/graphics/Rect;FF)V");
		
			// The slots must follow the signature order float, float, Rect, float, float. Swapping
			// p0 and p1 still compiles, but the values would reach the wrong Java parameters.
			JValue[] __args = new JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The Rect is passed by its existing JNI handle; no new local reference is made, so
			// nothing needs deleting afterwards.
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_adjustCoordinate_FFLandroid_graphics_Rect_FF, __args);
		}

		/// <summary>
		/// Cached ID for isNewRectangleOutOfBounds, whose first argument is itself an Edge.
		/// </summary>
		static IntPtr id_isNewRectangleOutOfBounds_Lcom_torrezo_cropper_cropwindow_edge_Edge_Landroid_graphics_Rect_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='isNewRectangleOutOfBounds' and count(parameter)=3 and parameter[1][@type='com.torrezo.cropper.cropwindow.edge.Edge'] and parameter[2][@type='android.graphics.Rect'] and parameter[3][@type='float']]"
		[Register ("isNewRectangleOutOfBounds", "(Lcom/torrezo/cropper/cropwindow/edge/Edge;Landroid/graphics/Rect;F)Z", "")]
		public bool IsNewRectangleOutOfBounds (global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge p0, global::Android.Graphics.Rect p1, float p2)
		{
			if (id_isNewRectangleOutOfBounds_Lcom_torrezo_cropper_cropwindow_edge_Edge_Landroid_graphics_Rect_F == IntPtr.Zero)
				id_isNewRectangleOutOfBounds_Lcom_torrezo_cropper_cropwindow_edge_Edge_Landroid_graphics_Rect_F = JNIEnv.GetMethodID (class_ref, "isNewRectangleOutOfBounds", "(Lcom/torrezo/cropper/cropwindow/edge/Edge;Landroid/graphics/Rect;F)Z");
		
			JValue[] __args = new JValue [3];
			// An Edge argument is passed as its Java handle, just as the Rect is.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// CallBooleanMethod turns the Java boolean result into a C# bool.
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isNewRectangleOutOfBounds_Lcom_torrezo_cropper_cropwindow_edge_Edge_Landroid_graphics_Rect_F, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for isOutsideFrame, which takes a single Rect.
		/// </summary>
		static IntPtr id_isOutsideFrame_Landroid_graphics_Rect_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='isOutsideFrame' and count(parameter)=1 and parameter[1][@type='android.graphics.Rect']]"
		[Register ("isOutsideFrame", "(Landroid/graphics/Rect;)Z", "")]
		public bool IsOutsideFrame (global::Android.Graphics.Rect p0)
		{
			if (id_isOutsideFrame_Landroid_graphics_Rect_ == IntPtr.Zero)
				id_isOutsideFrame_Landroid_graphics_Rect_ = JNIEnv.GetMethodID (class_ref, "isOutsideFrame", "(Landroid/graphics/Rect;)Z");
		
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isOutsideFrame_Landroid_graphics_Rect_, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for isOutsideMargin, which takes a Rect and a float, in that order.
		/// </summary>
		static IntPtr id_isOutsideMargin_Landroid_graphics_Rect_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='isOutsideMargin' and count(parameter)=2 and parameter[1][@type='android.graphics.Rect'] and parameter[2][@type='float']]"
		[Register ("isOutsideMargin", "(Landroid/graphics/Rect;F)Z", "")]
		public bool IsOutsideMargin (global::Android.Graphics.Rect p0, float p1)
		{
			if (id_isOutsideMargin_Landroid_graphics_Rect_F == IntPtr.Zero)
				id_isOutsideMargin_Landroid_graphics_Rect_F = JNIEnv.GetMethodID (class_ref, "isOutsideMargin", "(Landroid/graphics/Rect;F)Z");
		
			JValue[] __args = new JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isOutsideMargin_Landroid_graphics_Rect_F, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for offset, an instance method that takes one float and returns nothing.
		/// </summary>
		static IntPtr id_offset_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='offset' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("offset", "(F)V", "")]
		public void Offset (float p0)
		{
			if (id_offset_F == IntPtr.Zero)
				id_offset_F = JNIEnv.GetMethodID (class_ref, "offset", "(F)V");
		
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_offset_F, __args);
		}

		/// <summary>
		/// Cached ID for snapOffset, which returns a float computed on the Java side.
		/// </summary>
		static IntPtr id_snapOffset_Landroid_graphics_Rect_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='snapOffset' and count(parameter)=1 and parameter[1][@type='android.graphics.Rect']]"
		[Register ("snapOffset", "(Landroid/graphics/Rect;)F", "")]
		public float SnapOffset (global::Android.Graphics.Rect p0)
		{
			if (id_snapOffset_Landroid_graphics_Rect_ == IntPtr.Zero)
				id_snapOffset_Landroid_graphics_Rect_ = JNIEnv.GetMethodID (class_ref, "snapOffset", "(Landroid/graphics/Rect;)F");
		
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			float __ret = JNIEnv.CallFloatMethod (((global::Java.Lang.Object) this).Handle, id_snapOffset_Landroid_graphics_Rect_, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for snapToRect; same signature as snapOffset but a distinct Java method, so it
		/// keeps its own ID.
		/// </summary>
		static IntPtr id_snapToRect_Landroid_graphics_Rect_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='snapToRect' and count(parameter)=1 and parameter[1][@type='android.graphics.Rect']]"
		[Register ("snapToRect", "(Landroid/graphics/Rect;)F", "")]
		public float SnapToRect (global::Android.Graphics.Rect p0)
		{
			if (id_snapToRect_Landroid_graphics_Rect_ == IntPtr.Zero)
				id_snapToRect_Landroid_graphics_Rect_ = JNIEnv.GetMethodID (class_ref, "snapToRect", "(Landroid/graphics/Rect;)F");
		
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			float __ret = JNIEnv.CallFloatMethod (((global::Java.Lang.Object) this).Handle, id_snapToRect_Landroid_graphics_Rect_, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for snapToView, which takes an Android View and returns nothing.
		/// </summary>
		static IntPtr id_snapToView_Landroid_view_View_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='snapToView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("snapToView", "(Landroid/view/View;)V", "")]
		public void SnapToView (global::Android.Views.View p0)
		{
			if (id_snapToView_Landroid_view_View_ == IntPtr.Zero)
				id_snapToView_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "snapToView", "(Landroid/view/View;)V");
		
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_snapToView_Landroid_view_View_, __args);
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/torrezo/cropper/cropwindow/edge/Edge;", "")]
		public static global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge ValueOf (string p0)
		{
			// valueOf is static on the Java enum, so it is resolved with GetStaticMethodID.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/torrezo/cropper/cropwindow/edge/Edge;");
			// NewString copies the managed string into a new Java string held by a local
			// reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (native_p0);
			// Java enum valueOf matches the constant name exactly, so ValueOf("TOP") yields the
			// same Java constant that Top reads. The returned local reference is handed to the
			// wrapper through TransferLocalRef.
			global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge __ret = global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// The Java string is deleted only after the call has returned, because Java reads it
			// during the call.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='Edge']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/torrezo/cropper/cropwindow/edge/Edge;", "")]
		public static global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge[] Values ()
		{
			// Cached ID for the static values method, which returns a Java array of Edge.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/torrezo/cropper/cropwindow/edge/Edge;");
			// GetArray builds a managed Edge array from the Java array and releases the array's
			// local reference. Each call therefore gives the caller a new managed array, and
			// changing it leaves the enum untouched.
			return (global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge));
		}

	}
}
