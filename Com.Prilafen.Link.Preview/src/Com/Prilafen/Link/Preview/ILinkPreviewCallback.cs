using Android.Runtime;

namespace Com.Prilafen.Link.Preview {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.prilafen.link.preview']/interface[@name='LinkPreviewCallback']"
	[Register ("com/prilafen/link/preview/LinkPreviewCallback", "", "Com.Prilafen.Link.Preview.ILinkPreviewCallbackInvoker")]
	public interface ILinkPreviewCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.link.preview']/interface[@name='LinkPreviewCallback']/method[@name='onPos' and count(parameter)=3 and parameter[1][@type='com.prilafen.link.preview.SourceContent'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
		[Register ("onPos", "(Lcom/prilafen/link/preview/SourceContent;ZI)V", "GetOnPos_Lcom_prilafen_link_preview_SourceContent_ZIHandler:Com.Prilafen.Link.Preview.ILinkPreviewCallbackInvoker, LinkPreview")]
		void OnPos (global::Com.Prilafen.Link.Preview.SourceContent p0, bool p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.link.preview']/interface[@name='LinkPreviewCallback']/method[@name='onPre' and count(parameter)=0]"
		[Register ("onPre", "()V", "GetOnPreHandler:Com.Prilafen.Link.Preview.ILinkPreviewCallbackInvoker, LinkPreview")]
		void OnPre ();

	}
}
