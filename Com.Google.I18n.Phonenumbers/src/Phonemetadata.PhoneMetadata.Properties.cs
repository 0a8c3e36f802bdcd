/*
 * Exposes read-only metadata values of a Java PhoneMetadata object to managed code by calling the
 * matching Java getters over JNI, and supplies the static callbacks that let Java reach managed
 * overrides of those values. Each property getter resolves its Java method ID once, caches it in a
 * static field, then either calls the Java method virtually or, for a managed subclass, calls the
 * ThresholdClass implementation nonvirtually. The Register attribute on each getter names the Java
 * method, its JNI signature and a handler method. Each handler lazily builds and caches a delegate
 * over an n_ callback, which wraps the incoming Java handle as a managed PhoneMetadata and reads
 * the same property back.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	public sealed partial class Phonemetadata : global::Java.Lang.Object
	{
		public partial class PhoneMetadata : global::Java.Lang.Object, global::Java.IO.IExternalizable, global::Java.IO.ISerializable
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasNationalPrefix' and count(parameter)=0]"
		    public virtual unsafe bool HasNationalPrefix {
				// Binds this getter to Java's hasNationalPrefix with JNI signature "()Z", meaning
				// no parameters and a boolean result; the third argument names the static method
				// that supplies the callback delegate when Java must call a managed override.
				[Register ("hasNationalPrefix", "()Z", "GetHasNationalPrefixHandler")]
				get {
					 const string __id = "hasNationalPrefix.()Z";
					// The method ID is resolved against class_ref once and kept in a static field
					// shared by every instance; IntPtr.Zero marks it as not yet looked up, so only
					// the first call pays for the lookup.
					if (id_hasNationalPrefix == IntPtr.Zero)
						id_hasNationalPrefix = JNIEnv.GetMethodID (class_ref, "hasNationalPrefix", "()Z");
				try {
						
						// When the runtime type is exactly the bound type, a virtual JNI call lets
						// the Java object's class pick the implementation. A managed subclass
						// takes the nonvirtual call to ThresholdClass instead: if its override
						// calls base.HasNationalPrefix, a virtual call would go through Java back
						// into that same override and recurse without end.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasNationalPrefix);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasNationalPrefix", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasNationalPrefixForParsing' and count(parameter)=0]"
		    public virtual unsafe bool HasNationalPrefixForParsing {
				// Same no-argument boolean shape, bound to Java's hasNationalPrefixForParsing; the
				// connector GetHasNationalPrefixForParsingHandler yields
				// n_HasNationalPrefixForParsing as the Java-to-managed entry point.
				[Register ("hasNationalPrefixForParsing", "()Z", "GetHasNationalPrefixForParsingHandler")]
				get {
					 const string __id = "hasNationalPrefixForParsing.()Z";
					// Only the virtual branch below uses this cached ID; it belongs to class_ref,
					// not to ThresholdClass.
					if (id_hasNationalPrefixForParsing == IntPtr.Zero)
						id_hasNationalPrefixForParsing = JNIEnv.GetMethodID (class_ref, "hasNationalPrefixForParsing", "()Z");
				try {
						
						// The nonvirtual branch resolves the method ID on ThresholdClass on each
						// call and keeps no cache, so every base call from a subclass repeats that
						// lookup.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasNationalPrefixForParsing);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasNationalPrefixForParsing", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasNationalPrefixTransformRule' and count(parameter)=0]"
		    public virtual unsafe bool HasNationalPrefixTransformRule {
				// Bound to Java's hasNationalPrefixTransformRule with the "()Z" boolean signature;
				// its connector returns the delegate over n_HasNationalPrefixTransformRule.
				[Register ("hasNationalPrefixTransformRule", "()Z", "GetHasNationalPrefixTransformRuleHandler")]
				get {
					 const string __id = "hasNationalPrefixTransformRule.()Z";
					// Lazily filled on first read, as with the other getters; a later read on any
					// instance finds a nonzero ID and skips the lookup.
					if (id_hasNationalPrefixTransformRule == IntPtr.Zero)
						id_hasNationalPrefixTransformRule = JNIEnv.GetMethodID (class_ref, "hasNationalPrefixTransformRule", "()Z");
				try {
						
						// Example: for a plain wrapper GetType() equals ThresholdType, so
						// CallBooleanMethod uses id_hasNationalPrefixTransformRule and Java
						// dispatches normally; a managed subclass reaches ThresholdClass's own
						// implementation.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasNationalPrefixTransformRule);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasNationalPrefixTransformRule", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasNoInternationalDialling' and count(parameter)=0]"
		    public virtual unsafe bool HasNoInternationalDialling {
				// Bound to Java's hasNoInternationalDialling, no parameters, boolean result.
				[Register ("hasNoInternationalDialling", "()Z", "GetHasNoInternationalDiallingHandler")]
				get {
					 const string __id = "hasNoInternationalDialling.()Z";
					// The static ID is resolved once against class_ref and reused afterwards.
					if (id_hasNoInternationalDialling == IntPtr.Zero)
						id_hasNoInternationalDialling = JNIEnv.GetMethodID (class_ref, "hasNoInternationalDialling", "()Z");
				try {
						
						// The type check picks virtual dispatch for the bound type and a
						// nonvirtual call for a managed subclass, so a base call from an override
						// never loops back into itself.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasNoInternationalDialling);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasNoInternationalDialling", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasPager' and count(parameter)=0]"
		    public virtual unsafe bool HasPager {
				// Bound to Java's hasPager with signature "()Z"; GetHasPagerHandler is the
				// connector Java uses to reach a managed override.
				[Register ("hasPager", "()Z", "GetHasPagerHandler")]
				get {
					 const string __id = "hasPager.()Z";
					// IntPtr.Zero means id_hasPager has not been looked up yet.
					if (id_hasPager == IntPtr.Zero)
						id_hasPager = JNIEnv.GetMethodID (class_ref, "hasPager", "()Z");
				try {
						
						// Managed subclasses go through ThresholdClass nonvirtually; the bound
						// type itself uses the cached ID virtually.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasPager);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasPager", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasPersonalNumber' and count(parameter)=0]"
		    public virtual unsafe bool HasPersonalNumber {
				// Bound to Java's hasPersonalNumber, a no-argument boolean getter.
				[Register ("hasPersonalNumber", "()Z", "GetHasPersonalNumberHandler")]
				get {
					 const string __id = "hasPersonalNumber.()Z";
					// First use fills id_hasPersonalNumber; every instance shares it afterwards.
					if (id_hasPersonalNumber == IntPtr.Zero)
						id_hasPersonalNumber = JNIEnv.GetMethodID (class_ref, "hasPersonalNumber", "()Z");
				try {
						
						// Same dispatch rule as the other getters: exact bound type calls
						// virtually, a managed subclass calls ThresholdClass's method
						// nonvirtually.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasPersonalNumber);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasPersonalNumber", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasPreferredExtnPrefix' and count(parameter)=0]"
		    public virtual unsafe bool HasPreferredExtnPrefix {
				// Bound to Java's hasPreferredExtnPrefix with the "()Z" signature.
				[Register ("hasPreferredExtnPrefix", "()Z", "GetHasPreferredExtnPrefixHandler")]
				get {
					 const string __id = "hasPreferredExtnPrefix.()Z";
					// Resolved lazily against class_ref and cached in id_hasPreferredExtnPrefix.
					if (id_hasPreferredExtnPrefix == IntPtr.Zero)
						id_hasPreferredExtnPrefix = JNIEnv.GetMethodID (class_ref, "hasPreferredExtnPrefix", "()Z");
				try {
						
						// The nonvirtual branch is what lets an override of HasPreferredExtnPrefix
						// call its base and get the Java result.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasPreferredExtnPrefix);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasPreferredExtnPrefix", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasPreferredInternationalPrefix' and count(parameter)=0]"
		    public virtual unsafe bool HasPreferredInternationalPrefix {
				// Bound to Java's hasPreferredInternationalPrefix, no parameters, boolean result.
				[Register ("hasPreferredInternationalPrefix", "()Z", "GetHasPreferredInternationalPrefixHandler")]
				get {
					 const string __id = "hasPreferredInternationalPrefix.()Z";
					// Static cache of the method ID; nonzero after the first read.
					if (id_hasPreferredInternationalPrefix == IntPtr.Zero)
						id_hasPreferredInternationalPrefix = JNIEnv.GetMethodID (class_ref, "hasPreferredInternationalPrefix", "()Z");
				try {
						
						// Virtual call for the bound type; nonvirtual ThresholdClass call for a
						// managed subclass.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasPreferredInternationalPrefix);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasPreferredInternationalPrefix", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasPremiumRate' and count(parameter)=0]"
		    public virtual unsafe bool HasPremiumRate {
				// Bound to Java's hasPremiumRate with signature "()Z".
				[Register ("hasPremiumRate", "()Z", "GetHasPremiumRateHandler")]
				get {
					 const string __id = "hasPremiumRate.()Z";
					// Looked up once and shared by all instances.
					if (id_hasPremiumRate == IntPtr.Zero)
						id_hasPremiumRate = JNIEnv.GetMethodID (class_ref, "hasPremiumRate", "()Z");
				try {
						
						// Dispatch by runtime type, as in the getters above.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasPremiumRate);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasPremiumRate", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasSameMobileAndFixedLinePattern' and count(parameter)=0]"
		    public virtual unsafe bool HasSameMobileAndFixedLinePattern {
				// Bound to Java's hasSameMobileAndFixedLinePattern, a no-argument boolean getter.
				[Register ("hasSameMobileAndFixedLinePattern", "()Z", "GetHasSameMobileAndFixedLinePatternHandler")]
				get {
					 const string __id = "hasSameMobileAndFixedLinePattern.()Z";
					// Lazily resolved method ID kept in a static field.
					if (id_hasSameMobileAndFixedLinePattern == IntPtr.Zero)
						id_hasSameMobileAndFixedLinePattern = JNIEnv.GetMethodID (class_ref, "hasSameMobileAndFixedLinePattern", "()Z");
				try {
						
						// A managed subclass reaches ThresholdClass's implementation directly,
						// avoiding a round trip through its own override.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasSameMobileAndFixedLinePattern);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasSameMobileAndFixedLinePattern", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasSharedCost' and count(parameter)=0]"
		    public virtual unsafe bool HasSharedCost {
				// Bound to Java's hasSharedCost with the "()Z" signature.
				[Register ("hasSharedCost", "()Z", "GetHasSharedCostHandler")]
				get {
					 const string __id = "hasSharedCost.()Z";
					// First read resolves id_hasSharedCost against class_ref.
					if (id_hasSharedCost == IntPtr.Zero)
						id_hasSharedCost = JNIEnv.GetMethodID (class_ref, "hasSharedCost", "()Z");
				try {
						
						// Virtual for the bound type, nonvirtual for subclasses.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasSharedCost);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasSharedCost", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasShortCode' and count(parameter)=0]"
		    public virtual unsafe bool HasShortCode {
				// Bound to Java's hasShortCode, no parameters, boolean result.
				[Register ("hasShortCode", "()Z", "GetHasShortCodeHandler")]
				get {
					 const string __id = "hasShortCode.()Z";
					// Static method ID cache, filled on first use.
					if (id_hasShortCode == IntPtr.Zero)
						id_hasShortCode = JNIEnv.GetMethodID (class_ref, "hasShortCode", "()Z");
				try {
						
						// Same runtime-type dispatch rule as the other boolean getters.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasShortCode);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasShortCode", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasStandardRate' and count(parameter)=0]"
		    public virtual unsafe bool HasStandardRate {
				// Bound to Java's hasStandardRate with signature "()Z".
				[Register ("hasStandardRate", "()Z", "GetHasStandardRateHandler")]
				get {
					 const string __id = "hasStandardRate.()Z";
					// Resolved once and reused for every later read.
					if (id_hasStandardRate == IntPtr.Zero)
						id_hasStandardRate = JNIEnv.GetMethodID (class_ref, "hasStandardRate", "()Z");
				try {
						
						// Nonvirtual dispatch for a subclass keeps base calls from recursing.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasStandardRate);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasStandardRate", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasTollFree' and count(parameter)=0]"
		    public virtual unsafe bool HasTollFree {
				// Bound to Java's hasTollFree, a no-argument boolean getter.
				[Register ("hasTollFree", "()Z", "GetHasTollFreeHandler")]
				get {
					 const string __id = "hasTollFree.()Z";
					// id_hasTollFree stays IntPtr.Zero until the first read.
					if (id_hasTollFree == IntPtr.Zero)
						id_hasTollFree = JNIEnv.GetMethodID (class_ref, "hasTollFree", "()Z");
				try {
						
						// Bound type calls virtually; a managed subclass calls ThresholdClass's
						// method nonvirtually.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasTollFree);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasTollFree", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasUan' and count(parameter)=0]"
		    public virtual unsafe bool HasUan {
				// Bound to Java's hasUan with the "()Z" signature.
				[Register ("hasUan", "()Z", "GetHasUanHandler")]
				get {
					 const string __id = "hasUan.()Z";
					// Lazily cached method ID shared across instances.
					if (id_hasUan == IntPtr.Zero)
						id_hasUan = JNIEnv.GetMethodID (class_ref, "hasUan", "()Z");
				try {
						
						// Same dispatch rule as the other getters.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasUan);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasUan", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasVoicemail' and count(parameter)=0]"
		    public virtual unsafe bool HasVoicemail {
				// Bound to Java's hasVoicemail, no parameters, boolean result.
				[Register ("hasVoicemail", "()Z", "GetHasVoicemailHandler")]
				get {
					 const string __id = "hasVoicemail.()Z";
					// Resolved against class_ref on first use.
					if (id_hasVoicemail == IntPtr.Zero)
						id_hasVoicemail = JNIEnv.GetMethodID (class_ref, "hasVoicemail", "()Z");
				try {
						
						// Virtual for the bound type, nonvirtual through ThresholdClass for a
						// subclass.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasVoicemail);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasVoicemail", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='hasVoip' and count(parameter)=0]"
		    public virtual unsafe bool HasVoip {
				// Bound to Java's hasVoip with signature "()Z".
				[Register ("hasVoip", "()Z", "GetHasVoipHandler")]
				get {
					 const string __id = "hasVoip.()Z";
					// Static cache filled by the first read on any instance.
					if (id_hasVoip == IntPtr.Zero)
						id_hasVoip = JNIEnv.GetMethodID (class_ref, "hasVoip", "()Z");
				try {
						
						// Same runtime-type dispatch as the other getters.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_hasVoip);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasVoip", "()Z"));
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='getId' and count(parameter)=0]"
		    public virtual unsafe string Id {
				// Signature "()Ljava/lang/String;" means no parameters and a java.lang.String
				// result, so this getter yields a managed string instead of a bool.
				[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
				get {
					 const string __id = "getId.()Ljava/lang/String;";
					// Cached like the boolean getters, in id_getId.
					if (id_getId == IntPtr.Zero)
						id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()Ljava/lang/String;");
				try {
						
						// CallObjectMethod returns a JNI local reference; GetString with
						// TransferLocalRef converts it to a managed string and takes ownership of
						// that reference, so it is released after conversion instead of piling up
						// in the local reference table.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getId), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
						

					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='getInternationalPrefix' and count(parameter)=0]"
		    public virtual unsafe string InternationalPrefix {
				// Bound to Java's getInternationalPrefix, which takes no parameters and returns a
				// java.lang.String.
				[Register ("getInternationalPrefix", "()Ljava/lang/String;", "GetGetInternationalPrefixHandler")]
				get {
					 const string __id = "getInternationalPrefix.()Ljava/lang/String;";
					// Resolved once against class_ref and kept in id_getInternationalPrefix.
					if (id_getInternationalPrefix == IntPtr.Zero)
						id_getInternationalPrefix = JNIEnv.GetMethodID (class_ref, "getInternationalPrefix", "()Ljava/lang/String;");
				try {
						
						// Both branches hand the returned local reference to GetString with
						// TransferLocalRef; a subclass reaches ThresholdClass's implementation
						// nonvirtually.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getInternationalPrefix), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInternationalPrefix", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
						

					} finally {
					}
				}
			}

#pragma warning disable 169
			/// <summary>
			/// Entry point Java calls for hasNationalPrefix when a managed type overrides it: the
			/// JNI environment and the Java this-handle arrive as raw IntPtr values.
			/// </summary>
			static bool n_HasNationalPrefix (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because the handle belongs to the JNI call frame; the managed
				// wrapper must not take ownership of it or delete it.
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reading the virtual property runs the most-derived managed override; if that
				// override calls base, the getter's nonvirtual branch answers it.
				return __this.HasNationalPrefix;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector named in the Register attribute of HasNationalPrefixForParsing; it returns
			/// the delegate Java binds to the native method.
			/// </summary>
			static Delegate GetHasNationalPrefixForParsingHandler ()
			{
				// Creation is lazy, and the static field keeps the delegate reachable for as long
				// as native code may call it, so the same instance is returned every time.
				if (cb_hasNationalPrefixForParsing == null)
					cb_hasNationalPrefixForParsing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNationalPrefixForParsing);
				// Later calls return the cached delegate without rebuilding it.
				return cb_hasNationalPrefixForParsing;
			}

			/// <summary>
			/// Java-to-managed callback for hasNationalPrefixForParsing; the IntPtr pair is the JNI
			/// environment and the Java object.
			/// </summary>
			static bool n_HasNationalPrefixForParsing (IntPtr jnienv, IntPtr native__this)
			{
				// Looks up or creates the managed wrapper for the Java object without taking over
				// its handle.
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Virtual read, so a managed override supplies the value returned to Java.
				return __this.HasNationalPrefixForParsing;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasNationalPrefixTransformRule; builds its delegate once.
			/// </summary>
			static Delegate GetHasNationalPrefixTransformRuleHandler ()
			{
				// CreateDelegate wraps n_HasNationalPrefixTransformRule so it can be called from
				// native code; the result is cached.
				if (cb_hasNationalPrefixTransformRule == null)
					cb_hasNationalPrefixTransformRule = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNationalPrefixTransformRule);
				return cb_hasNationalPrefixTransformRule;
			}

			/// <summary>
			/// Callback Java invokes for hasNationalPrefixTransformRule on a managed subclass.
			/// </summary>
			static bool n_HasNationalPrefixTransformRule (IntPtr jnienv, IntPtr native__this)
			{
				// Borrowed handle, so DoNotTransfer leaves its lifetime with the caller.
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasNationalPrefixTransformRule;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasNoInternationalDialling; same lazy, cached delegate pattern.
			/// </summary>
			static Delegate GetHasNoInternationalDiallingHandler ()
			{
				if (cb_hasNoInternationalDialling == null)
					cb_hasNoInternationalDialling = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNoInternationalDialling);
				return cb_hasNoInternationalDialling;
			}

			/// <summary>
			/// Rebuilds the managed object from the Java handle and returns its
			/// HasNoInternationalDialling value to Java.
			/// </summary>
			static bool n_HasNoInternationalDialling (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasNoInternationalDialling;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasPager, caching its delegate in cb_hasPager.
			/// </summary>
			static Delegate GetHasPagerHandler ()
			{
				if (cb_hasPager == null)
					cb_hasPager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasPager);
				return cb_hasPager;
			}

			/// <summary>
			/// Callback for hasPager; the bool result goes straight back to the Java caller.
			/// </summary>
			static bool n_HasPager (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasPager;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasPersonalNumber; creates the delegate only on the first request.
			/// </summary>
			static Delegate GetHasPersonalNumberHandler ()
			{
				if (cb_hasPersonalNumber == null)
					cb_hasPersonalNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasPersonalNumber);
				return cb_hasPersonalNumber;
			}

			/// <summary>
			/// Callback for hasPersonalNumber, reading the managed property through the wrapper.
			/// </summary>
			static bool n_HasPersonalNumber (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasPersonalNumber;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasPreferredExtnPrefix, with its delegate held in a static field.
			/// </summary>
			static Delegate GetHasPreferredExtnPrefixHandler ()
			{
				if (cb_hasPreferredExtnPrefix == null)
					cb_hasPreferredExtnPrefix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasPreferredExtnPrefix);
				return cb_hasPreferredExtnPrefix;
			}

			/// <summary>
			/// Callback for hasPreferredExtnPrefix; the handle is not owned by the wrapper.
			/// </summary>
			static bool n_HasPreferredExtnPrefix (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasPreferredExtnPrefix;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasPreferredInternationalPrefix; lazily built, then reused.
			/// </summary>
			static Delegate GetHasPreferredInternationalPrefixHandler ()
			{
				if (cb_hasPreferredInternationalPrefix == null)
					cb_hasPreferredInternationalPrefix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasPreferredInternationalPrefix);
				return cb_hasPreferredInternationalPrefix;
			}

			/// <summary>
			/// Callback for hasPreferredInternationalPrefix, returning the managed override's
			/// result.
			/// </summary>
			static bool n_HasPreferredInternationalPrefix (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasPreferredInternationalPrefix;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasPremiumRate, caching cb_hasPremiumRate.
			/// </summary>
			static Delegate GetHasPremiumRateHandler ()
			{
				if (cb_hasPremiumRate == null)
					cb_hasPremiumRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasPremiumRate);
				return cb_hasPremiumRate;
			}

			/// <summary>
			/// Callback for hasPremiumRate; reads the virtual property on the wrapper.
			/// </summary>
			static bool n_HasPremiumRate (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasPremiumRate;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasSameMobileAndFixedLinePattern; one delegate per process once
			/// created.
			/// </summary>
			static Delegate GetHasSameMobileAndFixedLinePatternHandler ()
			{
				if (cb_hasSameMobileAndFixedLinePattern == null)
					cb_hasSameMobileAndFixedLinePattern = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasSameMobileAndFixedLinePattern);
				return cb_hasSameMobileAndFixedLinePattern;
			}

			/// <summary>
			/// Callback for hasSameMobileAndFixedLinePattern.
			/// </summary>
			static bool n_HasSameMobileAndFixedLinePattern (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasSameMobileAndFixedLinePattern;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasSharedCost with the usual lazy creation.
			/// </summary>
			static Delegate GetHasSharedCostHandler ()
			{
				if (cb_hasSharedCost == null)
					cb_hasSharedCost = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasSharedCost);
				return cb_hasSharedCost;
			}

			/// <summary>
			/// Callback for hasSharedCost; DoNotTransfer leaves the handle with the JNI frame.
			/// </summary>
			static bool n_HasSharedCost (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasSharedCost;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasShortCode, holding the delegate in cb_hasShortCode.
			/// </summary>
			static Delegate GetHasShortCodeHandler ()
			{
				if (cb_hasShortCode == null)
					cb_hasShortCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasShortCode);
				return cb_hasShortCode;
			}

			/// <summary>
			/// Callback for hasShortCode, returning the managed value to Java.
			/// </summary>
			static bool n_HasShortCode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasShortCode;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasStandardRate; builds and caches its delegate.
			/// </summary>
			static Delegate GetHasStandardRateHandler ()
			{
				if (cb_hasStandardRate == null)
					cb_hasStandardRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasStandardRate);
				return cb_hasStandardRate;
			}

			/// <summary>
			/// Callback for hasStandardRate.
			/// </summary>
			static bool n_HasStandardRate (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasStandardRate;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasTollFree, created on first request.
			/// </summary>
			static Delegate GetHasTollFreeHandler ()
			{
				if (cb_hasTollFree == null)
					cb_hasTollFree = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasTollFree);
				return cb_hasTollFree;
			}

			/// <summary>
			/// Callback for hasTollFree; reads through the managed wrapper.
			/// </summary>
			static bool n_HasTollFree (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasTollFree;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasUan, caching cb_hasUan.
			/// </summary>
			static Delegate GetHasUanHandler ()
			{
				if (cb_hasUan == null)
					cb_hasUan = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasUan);
				return cb_hasUan;
			}

			/// <summary>
			/// Callback for hasUan.
			/// </summary>
			static bool n_HasUan (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasUan;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasVoicemail with the same lazy caching.
			/// </summary>
			static Delegate GetHasVoicemailHandler ()
			{
				if (cb_hasVoicemail == null)
					cb_hasVoicemail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasVoicemail);
				return cb_hasVoicemail;
			}

			/// <summary>
			/// Callback for hasVoicemail, returning the managed override's bool.
			/// </summary>
			static bool n_HasVoicemail (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasVoicemail;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for HasVoip, caching cb_hasVoip.
			/// </summary>
			static Delegate GetHasVoipHandler ()
			{
				if (cb_hasVoip == null)
					cb_hasVoip = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasVoip);
				return cb_hasVoip;
			}

			/// <summary>
			/// Callback for hasVoip.
			/// </summary>
			static bool n_HasVoip (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasVoip;
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for Id; its delegate type returns IntPtr because the Java side expects an
			/// object reference, not a bool.
			/// </summary>
			static Delegate GetGetIdHandler ()
			{
				if (cb_getId == null)
					cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
				return cb_getId;
			}

			/// <summary>
			/// Callback for getId: the managed string result must be turned back into a Java object
			/// before it crosses to Java.
			/// </summary>
			static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString creates a Java string from the managed Id and returns its reference as
				// the native result.
				return JNIEnv.NewString (__this.Id);
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for InternationalPrefix, also typed to return an IntPtr handle.
			/// </summary>
			static Delegate GetGetInternationalPrefixHandler ()
			{
				if (cb_getInternationalPrefix == null)
					cb_getInternationalPrefix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInternationalPrefix);
				return cb_getInternationalPrefix;
			}

			/// <summary>
			/// Callback for getInternationalPrefix on a managed subclass.
			/// </summary>
			static IntPtr n_GetInternationalPrefix (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the managed InternationalPrefix into a new Java string reference for
				// the caller.
				return JNIEnv.NewString (__this.InternationalPrefix);
			}
#pragma warning restore 169

#pragma warning disable 169
			/// <summary>
			/// Connector for IsLeadingZeroPossible, following the same lazy, cached delegate
			/// pattern as the boolean handlers.
			/// </summary>
			static Delegate GetIsLeadingZeroPossibleHandler ()
			{
				if (cb_isLeadingZeroPossible == null)
					cb_isLeadingZeroPossible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLeadingZeroPossible);
				return cb_isLeadingZeroPossible;
			}

			/// <summary>
			/// Callback for isLeadingZeroPossible; wraps the handle without owning it and returns
			/// the IsLeadingZeroPossible property.
			/// </summary>
			static bool n_IsLeadingZeroPossible (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsLeadingZeroPossible;
			}
#pragma warning restore 169
		}
	}
}
