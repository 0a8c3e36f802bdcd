/*
 * Connects Java calls on the metadata object to managed code for its setters and WriteExternal,
 * and gives managed code a wrapper for the Java Builder class. Each member pair works the same
 * way. A static Get…Handler method builds a JNI-callable delegate once and caches it in its cb_
 * field. The matching n_ method is what that delegate runs. It resolves the native object handle
 * and argument to managed objects, calls the managed method and returns the result as a JNI
 * handle. Builder caches its Java class reference and method ID in static fields so later
 * constructions skip the lookup.
 */
using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {

	// Required by: mcw/com.google.i18n.phonenumbers.Phonemetadata
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata']"
	public sealed partial class Phonemetadata : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata']/class[@name='Phonemetadata.PhoneMetadata']"
		public partial class PhoneMetadata : global::Java.Lang.Object, global::Java.IO.IExternalizable, global::Android.Runtime.IJavaObject, global::Java.IO.ISerializable {
			#pragma warning disable 0169
			/// <summary>
			/// Gives the runtime a delegate for setMobile. The first call wraps n_SetMobile… with
			/// JNINativeWrapper.CreateDelegate and stores it in the cb_ field. Later calls return
			/// that same instance, so the wrapper is built at most once while the field stays set.
			/// </summary>
			static Delegate GetSetMobile_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				// The null test is the only guard. If two threads both see null, each creates a
				// wrapper and the last write wins, but either delegate calls the same static
				// method.
				if (cb_setMobile_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setMobile_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMobile_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setMobile_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Entry point Java reaches through the cached delegate. It receives the JNI
			/// environment, a handle to the Java object and a handle to the PhoneNumberDesc
			/// argument, and it returns a handle to the object the setter returns.
			/// </summary>
			static IntPtr n_SetMobile_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Finds or creates the managed peer for the Java object. DoNotTransfer means this
				// code does not take ownership of the incoming reference, which belongs to the
				// caller for the length of the native call.
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the argument handle to its managed wrapper, again without taking
				// ownership. Unlike the line above, this overload is given no environment pointer.
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The managed SetMobile does the actual work. This wrapper only translates values
				// on the way in and out.
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetMobile (p0);
				// Returns a fresh local JNI reference for the result, so Java gets a handle it may
				// use after this method returns. The managed __ret is not handed over as is.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for setMobileNumberPortableRegion. Its shape is Func&lt;IntPtr,
			/// IntPtr, bool, IntPtr&gt; because the Java argument is a primitive boolean and needs
			/// no handle lookup.
			/// </summary>
			static Delegate GetSetMobileNumberPortableRegion_ZHandler ()
			{
				if (cb_setMobileNumberPortableRegion_Z == null)
					cb_setMobileNumberPortableRegion_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetMobileNumberPortableRegion_Z);
				return cb_setMobileNumberPortableRegion_Z;
			}

			/// <summary>
			/// The boolean p0 arrives already marshalled and goes straight to the managed setter.
			/// Only the target object needs resolving through GetObject.
			/// </summary>
			static IntPtr n_SetMobileNumberPortableRegion_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The setter's return value is the object passed back to Java below.
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetMobileNumberPortableRegion (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for setNationalPrefix. The delegate type matches the
			/// reference-argument setters, since a Java String also arrives as an IntPtr handle.
			/// </summary>
			static Delegate GetSetNationalPrefix_Ljava_lang_String_Handler ()
			{
				if (cb_setNationalPrefix_Ljava_lang_String_ == null)
					cb_setNationalPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetNationalPrefix_Ljava_lang_String_);
				return cb_setNationalPrefix_Ljava_lang_String_;
			}

			/// <summary>
			/// Handles setNationalPrefix calls from Java. The string argument is a JNI reference,
			/// not managed text, until it is converted.
			/// </summary>
			static IntPtr n_SetNationalPrefix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// JNIEnv.GetString copies the Java string into a .NET string. DoNotTransfer leaves
				// the caller's reference alone, so this method releases nothing.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetNationalPrefix (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Builds the setNationalPrefixForParsing delegate on first request and reuses it after
			/// that, in the same way as the other string setters in this class.
			/// </summary>
			static Delegate GetSetNationalPrefixForParsing_Ljava_lang_String_Handler ()
			{
				if (cb_setNationalPrefixForParsing_Ljava_lang_String_ == null)
					cb_setNationalPrefixForParsing_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetNationalPrefixForParsing_Ljava_lang_String_);
				return cb_setNationalPrefixForParsing_Ljava_lang_String_;
			}

			/// <summary>
			/// Native side of setNationalPrefixForParsing. It converts the String handle, calls the
			/// managed setter and returns the result as a local reference.
			/// </summary>
			static IntPtr n_SetNationalPrefixForParsing_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetNationalPrefixForParsing (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Lazily creates and caches the delegate for setNationalPrefixTransformRule. Clearing
			/// cb_setNationalPrefixTransformRule_ would make the next call build a new wrapper.
			/// </summary>
			static Delegate GetSetNationalPrefixTransformRule_Ljava_lang_String_Handler ()
			{
				if (cb_setNationalPrefixTransformRule_Ljava_lang_String_ == null)
					cb_setNationalPrefixTransformRule_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetNationalPrefixTransformRule_Ljava_lang_String_);
				return cb_setNationalPrefixTransformRule_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the object handle and the String handle, then forwards to
			/// SetNationalPrefixTransformRule. The order matters only in that both values must
			/// exist before the managed call.
			/// </summary>
			static IntPtr n_SetNationalPrefixTransformRule_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetNationalPrefixTransformRule (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Returns the cached delegate for setNoInternationalDialling and creates it on the
			/// first call. The method group n_SetNoInternationalDialling… must keep the (env, this,
			/// arg) → IntPtr signature that the Func cast requires.
			/// </summary>
			static Delegate GetSetNoInternationalDialling_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setNoInternationalDialling_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setNoInternationalDialling_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetNoInternationalDialling_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setNoInternationalDialling_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Resolves the PhoneNumberDesc argument and forwards it to SetNoInternationalDialling.
			/// A changed parameter type on the Java side would also need a change to this lookup
			/// and to the delegate type.
			/// </summary>
			static IntPtr n_SetNoInternationalDialling_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetNoInternationalDialling (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Delegate factory for setPager. It follows the same create-once pattern, keyed on its
			/// own cb_ field, so each setter has an independent cache.
			/// </summary>
			static Delegate GetSetPager_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setPager_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setPager_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPager_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setPager_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Turns the Java this and the PhoneNumberDesc handles into managed wrappers, calls
			/// SetPager and returns its result as a new local reference.
			/// </summary>
			static IntPtr n_SetPager_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetPager (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Supplies the cached setPersonalNumber delegate. The first request allocates it and
			/// every later request returns the stored one.
			/// </summary>
			static Delegate GetSetPersonalNumber_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setPersonalNumber_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setPersonalNumber_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPersonalNumber_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setPersonalNumber_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Bridges setPersonalNumber. Neither incoming handle is owned here; only the returned
			/// local reference is new.
			/// </summary>
			static IntPtr n_SetPersonalNumber_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetPersonalNumber (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Creates on demand the delegate for setPreferredExtnPrefix, whose single argument is
			/// a Java String handle.
			/// </summary>
			static Delegate GetSetPreferredExtnPrefix_Ljava_lang_String_Handler ()
			{
				if (cb_setPreferredExtnPrefix_Ljava_lang_String_ == null)
					cb_setPreferredExtnPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPreferredExtnPrefix_Ljava_lang_String_);
				return cb_setPreferredExtnPrefix_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the String argument with JNIEnv.GetString and passes the .NET string to
			/// SetPreferredExtnPrefix.
			/// </summary>
			static IntPtr n_SetPreferredExtnPrefix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetPreferredExtnPrefix (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Caches the setPreferredInternationalPrefix delegate in its own field. The cast fixes
			/// the native signature to three IntPtr inputs and an IntPtr result.
			/// </summary>
			static Delegate GetSetPreferredInternationalPrefix_Ljava_lang_String_Handler ()
			{
				if (cb_setPreferredInternationalPrefix_Ljava_lang_String_ == null)
					cb_setPreferredInternationalPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPreferredInternationalPrefix_Ljava_lang_String_);
				return cb_setPreferredInternationalPrefix_Ljava_lang_String_;
			}

			/// <summary>
			/// Native entry for setPreferredInternationalPrefix. It converts the text, delegates to
			/// the managed setter and returns the result handle.
			/// </summary>
			static IntPtr n_SetPreferredInternationalPrefix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetPreferredInternationalPrefix (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Creates the setPremiumRate delegate once, on the first request for it.
			/// </summary>
			static Delegate GetSetPremiumRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setPremiumRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setPremiumRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPremiumRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setPremiumRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Forwards setPremiumRate from Java. The PhoneNumberDesc handle is wrapped without
			/// ownership before the managed call.
			/// </summary>
			static IntPtr n_SetPremiumRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetPremiumRate (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Delegate factory for setSameMobileAndFixedLinePattern. Like the other boolean
			/// setter, it uses a bool slot in the Func signature in place of an argument handle.
			/// </summary>
			static Delegate GetSetSameMobileAndFixedLinePattern_ZHandler ()
			{
				if (cb_setSameMobileAndFixedLinePattern_Z == null)
					cb_setSameMobileAndFixedLinePattern_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetSameMobileAndFixedLinePattern_Z);
				return cb_setSameMobileAndFixedLinePattern_Z;
			}

			/// <summary>
			/// Passes the boolean straight through to SetSameMobileAndFixedLinePattern and turns
			/// the returned object into a local JNI reference.
			/// </summary>
			static IntPtr n_SetSameMobileAndFixedLinePattern_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetSameMobileAndFixedLinePattern (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Builds or reuses the delegate for setSharedCost.
			/// </summary>
			static Delegate GetSetSharedCost_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setSharedCost_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setSharedCost_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSharedCost_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setSharedCost_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Resolves both handles for setSharedCost, calls the managed setter and returns the
			/// object it gives back.
			/// </summary>
			static IntPtr n_SetSharedCost_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetSharedCost (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Returns the cached setShortCode delegate, creating it first when the field is still
			/// null.
			/// </summary>
			static Delegate GetSetShortCode_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setShortCode_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setShortCode_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetShortCode_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setShortCode_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Native bridge for setShortCode, taking a PhoneNumberDesc argument in the same way as
			/// the other number-description setters.
			/// </summary>
			static IntPtr n_SetShortCode_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetShortCode (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Lazily creates the setStandardRate delegate. The cast must name this method's own n_
			/// counterpart, or Java calls would reach the wrong setter.
			/// </summary>
			static Delegate GetSetStandardRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setStandardRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setStandardRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetStandardRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setStandardRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Wraps the Java this and argument handles, calls SetStandardRate and returns a local
			/// reference to its result.
			/// </summary>
			static IntPtr n_SetStandardRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetStandardRate (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Caches the setTollFree delegate after the first lookup.
			/// </summary>
			static Delegate GetSetTollFree_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setTollFree_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setTollFree_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTollFree_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setTollFree_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Translates a Java setTollFree call into the managed SetTollFree and hands the
			/// returned object back as a JNI handle.
			/// </summary>
			static IntPtr n_SetTollFree_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetTollFree (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Delegate factory for setUan. It follows the same single-creation rule as the other
			/// handlers.
			/// </summary>
			static Delegate GetSetUan_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setUan_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setUan_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUan_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setUan_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Resolves the PhoneNumberDesc handle for setUan and forwards it. The incoming
			/// references stay owned by the Java caller.
			/// </summary>
			static IntPtr n_SetUan_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetUan (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Provides the setVoicemail delegate, building it only while its cache field is null.
			/// </summary>
			static Delegate GetSetVoicemail_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setVoicemail_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setVoicemail_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetVoicemail_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setVoicemail_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Native side of setVoicemail. It wraps the handles, calls the managed setter and
			/// returns the result as a new local reference.
			/// </summary>
			static IntPtr n_SetVoicemail_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetVoicemail (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Creates and caches the setVoip delegate.
			/// </summary>
			static Delegate GetSetVoip_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler ()
			{
				if (cb_setVoip_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == null)
					cb_setVoip_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetVoip_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_);
				return cb_setVoip_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
			}

			/// <summary>
			/// Converts the arguments for setVoip, calls SetVoip and returns the object it produces
			/// to Java.
			/// </summary>
			static IntPtr n_SetVoip_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __ret = __this.SetVoip (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			/// <summary>
			/// Unlike the setters, writeExternal returns nothing, so its delegate is an
			/// Action&lt;IntPtr, IntPtr, IntPtr&gt; rather than a Func.
			/// </summary>
			static Delegate GetWriteExternal_Ljava_io_ObjectOutput_Handler ()
			{
				if (cb_writeExternal_Ljava_io_ObjectOutput_ == null)
					cb_writeExternal_Ljava_io_ObjectOutput_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteExternal_Ljava_io_ObjectOutput_);
				return cb_writeExternal_Ljava_io_ObjectOutput_;
			}

			/// <summary>
			/// Entry point for writeExternal. It has no return value, so no handle is produced
			/// after the managed call.
			/// </summary>
			static void n_WriteExternal_Ljava_io_ObjectOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the Java ObjectOutput as the managed IObjectOutput interface, so
				// WriteExternal works against the interface rather than a raw handle.
				global::Java.IO.IObjectOutput p0 = global::Java.Lang.Object.GetObject<global::Java.IO.IObjectOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Any writing happens inside the managed WriteExternal. This bridge adds no result
				// handling.
				__this.WriteExternal (p0);
			}
			#pragma warning restore 0169

			[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata$Builder", DoNotGenerateAcw=true)]
			public sealed partial class Builder : global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata {
				/// <summary>
				/// Holds the JNI class reference once FindClass has resolved it. The new modifier
				/// hides the field of the same name in the base wrapper, so Builder keeps its own
				/// Java class.
				/// </summary>
				internal static new IntPtr java_class_handle;
				/// <summary>
				/// Resolves the Builder Java class through FindClass, which looks it up on first
				/// access and reuses the handle stored in java_class_handle afterwards.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						// The name uses $ to separate nested classes, so it must exactly match the
						// binary name in the Register attribute above.
						return JNIEnv.FindClass ("com/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata$Builder", ref java_class_handle);
					}
				}

				/// <summary>
				/// Returns Builder's own class reference as the threshold class, so lookups made
				/// through this wrapper use the Builder class rather than the base metadata class.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				/// <summary>
				/// Wraps an existing Java Builder reference. The transfer argument tells the base
				/// class whether it now owns that reference.
				/// </summary>
				internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata']/class[@name='Phonemetadata.PhoneMetadata']/class[@name='Phonemetadata.PhoneMetadata.Builder']/constructor[@name='Phonemetadata.PhoneMetadata.Builder' and count(parameter)=0]"
				[Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// A non-zero Handle means the base constructor already attached a Java object,
					// so creating another would produce a second peer.
					if (Handle != IntPtr.Zero)
						return;

					try {
						if (GetType () != typeof (Builder)) {
							SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, "()V");
							return;
						}

						// Looks up the no-argument constructor ID only once and keeps it in
						// id_ctor for later constructions.
						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						// Allocates the Java object and attaches it. TransferLocalRef lets this
						// wrapper take over the local reference StartCreateInstance returns.
						SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
						// Runs the Java no-argument constructor on the object allocated above.
						// This must follow SetHandle, because it uses Handle.
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
					} finally {
					}
				}

				/// <summary>
				/// Cached JNI method ID for the no-argument constructor. It is zero until the first
				/// Builder() call fills it in.
				/// </summary>
				static IntPtr id_ctor;
				static IntPtr id_build;
			}
		}
	}
}
