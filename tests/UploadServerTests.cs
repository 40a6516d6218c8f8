/*
 * These tests run the upload pipeline without a web server. The control id is taken from the
 * rendered igUpload options. FileUploadHandler.SaveFile is then called with a stream, and the
 * tests check the file on disk and the order of the WebUpload server events that the call raises.
 * UploadStatusHandler and FileUploadHandler are queried through an HttpContext built around a
 * StringWriter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Infragistics.Web.UI.EditorControls;
using Xunit;
using static JQueryControls.Tests.PageState;

namespace JQueryControls.Tests
{
    public class UploadServerTests
    {
        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        private static string ControlId(WebUpload upload)
        {
            // SaveFile reaches this control's event handlers through the id, as the recorded
            // events show, so the handlers are attached before this is called.
            return Regex.Match(Options(upload, "igUpload"), "controlId:'([^']+)'").Groups[1].Value;
        }

        /// <summary>
        /// Runs a request through a handler and returns what it answered, behind its status code.
        /// </summary>
        private static string Answer(IHttpHandler handler, string query)
        {
            StringWriter writer = new StringWriter();
            HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/handler", query), new HttpResponse(writer));
            handler.ProcessRequest(context);
            // The answer comes back as the status code, a space and the body, for example "200
            // {...}".
            return context.Response.StatusCode + " " + writer;
        }

        [Fact]
        public void Posted_files_are_saved_and_raise_the_page_server_events_in_order()
        {
            WebUpload upload = new WebUpload { ID = "up1" };
            List<string> events = new List<string>();
            upload.UploadStarting += (s, e) => events.Add("starting " + e.FileName + " " + e.TotalSize);
            upload.FileUploading += (s, e) => events.Add("uploading " + e.FileName + " " + e.BytesUploaded + "/" + e.TotalSize);
            upload.UploadFinishing += (s, e) => events.Add("finishing " + e.FileName + " " + e.TotalSize + " " + File.Exists(e.FilePath));
            upload.UploadFinished += (s, e) => events.Add("finished " + Path.GetFileName(e.FilePath) + " " + e.TotalSize);
            string controlId = ControlId(upload);
            string folder = NewFolder();
            string key = Guid.NewGuid().ToString();
            // 100000 seeded bytes exceed one 65536-byte step, so FileUploading fires twice, at
            // 65536/100000 and at 100000/100000; the 5-byte file gets one call.
            byte[] big = new byte[100000];
            new Random(1).NextBytes(big);
            byte[] small = Encoding.ASCII.GetBytes("hello");

            // The "dir/" part of the name is dropped: the file lands directly in the folder.
            Assert.True(FileUploadHandler.SaveFile(controlId, key, folder, "dir/big.bin", big.Length, new MemoryStream(big)));
            Assert.True(FileUploadHandler.SaveFile(controlId, key, folder, "small.txt", small.Length, new MemoryStream(small)));

            Assert.Equal(big, File.ReadAllBytes(Path.Combine(folder, "big.bin")));
            Assert.Equal(small, File.ReadAllBytes(Path.Combine(folder, "small.txt")));
            // Each file runs starting, uploading, finishing and finished in turn. File.Exists is
            // True inside UploadFinishing, so the file is already written when that event fires.
            Assert.Equal(new[]
            {
                "starting big.bin 100000", "uploading big.bin 65536/100000", "uploading big.bin 100000/100000",
                "finishing big.bin 100000 True", "finished big.bin 100000",
                "starting small.txt 5", "uploading small.txt 5/5", "finishing small.txt 5 True", "finished small.txt 5"
            }, events);
            // Both files share one key, so the status shows the last one saved: finished, 5 of 5
            // bytes.
            Assert.Equal("200 {\"status\":\"finished\",\"bytesUploaded\":5,\"totalSize\":5}", Answer(new UploadStatusHandler(), "key=" + key));
            // An unknown key still answers 200, with the status "unknown".
            Assert.Equal("200 {\"status\":\"unknown\"}", Answer(new UploadStatusHandler(), "key=" + Guid.NewGuid()));
        }

        [Fact]
        public void A_cancelled_file_is_not_saved_and_its_status_says_so()
        {
            WebUpload upload = new WebUpload { ID = "up1" };
            bool finished = false;
            // Cancelling in UploadStarting makes SaveFile return false, writes no file, skips
            // UploadFinished and records the status as cancelled, with 0 of 3 bytes.
            upload.UploadStarting += (s, e) => e.Cancel = true;
            upload.UploadFinished += (s, e) => finished = true;
            string folder = NewFolder();
            string key = Guid.NewGuid().ToString();

            Assert.False(FileUploadHandler.SaveFile(ControlId(upload), key, folder, "a.txt", 3, new MemoryStream(new byte[3])));

            Assert.Empty(Directory.GetFiles(folder));
            Assert.False(finished);
            Assert.Equal("200 {\"status\":\"cancelled\",\"bytesUploaded\":0,\"totalSize\":3}", Answer(new UploadStatusHandler(), "key=" + key));
        }

        [Fact]
        public void A_post_without_controlId_answers_400()
        {
            // With no controlId in the query, the handler answers 400.
            Assert.StartsWith("400 ", Answer(new FileUploadHandler(), "key=k"));
        }
    }
}
