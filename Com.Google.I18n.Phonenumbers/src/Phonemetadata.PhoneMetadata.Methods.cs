/*
 * Binds a set of methods of the Java phone-metadata class to C# and lets a C# subclass override
 * them. Each bound method follows one pattern: the public C# method looks up and caches a JNI
 * method ID, then calls Java virtually, or nonvirtually when the instance is a managed subclass.
 * For an overridable method, a static connector lazily builds a delegate to a static n_ callback;
 * Java invokes that callback, which finds the managed peer from the raw handle and forwards to the
 * virtual C# method. Values cross the boundary as local JNI references: results from Java are
 * taken over with TransferLocalRef, and results sent to Java are made with ToLocalJniHandle. The
 * cb_ delegates and id_ method IDs live in static fields, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata']"
	public sealed partial class Phonemetadata : global::Java.Lang.Object
	{

		// This class bridges the following Java Interfaces:
		//
		//     Java.IO.IExternalizable
		//     Java.IO.ISerializable
		//
		public partial class PhoneMetadata : global::Java.Lang.Object, global::Java.IO.IExternalizable, global::Java.IO.ISerializable
		{

#pragma warning disable 0169
			/// <summary>
			/// Connector named by string in the Register attribute of ClearPreferredExtnPrefix; the
			/// runtime calls it by that name when wiring a managed override into Java, so renaming
			/// it without editing the attribute silently breaks the override.
			/// </summary>
			static Delegate GetClearPreferredExtnPrefixHandler ()
			{
				// The delegate is created on first request and then reused from the static field;
				// holding it there also keeps it reachable for as long as Java may call through
				// it.
				if (cb_clearPreferredExtnPrefix == null)
					cb_clearPreferredExtnPrefix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearPreferredExtnPrefix);
				// Every later request returns the same cached delegate instance.
				return cb_clearPreferredExtnPrefix;
			}

			/// <summary>
			/// Java calls this with the JNI environment pointer and a reference to the Java object;
			/// both are only borrowed for the length of the call.
			/// </summary>
			static IntPtr n_ClearPreferredExtnPrefix (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because the reference belongs to the Java caller; the managed peer
				// must not release it.
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The object returned by the C# method goes back to Java as a new local reference,
				// which the Java side owns after the callback returns.
				return JNIEnv.ToLocalJniHandle (__this.ClearPreferredExtnPrefix ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='clearPreferredExtnPrefix' and count(parameter)=0]"
			[Register ("clearPreferredExtnPrefix", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetClearPreferredExtnPrefixHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata ClearPreferredExtnPrefix ()
			{
				// IntPtr.Zero means the ID has not been looked up yet; the lookup runs against
				// class_ref and the result is kept for all later calls.
				if (id_clearPreferredExtnPrefix == IntPtr.Zero)
					id_clearPreferredExtnPrefix = JNIEnv.GetMethodID (class_ref, "clearPreferredExtnPrefix", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				// Both branches pass TransferLocalRef, so the managed wrapper takes ownership of
				// the local reference that Java returns and the caller never deletes it.
				try {
					// An exact type match means no managed override exists, so a plain virtual
					// call is enough; for a managed subclass the else branch calls the Java
					// implementation nonvirtually on ThresholdClass, because a virtual call would
					// dispatch to the subclass's Java override, back into
					// n_ClearPreferredExtnPrefix and into the C# override again, so a base call
					// from the override would recurse without end. That branch looks up its method
					// ID on every call instead of caching it.
					if (GetType () == ThresholdType)

						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_clearPreferredExtnPrefix), JniHandleOwnership.TransferLocalRef);
					else

						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearPreferredExtnPrefix", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for ClearPreferredInternationalPrefix, reached through the handler name in
			/// its Register attribute; it follows the same lazy, cached pattern as the connector
			/// above.
			/// </summary>
			static Delegate GetClearPreferredInternationalPrefixHandler ()
			{
				if (cb_clearPreferredInternationalPrefix == null)
					cb_clearPreferredInternationalPrefix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearPreferredInternationalPrefix);
				return cb_clearPreferredInternationalPrefix;
			}

			/// <summary>
			/// Callback Java uses when a managed subclass overrides
			/// ClearPreferredInternationalPrefix; it takes only the environment and the object
			/// reference.
			/// </summary>
			static IntPtr n_ClearPreferredInternationalPrefix (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The result returns to Java as a fresh local reference.
				return JNIEnv.ToLocalJniHandle (__this.ClearPreferredInternationalPrefix ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='clearPreferredInternationalPrefix' and count(parameter)=0]"
			[Register ("clearPreferredInternationalPrefix", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetClearPreferredInternationalPrefixHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata ClearPreferredInternationalPrefix ()
			{
				// Cached once per process in a static field shared by all instances.
				if (id_clearPreferredInternationalPrefix == IntPtr.Zero)
					id_clearPreferredInternationalPrefix = JNIEnv.GetMethodID (class_ref, "clearPreferredInternationalPrefix", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					// Same split as above: virtual call for the bound type itself, nonvirtual call
					// on ThresholdClass for a managed subclass so that a base call from an
					// override reaches Java and does not loop.
					if (GetType () == ThresholdType)

						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_clearPreferredInternationalPrefix), JniHandleOwnership.TransferLocalRef);
					else

						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearPreferredInternationalPrefix", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for ClearSameMobileAndFixedLinePattern; the Func shape of environment,
			/// object and returned handle matches the Java signature with no parameters that
			/// returns an object.
			/// </summary>
			static Delegate GetClearSameMobileAndFixedLinePatternHandler ()
			{
				if (cb_clearSameMobileAndFixedLinePattern == null)
					cb_clearSameMobileAndFixedLinePattern = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearSameMobileAndFixedLinePattern);
				return cb_clearSameMobileAndFixedLinePattern;
			}

			/// <summary>
			/// Forwards a Java-side call to the managed override of
			/// ClearSameMobileAndFixedLinePattern through the peer found from the borrowed handle.
			/// </summary>
			static IntPtr n_ClearSameMobileAndFixedLinePattern (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ClearSameMobileAndFixedLinePattern ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='clearSameMobileAndFixedLinePattern' and count(parameter)=0]"
			[Register ("clearSameMobileAndFixedLinePattern", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetClearSameMobileAndFixedLinePatternHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata ClearSameMobileAndFixedLinePattern ()
			{
				// The descriptor string must match the one in the Register attribute exactly, or
				// GetMethodID fails to find the Java method.
				if (id_clearSameMobileAndFixedLinePattern == IntPtr.Zero)
					id_clearSameMobileAndFixedLinePattern = JNIEnv.GetMethodID (class_ref, "clearSameMobileAndFixedLinePattern", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					// For a managed subclass, the uncached nonvirtual lookup on ThresholdClass
					// runs on every call.
					if (GetType () == ThresholdType)

						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_clearSameMobileAndFixedLinePattern), JniHandleOwnership.TransferLocalRef);
					else

						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearSameMobileAndFixedLinePattern", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for the int-indexed international number format getter; its delegate type
			/// adds one int argument after the environment and object pointers.
			/// </summary>
			static Delegate GetGetIntlNumberFormat_IHandler ()
			{
				if (cb_getIntlNumberFormat_I == null)
					cb_getIntlNumberFormat_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetIntlNumberFormat_I);
				return cb_getIntlNumberFormat_I;
			}

			/// <summary>
			/// The Java int arrives as a C# int with no conversion and is passed on unchanged, so
			/// the handling of an index out of range rests entirely with GetIntlNumberFormat.
			/// </summary>
			static IntPtr n_GetIntlNumberFormat_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The returned format object goes back to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.GetIntlNumberFormat (p0));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for the int-indexed number format getter; same delegate shape as the
			/// international one above.
			/// </summary>
			static Delegate GetGetNumberFormat_IHandler ()
			{
				if (cb_getNumberFormat_I == null)
					cb_getNumberFormat_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetNumberFormat_I);
				return cb_getNumberFormat_I;
			}

			/// <summary>
			/// The index p0 is forwarded as is; no bounds check happens here.
			/// </summary>
			static IntPtr n_GetNumberFormat_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetNumberFormat (p0));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for IntlNumberFormatSize; the delegate returns a plain int, so no
			/// reference conversion is needed on the way back.
			/// </summary>
			static Delegate GetIntlNumberFormatSizeHandler ()
			{
				if (cb_intlNumberFormatSize == null)
					cb_intlNumberFormatSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_IntlNumberFormatSize);
				return cb_intlNumberFormatSize;
			}

			/// <summary>
			/// Returns the override's count directly to Java; unlike the object-returning
			/// callbacks, this one creates no local reference.
			/// </summary>
			static int n_IntlNumberFormatSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IntlNumberFormatSize ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='intlNumberFormatSize' and count(parameter)=0]"
			[Register ("intlNumberFormatSize", "()I", "GetIntlNumberFormatSizeHandler")]
			public virtual unsafe int IntlNumberFormatSize ()
			{
				if (id_intlNumberFormatSize == IntPtr.Zero)
					id_intlNumberFormatSize = JNIEnv.GetMethodID (class_ref, "intlNumberFormatSize", "()I");
				try {
					// CallIntMethod returns a primitive, so there is no reference to own or
					// release; the nonvirtual branch exists for the same recursion reason as in
					// the object-returning methods.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_intlNumberFormatSize);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "intlNumberFormatSize", "()I"));
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for IntlNumberFormats; the delegate returns a handle because the result is
			/// a Java list object.
			/// </summary>
			static Delegate GetIntlNumberFormatsHandler ()
			{
				if (cb_intlNumberFormats == null)
					cb_intlNumberFormats = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IntlNumberFormats);
				return cb_intlNumberFormats;
			}

			/// <summary>
			/// Forwards a Java call on a managed subclass to the C# override of IntlNumberFormats.
			/// </summary>
			static IntPtr n_IntlNumberFormats (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// JavaList.ToLocalJniHandle turns the IList that the override returns into a local
				// reference to a java.util.List for the Java caller.
				return global::Android.Runtime.JavaList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat>.ToLocalJniHandle (__this.IntlNumberFormats ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='intlNumberFormats' and count(parameter)=0]"
			[Register ("intlNumberFormats", "()Ljava/util/List;", "GetIntlNumberFormatsHandler")]
			public virtual unsafe global::System.Collections.Generic.IList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> IntlNumberFormats ()
			{
				// Descriptor ()Ljava/util/List; carries no element type, because Java generics are
				// erased; the NumberFormat element type exists only on the C# side.
				if (id_intlNumberFormats == IntPtr.Zero)
					id_intlNumberFormats = JNIEnv.GetMethodID (class_ref, "intlNumberFormats", "()Ljava/util/List;");
				try {
					// FromJniHandle presents the returned java.util.List reference as a managed
					// IList of NumberFormat and takes ownership of the local reference.
					if (GetType () == ThresholdType)

						return global::Android.Runtime.JavaList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_intlNumberFormats), JniHandleOwnership.TransferLocalRef);
					else

						return global::Android.Runtime.JavaList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "intlNumberFormats", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// The static method ID is cached separately from the instance IDs.
			/// </summary>
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='newBuilder' and count(parameter)=0]"
			[Register ("newBuilder", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata$Builder;", "")]
			public static unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata.Builder NewBuilder ()
			{
				// A static method needs GetStaticMethodID and has no ThresholdType check, since a
				// static method cannot be overridden; that is also why its Register attribute
				// names no connector.
				if (id_newBuilder == IntPtr.Zero)
					id_newBuilder = JNIEnv.GetStaticMethodID (class_ref, "newBuilder", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata$Builder;");
				try {
					// The call goes to class_ref itself rather than to an instance Handle, and the
					// Builder wrapper takes ownership of the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata.Builder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newBuilder), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for NumberFormatSize, cached in the same lazy way as the other handlers.
			/// </summary>
			static Delegate GetNumberFormatSizeHandler ()
			{
				if (cb_numberFormatSize == null)
					cb_numberFormatSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_NumberFormatSize);
				return cb_numberFormatSize;
			}

			/// <summary>
			/// Returns the override's int straight to Java without creating any reference.
			/// </summary>
			static int n_NumberFormatSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.NumberFormatSize ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='numberFormatSize' and count(parameter)=0]"
			[Register ("numberFormatSize", "()I", "GetNumberFormatSizeHandler")]
			public virtual unsafe int NumberFormatSize ()
			{
				// The cached ID is valid for any instance of the class, because method IDs belong
				// to the class, not to one object.
				if (id_numberFormatSize == IntPtr.Zero)
					id_numberFormatSize = JNIEnv.GetMethodID (class_ref, "numberFormatSize", "()I");
				try {
					// Virtual call for the bound type itself; nonvirtual call on ThresholdClass
					// when a managed subclass might override NumberFormatSize.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_numberFormatSize);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "numberFormatSize", "()I"));
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for NumberFormats; like the international variant, its delegate returns a
			/// list handle.
			/// </summary>
			static Delegate GetNumberFormatsHandler ()
			{
				if (cb_numberFormats == null)
					cb_numberFormats = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_NumberFormats);
				return cb_numberFormats;
			}

			/// <summary>
			/// Resolves the managed peer and forwards the Java call to the C# override of
			/// NumberFormats.
			/// </summary>
			static IntPtr n_NumberFormats (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the managed IList into a local java.util.List reference for Java.
				return global::Android.Runtime.JavaList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat>.ToLocalJniHandle (__this.NumberFormats ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='numberFormats' and count(parameter)=0]"
			[Register ("numberFormats", "()Ljava/util/List;", "GetNumberFormatsHandler")]
			public virtual unsafe global::System.Collections.Generic.IList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> NumberFormats ()
			{
				// Looked up once against class_ref; later calls on the bound type reuse this ID.
				if (id_numberFormats == IntPtr.Zero)
					id_numberFormats = JNIEnv.GetMethodID (class_ref, "numberFormats", "()Ljava/util/List;");
				try {
					// The branch choice matters only when this is a subclass; in both branches the
					// returned list reference is owned by the managed wrapper.
					if (GetType () == ThresholdType)

						return global::Android.Runtime.JavaList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_numberFormats), JniHandleOwnership.TransferLocalRef);
					else

						return global::Android.Runtime.JavaList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "numberFormats", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for ReadExternal, the IExternalizable read entry point; an Action is used
			/// because the Java method returns void.
			/// </summary>
			static Delegate GetReadExternal_Ljava_io_ObjectInput_Handler ()
			{
				if (cb_readExternal_Ljava_io_ObjectInput_ == null)
					cb_readExternal_Ljava_io_ObjectInput_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadExternal_Ljava_io_ObjectInput_);
				return cb_readExternal_Ljava_io_ObjectInput_;
			}

			/// <summary>
			/// Java calls this when a managed subclass overrides ReadExternal; the ObjectInput
			/// argument comes as a third borrowed reference.
			/// </summary>
			static void n_ReadExternal_Ljava_io_ObjectInput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The input stream is wrapped as the IObjectInput interface with DoNotTransfer,
				// because Java still owns that reference after the call.
				global::Java.IO.IObjectInput p0 = global::Java.Lang.Object.GetObject<global::Java.IO.IObjectInput> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Nothing is returned; an exception from ReadExternal passes through the wrapper
				// that CreateDelegate built around this callback.
				__this.ReadExternal (p0);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for SetCarrierSpecific, which takes one object argument and returns an
			/// object, hence three IntPtr inputs and an IntPtr result.
			/// </summary>
			static Delegate GetSetCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Both the object reference and the PhoneNumberDesc argument are borrowed from the
			/// Java caller.
			/// </summary>
			static IntPtr n_SetCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The descriptor argument is wrapped without taking ownership, so the managed
				// wrapper must not outlive the call expecting the reference to stay valid on its
				// own.
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The object the override returns goes back as a new local reference; holding it
				// in __ret first changes nothing about the result.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCarrierSpecific (p0));
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for SetCountryCode, whose delegate adds one int argument.
			/// </summary>
			static Delegate GetSetCountryCode_IHandler ()
			{
				if (cb_setCountryCode_I == null)
					cb_setCountryCode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetCountryCode_I);
				return cb_setCountryCode_I;
			}

			/// <summary>
			/// The country code arrives as a plain int and is forwarded unchecked, so a zero or
			/// negative value reaches SetCountryCode as it is.
			/// </summary>
			static IntPtr n_SetCountryCode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The override's returned object goes back to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.SetCountryCode (p0));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for SetEmergency; same shape as the other setters that take a
			/// PhoneNumberDesc.
			/// </summary>
			static Delegate GetSetEmergency_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setEmergency_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setEmergency_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetEmergency_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setEmergency_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Wraps the borrowed PhoneNumberDesc argument and forwards it to the C# override of
			/// SetEmergency.
			/// </summary>
			static IntPtr n_SetEmergency_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetEmergency (p0));
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for SetFixedLine, cached on first request like every other handler here.
			/// </summary>
			static Delegate GetSetFixedLine_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setFixedLine_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setFixedLine_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFixedLine_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setFixedLine_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Same forwarding as SetEmergency: borrow both references, call the override, return
			/// its result as a new local reference.
			/// </summary>
			static IntPtr n_SetFixedLine_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetFixedLine (p0));
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for SetGeneralDesc.
			/// </summary>
			static Delegate GetSetGeneralDesc_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setGeneralDesc_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setGeneralDesc_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetGeneralDesc_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setGeneralDesc_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Forwards the borrowed PhoneNumberDesc to the C# override of SetGeneralDesc and hands
			/// back its result as a new local reference.
			/// </summary>
			static IntPtr n_SetGeneralDesc_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetGeneralDesc (p0));
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for SetId, which takes a Java String; the string crosses as a raw handle.
			/// </summary>
			static Delegate GetSetId_Ljava_lang_String_Handler ()
			{
				if (cb_setId_Ljava_lang_String_ == null)
					cb_setId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetId_Ljava_lang_String_);
				return cb_setId_Ljava_lang_String_;
			}

			/// <summary>
			/// Java calls this for an override of SetId on a managed subclass.
			/// </summary>
			static IntPtr n_SetId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// JNIEnv.GetString reads the Java string into a managed string; DoNotTransfer
				// leaves the caller's reference untouched.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetId (p0));
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for SetInternationalPrefix, the string-taking counterpart of
			/// ClearPreferredInternationalPrefix above.
			/// </summary>
			static Delegate GetSetInternationalPrefix_Ljava_lang_String_Handler ()
			{
				if (cb_setInternationalPrefix_Ljava_lang_String_ == null)
					cb_setInternationalPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetInternationalPrefix_Ljava_lang_String_);
				return cb_setInternationalPrefix_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java string argument to a managed string before forwarding it to the
			/// override.
			/// </summary>
			static IntPtr n_SetInternationalPrefix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetInternationalPrefix (p0));
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for SetLeadingDigits; same string-argument delegate shape as SetId.
			/// </summary>
			static Delegate GetSetLeadingDigits_Ljava_lang_String_Handler ()
			{
				if (cb_setLeadingDigits_Ljava_lang_String_ == null)
					cb_setLeadingDigits_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetLeadingDigits_Ljava_lang_String_);
				return cb_setLeadingDigits_Ljava_lang_String_;
			}

			/// <summary>
			/// Reads the borrowed Java string, calls the override, and returns its result as a new
			/// local reference.
			/// </summary>
			static IntPtr n_SetLeadingDigits_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetLeadingDigits (p0));
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for SetLeadingZeroPossible; the Java boolean parameter appears as bool in
			/// the delegate type.
			/// </summary>
			static Delegate GetSetLeadingZeroPossible_ZHandler ()
			{
				if (cb_setLeadingZeroPossible_Z == null)
					cb_setLeadingZeroPossible_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetLeadingZeroPossible_Z);
				return cb_setLeadingZeroPossible_Z;
			}

			/// <summary>
			/// The flag arrives already marshalled to a C# bool and is forwarded unchanged.
			/// </summary>
			static IntPtr n_SetLeadingZeroPossible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetLeadingZeroPossible (p0));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for SetMainCountryForCode, another boolean-argument setter built the same
			/// way.
			/// </summary>
			static Delegate GetSetMainCountryForCode_ZHandler ()
			{
				if (cb_setMainCountryForCode_Z == null)
					cb_setMainCountryForCode_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetMainCountryForCode_Z);
				return cb_setMainCountryForCode_Z;
			}

			/// <summary>
			/// Resolves the peer, forwards the bool to the override, and returns the override's
			/// result to Java as a new local reference.
			/// </summary>
			static IntPtr n_SetMainCountryForCode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetMainCountryForCode (p0));
			}
#pragma warning restore 0169
		}
	}
}
