/*
 * Exposes a Java StatFsHelper class and its nested StorageType enum to .NET through JNI, so
 * managed code can query storage space and Java code can call managed overrides. Most members look
 * up a Java method or field ID once, keep it in a static IntPtr, then call into Java with
 * arguments packed into a stack-allocated JValue array. Every lookup goes through the lazily
 * resolved class_ref of the enclosing type. Instance methods pick a virtual or non-virtual Java
 * call depending on whether the object is a managed subclass. The static n_ callbacks, handed out
 * by the Get...Handler methods, route calls from Java back to the managed virtual methods.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Statfs {
	/// <summary>
	///  A helper class that caches the file system's available space.
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/common/statfs/StatFsHelper", DoNotGenerateAcw=true)]
	public class StatFsHelper : global::Java.Lang.Object {
		/// <summary>
		/// Holds the resolved Java class reference; it is passed by ref to FindClass, which fills
		/// it on first use so later reads of class_ref reuse it instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/common/statfs/StatFsHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the level of the hierarchy this wrapper binds; the
		/// instance methods compare GetType() with ThresholdType to choose how to dispatch into
		/// Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StatFsHelper); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base class whether this wrapper takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		protected StatFsHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the JNI ID of the no-argument Java constructor, used only when the exact
		/// StatFsHelper type is being built.
		/// </summary>
		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		protected unsafe StatFsHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object exists for this wrapper, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java type registered for that subclass is instantiated
			// instead, so Java-side calls on the new object can reach the subclass's managed
			// overrides.
			if (GetType () != typeof (StatFsHelper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Exact StatFsHelper: the constructor ID is looked up once, then the Java object is
			// created and the local reference handed to this wrapper with TransferLocalRef.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_getInstance;
		/// <summary>
		///  The singleton instance.
		/// </summary>
		public static global::Com.Facebook.Common.Statfs.StatFsHelper Instance {
			// Each read makes a fresh static Java call to getInstance; the returned local
			// reference is given to GetObject with TransferLocalRef, so the wrapper owns it and no
			// separate release is needed here.
			[global::Android.Runtime.Register ("getInstance", "()Lcom/facebook/common/statfs/StatFsHelper;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/facebook/common/statfs/StatFsHelper;");
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static, so no dispatch choice is needed: the method ID is cached and the call always
		/// goes straight to the Java class.
		/// </summary>
		static IntPtr id_createStatFs_Ljava_lang_String_;
		/// <summary>
		///  Separated out for testing.
		/// </summary>
		[global::Android.Runtime.Register ("createStatFs", "(Ljava/lang/String;)Landroid/os/StatFs;", "")]
		protected static unsafe global::Android.OS.StatFs CreateStatFs (string p0)
		{
			if (id_createStatFs_Ljava_lang_String_ == IntPtr.Zero)
				id_createStatFs_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createStatFs", "(Ljava/lang/String;)Landroid/os/StatFs;");
			// The managed string becomes a Java string local reference, released in finally so it
			// does not leak even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return global::Java.Lang.Object.GetObject<global::Android.OS.StatFs> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createStatFs_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches the delegate Java invokes for getAvailableStorageSpace; the paired ID below
		/// caches the Java method ID for outbound calls.
		/// </summary>
		static Delegate cb_getAvailableStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_;
		static IntPtr id_getAvailableStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GetAvailableStorageSpace, so the runtime calls this
		/// when binding the Java method to managed code; the delegate is built once and reused.
		/// </summary>
		static Delegate GetGetAvailableStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_Handler ()
		{
			if (cb_getAvailableStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ == null)
				cb_getAvailableStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_GetAvailableStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_);
			return cb_getAvailableStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_;
		}

		/// <summary>
		/// Entry point from Java: both references belong to the JNI caller, so they are wrapped
		/// with DoNotTransfer, and the call goes through the managed virtual method so any override
		/// runs.
		/// </summary>
		static long n_GetAvailableStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Common.Statfs.StatFsHelper __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetAvailableStorageSpace (p0);
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets available storage space.
		/// </summary>
		/// <param name="p0">the storage type</param>
		[global::Android.Runtime.Register ("getAvailableStorageSpace", "(Lcom/facebook/common/statfs/StatFsHelper$StorageType;)J", "GetGetAvailableStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_Handler")]
		public virtual unsafe long GetAvailableStorageSpace (global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType p0)
		{
			// The method ID is looked up on first use only; a zero ID means it has not been
			// fetched yet.
			if (id_getAvailableStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ == IntPtr.Zero)
				id_getAvailableStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ = JNIEnv.GetMethodID (class_ref, "getAvailableStorageSpace", "(Lcom/facebook/common/statfs/StatFsHelper$StorageType;)J");
			// One slot holds the StorageType argument, passed to Java as its object reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			long __ret;
			// For an exact StatFsHelper a normal virtual Java call is made; for a subclass the
			// Java implementation is called non-virtually on ThresholdClass, so a managed override
			// that calls base reaches Java's code instead of being sent back through Java dispatch
			// into the override again.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallLongMethod  (Handle, id_getAvailableStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_, __args);
			else
				__ret = JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAvailableStorageSpace", "(Lcom/facebook/common/statfs/StatFsHelper$StorageType;)J"), __args);
			return __ret;
		}

		/// <summary>
		/// Same caching pair as for available space, here for getFreeStorageSpace.
		/// </summary>
		static Delegate cb_getFreeStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_;
		static IntPtr id_getFreeStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_;
#pragma warning disable 0169
		/// <summary>
		/// Gives the runtime the callback that lets Java calls to getFreeStorageSpace reach a
		/// managed override.
		/// </summary>
		static Delegate GetGetFreeStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_Handler ()
		{
			if (cb_getFreeStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ == null)
				cb_getFreeStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_GetFreeStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_);
			return cb_getFreeStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_;
		}

		/// <summary>
		/// Wraps the Java receiver and StorageType without taking ownership, then dispatches
		/// through the managed virtual method.
		/// </summary>
		static long n_GetFreeStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Common.Statfs.StatFsHelper __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetFreeStorageSpace (p0);
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets free storage space.
		/// </summary>
		/// <param name="p0">the storage type</param>
		/// <returns>free space in bytes.</returns>
		[global::Android.Runtime.Register ("getFreeStorageSpace", "(Lcom/facebook/common/statfs/StatFsHelper$StorageType;)J", "GetGetFreeStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_Handler")]
		public virtual unsafe long GetFreeStorageSpace (global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType p0)
		{
			// The Java signature takes a StorageType and returns J, a Java long, read back with
			// CallLongMethod.
			if (id_getFreeStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ == IntPtr.Zero)
				id_getFreeStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ = JNIEnv.GetMethodID (class_ref, "getFreeStorageSpace", "(Lcom/facebook/common/statfs/StatFsHelper$StorageType;)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			long __ret;
			// The non-virtual branch looks up the method ID on ThresholdClass on every call rather
			// than using the cached field.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallLongMethod  (Handle, id_getFreeStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_, __args);
			else
				__ret = JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFreeStorageSpace", "(Lcom/facebook/common/statfs/StatFsHelper$StorageType;)J"), __args);
			return __ret;
		}

		/// <summary>
		/// Caching pair for getTotalStorageSpace: callback delegate for Java-to-managed calls and
		/// method ID for managed-to-Java calls.
		/// </summary>
		static Delegate cb_getTotalStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_;
		static IntPtr id_getTotalStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request and reused, like the other handler methods.
		/// </summary>
		static Delegate GetGetTotalStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_Handler ()
		{
			if (cb_getTotalStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ == null)
				cb_getTotalStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_GetTotalStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_);
			return cb_getTotalStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_;
		}

		/// <summary>
		/// Called from Java; DoNotTransfer leaves both references owned by the JNI frame that
		/// supplied them.
		/// </summary>
		static long n_GetTotalStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Common.Statfs.StatFsHelper __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetTotalStorageSpace (p0);
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets total storage space.
		/// </summary>
		/// <param name="p0">the storage type</param>
		/// <returns>total space in bytes.</returns>
		[global::Android.Runtime.Register ("getTotalStorageSpace", "(Lcom/facebook/common/statfs/StatFsHelper$StorageType;)J", "GetGetTotalStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_Handler")]
		public virtual unsafe long GetTotalStorageSpace (global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType p0)
		{
			// Same dispatch pattern as the other storage queries; the result is the long returned
			// by the Java method.
			if (id_getTotalStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ == IntPtr.Zero)
				id_getTotalStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_ = JNIEnv.GetMethodID (class_ref, "getTotalStorageSpace", "(Lcom/facebook/common/statfs/StatFsHelper$StorageType;)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			long __ret;
			// Exact type uses a virtual call; subclasses call the Java implementation directly to
			// avoid recursing into their own override.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallLongMethod  (Handle, id_getTotalStorageSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_, __args);
			else
				__ret = JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTotalStorageSpace", "(Lcom/facebook/common/statfs/StatFsHelper$StorageType;)J"), __args);
			return __ret;
		}

		/// <summary>
		/// Callback and method ID for resetStats, which takes no arguments and returns nothing.
		/// </summary>
		static Delegate cb_resetStats;
		static IntPtr id_resetStats;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type has only the JNI environment and the receiver, matching the ()V
		/// signature.
		/// </summary>
		static Delegate GetResetStatsHandler ()
		{
			if (cb_resetStats == null)
				cb_resetStats = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetStats);
			return cb_resetStats;
		}

		/// <summary>
		/// Wraps the Java receiver and runs the managed virtual ResetStats, so a subclass override
		/// is reached from Java.
		/// </summary>
		static void n_ResetStats (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Common.Statfs.StatFsHelper __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetStats ();
		}
#pragma warning restore 0169

		/// <summary>
		///  Resets the storage statistics.
		/// </summary>
		[global::Android.Runtime.Register ("resetStats", "()V", "GetResetStatsHandler")]
		public virtual void ResetStats ()
		{
			// No argument array is needed because the Java method takes no parameters.
			if (id_resetStats == IntPtr.Zero)
				id_resetStats = JNIEnv.GetMethodID (class_ref, "resetStats", "()V");
			// Virtual call for an exact StatFsHelper, non-virtual call on ThresholdClass for
			// subclasses, as in the storage queries.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_resetStats);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetStats", "()V"));
		}

		/// <summary>
		/// Callback and method ID for testLowDiskSpace, whose Java signature takes a StorageType
		/// and a long and returns Z, a Java boolean.
		/// </summary>
		static Delegate cb_testLowDiskSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_J;
		static IntPtr id_testLowDiskSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_J;
#pragma warning disable 0169
		/// <summary>
		/// The delegate shape carries the extra long argument and a bool result, matching the
		/// native callback below.
		/// </summary>
		static Delegate GetTestLowDiskSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_JHandler ()
		{
			if (cb_testLowDiskSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_J == null)
				cb_testLowDiskSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, bool>) n_TestLowDiskSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_J);
			return cb_testLowDiskSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_J;
		}

		/// <summary>
		/// The long threshold arrives as a plain value and needs no wrapping; only the receiver and
		/// the StorageType are turned into managed objects.
		/// </summary>
		static bool n_TestLowDiskSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::Com.Facebook.Common.Statfs.StatFsHelper __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.TestLowDiskSpace (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		///  Tests if the device is running out of storage space.
		/// </summary>
		/// <param name="p0">the storage type</param>
		/// <param name="p1">the required available storage space in bytes</param>
		/// <returns>true if the device is running low. Otherwise return false.</returns>
		[global::Android.Runtime.Register ("testLowDiskSpace", "(Lcom/facebook/common/statfs/StatFsHelper$StorageType;J)Z", "GetTestLowDiskSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_JHandler")]
		public virtual unsafe bool TestLowDiskSpace (global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType p0, long p1)
		{
			if (id_testLowDiskSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_J == IntPtr.Zero)
				id_testLowDiskSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_J = JNIEnv.GetMethodID (class_ref, "testLowDiskSpace", "(Lcom/facebook/common/statfs/StatFsHelper$StorageType;J)Z");
			// Two slots: the StorageType reference first and the required space in bytes as a Java
			// long second, in the order of the Java signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			bool __ret;
			// The boolean result comes back through CallBooleanMethod or its non-virtual form,
			// chosen the same way as in the other instance methods.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_testLowDiskSpace_Lcom_facebook_common_statfs_StatFsHelper_StorageType_J, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "testLowDiskSpace", "(Lcom/facebook/common/statfs/StatFsHelper$StorageType;J)Z"), __args);
			return __ret;
		}

		/// <summary>
		///  The storage types we check for.
		/// </summary>
		[global::Android.Runtime.Register ("com/facebook/common/statfs/StatFsHelper$StorageType", DoNotGenerateAcw=true)]
		public sealed class StorageType : global::Java.Lang.Enum {
			/// <summary>
			/// Redeclared with new so code inside StorageType resolves the enum's own Java class
			/// rather than the class reference inherited through Java.Lang.Enum.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/facebook/common/statfs/StatFsHelper$StorageType", ref java_class_handle);
				}
			}

			/// <summary>
			/// These overrides point the enum wrapper's dispatch checks at the StorageType class
			/// instead of the outer helper.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (StatFsHelper.StorageType); }
			}

			/// <summary>
			/// Caches the JNI field ID of the EXTERNAL constant; zero means it has not been looked
			/// up yet.
			/// </summary>
			static IntPtr EXTERNAL_jfieldId;

			/// <summary>
			///  External storage.
			/// </summary>
			[global::Android.Runtime.Register ("EXTERNAL")]
			public static global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType External {
				get {
					// Each read fetches the static Java field again and wraps the returned local
					// reference with TransferLocalRef.
					if (EXTERNAL_jfieldId == IntPtr.Zero)
						EXTERNAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXTERNAL", "Lcom/facebook/common/statfs/StatFsHelper$StorageType;");
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType> (JNIEnv.GetStaticObjectField (class_ref, EXTERNAL_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Caches the JNI field ID of the INTERNAL constant, filled on first read of Internal.
			/// </summary>
			static IntPtr INTERNAL_jfieldId;

			/// <summary>
			///  Internal storage.
			/// </summary>
			[global::Android.Runtime.Register ("INTERNAL")]
			public static global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType Internal {
				get {
					// Same path as External: look up the field ID once, then read and wrap the
					// static field on every access.
					if (INTERNAL_jfieldId == IntPtr.Zero)
						INTERNAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNAL", "Lcom/facebook/common/statfs/StatFsHelper$StorageType;");
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType> (JNIEnv.GetStaticObjectField (class_ref, INTERNAL_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Only wraps existing Java objects; with no public constructor, instances come from
			/// External, Internal, ValueOf or Values.
			/// </summary>
			internal StorageType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			///  Returns the enum constant of this type with the specified name. The string must match <i>exactly</i> an identifier used to declare an enum constant in this type. (Extraneous whitespace characters are not permitted.)
			/// </summary>
			/// <param name="p0">the name of the enum constant to be returned.</param>
			/// <returns>the enum constant with the specified name</returns>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/common/statfs/StatFsHelper$StorageType;", "")]
			public static unsafe global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType ValueOf (string p0)
			{
				// Java's valueOf needs an exact constant name, so a name that matches no constant
				// makes the Java call throw, and the exception reaches the caller.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/facebook/common/statfs/StatFsHelper$StorageType;");
				// The name is passed as a temporary Java string whose local reference is deleted
				// in finally after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			/// <summary>
			///  Returns an array of the constants declared in this type in the same order that they are declared.
			/// </summary>
			/// <returns>array of all constants of this enum type.</returns>
			[global::Android.Runtime.Register ("values", "()[Lcom/facebook/common/statfs/StatFsHelper$StorageType;", "")]
			public static unsafe global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType[] Values ()
			{
				// The Java method returns a fresh array on each call; its ID is looked up once and
				// cached here.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/facebook/common/statfs/StatFsHelper$StorageType;");
				// GetArray turns the returned Java array into a managed array of StorageType
				// wrappers, taking ownership of the array's local reference.
				return (global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Facebook.Common.Statfs.StatFsHelper.StorageType));
			}

		}
	}
}
