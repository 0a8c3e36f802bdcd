using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='IdentityKeyStore']"
	[Register ("org/taltavo/libaxolotl/state/IdentityKeyStore", "", "Org.Taltavo.Libaxolotl.State.IIdentityKeyStoreInvoker")]
	public partial interface IIdentityKeyStore : IJavaObject {

		global::Org.Taltavo.Libaxolotl.IdentityKeyPair IdentityKeyPair {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='IdentityKeyStore']/method[@name='getIdentityKeyPair' and count(parameter)=0]"
			[Register ("getIdentityKeyPair", "()Lorg/taltavo/libaxolotl/IdentityKeyPair;", "GetGetIdentityKeyPairHandler:Org.Taltavo.Libaxolotl.State.IIdentityKeyStoreInvoker, Org.Taltavo.Libaxolotl")] get;
		}

		int LocalRegistrationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='IdentityKeyStore']/method[@name='getLocalRegistrationId' and count(parameter)=0]"
			[Register ("getLocalRegistrationId", "()I", "GetGetLocalRegistrationIdHandler:Org.Taltavo.Libaxolotl.State.IIdentityKeyStoreInvoker, Org.Taltavo.Libaxolotl")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='IdentityKeyStore']/method[@name='isTrustedIdentity' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.taltavo.libaxolotl.IdentityKey']]"
		[Register ("isTrustedIdentity", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)Z", "GetIsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_Handler:Org.Taltavo.Libaxolotl.State.IIdentityKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		bool IsTrustedIdentity (string p0, global::Org.Taltavo.Libaxolotl.IdentityKey p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='IdentityKeyStore']/method[@name='saveIdentity' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.taltavo.libaxolotl.IdentityKey']]"
		[Register ("saveIdentity", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)V", "GetSaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_Handler:Org.Taltavo.Libaxolotl.State.IIdentityKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		void SaveIdentity (string p0, global::Org.Taltavo.Libaxolotl.IdentityKey p1);
	}
}
