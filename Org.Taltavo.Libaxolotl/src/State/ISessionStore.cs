using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']"
	[Register ("org/taltavo/libaxolotl/state/SessionStore", "", "Org.Taltavo.Libaxolotl.State.ISessionStoreInvoker")]
	public partial interface ISessionStore : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']/method[@name='containsSession' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
		[Register ("containsSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)Z", "GetContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler:Org.Taltavo.Libaxolotl.State.ISessionStoreInvoker, Org.Taltavo.Libaxolotl")]
		bool ContainsSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']/method[@name='deleteAllSessions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deleteAllSessions", "(Ljava/lang/String;)V", "GetDeleteAllSessions_Ljava_lang_String_Handler:Org.Taltavo.Libaxolotl.State.ISessionStoreInvoker, Org.Taltavo.Libaxolotl")]
		void DeleteAllSessions (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']/method[@name='deleteSession' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
		[Register ("deleteSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)V", "GetDeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler:Org.Taltavo.Libaxolotl.State.ISessionStoreInvoker, Org.Taltavo.Libaxolotl")]
		void DeleteSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']/method[@name='getSubDeviceSessions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getSubDeviceSessions", "(Ljava/lang/String;)Ljava/util/List;", "GetGetSubDeviceSessions_Ljava_lang_String_Handler:Org.Taltavo.Libaxolotl.State.ISessionStoreInvoker, Org.Taltavo.Libaxolotl")]
		global::System.Collections.Generic.IList<global::Java.Lang.Integer> GetSubDeviceSessions (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']/method[@name='loadSession' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
		[Register ("loadSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)Lorg/taltavo/libaxolotl/state/SessionRecord;", "GetLoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler:Org.Taltavo.Libaxolotl.State.ISessionStoreInvoker, Org.Taltavo.Libaxolotl")]
		global::Org.Taltavo.Libaxolotl.State.SessionRecord LoadSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']/method[@name='storeSession' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress'] and parameter[2][@type='org.taltavo.libaxolotl.state.SessionRecord']]"
		[Register ("storeSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;Lorg/taltavo/libaxolotl/state/SessionRecord;)V", "GetStoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_Handler:Org.Taltavo.Libaxolotl.State.ISessionStoreInvoker, Org.Taltavo.Libaxolotl")]
		void StoreSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0, global::Org.Taltavo.Libaxolotl.State.SessionRecord p1);
	}
}
