using System.Runtime.CompilerServices;
using System.Web.UI;

// The design-time images that the controls' DesignTimeImgSrc asks the page for.
[assembly: WebResource(Infragistics.Web.UI.EditorControls.WebUploadAssemblyRef.WebUploadDesignImageUrl, "image/gif")]
[assembly: WebResource("Infragistics.Web.UI.DisplayControls.WebVideoPlayer.WebVideoPlayer.gif", "image/gif")]
[assembly: InternalsVisibleTo("JQueryControls.Tests")]
