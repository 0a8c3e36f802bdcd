/*
 * Binds a Java class and its nested types through JNI. Managed calls to GetNextScanNumberToDecode
 * and GetQualityInfo pack the int argument into a JValue and call the Java method by a cached
 * method ID, and static n_ callbacks carry calls coming from Java back to the managed object.
 * DefaultDynamicValueConfig wraps a concrete Java class with two getters,
 * IDynamicValueConfigInvoker wraps any Java object implementing DynamicValueConfig, and
 * IDynamicValueConfig is the managed view both satisfy. The one-argument constructor passes such
 * an object on to the Java constructor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Decoder
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.decoder']/class[@name='SimpleProgressiveJpegConfig']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/decoder/SimpleProgressiveJpegConfig", DoNotGenerateAcw=true)]
	public class SimpleProgressiveJpegConfig : global::Java.Lang.Object, global::Com.Facebook.Imagepipeline.Decoder.IProgressiveJpegConfig {

		/// <summary>
		/// Filled by FindClass on the first class_ref read, so every later read skips the lookup.
		/// </summary>
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/imagepipeline/decoder/SimpleProgressiveJpegConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// The methods below compare the runtime type with ThresholdType to choose between a
		/// virtual and a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SimpleProgressiveJpegConfig); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from a Java call; transfer
		/// decides whether this wrapper takes over the reference.
		/// </summary>
		protected SimpleProgressiveJpegConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.imagepipeline.decoder']/class[@name='SimpleProgressiveJpegConfig']/constructor[@name='SimpleProgressiveJpegConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SimpleProgressiveJpegConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, construction stops so no second one is created
			// behind this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, creation goes by GetType() so the Java object is of that
			// subclass's registered Java type, not this base class.
			if (GetType () != typeof (SimpleProgressiveJpegConfig)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Exact type: the constructor ID is looked up once, StartCreateInstance allocates the
			// object, SetHandle binds it to this wrapper, and FinishCreateInstance then runs the
			// Java constructor on it.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Kept apart from id_ctor because this constructor has a different JNI signature.
		/// </summary>
		static IntPtr id_ctor_Lcom_facebook_imagepipeline_decoder_SimpleProgressiveJpegConfig_DynamicValueConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.imagepipeline.decoder']/class[@name='SimpleProgressiveJpegConfig']/constructor[@name='SimpleProgressiveJpegConfig' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.decoder.SimpleProgressiveJpegConfig.DynamicValueConfig']]"
		[Register (".ctor", "(Lcom/facebook/imagepipeline/decoder/SimpleProgressiveJpegConfig$DynamicValueConfig;)V", "")]
		public unsafe SimpleProgressiveJpegConfig (global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.IDynamicValueConfig p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The one-element argument array lives on the stack and holds p0's Java reference;
			// both creation paths below pass the same array to allocation and to the constructor
			// call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () != typeof (SimpleProgressiveJpegConfig)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/facebook/imagepipeline/decoder/SimpleProgressiveJpegConfig$DynamicValueConfig;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/facebook/imagepipeline/decoder/SimpleProgressiveJpegConfig$DynamicValueConfig;)V", __args);
				return;
			}

			// Same lazy lookup as the parameterless constructor, keyed to the signature taking a
			// DynamicValueConfig.
			if (id_ctor_Lcom_facebook_imagepipeline_decoder_SimpleProgressiveJpegConfig_DynamicValueConfig_ == IntPtr.Zero)
				id_ctor_Lcom_facebook_imagepipeline_decoder_SimpleProgressiveJpegConfig_DynamicValueConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/facebook/imagepipeline/decoder/SimpleProgressiveJpegConfig$DynamicValueConfig;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_facebook_imagepipeline_decoder_SimpleProgressiveJpegConfig_DynamicValueConfig_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_facebook_imagepipeline_decoder_SimpleProgressiveJpegConfig_DynamicValueConfig_, __args);
		}

		/// <summary>
		/// Delegate for calls from Java to getNextScanNumberToDecode, made on the first
		/// GetGetNextScanNumberToDecode_IHandler call and reused after.
		/// </summary>
		static Delegate cb_getNextScanNumberToDecode_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on GetNextScanNumberToDecode names this method as the source of
		/// the callback when Java calls are routed to managed code.
		/// </summary>
		static Delegate GetGetNextScanNumberToDecode_IHandler ()
		{
			if (cb_getNextScanNumberToDecode_I == null)
				cb_getNextScanNumberToDecode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetNextScanNumberToDecode_I);
			return cb_getNextScanNumberToDecode_I;
		}

		/// <summary>
		/// Entry point for calls from Java: native__this is resolved to its managed wrapper with
		/// DoNotTransfer because the reference stays with the Java caller, then the virtual method
		/// runs, so a managed override answers.
		/// </summary>
		static int n_GetNextScanNumberToDecode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetNextScanNumberToDecode (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getNextScanNumberToDecode_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.decoder']/class[@name='SimpleProgressiveJpegConfig']/method[@name='getNextScanNumberToDecode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getNextScanNumberToDecode", "(I)I", "GetGetNextScanNumberToDecode_IHandler")]
		public virtual unsafe int GetNextScanNumberToDecode (int p0)
		{
			// The first call looks up the ID by name and the signature "(I)I", one int in and one
			// int out, and stores it for all instances.
			if (id_getNextScanNumberToDecode_I == IntPtr.Zero)
				id_getNextScanNumberToDecode_I = JNIEnv.GetMethodID (class_ref, "getNextScanNumberToDecode", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			// For exactly this type a normal virtual call uses the cached ID. For a managed
			// subclass the call is nonvirtual on ThresholdClass, so a base call from an override
			// reaches this Java class's method instead of being dispatched back to the override;
			// that branch looks up the method ID on every call.
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getNextScanNumberToDecode_I, __args);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNextScanNumberToDecode", "(I)I"), __args);
		}

		static Delegate cb_getQualityInfo_I;
#pragma warning disable 0169
		static Delegate GetGetQualityInfo_IHandler ()
		{
			if (cb_getQualityInfo_I == null)
				cb_getQualityInfo_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetQualityInfo_I);
			return cb_getQualityInfo_I;
		}

		static IntPtr n_GetQualityInfo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed IQualityInfo result is turned into a local JNI reference, which is what
			// the Java caller receives as its return value.
			return JNIEnv.ToLocalJniHandle (__this.GetQualityInfo (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getQualityInfo_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.decoder']/class[@name='SimpleProgressiveJpegConfig']/method[@name='getQualityInfo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getQualityInfo", "(I)Lcom/facebook/imagepipeline/image/QualityInfo;", "GetGetQualityInfo_IHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Image.IQualityInfo GetQualityInfo (int p0)
		{
			if (id_getQualityInfo_I == IntPtr.Zero)
				id_getQualityInfo_I = JNIEnv.GetMethodID (class_ref, "getQualityInfo", "(I)Lcom/facebook/imagepipeline/image/QualityInfo;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			// Both branches hand the returned local reference to GetObject with TransferLocalRef,
			// so the wrapper takes ownership of it; the virtual or nonvirtual choice follows the
			// same rule as GetNextScanNumberToDecode.
			if (((object) this).GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Image.IQualityInfo> (JNIEnv.CallObjectMethod  (Handle, id_getQualityInfo_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Image.IQualityInfo> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getQualityInfo", "(I)Lcom/facebook/imagepipeline/image/QualityInfo;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.decoder']/class[@name='SimpleProgressiveJpegConfig']/class[@name='DefaultDynamicValueConfig']"
		[global::Android.Runtime.Register ("com/facebook/imagepipeline/decoder/SimpleProgressiveJpegConfig$DefaultDynamicValueConfig", DoNotGenerateAcw=true)]
		public class DefaultDynamicValueConfig : global::Java.Lang.Object, global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.IDynamicValueConfig {
	
			static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/facebook/imagepipeline/decoder/SimpleProgressiveJpegConfig$DefaultDynamicValueConfig", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SimpleProgressiveJpegConfig.DefaultDynamicValueConfig); }
			}

			/// <summary>
			/// The only constructor here wraps an existing Java reference, so managed code gets
			/// instances from Java calls rather than creating new ones.
			/// </summary>
			protected DefaultDynamicValueConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_getGoodEnoughScanNumber;
#pragma warning disable 0169
			static Delegate GetGetGoodEnoughScanNumberHandler ()
			{
				if (cb_getGoodEnoughScanNumber == null)
					cb_getGoodEnoughScanNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetGoodEnoughScanNumber);
				return cb_getGoodEnoughScanNumber;
			}

			/// <summary>
			/// Java calls to getGoodEnoughScanNumber land here and are forwarded to the managed
			/// property, so a managed subclass override supplies the value.
			/// </summary>
			static int n_GetGoodEnoughScanNumber (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.DefaultDynamicValueConfig __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.DefaultDynamicValueConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GoodEnoughScanNumber;
			}
#pragma warning restore 0169

			static IntPtr id_getGoodEnoughScanNumber;
			public virtual unsafe int GoodEnoughScanNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.decoder']/class[@name='SimpleProgressiveJpegConfig.DefaultDynamicValueConfig']/method[@name='getGoodEnoughScanNumber' and count(parameter)=0]"
				[Register ("getGoodEnoughScanNumber", "()I", "GetGetGoodEnoughScanNumberHandler")]
				get {
					if (id_getGoodEnoughScanNumber == IntPtr.Zero)
						id_getGoodEnoughScanNumber = JNIEnv.GetMethodID (class_ref, "getGoodEnoughScanNumber", "()I");
					
					// Virtual call for the exact type, nonvirtual call on ThresholdClass for a
					// managed subclass, with the ID cached only for the first case.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getGoodEnoughScanNumber);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGoodEnoughScanNumber", "()I"));
				}
			}

			static Delegate cb_getScansToDecode;
#pragma warning disable 0169
			static Delegate GetGetScansToDecodeHandler ()
			{
				if (cb_getScansToDecode == null)
					cb_getScansToDecode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScansToDecode);
				return cb_getScansToDecode;
			}

			static IntPtr n_GetScansToDecode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.DefaultDynamicValueConfig __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.DefaultDynamicValueConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed list is converted by JavaList into a local java.util.List reference
				// before it goes back to Java.
				var __ret = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.ScansToDecode);
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_getScansToDecode;
			public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> ScansToDecode {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.decoder']/class[@name='SimpleProgressiveJpegConfig.DefaultDynamicValueConfig']/method[@name='getScansToDecode' and count(parameter)=0]"
				[Register ("getScansToDecode", "()Ljava/util/List;", "GetGetScansToDecodeHandler")]
				get {
					if (id_getScansToDecode == IntPtr.Zero)
						id_getScansToDecode = JNIEnv.GetMethodID (class_ref, "getScansToDecode", "()Ljava/util/List;");
					
					// The returned local reference is given to JavaList.FromJniHandle with
					// TransferLocalRef, which takes ownership of it; the call is split by type as
					// in GoodEnoughScanNumber.
					if (((object) this).GetType () == ThresholdType)
						return  JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getScansToDecode), JniHandleOwnership.TransferLocalRef);
					else
						return  JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScansToDecode", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);

				}
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.imagepipeline.decoder']/interface[@name='SimpleProgressiveJpegConfig.DynamicValueConfig']"
		[global::Android.Runtime.Register ("com/facebook/imagepipeline/decoder/SimpleProgressiveJpegConfig$DynamicValueConfig", DoNotGenerateAcw=true)]
		internal class IDynamicValueConfigInvoker : global::Java.Lang.Object, global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.IDynamicValueConfig {

			/// <summary>
			/// The invoker wraps any Java object implementing DynamicValueConfig; this interface
			/// handle is resolved once at type initialisation and lets Validate check handles
			/// before they are wrapped.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/facebook/imagepipeline/decoder/SimpleProgressiveJpegConfig$DynamicValueConfig");

			/// <summary>
			/// The concrete Java class of the wrapped object, held as a global reference so it
			/// stays valid across JNI calls; the method IDs below are looked up against it.
			/// </summary>
			IntPtr class_ref;

			public static global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.IDynamicValueConfig GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.IDynamicValueConfig> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so a handle that does not
			/// implement the interface fails with InvalidCastException naming its actual Java class
			/// instead of being wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.facebook.imagepipeline.decoder.SimpleProgressiveJpegConfig.DynamicValueConfig"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference made in the constructor and zeroes the field, so
			/// a repeated Dispose does not delete it twice; base disposal runs afterwards.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IDynamicValueConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives a local reference that is only valid in the current JNI
				// frame, so it is promoted to a global one for class_ref and the local is deleted
				// at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Returns the wrapped object's own class rather than the interface, so it matches
			/// whatever implementation is behind the handle.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref;  }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IDynamicValueConfigInvoker); }
			}

			/// <summary>
			/// Separate from the cache of the same name in DefaultDynamicValueConfig; this handler
			/// serves managed classes implementing IDynamicValueConfig, as named in the interface's
			/// Register attributes.
			/// </summary>
			static Delegate cb_getGoodEnoughScanNumber;
#pragma warning disable 0169
			static Delegate GetGetGoodEnoughScanNumberHandler ()
			{
				if (cb_getGoodEnoughScanNumber == null)
					cb_getGoodEnoughScanNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetGoodEnoughScanNumber);
				return cb_getGoodEnoughScanNumber;
			}

			/// <summary>
			/// native__this is mapped to the managed IDynamicValueConfig behind it, and that
			/// object's GoodEnoughScanNumber getter answers the Java call.
			/// </summary>
			static int n_GetGoodEnoughScanNumber (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.IDynamicValueConfig __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.IDynamicValueConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GoodEnoughScanNumber;
			}
#pragma warning restore 0169

			/// <summary>
			/// Per instance rather than static because the ID is looked up on class_ref, which can
			/// differ from one wrapped object to the next.
			/// </summary>
			IntPtr id_getGoodEnoughScanNumber;
			public int GoodEnoughScanNumber {
				get {
					if (id_getGoodEnoughScanNumber == IntPtr.Zero)
						id_getGoodEnoughScanNumber = JNIEnv.GetMethodID (class_ref, "getGoodEnoughScanNumber", "()I");
					// Always a plain virtual call, so Java dispatch picks the wrapped object's
					// implementation.
					return JNIEnv.CallIntMethod (Handle, id_getGoodEnoughScanNumber);
				}
			}

			static Delegate cb_getScansToDecode;
#pragma warning disable 0169
			static Delegate GetGetScansToDecodeHandler ()
			{
				if (cb_getScansToDecode == null)
					cb_getScansToDecode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScansToDecode);
				return cb_getScansToDecode;
			}

			static IntPtr n_GetScansToDecode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.IDynamicValueConfig __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig.IDynamicValueConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Same conversion as in DefaultDynamicValueConfig: the managed IList becomes a
				// local java.util.List reference for the Java caller.
				var __ret = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.ScansToDecode);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_getScansToDecode;
			public IList<global::Java.Lang.Integer> ScansToDecode {
				get {
					// Cached per instance like id_getGoodEnoughScanNumber; the returned local list
					// reference is owned by the JavaList wrapper through TransferLocalRef.
					if (id_getScansToDecode == IntPtr.Zero)
						id_getScansToDecode = JNIEnv.GetMethodID (class_ref, "getScansToDecode", "()Ljava/util/List;");
					return JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getScansToDecode), JniHandleOwnership.TransferLocalRef);
				}
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.imagepipeline.decoder']/interface[@name='SimpleProgressiveJpegConfig.DynamicValueConfig']"
		[global::Android.Runtime.Register ("com/facebook/imagepipeline/decoder/SimpleProgressiveJpegConfig$DynamicValueConfig", "", "Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig/IDynamicValueConfigInvoker")]
		public interface IDynamicValueConfig : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The connector string points to the handler in IDynamicValueConfigInvoker, which is
			/// how Java calls on a managed implementation of this getter are routed.
			/// </summary>
			int GoodEnoughScanNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.decoder']/interface[@name='SimpleProgressiveJpegConfig.DynamicValueConfig']/method[@name='getGoodEnoughScanNumber' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getGoodEnoughScanNumber", "()I", "GetGetGoodEnoughScanNumberHandler:Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig/IDynamicValueConfigInvoker, Fresco.ImagePipeline")]
				get;
			}

			/// <summary>
			/// Elements are Java.Lang.Integer rather than int because the Java method returns a
			/// java.util.List, which holds Java objects.
			/// </summary>
			IList<global::Java.Lang.Integer> ScansToDecode {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.decoder']/interface[@name='SimpleProgressiveJpegConfig.DynamicValueConfig']/method[@name='getScansToDecode' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getScansToDecode", "()Ljava/util/List;", "GetGetScansToDecodeHandler:Com.Facebook.Imagepipeline.Decoder.SimpleProgressiveJpegConfig/IDynamicValueConfigInvoker, Fresco.ImagePipeline")]
				get;
			}

		}
	}
}
