/*
 * These tests check four things about WebUpload. It renders the $(...).igUpload({...}) start
 * script with the options that were set, and it validates client event names. The state that
 * changes after tracking survives a view-state round trip, and in design mode it renders an image
 * instead of a script.
 */
using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.EditorControls;
using Xunit;
using static JQueryControls.Tests.PageState;

namespace JQueryControls.Tests
{
    public class WebUploadTests
    {
        private static FileUploadExtension Ext(string extension)
        {
            return new FileUploadExtension { Extension = extension };
        }

        /// <summary>
        /// Sets what the render test sets; the icon gets its extensions before it is added.
        /// </summary>
        private static void Fill(WebUpload upload)
        {
            upload.Mode = FileUploadMode.Multiple;
            upload.AutoStartUpload = true;
            upload.MaxSimultaneousFilesUploads = 3;
            upload.Width = Unit.Pixel(300);
            upload.LabelUploadButton = "Say \"hi\" it's";
            upload.AllowedExtensions.Add(Ext("pdf"));
            upload.AllowedExtensions.Add(Ext("doc"));
            FileUploadExtensionIcon icon = new FileUploadExtensionIcon { CSS = "picture" };
            icon.Extensions.Add(Ext("jpg"));
            icon.Extensions.Add(Ext("png"));
            upload.FileExtensionIcons.Add(icon);
        }

        [Fact]
        public void Renders_igUpload_with_the_options_that_were_set()
        {
            WebUpload upload = new WebUpload { ID = "up1" };
            Fill(upload);

            string options = Options(upload, "igUpload");

            Assert.StartsWith("width:'300px',autostartupload:true,mode:'multiple',maxSimultaneousFilesUploads:3,"
                + "progressUrl:'IGUploadStatusHandler.ashx',labelUploadButton:'Say \\\"hi\\\" it\\u0027s',"
                + "allowedExtensions:['pdf','doc'],fileExtensionIcons:[{ext:['jpg','png'],css:'picture'}],controlId:'", options);
            // The control id has 36 characters of lower-case hex and hyphens.
            Assert.Matches("controlId:'[0-9a-f-]{36}'$", options);
        }

        [Fact]
        public void Client_events_are_written_by_name_and_reject_anything_but_a_function_name()
        {
            WebUpload upload = new WebUpload { ID = "up1" };
            // With no events set, only progressUrl and controlId are written.
            Assert.True(upload.ClientEvents.IsEmpty);
            Assert.StartsWith("progressUrl:'IGUploadStatusHandler.ashx',controlId:", Options(upload, "igUpload"));

            upload.ClientEvents.FileSelected = " onSel ";
            // The name is trimmed and written unquoted, just before controlId.
            Assert.Contains(",fileSelected:onSel,controlId:", Options(upload, "igUpload"));

            // A name that contains a space, or an expression such as a call, is refused with an
            // ArgumentException as it is assigned.
            ArgumentException error = Assert.Throws<ArgumentException>(() => upload.ClientEvents.FileUploaded = "on sel");
            Assert.StartsWith("A client event handler must be a function name", error.Message);
            Assert.Throws<ArgumentException>(() => upload.ClientEvents.FileUploaded = "alert('x')");
        }

        [Fact]
        public void State_set_after_tracking_comes_back_on_postback()
        {
            WebUpload upload = new WebUpload { ID = "up1" };
            // This is added before tracking, as markup would add it, and next adds it again. Only
            // the changes made after Track must come back from view state.
            upload.AllowedExtensions.Add(Ext("txt"));
            Track(upload);
            Fill(upload);
            upload.ClientEvents.OnError = "onErr";
            string options = Options(upload, "igUpload");

            WebUpload next = new WebUpload { ID = "up1" };
            next.AllowedExtensions.Add(Ext("txt"));
            // The whole string matches, controlId included, so nothing is lost or doubled, and the
            // id is kept across the postback.
            Assert.Equal(options, Options(PostBack(upload, next), "igUpload"));
        }

        /// <summary>
        /// DesignMode is true, and every service request answers null.
        /// </summary>
        private class DesignSite : ISite
        {
            public IComponent Component { get; set; }
            public IContainer Container { get { return null; } }
            public bool DesignMode { get { return true; } }
            public string Name { get; set; }
            public object GetService(Type serviceType) { return null; }
        }

        [Fact]
        public void Design_mode_renders_the_design_time_image_and_no_script()
        {
            System.Web.UI.Page page = new System.Web.UI.Page();
            WebUpload upload = new WebUpload { ID = "up1" };
            // The control goes on a page before it gets a site, because the design-time image URL
            // is asked of the page.
            page.Controls.Add(upload);
            upload.Site = new DesignSite { Component = upload };

            string html = Render(upload);

            // The image is served as a web resource through WebResource.axd.
            Assert.StartsWith("<img src=\"WebResource.axd?d=", html);
            Assert.DoesNotContain("<script", html);
        }
    }
}
