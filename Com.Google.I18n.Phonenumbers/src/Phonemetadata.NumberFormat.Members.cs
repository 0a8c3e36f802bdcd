using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	public sealed partial class Phonemetadata
	{
		public partial class NumberFormat
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='addLeadingDigitsPattern' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("addLeadingDigitsPattern", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;", "GetAddLeadingDigitsPattern_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat AddLeadingDigitsPattern (string p0)
			{
				if (id_addLeadingDigitsPattern_Ljava_lang_String_ == IntPtr.Zero)
					id_addLeadingDigitsPattern_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addLeadingDigitsPattern", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallObjectMethod (Handle, id_addLeadingDigitsPattern_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addLeadingDigitsPattern", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='getLeadingDigitsPattern' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getLeadingDigitsPattern", "(I)Ljava/lang/String;", "GetGetLeadingDigitsPattern_IHandler")]
			public virtual unsafe string GetLeadingDigitsPattern (int p0)
			{
				if (id_getLeadingDigitsPattern_I == IntPtr.Zero)
					id_getLeadingDigitsPattern_I = JNIEnv.GetMethodID (class_ref, "getLeadingDigitsPattern", "(I)Ljava/lang/String;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLeadingDigitsPattern_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLeadingDigitsPattern", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='setDomesticCarrierCodeFormattingRule' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDomesticCarrierCodeFormattingRule", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;", "GetSetDomesticCarrierCodeFormattingRule_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat SetDomesticCarrierCodeFormattingRule (string p0)
			{
				if (id_setDomesticCarrierCodeFormattingRule_Ljava_lang_String_ == IntPtr.Zero)
					id_setDomesticCarrierCodeFormattingRule_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDomesticCarrierCodeFormattingRule", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallObjectMethod (Handle, id_setDomesticCarrierCodeFormattingRule_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDomesticCarrierCodeFormattingRule", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='setFormat' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setFormat", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;", "GetSetFormat_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat SetFormat (string p0)
			{
				if (id_setFormat_Ljava_lang_String_ == IntPtr.Zero)
					id_setFormat_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFormat", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallObjectMethod (Handle, id_setFormat_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFormat", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='setNationalPrefixFormattingRule' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNationalPrefixFormattingRule", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;", "GetSetNationalPrefixFormattingRule_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat SetNationalPrefixFormattingRule (string p0)
			{
				if (id_setNationalPrefixFormattingRule_Ljava_lang_String_ == IntPtr.Zero)
					id_setNationalPrefixFormattingRule_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNationalPrefixFormattingRule", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallObjectMethod (Handle, id_setNationalPrefixFormattingRule_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNationalPrefixFormattingRule", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='setNationalPrefixOptionalWhenFormatting' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setNationalPrefixOptionalWhenFormatting", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;", "GetSetNationalPrefixOptionalWhenFormatting_ZHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat SetNationalPrefixOptionalWhenFormatting (bool p0)
			{
				if (id_setNationalPrefixOptionalWhenFormatting_Z == IntPtr.Zero)
					id_setNationalPrefixOptionalWhenFormatting_Z = JNIEnv.GetMethodID (class_ref, "setNationalPrefixOptionalWhenFormatting", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallObjectMethod (Handle, id_setNationalPrefixOptionalWhenFormatting_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNationalPrefixOptionalWhenFormatting", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='setPattern' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPattern", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;", "GetSetPattern_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat SetPattern (string p0)
			{
				if (id_setPattern_Ljava_lang_String_ == IntPtr.Zero)
					id_setPattern_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPattern", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallObjectMethod (Handle, id_setPattern_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPattern", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
