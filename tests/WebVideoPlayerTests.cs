/*
 * These tests check the option text of the igVideoPlayer start script for a WebVideoPlayer. They
 * cover plain values, the sources, bookmarks, banners and related videos, the commercials, which
 * are written only when they differ from their defaults, and a client event. They also check that
 * state set after tracking comes back on postback without doubling items that markup adds before
 * tracking.
 */
using Infragistics.Web.UI.DisplayControls;
using Xunit;
using static JQueryControls.Tests.PageState;

namespace JQueryControls.Tests
{
    public class WebVideoPlayerTests
    {
        [Fact]
        public void Renders_igVideoPlayer_with_sources_bookmarks_banners_and_related_videos()
        {
            // A Volume of 1.5 is written as volume:1.
            WebVideoPlayer player = new WebVideoPlayer { ID = "vp", PosterUrl = "poster.png", AutoPlay = true, Volume = 1.5 };
            player.ProgressLabelFormat = @"it's ${currentTime}\x";
            player.Sources.Add(new VideoPlayerSource { Url = "movie.mp4" });
            player.Sources.Add(new VideoPlayerSource { Url = "movie.webm" });
            player.Bookmarks.Add(new VideoPlayerBookmark { Time = 10, Title = "Intro" });
            player.Bookmarks.Add(new VideoPlayerBookmark { Time = 50, Title = "End" });
            // Times "5, 20" becomes the number array [5,20], without the space.
            player.Banners.Add(new VideoPlayerBanner { ImageUrl = "b.png", Link = "http://example.org", Times = "5, 20" });
            // The related video's Url is written as a one-item sources array.
            player.RelatedVideos.Add(new VideoPlayerRelatedVideo { Title = "Next", ImageUrl = "n.png", Link = "next.aspx", Url = "next.mp4" });

            // The order is fixed by the writer, not by the order in which the properties were set.
            Assert.Equal("posterUrl:'poster.png',autoplay:true,volume:1,sources:['movie.mp4','movie.webm'],"
                + @"progressLabelFormat:'it\'s ${currentTime}\\x',bookmarks:[{time:10,title:'Intro'},{time:50,title:'End'}],"
                + "banners:[{imageUrl:'b.png',link:'http://example.org',times:[5,20]}],"
                + "relatedVideos:[{title:'Next',imageUrl:'n.png',link:'next.aspx',sources:['next.mp4']}]",
                Options(player, "igVideoPlayer"));
        }

        [Fact]
        public void Commercials_are_written_only_when_they_differ_from_the_defaults()
        {
            WebVideoPlayer player = new WebVideoPlayer { ID = "vp" };
            player.Commercials.EmbeddedCommercials.Add(new VideoPlayerEmbeddedCommercial());
            // A single commercial left at its defaults writes nothing at all.
            Assert.Equal("", Options(player, "igVideoPlayer"));

            player.Commercials.LinkedCommercials.Add(new VideoPlayerLinkedSource { Url = "ad.mp4", Link = "http://example.org", Title = "Ad" });
            player.Commercials.EmbeddedCommercials.Add(new VideoPlayerEmbeddedCommercial { StartTime = 5, EndTime = 12, Title = "New" });
            player.Commercials.AlwaysPlayCommercials = true;

            // Once anything differs, the whole commercials object is written, along with the
            // defaults showBookmarks:true and adMessage. A linked commercial gets startTime:0 and
            // a sources array from its Url, and an embedded one gets link:''. The default embedded
            // commercial added first is left out.
            Assert.Equal("commercials:{linkedCommercials:[{sources:['ad.mp4'],startTime:0,link:'http://example.org',title:'Ad'}],"
                + "embeddedCommercials:[{startTime:5,endTime:12,link:'',title:'New'}],alwaysPlayCommercials:true,showBookmarks:true,"
                + "adMessage:{animate:true,autoHide:true,hideDelay:20000}}", Options(player, "igVideoPlayer"));
        }

        [Fact]
        public void A_client_event_is_written_by_name()
        {
            WebVideoPlayer player = new WebVideoPlayer { ID = "vp" };
            player.ClientEvents.BookmarkHit = "onHit";

            // The handler name is written unquoted.
            Assert.Equal("bookmarkHit:onHit", Options(player, "igVideoPlayer"));
        }

        [Fact]
        public void State_set_after_tracking_comes_back_on_postback_without_doubling_markup_items()
        {
            WebVideoPlayer player = new WebVideoPlayer { ID = "vp" };
            // This is added before tracking, as markup would add it, and next adds it again. The
            // matching options show that the round trip does not add it a second time.
            player.Sources.Add(new VideoPlayerSource { Url = "markup.mp4" });
            Track(player);
            player.PosterUrl = "poster.png";
            player.Sources.Add(new VideoPlayerSource { Url = "code.mp4" });
            player.Bookmarks.Add(new VideoPlayerBookmark { Time = 10, Title = "Intro" });
            player.Banners.Add(new VideoPlayerBanner { ImageUrl = "b.png", Times = "5" });
            player.RelatedVideos.Add(new VideoPlayerRelatedVideo { Url = "next.mp4" });
            player.Commercials.AlwaysPlayCommercials = true;
            player.Commercials.LinkedCommercials.Add(new VideoPlayerLinkedSource { Url = "ad.mp4" });
            player.ClientEvents.Ended = "onEnd";
            string options = Options(player, "igVideoPlayer");
            // This checks that the commercials really are written, so the equality after the
            // postback also proves they survive it.
            Assert.Contains("alwaysPlayCommercials:true", options);

            WebVideoPlayer next = new WebVideoPlayer { ID = "vp" };
            next.Sources.Add(new VideoPlayerSource { Url = "markup.mp4" });
            Assert.Equal(options, Options(PostBack(player, next), "igVideoPlayer"));
        }
    }
}
