using System.Web;
using System.Web.UI;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Constants used to form the type descriptor names used in a variety of interfaces that take a type name as a parameter.
	/// </summary>
	internal class WebUploadAssemblyRef
	{					
		#region Controls.WebUpload

		/// <summary>
		/// Resource names of the design-time images embedded in the assembly; they must match the
		/// embedded file names exactly.
		/// </summary>
		internal const string WebUploadDesignImageUrl = "Infragistics.Web.UI.EditorControls.WebUpload.WebUpload.gif";	
		
		#region Japanese

		/// <summary>
		/// Design-time image used for the Japanese version of the designer.
		/// </summary>
		internal const string WebUploadDesignImageUrlJP = "Infragistics.Web.UI.EditorControls.WebUpload.WebUpload-jp.gif";
				
		#endregion //Japanese

		#endregion //Controls.WebUpload
	}
}
