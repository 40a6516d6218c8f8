<%@ Page Language="C#" %>
<%@ Import Namespace="System.IO" %>
<%@ Import Namespace="Infragistics.Web.UI.EditorControls" %>
<%@ Import Namespace="Infragistics.Web.UI.DisplayControls" %>
<%@ Register Assembly="JQueryControls" Namespace="Infragistics.Web.UI.EditorControls" TagPrefix="ig" %>
<%@ Register Assembly="JQueryControls" Namespace="Infragistics.Web.UI.DisplayControls" TagPrefix="ig" %>
<script runat="server">
    // The upload handler raises these on a later request, so they log through the application's path.
    static void Log(string what, string fileName, long size)
    {
        File.AppendAllText(System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/upload.log"),
            what + " " + fileName + " " + size + Environment.NewLine);
    }

    void Upload_Starting(object sender, UploadStartingEventArgs e)
    {
        Log("starting", e.FileName, e.TotalSize);
    }

    void Upload_Finished(object sender, UploadFinishedEventArgs e)
    {
        Log("finished", e.FileName, e.TotalSize);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Set on the first request only: a postback shows them kept in view state.
        if (!IsPostBack)
        {
            Upload1.LabelAddButton = "Add a file";
            Player1.Bookmarks.Add(new VideoPlayerBookmark { Time = 30, Title = "Middle" });
            Player1.Commercials.AlwaysPlayCommercials = true;
        }
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Example</title>
</head>
<body>
    <form id="form1" runat="server">
        <ig:WebUpload ID="Upload1" runat="server" Mode="Multiple" LabelUploadButton="Choose files"
            OnUploadStarting="Upload_Starting" OnUploadFinished="Upload_Finished">
            <AllowedExtensions>
                <ig:FileUploadExtension Extension="txt" />
                <ig:FileUploadExtension Extension="pdf" />
            </AllowedExtensions>
            <FileExtensionIcons>
                <ig:FileUploadExtensionIcon CSS="icon-doc">
                    <Extensions>
                        <ig:FileUploadExtension Extension="pdf" />
                        <ig:FileUploadExtension Extension="doc" />
                    </Extensions>
                </ig:FileUploadExtensionIcon>
            </FileExtensionIcons>
            <ClientEvents FileSelected="onFileSelected" />
        </ig:WebUpload>

        <ig:WebVideoPlayer ID="Player1" runat="server" PosterUrl="poster.png">
            <Sources>
                <ig:VideoPlayerSource Url="movie.mp4" />
                <ig:VideoPlayerSource Url="movie.webm" />
            </Sources>
            <Bookmarks>
                <ig:VideoPlayerBookmark Time="10" Title="Intro" />
            </Bookmarks>
            <Banners>
                <ig:VideoPlayerBanner ImageUrl="banner.png" Link="http://example.org" Times="5,20" />
            </Banners>
            <RelatedVideos>
                <ig:VideoPlayerRelatedVideo Title="Next" ImageUrl="next.png" Link="next.aspx" Url="next.mp4" />
            </RelatedVideos>
            <Commercials>
                <LinkedCommercials>
                    <ig:VideoPlayerLinkedSource Url="ad.mp4" StartTime="0" Link="http://example.org" Title="Ad" />
                </LinkedCommercials>
                <EmbeddedCommercials>
                    <ig:VideoPlayerEmbeddedCommercial StartTime="15" EndTime="25" Title="Coming soon" Link="soon.aspx" />
                </EmbeddedCommercials>
            </Commercials>
            <ClientEvents BookmarkHit="onBookmarkHit" />
        </ig:WebVideoPlayer>

        <asp:Button ID="PostBack" runat="server" Text="Post back" />
    </form>
</body>
</html>
